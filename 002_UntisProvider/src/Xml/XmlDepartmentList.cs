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
    [XmlTypeAttribute("XmlDepartmentList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlDepartmentList {
        
        [XmlIgnoreAttribute()]
        private Collection<XmlDepartment> department = new Collection<XmlDepartment>();
        
        [XmlElementAttribute("department")]
        public Collection<XmlDepartment> Department {
            get {
                return this.department;
            }
            private set {
                this.department = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DepartmentSpecified {
            get {
                return (this.Department.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlDepartment", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlDepartment: XmlBaseElement {
        
        [XmlElementAttribute("longname")]
        public string Longname {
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
    }
}
