/*
 * Plain data carriers for occupants, holding only settable properties and no logic. OccupantMapper
 * describes one occupant and their operator. SearchExistingOccupant carries search text limited to
 * a customer and operator. OccupantresponseSearch returns one match. SelectedOccupantList pairs a
 * list of OccupantMapper with the ID of the chosen entry.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class OccupantMapper : Response
    {
        public bool isDefault { get; set; }
        public long ID { get; set; }
        public string Notes { get; set; }
        public int Weight { get; set; }
        /// <summary>
        /// Height is kept as two separate integers, feet and inches, and no combined value exists
        /// on this type.
        /// </summary>
        public int HeightInch { get; set; }
        public int HeightFeet { get; set; }
        public string MiddleName { get; set; }
        /// <summary>
        /// This ID is a string, unlike the numeric IDs beside it.
        /// </summary>
        public string AccessoryTypeID { get; set; }
        public string FullName { get; set; }
        public string OperatorName { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public long OperatorID { get; set; }
        /// <summary>
        /// Nullable, so an occupant can carry no device type at all.
        /// </summary>
        public int? DeviceTypeID { get; set; }
        public string DeviceStyle { get; set; }

    }

    public class SearchExistingOccupant
    {
        public string SearchText { get; set; }

        public long CustomerID { get; set; }
        public long OperatorID { get; set; }
    }
    public class OccupantresponseSearch : Response
    {
        public string OccupantName { get; set; }
        public long OperatorID { get; set; }
        public long OccupantID { get; set; }
        public long CustomerID { get; set; }
        public string OperatorName { get; set; }
        public string CustomerName { get; set; }
    }

    public class SelectedOccupantList: Response
    {
        public List<OccupantMapper> occupantMapper { get; set; }

        /// <summary>
        /// A long, the same type as OccupantMapper.ID, so it can name one of the listed entries;
        /// nothing here checks that it does.
        /// </summary>
        public long SelectedOccupant { get; set; }
    }
}
