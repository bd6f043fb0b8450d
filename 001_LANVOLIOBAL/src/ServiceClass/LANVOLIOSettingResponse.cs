/*
 * Holds one named setting as an int ID and a string value, plus a pair of strings carrying the
 * operator and occupant definition texts.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class LANVOLIOSettingResponse
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class DefineOperatorOccupant
    {
        public string DefineOperator { get; set; }
        public string DefineOccupant { get; set; }
    }
}
