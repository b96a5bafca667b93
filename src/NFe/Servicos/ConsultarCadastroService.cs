/*
 * Runs consultaCadastro on the CadConsultaCadastro4 proxy with the ServiceBase certificado. No
 * header is set. xml is converted with Util.StringToXmlNode, and the reply's OuterXml becomes
 * xmlRetorno.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeConsultaCadastro;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
{
    public class ConsultarCadastroService : ServiceBase
    {
        public ConsultarCadastroService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            // A non-empty message from the base step ends the call before the proxy is created.
            if (mensagem != "") return;
            CadConsultaCadastro4 ws = new CadConsultaCadastro4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.consultaCadastro(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the conversion or the call become mensagem, and xmlRetorno keeps
                // what base.Execute set.
                mensagem = "Erro ao tentar consultar cadastro." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
