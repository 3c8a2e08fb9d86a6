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
    [XmlTypeAttribute("XmlSubjectList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlSubjectList {

        [XmlIgnoreAttribute()]
        private Collection<XmlSubject> subject = new Collection<XmlSubject>();
        
        [XmlElementAttribute("subject")]
        public Collection<XmlSubject> Subject {
            get {
                return this.subject;
            }
            private set {
                this.subject = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlSubject", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlSubject: XmlBaseElement {
        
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

        [XmlElementAttribute("subjectgroup")]
        public string Subjectgroup {
            get;
            set;
        }

        [XmlElementAttribute("text")]
        public string Text {
            get;
            set;
        }

        [XmlElementAttribute("flags")]
        public string Flags {
            get;
            set;
        }

        [XmlElementAttribute("subject_room")]
        public XmlBaseElementReference Subject_Room {
            get;
            set;
        }

        [XmlElementAttribute("subject_description")]
        public XmlBaseElementReference Subject_Description {
            get;
            set;
        }

        [XmlElementAttribute("foreignkey")]
        public string Foreignkey {
            get;
            set;
        }
    }
}
