/*
 * Queries an NF-e through nfeConsultaNF on the NFeConsultaProtocolo4 proxy, using the inherited
 * certificado and the constructor's URL. This happens only after the ServiceBase step leaves
 * mensagem empty.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeConsulta;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
{
    internal class ConsultarNFeService : ServiceBase
    {
        public ConsultarNFeService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // Stops before any request when the base step reports a message.
            if (mensagem != "") return;
            NFeConsultaProtocolo4 ws = new NFeConsultaProtocolo4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeConsultaNF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Failures in the conversion or the call are turned into mensagem here rather than
                // thrown.
                mensagem = "Erro ao tentar consultar NF-e." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
