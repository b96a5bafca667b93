/*
 * Checks a submitted NF-e batch through nfeRetAutorizacaoLote on NFeRetAutorizacao4. It uses the
 * inherited certificado and URL, once the ServiceBase step leaves mensagem empty. The reply's
 * OuterXml becomes xmlRetorno.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeRetornoAutorizacao;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
{
    public class VerificarAutorizacaoService : ServiceBase
    {
        public VerificarAutorizacaoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // A non-empty message from the base step ends the call before any request.
            if (mensagem != "") return;
            NFeRetAutorizacao4 ws = new NFeRetAutorizacao4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeRetAutorizacaoLote(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the conversion or the call become mensagem, and xmlRetorno keeps
                // what base.Execute set.
                mensagem = "Erro ao tentar verificar processamento de lote." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
