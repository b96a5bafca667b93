/*
 * Calls the NF-e status operation nfeStatusServicoNF on NfeStatusServico4, with the inherited
 * certificado and URL. This happens only after the ServiceBase step leaves mensagem empty.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeStatusServico;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
{
    internal class StatusServicoService : ServiceBase
    {
        public StatusServicoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // Returning on a non-empty base message keeps the request from being sent.
            if (mensagem != "") return;
            NfeStatusServico4 ws = new NfeStatusServico4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeStatusServicoNF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Failures in the conversion or the call are reported through mensagem rather than
                // thrown.
                mensagem = "Erro ao tentar verificar status do serviço." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
