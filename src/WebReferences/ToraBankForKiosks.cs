/*
 * The SOAP client proxy for the organisation's ToraBankForKiosks web service, in the form that a Visual Studio
 * Web Reference generates: each method posts its call to Url and returns the deserialized answer.
 * Url comes from the application setting BrimeFen_ToraBankServices_ToraBankForKiosks (the program's .exe.config).
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace BrimeFen.ToraBankServices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "ToraBankForKiosksSoap", Namespace = ToraBankForKiosks.NS)]
    public partial class ToraBankForKiosks : SoapHttpClientProtocol {
        public const string NS = "http://tempuri.org/";

        public ToraBankForKiosks() {
            this.Url = global::BrimeFen.Properties.Settings.Default.BrimeFen_ToraBankServices_ToraBankForKiosks;
        }

        [SoapDocumentMethodAttribute(NS + "Login", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool Login(string userID, string password) {
            object[] results = this.Invoke("Login", new object[] { userID, password });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetUserName", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetUserName(string userID) {
            object[] results = this.Invoke("GetUserName", new object[] { userID });
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetUserFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetUserFiles(string userID, string password) {
            object[] results = this.Invoke("GetUserFiles", new object[] { userID, password });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetUserFolders", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetUserFolders(string userID, string password, int parentFolderID) {
            object[] results = this.Invoke("GetUserFolders", new object[] { userID, password, parentFolderID });
            return ((DataSet)(results[0]));
        }
    }
}
