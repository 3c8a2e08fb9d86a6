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
    [XmlTypeAttribute("XmlLesson", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlLesson {

        [XmlIgnoreAttribute()]
        private Collection<XmlLessonTime> times = new Collection<XmlLessonTime>();

        [XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id {
            get;
            set;
        }

        [XmlElementAttribute("lesson_subject")]
        public XmlBaseElementReference Lesson_Subject {
            get;
            set;
        }

        [XmlElementAttribute("lesson_teacher")]
        public XmlBaseElementReference Lesson_Teacher {
            get;
            set;
        }

        [XmlElementAttribute("lesson_classes")]
        public XmlBaseElementReference Lesson_Classes {
            get;
            set;
        }

        [XmlElementAttribute("effectivebegindate")]
        public int Effectivebegindate {
            get;
            set;
        }

        [XmlElementAttribute("effectiveenddate")]
        public int Effectiveenddate {
            get;
            set;
        }

        [XmlElementAttribute("occurence")]
        public string Occurence {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#[0-9A-Fa-f]{6}")]
        [XmlElementAttribute("backcolor")]
        public string Backcolor {
            get;
            set;
        }

        [XmlArray("times")]
        [XmlArrayItem("time", Namespace="https://untis.at/untis/XmlInterface")]
        public Collection<XmlLessonTime> Times {
            get {
                return this.times;
            }
            private set {
                this.times = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlLessonTime", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlLessonTime {

        [XmlElementAttribute("assigned_day")]
        public int Assigned_Day {
            get;
            set;
        }

        [XmlElementAttribute("assigned_starttime")]
        public int Assigned_Starttime {
            get;
            set;
        }

        [XmlElementAttribute("assigned_endtime")]
        public int Assigned_Endtime {
            get;
            set;
        }

        [XmlElementAttribute("assigned_room")]
        public XmlBaseElementReference Assigned_Room {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlReduction", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlReduction {
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlReductionReason", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlReductionReason: XmlBaseElement {
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlLessonsTable", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlLessonsTable: XmlBaseElement {
    }
}
