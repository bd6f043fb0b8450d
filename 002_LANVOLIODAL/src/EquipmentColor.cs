/*
 * Defines an Entity Framework lookup entity with an int key, a required name, and the Inventory
 * entities joined to it through the FK_Inventory_EquipmentColor association. The scalar setters
 * report each edit to the inherited change tracker. The collection is fetched from the
 * RelationshipManager on each access rather than kept in a field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL {
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="EquipmentColor")]
    public class EquipmentColor : EntityObject {

        public static EquipmentColor CreateEquipmentColor(int id, string equipmentColorName) {
            return new EquipmentColor {
                ID = id,
                EquipmentColorName = equipmentColorName
            };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // Sends no notifications for an unchanged key, so assigning the same ID again is
                // not reported as a key change on a tracked entity.
                if (this._ID != value) {
                    this.ReportPropertyChanging("ID");
                    this._ID = EntityObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public string EquipmentColorName {
            get {
                return this._EquipmentColorName;
            }
            set {
                this.ReportPropertyChanging("EquipmentColorName");
                // The false argument makes a null name throw, since the column is non-nullable.
                this._EquipmentColorName = EntityObject.SetValidValue(value, false, "EquipmentColorName");
                this.ReportPropertyChanged("EquipmentColorName");
            }
        }
        private string _EquipmentColorName;

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Inventory_EquipmentColor", "Inventory")]
        public EntityCollection<Inventory> Inventories {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_EquipmentColor", "Inventory");
            }
            set {
                // A null collection is ignored; otherwise the given EntityCollection is
                // initialized as this entity's end of the association.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_EquipmentColor", "Inventory", value);
                }
            }
        }
    }
}
