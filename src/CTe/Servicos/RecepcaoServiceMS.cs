/*
 * Reception variant that DalnenixCTe.EnviarCTe uses when siglaUF is exactly "MS". It follows the
 * same steps as RecepcaoService, but uses the CTeRecepcaoSincV4Service proxy, whose reply carries
 * the response inside an Any collection.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeRecepcaoMS;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    public class RecepcaoServiceMS : ServiceBase
    {
        public RecepcaoServiceMS(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) 
            : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }
        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;

            CTeRecepcaoSincV4Service objRecepcao = new CTeRecepcaoSincV4Service();
            objRecepcao.ClientCertificates.Add(certificado);
            objRecepcao.Url = urlWebService;

            try
            {
                // Only the first element of Any is returned. If Any is empty, the indexer throws,
                // and the catch below turns that into mensagem.
                xmlRetorno = objRecepcao.cteRecepcao(xml).Any[0].OuterXml;
            }
            catch (Exception e)
            {
                mensagem = "Erro ao tentar enviar lote." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
