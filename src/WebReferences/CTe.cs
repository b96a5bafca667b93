// SOAP 1.2 client proxies for the CT-e web services, in the style that System.Web.Services generates
// from the authorities' WSDLs; only the operations that the services call.
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace GarteVex.CTeStatusServico
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeStatusServicoV4Soap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4")]
    public partial class CTeStatusServicoV4 : SoapHttpClientProtocol
    {
        public CTeStatusServicoV4()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4/cteStatusServicoCT", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("cteStatusServicoCTResult", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4")]
        public XmlNode cteStatusServicoCT([XmlElement(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4")] XmlNode cteDadosMsg)
        {
            object[] results = this.Invoke("cteStatusServicoCT", new object[] { cteDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteStatusServicoCTCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteStatusServicoCTCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}

namespace GarteVex.CTeConsultaProtocolo
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeConsultaV4Soap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeConsultaV4")]
    public partial class CTeConsultaV4 : SoapHttpClientProtocol
    {
        public CTeConsultaV4()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeConsultaV4/cteConsultaCT", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("cteConsultaCTResult", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeConsultaV4")]
        public XmlNode cteConsultaCT([XmlElement(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeConsultaV4")] XmlNode cteDadosMsg)
        {
            object[] results = this.Invoke("cteConsultaCT", new object[] { cteDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteConsultaCTCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteConsultaCTCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}

namespace GarteVex.CTeRecepcao
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeRecepcaoSincV4Soap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")]
    public partial class CTeRecepcaoSincV4 : SoapHttpClientProtocol
    {
        public CTeRecepcaoSincV4()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4/cteRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("cteRecepcaoResult", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")]
        public XmlNode cteRecepcao([XmlElement(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")] string cteDadosMsg)
        {
            object[] results = this.Invoke("cteRecepcao", new object[] { cteDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteRecepcaoCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteRecepcaoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}

namespace GarteVex.CTeRecepcaoMS
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeRecepcaoSincV4ServiceSoap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")]
    public partial class CTeRecepcaoSincV4Service : SoapHttpClientProtocol
    {
        public CTeRecepcaoSincV4Service()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4/cteRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("cteRecepcaoResult", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")]
        public cteRecepcaoResult cteRecepcao([XmlElement(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")] string cteDadosMsg)
        {
            object[] results = this.Invoke("cteRecepcao", new object[] { cteDadosMsg });
            return ((cteRecepcaoResult)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteRecepcaoCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteRecepcaoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("System.Xml", "4.8.9032.0")]
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4")]
    public partial class cteRecepcaoResult
    {
        [XmlAnyElement]
        public XmlElement[] Any;
    }
}

namespace GarteVex.CTeRecepcaoEvento
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeRecepcaoEventoV4Soap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoEventoV4")]
    public partial class CTeRecepcaoEventoV4 : SoapHttpClientProtocol
    {
        public CTeRecepcaoEventoV4()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoEventoV4/cteRecepcaoEvento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("cteRecepcaoEventoResult", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoEventoV4")]
        public XmlNode cteRecepcaoEvento([XmlElement(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoEventoV4")] XmlNode cteDadosMsg)
        {
            object[] results = this.Invoke("cteRecepcaoEvento", new object[] { cteDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteRecepcaoEventoCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteRecepcaoEventoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}

namespace GarteVex.CTeDistribuicaoDFe
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CTeDistribuicaoDFeSoap12", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe")]
    public partial class CTeDistribuicaoDFe : SoapHttpClientProtocol
    {
        public CTeDistribuicaoDFe()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapDocumentMethod("http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe/cteDistDFeInteresse", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("cteDistDFeInteresseResult")]
        public XmlNode cteDistDFeInteresse(XmlNode cteDadosMsg)
        {
            object[] results = this.Invoke("cteDistDFeInteresse", new object[] { cteDadosMsg });
            return ((XmlNode)(results[0]));
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    [DesignerCategory("code")]
    public partial class cteDistDFeInteresseCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal cteDistDFeInteresseCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
