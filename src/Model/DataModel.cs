/*
 * Holds plain record types for products, customers and two kinds of account response, all nested
 * in one container class. Each nested type has only auto-properties with public getters and
 * setters and no constructor of its own. Instances are therefore made with the default constructor
 * and filled field by field. Nothing here validates, converts or links the records.
 */
namespace TELMEVEL.Model
{
    /// <summary>
    /// Declared without an access modifier, so it is internal, and its public nested types can be
    /// reached only from within the same assembly.
    /// </summary>
    class DataModel
    {
        /// <summary>
        /// Empty, and the nested types never need an instance of this class, because they are used
        /// through the type name alone.
        /// </summary>
        public DataModel()
        {
        }
        /// <summary>
        /// An unset price stays 0 and an unset text field stays null, so a missing price cannot be
        /// told apart from a price of zero.
        /// </summary>
        public class ProductData
        {
            public int Id { get; set; }
            public double PRICE1A { get; set; }
            public double PRICE1B { get; set; }
            public double PRICE1C { get; set; }
            public double PRICE1D { get; set; }
            public double PRICE1E { get; set; }
            public string PRODUCTSNAME { get; set; }
            public string PRODUCTSSEQ { get; set; }
            public string UNIT1 { get; set; }
            public string WEIGHTSTYLE { get; set; }
            public string SALE_MESSAGE { get; set; }
            public string NOTE { get; set; }
            public string PIC1 { get; set; }
            public string PIC2 { get; set; }
            public string PIC3 { get; set; }
            public string PIC4 { get; set; }
            public string PIC5 { get; set; }
            public string CATEGORY_NO { get; set; }
            /// <summary>
            /// Start and end are raw strings: neither is parsed, and nothing checks that one comes
            /// before the other.
            /// </summary>
            public string PreferentialStart { get; set; }
            public string PreferentialEnd { get; set; }
        }
        public class CustomerData
        {
            public int Id { get; set; }
            public string CSMNAME { get; set; }
            public string CSMSHORT { get; set; }
            public string VATNO { get; set; }
            public string CONTACTADD { get; set; }
            public string CONTACTTEL { get; set; }
            public string FAX { get; set; }
            public string EMAILADD { get; set; }
            public string WEBADDRESS { get; set; }
            public string CONTACT { get; set; }
            public string CONTACTLABEL { get; set; }
            public string CONTACTPEX { get; set; }
            public string DEPOSIT { get; set; }
            public string EXTRACTPW { get; set; }
            public string CSMTYPE { get; set; }
            public string ENTERPRISENO { get; set; }
            public string WAREHOUSENO { get; set; }
            public string SYSTEMNO { get; set; }
            public string CSMNO { get; set; }
            /// <summary>
            /// Kept as an int beside the string DEPOSIT, and nothing here keeps the two consistent.
            /// </summary>
            public int DEPOSIT_STATUS { get; set; }
        }
        public class Respons
        {
            /// <summary>
            /// Defaults to false when never set.
            /// </summary>
            public bool status { get; set; }
            public string ENTERPRISENO { get; set; }
            public string ENTERPRISENAME { get; set; }
            public string EXPIRYDATE { get; set; }
            public string NAME { get; set; }
            public string CREATEDATE { get; set; }
            public string MODIFYDATE { get; set; }
            public string WAREHOUSENO { get; set; }
            public int STOPRIGHT { get; set; }
            public string PASSWORD { get; set; }
            public string ACCOUNT { get; set; }
            public string PHONE { get; set; }
            public string LEVEL { get; set; }
            public string REGISTTYPE { get; set; }
            public string VERIFICATION { get; set; }
            public string WAREHOUSENAME { get; set; }
        }
        public class SuperSystemInfo
        {
            public string ACCOUNT { get; set; }
            public string ENTERPRISENO { get; set; }
        }
        /// <summary>
        /// Repeats every property of Respons and adds msg, but does not inherit from it. A change
        /// to one class has to be copied to the other by hand.
        /// </summary>
        public class SMSresponse
        {
            public bool status { get; set; }
            public string msg { get; set; }
            public string ENTERPRISENO { get; set; }
            public string ENTERPRISENAME { get; set; }
            public string EXPIRYDATE { get; set; }
            public string NAME { get; set; }
            public string CREATEDATE { get; set; }
            public string MODIFYDATE { get; set; }
            public string WAREHOUSENO { get; set; }
            public int STOPRIGHT { get; set; }
            public string PASSWORD { get; set; }
            public string ACCOUNT { get; set; }
            public string PHONE { get; set; }
            public string LEVEL { get; set; }
            public string REGISTTYPE { get; set; }
            public string VERIFICATION { get; set; }
            public string WAREHOUSENAME { get; set; }
        }
    }
}
