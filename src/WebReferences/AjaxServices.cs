/*
 * The SOAP client proxy for the organisation's AjaxServices web service, in the form that a Visual Studio
 * Web Reference generates: each method posts its call to Url and returns the deserialized answer.
 * Url comes from the application setting BrimeFen_WelririoAjaxSrv_AjaxServices (the program's .exe.config).
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace BrimeFen.WelririoAjaxSrv {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "AjaxServicesSoap", Namespace = AjaxServices.NS)]
    public partial class AjaxServices : SoapHttpClientProtocol {
        public const string NS = "http://tempuri.org/";

        public AjaxServices() {
            this.Url = global::BrimeFen.Properties.Settings.Default.BrimeFen_WelririoAjaxSrv_AjaxServices;
        }

        [SoapDocumentMethodAttribute(NS + "HomeKioskStart", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long HomeKioskStart() {
            object[] results = this.Invoke("HomeKioskStart", new object[] {});
            return ((long)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "HomeKioskEnd", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void HomeKioskEnd(long token) {
            this.Invoke("HomeKioskEnd", new object[] { token });
        }

        [SoapDocumentMethodAttribute(NS + "GetHomeKioskParameters", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetHomeKioskParameters() {
            object[] results = this.Invoke("GetHomeKioskParameters", new object[] {});
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "FilterFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet FilterFiles(string filter, string languages) {
            object[] results = this.Invoke("FilterFiles", new object[] { filter, languages });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetParashaFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetParashaFiles(string humash, string parasha, string parashaDescHeb, string parashaDescEng, string languages) {
            object[] results = this.Invoke("GetParashaFiles", new object[] { humash, parasha, parashaDescHeb, parashaDescEng, languages });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetDafFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetDafFiles(string masechet, string daf, bool useCurrent, string languages) {
            object[] results = this.Invoke("GetDafFiles", new object[] { masechet, daf, useCurrent, languages });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetHhFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetHhFiles(int shiurNumber, string languages) {
            object[] results = this.Invoke("GetHhFiles", new object[] { shiurNumber, languages });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetMoedFiles", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetMoedFiles(string moed, string moedDescHeb, string moedDescEng, string languages) {
            object[] results = this.Invoke("GetMoedFiles", new object[] { moed, moedDescHeb, moedDescEng, languages });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetFolderChildren", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetFolderChildren(string parentID, bool videoOnly) {
            object[] results = this.Invoke("GetFolderChildren", new object[] { parentID, videoOnly });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetFolderRowFromPath", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetFolderRowFromPath(string path) {
            object[] results = this.Invoke("GetFolderRowFromPath", new object[] { path });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetFolderRowsFromPartialPath", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetFolderRowsFromPartialPath(string partialPath, int useLinks) {
            object[] results = this.Invoke("GetFolderRowsFromPartialPath", new object[] { partialPath, useLinks });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetCurrentMoed", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetCurrentMoed() {
            object[] results = this.Invoke("GetCurrentMoed", new object[] {});
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetParashaNumber", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetParashaNumber() {
            object[] results = this.Invoke("GetParashaNumber", new object[] {});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "FilterRabbanimWithInit", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ListItem[] FilterRabbanimWithInit(string filter, int notExact, bool english) {
            object[] results = this.Invoke("FilterRabbanimWithInit", new object[] { filter, notExact, english });
            return ((ListItem[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "FilterTopicsWithInit", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ListItem[] FilterTopicsWithInit(string filter, int notExact, int withFiles, bool english) {
            object[] results = this.Invoke("FilterTopicsWithInit", new object[] { filter, notExact, withFiles, english });
            return ((ListItem[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetTopicsForRavInLang", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TopicInfo[] GetTopicsForRavInLang(string ravID, string language) {
            object[] results = this.Invoke("GetTopicsForRavInLang", new object[] { ravID, language });
            return ((TopicInfo[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetTopicsForTopicInLang", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TopicInfo[] GetTopicsForTopicInLang(string topic, string language, bool hebrew, bool withPaths) {
            object[] results = this.Invoke("GetTopicsForTopicInLang", new object[] { topic, language, hebrew, withPaths });
            return ((TopicInfo[])(results[0]));
        }

        [SoapDocumentMethodAttribute(NS + "GetBooks", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetBooks() {
            object[] results = this.Invoke("GetBooks", new object[] {});
            return ((DataSet)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class ListItem {
        public string Text;
        public string Value;
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class TopicInfo {
        public string TopicPath;
        public bool TopicIsEdge;
    }
}
