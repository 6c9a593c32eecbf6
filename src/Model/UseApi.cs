/*
 * Holds the web API endpoint addresses as static strings, each built once by appending a path to
 * the base WebSiteUrl.
 */
namespace TELMEVEL.Model
{
    /// <summary>
    /// Static field initializers run in textual order, so WebSiteUrl is set before the endpoint
    /// fields that concatenate it. The endpoints are computed once when the type initializes, so
    /// assigning WebSiteUrl later does not change them.
    /// </summary>
    class UseApi
    {
        /// <summary>
        /// Every member is static, so this constructor has no state to set up.
        /// </summary>
        public UseApi()
        {

        }
        //宣告API連線網址(正式)
        public static string WebSiteUrl = "https://www.pos-vendor.example/";

        //對應api目錄
        //初次Token登入
        public static string FristLogin = UseApi.WebSiteUrl + "index.php/api/LocalJson/ENTERPRISECertification";
        //註冊POS    
        public static string RegistWAREHOUSE = UseApi.WebSiteUrl + "index.php/api/LocalJson/RegistWAREHOUSE";
        //雲端商品讀取
        public static string CloudProducts = UseApi.WebSiteUrl + "index.php/api/LocalJson/CloudProducts";
        //雲端上架
        public static string UploadWeb = UseApi.WebSiteUrl + "index.php/api/LocalJson/UploadWeb";
        //綠界電子發票
        public static string EC_INVOICE = UseApi.WebSiteUrl + "EInvoiceSDK/tbm/ecpay_invoice_POS.php";
        //簡訊驗證碼
        public static string SMScheckNumber = UseApi.WebSiteUrl + "index.php/api/LocalJson/SMScheckNumber";
        //簡訊驗證券通過
        public static string SMScheckRegist = UseApi.WebSiteUrl + "index.php/api/LocalJson/SMScheckRegist";
        

    }

}
