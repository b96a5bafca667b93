/*
 * Queries one MDF-e through mdfeConsultaMDF. Execute defers to ServiceBase first and returns early
 * on any non-empty mensagem. It then builds the proxy with an mdfeCabecMsg header carrying
 * codigoUF and versaoDados, plus the inherited certificado and the URL.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeConsulta;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    internal class ConsultarService : ServiceBase
    {
        public ConsultarService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;

            // Written as MDFeConsulta.MDFeConsulta because, inside GarteVex.MDFe.Servicos, the
            // bare name resolves to the namespace GarteVex.MDFeConsulta rather than the class.
            MDFeConsulta.MDFeConsulta objMDFeConsulta = new MDFeConsulta.MDFeConsulta();
            objMDFeConsulta.mdfeCabecMsgValue = new mdfeCabecMsg();
            objMDFeConsulta.mdfeCabecMsgValue.cUF = codigoUF;
            // cUF and versaoDados are set before the call so that they travel in the request
            // header.
            objMDFeConsulta.mdfeCabecMsgValue.versaoDados = versaoDados;

            objMDFeConsulta.ClientCertificates.Add(certificado);
            objMDFeConsulta.Url = urlWebService;

            try
            {
                xmlRetorno = objMDFeConsulta.mdfeConsultaMDF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Any exception from the conversion or the call becomes mensagem instead of
                // propagating.
                mensagem = "Erro ao tentar consultar MDF-e." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
