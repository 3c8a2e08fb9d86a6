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
    [XmlTypeAttribute("XmlRoomList", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlRoomList {

        [XmlIgnoreAttribute()]
        private Collection<XmlRoom> room = new Collection<XmlRoom>();
        
        [XmlElementAttribute("room")]
        public Collection<XmlRoom> Room {
            get {
                return this.room;
            }
            private set {
                this.room = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RoomSpecified {
            get {
                return (this.Room.Count != 0);
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlRoom", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlRoom: XmlBaseElement {
        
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

        [XmlElementAttribute("room_description")]
        public XmlBaseElementReference Room_Description {
            get;
            set;
        }

        [XmlElementAttribute("room_department")]
        public XmlBaseElementReference Room_Department {
            get;
            set;
        }

        [XmlElementAttribute("text")]
        public string Text {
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

        [XmlElementAttribute("capacity")]
        public int Capacity {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CapacitySpecified {
            get;
            set;
        }

        [XmlElementAttribute("flags")]
        public string Flags {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("XmlBaseElementReference", Namespace="https://untis.at/untis/XmlInterface")]
    public class XmlBaseElementReference {
        
        [XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id {
            get;
            set;
        }
    }
}
