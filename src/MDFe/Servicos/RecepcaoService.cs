/*
 * Sends an MDF-e batch through the synchronous MDFeRecepcaoSinc proxy, once the ServiceBase step
 * leaves mensagem empty.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeRecepcao;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    public class RecepcaoService : ServiceBase
    {
        public RecepcaoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            // Unlike the other MDFe services, no mdfeCabecMsg header is set here. Only the
            // certificado and the URL are configured.
            MDFeRecepcaoSinc objMDFeRecepcaoSinc = new MDFeRecepcaoSinc();
            objMDFeRecepcaoSinc.ClientCertificates.Add(certificado);
            objMDFeRecepcaoSinc.Url = urlWebService;

            try
            {
                // xml is passed as a raw string, without Util.StringToXmlNode. The reply node's
                // OuterXml becomes xmlRetorno.
                xmlRetorno = objMDFeRecepcaoSinc.mdfeRecepcao(xml).OuterXml;
            }
            catch (Exception e)
            {
                mensagem = "Erro ao tentar enviar lote." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
