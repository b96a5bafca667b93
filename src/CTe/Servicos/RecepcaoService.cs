/*
 * Submits a CT-e to the synchronous reception proxy CTeRecepcaoSincV4 using the inherited
 * certificado. This happens only after the ServiceBase step leaves mensagem empty.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeRecepcao;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    public class RecepcaoService : ServiceBase
    {
        public RecepcaoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) 
            : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }
        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            
            CTeRecepcaoSincV4 objRecepcao = new CTeRecepcaoSincV4();
            objRecepcao.ClientCertificates.Add(certificado);
            objRecepcao.Url = urlWebService;

            try
            {
                // Unlike the other services here, xml goes to cteRecepcao as a raw string with no
                // Util.StringToXmlNode step. The reply is still returned as OuterXml.
                xmlRetorno = objRecepcao.cteRecepcao(xml).OuterXml;
            }
            catch (Exception e)
            {
                mensagem = "Erro ao tentar enviar lote." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
