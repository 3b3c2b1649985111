/*
 * The SOAP client proxy for the organisation's iPhoneServices web service, in the form that a Visual Studio
 * Web Reference generates: each method posts its call to Url and returns the deserialized answer.
 * Url comes from the application setting BrimeFen_welririo_srv_iPhoneServices (the program's .exe.config).
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace BrimeFen.welririo_srv {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "iPhoneServicesSoap", Namespace = iPhoneServices.NS)]
    public partial class iPhoneServices : SoapHttpClientProtocol {
        public const string NS = "http://tempuri.org/";

        public iPhoneServices() {
            this.Url = global::BrimeFen.Properties.Settings.Default.BrimeFen_welririo_srv_iPhoneServices;
        }

        [SoapDocumentMethodAttribute(NS + "GetFilesForPath", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetFilesForPath(string path) {
            object[] results = this.Invoke("GetFilesForPath", new object[] { path });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetNewLiveAudioList", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetNewLiveAudioList(bool withLinks, bool english) {
            object[] results = this.Invoke("GetNewLiveAudioList", new object[] { withLinks, english });
            return ((string[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetLiveVideoList", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetLiveVideoList(bool withLinks, bool english) {
            object[] results = this.Invoke("GetLiveVideoList", new object[] { withLinks, english });
            return ((string[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetNewLiveVideoArchiveDetailsList", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public LiveShiurDetails[] GetNewLiveVideoArchiveDetailsList(bool english) {
            object[] results = this.Invoke("GetNewLiveVideoArchiveDetailsList", new object[] { english });
            return ((LiveShiurDetails[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetNewLiveAudioArchiveDetailsList", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public LiveShiurDetails[] GetNewLiveAudioArchiveDetailsList(bool english) {
            object[] results = this.Invoke("GetNewLiveAudioArchiveDetailsList", new object[] { english });
            return ((LiveShiurDetails[])(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class LiveShiurDetails {
        public string ShiurID;
        public string ShiurRavID;
        public string ShiurRavName;
        public string ShiurLabel;
        public string ShiurTime;
        public System.DateTime ShiurDateTime;
        public bool IsVideo;
        public int FileLength;
    }
}
