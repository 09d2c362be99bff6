/*
 * A SOAP client for the license web service. Each method passes its inputs to Invoke under the
 * operation name and unpacks the reply array: index 0 holds the bool result, and the later indexes
 * fill the out parameters in the order they are declared. The calls are synchronous, so each one
 * blocks until the server answers or Invoke throws.
 */
namespace MiraVia.jp.co.zensator.tools {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks>
    /// ライセンス認証 Web サービスのクライアント。URL は設定 CommonLibrary_jp_co_zensator_tools_LicenseManager。
    /// </remarks>
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseManagerSoap", Namespace="http://tempuri.org/")]
    public partial class LicenseManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public LicenseManager() {
            // The URL is copied from settings only once, here, so a change to the setting reaches
            // only clients built after it; the tests therefore set it before any client exists.
            this.Url = global::MiraVia.Properties.Settings.Default.CommonLibrary_jp_co_zensator_tools_LicenseManager;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkStatusByServer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkStatusByServer(string appName, string userName, string pcid, System.DateTime now, out string validTime, out string errmsg) {
            // Sends the app name, user name, PC ID and the local time; validTime comes back as a
            // string, not a DateTime, so any date handling is left to the caller.
            object[] results = this.Invoke("checkStatusByServer", new object[] {
                        appName,
                        userName,
                        pcid,
                        now});
            validTime = ((string)(results[1]));
            errmsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkStatusByServerDemo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkStatusByServerDemo(string appName, string userName, string pcid, out string errmsg) {
            // The demo check sends no time and gets back no validity date, only the result and a
            // message.
            object[] results = this.Invoke("checkStatusByServerDemo", new object[] {
                        appName,
                        userName,
                        pcid});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/activateUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool activateUser(string appName, string userName, string pcid, string activationCode, out string errmsg) {
            // Activation sends the activation code along with the identifying fields; errmsg is
            // assigned from the reply whether the call succeeds or fails.
            object[] results = this.Invoke("activateUser", new object[] {
                        appName,
                        userName,
                        pcid,
                        activationCode});
            errmsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
