/*
 * Sends an NF-e number-range request through nfeInutilizacaoNF on the NFeInutilizacao4 proxy. This
 * happens after the ServiceBase step leaves mensagem empty, and the reply's OuterXml becomes
 * xmlRetorno.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeInutilizacao;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
{
    public class InutilizarFaixaService : ServiceBase
    {
        public InutilizarFaixaService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // Any non-empty base message returns here, before the proxy is created.
            if (mensagem != "") return;
            NFeInutilizacao4 ws = new NFeInutilizacao4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeInutilizacaoNF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from Util.StringToXmlNode or the call end here as mensagem.
                mensagem = "Erro ao tentar inutilizar faixa." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
