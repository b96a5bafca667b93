/*
 * Calls the mdfeConsNaoEnc operation through the MDFeConsNaoEnc proxy. Once the ServiceBase step
 * leaves mensagem empty, Execute fills the mdfeCabecMsg header with codigoUF and versaoDados and
 * attaches the inherited certificado and the URL. It then sends xml converted by
 * Util.StringToXmlNode, returning the reply's OuterXml.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeConsultaNaoEncerrados;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    public class ConsultarNaoEncerradosService : ServiceBase
    {
        public ConsultarNaoEncerradosService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;

            MDFeConsNaoEnc objMDFeConsNaoEnc = new MDFeConsNaoEnc();
            // The header object must exist before cUF and versaoDados can be set on it. Those
            // values come from the constructor arguments kept by ServiceBase.
            objMDFeConsNaoEnc.mdfeCabecMsgValue = new mdfeCabecMsg();
            objMDFeConsNaoEnc.mdfeCabecMsgValue.cUF = codigoUF;
            objMDFeConsNaoEnc.mdfeCabecMsgValue.versaoDados = versaoDados;

            objMDFeConsNaoEnc.ClientCertificates.Add(certificado);
            objMDFeConsNaoEnc.Url = urlWebService;

            try
            {
                xmlRetorno = objMDFeConsNaoEnc.mdfeConsNaoEnc(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the conversion or the call end up here, and xmlRetorno keeps
                // what base.Execute set. Proxy setup above the try can still throw to the caller.
                mensagem = "Erro ao tentar consultar MDF-es não encerrados." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
