/*
 * Client for a second SOAP service with the same structure. Each operation is a blocking method
 * plus a Begin/End pair, packs its string arguments into an object array for the base class to
 * send to Url, and casts the first reply element to string or bool. PasswordCheck and
 * AccessCodeGet send an id and a password, while the remaining operations send an id and a code
 * followed by an XML string or a userids string. The endpoint chosen in the constructor is the
 * only state the calls share.
 */
namespace LanteRix.FeedMail.UserSvc {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The binding shares its XML namespace with the feed client, so operation names alone do not
    /// tell the two services apart.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserSvcSoap", Namespace="http://www.feedhost.example/webservices/")]
    public class UserSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public UserSvc() {
            // This reads its own settings key. As with the feed client, a missing key falls back
            // to a fixed local address, while an empty value is used unchanged as the Url.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["feedmail.UserSvc.UserSvc"];
            if ((urlSetting != null)) {
                // Every call on this instance posts here until Url is reassigned.
                this.Url = (urlSetting + "");
            }
            else {
                this.Url = "http://localhost/zipline_ws/user.asmx";
            }
        }
        
        /// <summary>
        /// The request is document-literal wrapped: the body is a PasswordCheck element holding id
        /// and password child elements in the service namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/PasswordCheck", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PasswordCheck(string id, string password) {
            // Only two values are sent here. They must keep the same order as the method's
            // parameters, because the base class serializes them by position.
            object[] results = this.Invoke("PasswordCheck", new object[] {
                        id,
                        password});
            // Unboxing the first reply element yields the service's answer. A SOAP fault is thrown
            // as a SoapException before this line is reached.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begins the same request without blocking. The callback fires on completion, and
        /// asyncState travels back in the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginPasswordCheck(string id, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PasswordCheck", new object[] {
                        id,
                        password}, callback, asyncState);
        }
        
        public bool EndPasswordCheck(System.IAsyncResult asyncResult) {
            // This takes the IAsyncResult from BeginPasswordCheck. EndInvoke waits for completion
            // if needed and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/AccessCodeGet", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AccessCodeGet(string id, string password) {
            // This is the same two-argument request as PasswordCheck, but the reply is read as a
            // string instead of a bool.
            object[] results = this.Invoke("AccessCodeGet", new object[] {
                        id,
                        password});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginAccessCodeGet(string id, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AccessCodeGet", new object[] {
                        id,
                        password}, callback, asyncState);
        }
        
        public string EndAccessCodeGet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This SOAPAction and request element name match FeedSvc.Get exactly, so which service
        /// answers depends only on the Url this instance posts to.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Get", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get(string id, string code, string userids) {
            // The third value is sent as a userids element, where the feed client's Get sends
            // names.
            object[] results = this.Invoke("Get", new object[] {
                        id,
                        code,
                        userids});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGet(string id, string code, string userids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Get", new object[] {
                        id,
                        code,
                        userids}, callback, asyncState);
        }
        
        public string EndGet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Create, Update and AccessCodeChange share one shape: an id, a code and an XML string go
        /// in, and the service's bool result comes out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Create", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Create(string id, string code, string xml) {
            object[] results = this.Invoke("Create", new object[] {
                        id,
                        code,
                        xml});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCreate(string id, string code, string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Create", new object[] {
                        id,
                        code,
                        xml}, callback, asyncState);
        }
        
        public bool EndCreate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Update", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Update(string id, string code, string xml) {
            object[] results = this.Invoke("Update", new object[] {
                        id,
                        code,
                        xml});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdate(string id, string code, string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Update", new object[] {
                        id,
                        code,
                        xml}, callback, asyncState);
        }
        
        public bool EndUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Delete sends userids rather than XML, with the same action and request element name as
        /// FeedSvc.Delete.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Delete", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Delete(string id, string code, string userids) {
            object[] results = this.Invoke("Delete", new object[] {
                        id,
                        code,
                        userids});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelete(string id, string code, string userids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Delete", new object[] {
                        id,
                        code,
                        userids}, callback, asyncState);
        }
        
        public bool EndDelete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Along with PasswordCheck and AccessCodeGet, this is one of the three operations here
        /// whose action has no counterpart in the feed client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/AccessCodeChange", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AccessCodeChange(string id, string code, string xml) {
            object[] results = this.Invoke("AccessCodeChange", new object[] {
                        id,
                        code,
                        xml});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAccessCodeChange(string id, string code, string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AccessCodeChange", new object[] {
                        id,
                        code,
                        xml}, callback, asyncState);
        }
        
        public bool EndAccessCodeChange(System.IAsyncResult asyncResult) {
            // This completes BeginAccessCodeChange. Like every End method here, it must get the
            // IAsyncResult from its own Begin call, and it rethrows any failure the request hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
