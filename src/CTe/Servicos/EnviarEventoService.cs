/*
 * Posts a CT-e event document to the event reception endpoint through CTeRecepcaoEventoV4, with
 * the inherited certificado attached. Execute runs the base step, stops on a non-empty mensagem,
 * converts xml with Util.StringToXmlNode and returns the reply.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeRecepcaoEvento;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    public class EnviarEventoService : ServiceBase
    {
        public EnviarEventoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) 
            : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;

            CTeRecepcaoEventoV4 objCTeRecepcaoEvento = new CTeRecepcaoEventoV4();
            objCTeRecepcaoEvento.ClientCertificates.Add(certificado);
            objCTeRecepcaoEvento.Url = urlWebService;

            try
            {
                // OuterXml serializes the reply node including its own tag, so xmlRetorno holds
                // the whole response element.
                xmlRetorno = objCTeRecepcaoEvento.cteRecepcaoEvento(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Any exception in the conversion or the call becomes mensagem rather than
                // propagating.
                mensagem = "Erro ao tentar enviar evento." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
