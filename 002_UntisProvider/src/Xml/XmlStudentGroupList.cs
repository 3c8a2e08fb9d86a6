namespace UntisProvider.Xml
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlStudentGroupList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlStudentGroupList {

        [XmlIgnoreAttribute()]
        private Collection<XmlStudentGroup> studentgroup = new Collection<XmlStudentGroup>();
        
        [XmlElementAttribute("studentgroup")]
        public Collection<XmlStudentGroup> Studentgroup {
            get {
                return this.studentgroup;
            }
            private set {
                this.studentgroup = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool StudentgroupSpecified {
            get {
                return (this.Studentgroup.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlStudentGroup", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlStudentGroup: XmlBaseElement {

        [XmlIgnoreAttribute()]
        private Collection<XmlBaseElementReference> classes = new Collection<XmlBaseElementReference>();
        
        [XmlElementAttribute("longname")]
        public string Longname {
            get;
            set;
        }
        
        [XmlArrayAttribute("classes")]
        [XmlArrayItemAttribute("class", Namespace="https://untis.at/untis/XmlInterface")]
        [System.ComponentModel.DataAnnotations.Required]
        public Collection<XmlBaseElementReference> Classes {
            get {
                return this.classes;
            }
            private set {
                this.classes = value;
            }
        }

        [XmlElementAttribute("subject")]
        public XmlBaseElementReference Subject {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#[0-9A-Fa-f]{6}")]
        [XmlElementAttribute("forecolor")]
        public string Forecolor {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#[0-9A-Fa-f]{6}")]
        [XmlElementAttribute("backcolor")]
        public string Backcolor {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlStudentGroupClasses", Namespace="https://untis.at/untis/XmlInterface", AnonymousType=true)]
    public class XmlStudentGroupClasses {

        [XmlIgnoreAttribute()]
        private Collection<XmlBaseElementReference> @class = new Collection<XmlBaseElementReference>();
        
        [XmlElementAttribute("class")]
        public Collection<XmlBaseElementReference> Class {
            get {
                return this.@class;
            }
            private set {
                this.@class = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ClassSpecified {
            get {
                return (this.Class.Count != 0);
            }
        }
    }
}
