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
    [XmlTypeAttribute("XmlTeacherList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlTeacherList {

        [XmlIgnoreAttribute()]
        private Collection<XmlTeacher> teacher = new Collection<XmlTeacher>();
        
        [XmlElementAttribute("teacher")]
        public Collection<XmlTeacher> Teacher {
            get {
                return this.teacher;
            }
            private set {
                this.teacher = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TeacherSpecified {
            get {
                return (this.Teacher.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlTeacher", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlTeacher: XmlBaseElement {

        [XmlIgnoreAttribute()]
        private Collection<XmlTeacherQualification> teacher_Qualifications = new Collection<XmlTeacherQualification>();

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

        [XmlElementAttribute("title")]
        public string Title {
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

        [XmlElementAttribute("status")]
        public string Status {
            get;
            set;
        }

        [XmlElementAttribute("email")]
        public string Email {
            get;
            set;
        }

        [XmlElementAttribute("phone")]
        public string Phone {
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

        [XmlElementAttribute("text2")]
        public string Text2 {
            get;
            set;
        }

        [XmlElementAttribute("flags")]
        public string Flags {
            get;
            set;
        }

        [XmlElementAttribute("payrollnumber")]
        public string Payrollnumber {
            get;
            set;
        }

        [XmlElementAttribute("teacher_description")]
        public XmlBaseElementReference Teacher_Description {
            get;
            set;
        }

        [XmlElementAttribute("teacher_department")]
        public XmlBaseElementReference Teacher_Department {
            get;
            set;
        }

        [XmlElementAttribute("teacher_room")]
        public XmlBaseElementReference Teacher_Room {
            get;
            set;
        }

        [XmlArray("teacher_qualifications")]
        [XmlArrayItem("teacher_qualification", Namespace="https://untis.at/untis/XmlInterface")]
        public Collection<XmlTeacherQualification> Teacher_Qualifications {
            get {
                return this.teacher_Qualifications;
            }
            private set {
                this.teacher_Qualifications = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Teacher_QualificationsSpecified {
            get {
                return (this.Teacher_Qualifications.Count != 0);
            }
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

        [XmlElementAttribute("weektarget")]
        public string Weektarget {
            get;
            set;
        }

        [XmlElementAttribute("personnel_number_2")]
        public string Personnel_Number_2 {
            get;
            set;
        }

        [XmlElementAttribute("cellphonenumber")]
        public string Cellphonenumber {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlTeacherQualificationList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlTeacherQualificationList {

        [XmlIgnoreAttribute()]
        private Collection<XmlTeacherQualification> teacher_Qualification = new Collection<XmlTeacherQualification>();
        
        [XmlElementAttribute("teacher_qualification")]
        public Collection<XmlTeacherQualification> Teacher_Qualification {
            get {
                return this.teacher_Qualification;
            }
            private set {
                this.teacher_Qualification = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Teacher_QualificationSpecified {
            get {
                return (this.Teacher_Qualification.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlTeacherQualification", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlTeacherQualification {
        
        [XmlAttributeAttribute("subject")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Subject {
            get;
            set;
        }

        [XmlAttributeAttribute("from_level")]
        public string From_Level {
            get;
            set;
        }

        [XmlAttributeAttribute("to_level")]
        public string To_Level {
            get;
            set;
        }
    }
}
