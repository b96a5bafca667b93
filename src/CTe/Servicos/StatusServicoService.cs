/*
 * Calls the CT-e status operation cteStatusServicoCT through CTeStatusServicoV4, with the
 * inherited certificado and the URL passed to the constructor.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeStatusServico;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    internal class StatusServicoService : ServiceBase
    {
        public StatusServicoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService)  : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }
        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // Returning on a non-empty base message means no request is sent when the base step
            // reports a problem.
            if (mensagem != "") return;
            CTeStatusServicoV4 ws = new CTeStatusServicoV4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.cteStatusServicoCT(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the request conversion or the call become mensagem, so the call
                // itself never throws to the caller.
                mensagem = "Erro ao tentar verificar status do serviço." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
