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
    [XmlTypeAttribute("XmlStudentList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlStudentList {

        [XmlIgnoreAttribute()]
        private Collection<XmlStudent> student = new Collection<XmlStudent>();
        
        [XmlElementAttribute("student")]
        public Collection<XmlStudent> Student {
            get {
                return this.student;
            }
            private set {
                this.student = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool StudentSpecified {
            get {
                return (this.Student.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlStudent", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlStudent: XmlBaseElement {
        
        [XmlElementAttribute("longname")]
        public string Longname {
            get;
            set;
        }

        [XmlElementAttribute("forename")]
        public string Forename {
            get;
            set;
        }

        [XmlElementAttribute("surname")]
        public string Surname {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[MF]{1}")]
        [XmlElementAttribute("gender")]
        public string Gender {
            get;
            set;
        }

        [XmlElementAttribute("birthdate")]
        public int Birthdate {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool BirthdateSpecified {
            get;
            set;
        }

        [XmlElementAttribute("idnumber")]
        public string Idnumber {
            get;
            set;
        }

        [XmlElementAttribute("email")]
        public string Email {
            get;
            set;
        }

        [XmlElementAttribute("student_class")]
        public XmlBaseElementReference Student_Class {
            get;
            set;
        }

        [XmlElementAttribute("student_description")]
        public XmlBaseElementReference Student_Description {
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

        [XmlElementAttribute("foreignkey")]
        public string Foreignkey {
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
    }
}
