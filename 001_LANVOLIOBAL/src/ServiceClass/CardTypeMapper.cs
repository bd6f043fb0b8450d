namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent card type mapper class 
    /// </summary>
    internal class CardTypeMapper
    {
    }

    /// <summary>
    /// Represent CardTypeResponse class which contains properties related to Card type
    /// </summary>
    public class CardTypeResponse
    {
        /// <summary>
        /// Gets or sets card type ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets card type name
        /// </summary>
        public string CardTypeName { get; set; }
    }

    /// <summary>
    /// Represent list response of card type
    /// </summary>
    public class ListCardTypeResponse : Response
    {
        /// <summary>
        /// A public field rather than a property, unlike the other list responses; serializers that
        /// look only at properties will skip it.
        /// </summary>
        public List<CardTypeResponse> listCardType;
    }
}
