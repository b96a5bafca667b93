/*
 * Calls the CT-e distribution operation cteDistDFeInteresse. The caller supplies only the request
 * xml, certificate, password, environment and URL. The state fields and data version reach
 * ServiceBase as empty strings.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeDistribuicaoDFe;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    internal class DistribuicaoCTeService : ServiceBase
    {
        public DistribuicaoCTeService(string xml, string certificadoDigital, string senha, string ambiente, string urlWebService) : 
            base("", "", xml, "", certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // A non-empty message from the base step ends the call before any request is made.
            if (mensagem != "") return;
            CTeDistribuicaoDFe.CTeDistribuicaoDFe objCTeDistribuicaoDFe = new CTeDistribuicaoDFe.CTeDistribuicaoDFe();
            objCTeDistribuicaoDFe.ClientCertificates.Add(certificado);
            objCTeDistribuicaoDFe.Url = urlWebService;

            try
            {
                xmlRetorno = objCTeDistribuicaoDFe.cteDistDFeInteresse(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the request conversion or the call become this message.
                // xmlRetorno keeps what base.Execute set.
                mensagem = "Erro ao tentar verificar distribuição de DF-e." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
