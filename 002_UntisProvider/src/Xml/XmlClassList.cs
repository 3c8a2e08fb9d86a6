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
    [XmlTypeAttribute("XmlClassList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlClassList {

        [XmlIgnoreAttribute()]
        private Collection<XmlClass> @class = new Collection<XmlClass>();
        
        [XmlElementAttribute("class")]
        public Collection<XmlClass> Class {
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

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlClass", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlClass: XmlBaseElement {
        
        [XmlElementAttribute("longname")]
        public string Longname {
            get;
            set;
        }

        [XmlElementAttribute("alias")]
        public string Alias {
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

        [XmlElementAttribute("text")]
        public string Text {
            get;
            set;
        }

        [XmlElementAttribute("class_room")]
        public XmlBaseElementReference Class_Room {
            get;
            set;
        }

        [XmlElementAttribute("class_department")]
        public XmlBaseElementReference Class_Department {
            get;
            set;
        }

        [XmlElementAttribute("class_description")]
        public XmlBaseElementReference Class_Description {
            get;
            set;
        }

        [XmlElementAttribute("class_teacher")]
        public XmlBaseElementReference Class_Teacher {
            get;
            set;
        }

        [XmlElementAttribute("lessonstable")]
        public XmlBaseElementReference Lessonstable {
            get;
            set;
        }

        [XmlElementAttribute("studentsmale")]
        public int Studentsmale {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool StudentsmaleSpecified {
            get;
            set;
        }

        [XmlElementAttribute("studentsfemale")]
        public int Studentsfemale {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool StudentsfemaleSpecified {
            get;
            set;
        }

        [XmlElementAttribute("flags")]
        public string Flags {
            get;
            set;
        }

        [XmlElementAttribute("classlevel")]
        public string Classlevel {
            get;
            set;
        }

        [XmlElementAttribute("begindate")]
        public int Begindate {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool BegindateSpecified {
            get;
            set;
        }

        [XmlElementAttribute("enddate")]
        public int Enddate {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool EnddateSpecified {
            get;
            set;
        }

        [XmlElementAttribute("foreignkey")]
        public string Foreignkey {
            get;
            set;
        }

        [XmlElementAttribute("external_name")]
        public string External_Name {
            get;
            set;
        }

        [XmlElementAttribute("timegrid")]
        public string Timegrid {
            get;
            set;
        }

        [XmlElementAttribute("class_group_number")]
        public string Class_Group_Number {
            get;
            set;
        }

        [XmlElementAttribute("master_class")]
        public string Master_Class {
            get;
            set;
        }
    }
}
