// SOAP 1.2 client proxies for the MDF-e web services, in the style that System.Web.Services generates
// from the authorities' WSDLs; only the operations that the services call.
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace GarteVex.MDFeStatusServico
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeStatusServicoSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico")]
    public partial class MDFeStatusServico : SoapHttpClientProtocol
    {
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeStatusServico()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico/mdfeStatusServicoMDF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeStatusServicoMDFResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico")]
        public XmlNode mdfeStatusServicoMDF([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico")] XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeStatusServicoMDF", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico")]
    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico", IsNullable = false)]
    public partial class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace GarteVex.MDFeRecepcao
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeRecepcaoSincSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoSinc")]
    public partial class MDFeRecepcaoSinc : SoapHttpClientProtocol
    {
        public MDFeRecepcaoSinc()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoSinc/mdfeRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoSinc")]
        public XmlNode mdfeRecepcao([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoSinc")] string mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeRecepcao", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }
}

namespace GarteVex.MDFeRetornoRecepcao
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeRetRecepcaoSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
    public partial class MDFeRetRecepcao : SoapHttpClientProtocol
    {
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeRetRecepcao()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao/mdfeRetRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRetRecepcaoResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
        public XmlNode mdfeRetRecepcao([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")] XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeRetRecepcao", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao")]
    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao", IsNullable = false)]
    public partial class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace GarteVex.MDFeConsulta
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeConsultaSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
    public partial class MDFeConsulta : SoapHttpClientProtocol
    {
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeConsulta()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta/mdfeConsultaMDF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeConsultaMDFResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
        public XmlNode mdfeConsultaMDF([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")] XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeConsultaMDF", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta")]
    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsulta", IsNullable = false)]
    public partial class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace GarteVex.MDFeRecepcaoEvento
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeRecepcaoEventoSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")]
    public partial class MDFeRecepcaoEvento : SoapHttpClientProtocol
    {
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeRecepcaoEvento()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento/mdfeRecepcaoEvento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoEventoResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")]
        public XmlNode mdfeRecepcaoEvento([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")] XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeRecepcaoEvento", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento")]
    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento", IsNullable = false)]
    public partial class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace GarteVex.MDFeConsultaNaoEncerrados
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MDFeConsNaoEncSoap12", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc")]
    public partial class MDFeConsNaoEnc : SoapHttpClientProtocol
    {
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeConsNaoEnc()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc/mdfeConsNaoEnc", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeConsNaoEncResult", Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc")]
        public XmlNode mdfeConsNaoEnc([XmlElement(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc")] XmlNode mdfeDadosMsg)
        {
            object[] results = this.Invoke("mdfeConsNaoEnc", new object[] { mdfeDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc")]
    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc", IsNullable = false)]
    public partial class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}
