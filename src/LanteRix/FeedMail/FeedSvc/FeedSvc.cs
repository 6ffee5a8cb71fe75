/*
 * Wraps a remote SOAP service as a client class, with each operation offered as a blocking method
 * plus a Begin/End pair that runs the same call asynchronously. Each method packs its string
 * arguments into an object array and passes it with the operation name to the base class. The base
 * class builds the request, posts it to Url and deserializes the reply, and the method then casts
 * the first result element to string or bool. The only state is the endpoint address chosen in the
 * constructor, which every call on the instance shares.
 */
namespace LanteRix.FeedMail.FeedSvc {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The debugger steps over these members rather than into them, and the binding attribute names
    /// the SOAP binding and XML namespace that the per-method attributes below must match.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FeedSvcSoap", Namespace="http://www.feedhost.example/webservices/")]
    public class FeedSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public FeedSvc() {
            // The endpoint comes from this application settings key when it is present. A missing
            // key (null) falls back to the fixed local address below, but an empty value is not
            // treated as missing and is used as the Url as it stands.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["feedmail.FeedSvc.FeedSvc"];
            if ((urlSetting != null)) {
                // Appending an empty string leaves the value unchanged. Every later call on this
                // instance posts to this address until Url is reassigned.
                this.Url = (urlSetting + "");
            }
            else {
                this.Url = "http://localhost/zipline_ws/feed.asmx";
            }
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header. Literal use with Wrapped style makes the
        /// request body one Get element in the service namespace, with child elements id, code and
        /// names, so renaming a parameter changes the XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Get", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get(string id, string code, string names) {
            // Invoke blocks until the response arrives. A SOAP fault from the service surfaces
            // here as a SoapException rather than as a return value.
            object[] results = this.Invoke("Get", new object[] {
                        id,
                        code,
                        names});
            // The reply's return value is the first element of the result array; further elements
            // would hold out parameters, and this operation has none.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGet(string id, string code, string names, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Get", new object[] {
                        id,
                        code,
                        names}, callback, asyncState);
        }
        
        public string EndGet(System.IAsyncResult asyncResult) {
            // This must receive the IAsyncResult from BeginGet on this instance. EndInvoke waits
            // if the call is still running and rethrows any failure from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Create", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Create(string id, string code, string xml) {
            // The packing is the same as in Get, but the third argument is an XML string and the
            // reply is unboxed to bool, so the result is the service's own success flag.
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/GetItems", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetItems(string id, string code, string name) {
            object[] results = this.Invoke("GetItems", new object[] {
                        id,
                        code,
                        name});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetItems(string id, string code, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetItems", new object[] {
                        id,
                        code,
                        name}, callback, asyncState);
        }
        
        public string EndGetItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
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
        /// Delete follows the same three-argument, bool-returning shape as Create and Update,
        /// sending names in place of XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.feedhost.example/webservices/Delete", RequestNamespace="http://www.feedhost.example/webservices/", ResponseNamespace="http://www.feedhost.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Delete(string id, string code, string names) {
            object[] results = this.Invoke("Delete", new object[] {
                        id,
                        code,
                        names});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelete(string id, string code, string names, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Delete", new object[] {
                        id,
                        code,
                        names}, callback, asyncState);
        }
        
        public bool EndDelete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
