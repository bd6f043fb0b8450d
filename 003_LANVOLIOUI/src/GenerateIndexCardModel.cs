/*
 * Two plain data classes holding only strings: a location name alone, and a location's visit
 * details.
 */
namespace LANVOLIO.UI
{
    public class Counter
    {
        public string LocationName { get; set; }

    }
    public class IndexCardDetail
    {
        public string LocationName { get; set; }
        public string OperatorName { get; set; }
        /// <summary>
        /// Dates and times stay unparsed text, so no format is checked.
        /// </summary>
        public string ArriavalDate { get; set; }
        public string ArriavalTime { get; set; }
        public string DepartureDate { get; set; }
        public string DepartureTime { get; set; }
        public string EquipmentEMV { get; set; }
        public string SignOnFile { get; set; }
    }
}
