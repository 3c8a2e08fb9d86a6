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
    [XmlTypeAttribute("XmlLessonDateSchemeList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlLessonDateSchemeList {
        
        [XmlIgnoreAttribute()]
        private Collection<XmlLessonDateScheme> lesson_Date_Scheme = new Collection<XmlLessonDateScheme>();
        
        [XmlElementAttribute("lesson_date_scheme")]
        public Collection<XmlLessonDateScheme> Lesson_Date_Scheme {
            get {
                return this.lesson_Date_Scheme;
            }
            private set {
                this.lesson_Date_Scheme = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Lesson_Date_SchemeSpecified {
            get {
                return (this.Lesson_Date_Scheme.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlLessonDateScheme", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlLessonDateScheme: XmlBaseElement {

        [XmlElementAttribute("longname")]
        public string Longname {
            get;
            set;
        }

        [XmlElementAttribute("date_scheme")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[01F]+")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Date_Scheme {
            get;
            set;
        }

        [XmlElementAttribute("periodic_weeks")]
        [System.ComponentModel.DataAnnotations.Required]
        public XmlPeriodicWeeks Periodic_Weeks {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlPeriodicWeeks", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlPeriodicWeeks {
        
        [XmlElementAttribute("WeekA")]
        public string WeekA {
            get;
            set;
        }

        [XmlElementAttribute("WeekB")]
        public string WeekB {
            get;
            set;
        }

        [XmlElementAttribute("WeekC")]
        public string WeekC {
            get;
            set;
        }

        [XmlElementAttribute("WeekD")]
        public string WeekD {
            get;
            set;
        }

        [XmlElementAttribute("WeekE")]
        public string WeekE {
            get;
            set;
        }

        [XmlElementAttribute("WeekF")]
        public string WeekF {
            get;
            set;
        }

        [XmlElementAttribute("WeekG")]
        public string WeekG {
            get;
            set;
        }

        [XmlElementAttribute("WeekH")]
        public string WeekH {
            get;
            set;
        }

        [XmlElementAttribute("WeekI")]
        public string WeekI {
            get;
            set;
        }

        [XmlElementAttribute("WeekJ")]
        public string WeekJ {
            get;
            set;
        }

        [XmlElementAttribute("WeekK")]
        public string WeekK {
            get;
            set;
        }

        [XmlElementAttribute("WeekL")]
        public string WeekL {
            get;
            set;
        }

        [XmlElementAttribute("WeekM")]
        public string WeekM {
            get;
            set;
        }

        [XmlElementAttribute("WeekN")]
        public string WeekN {
            get;
            set;
        }

        [XmlElementAttribute("WeekO")]
        public string WeekO {
            get;
            set;
        }

        [XmlElementAttribute("WeekP")]
        public string WeekP {
            get;
            set;
        }
    }
}
