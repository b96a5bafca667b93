/*
 * Calls the MDF-e status operation mdfeStatusServicoMDF. Execute runs the ServiceBase step and
 * stops on a non-empty mensagem. Otherwise it builds the proxy, sets an mdfeCabecMsg header from
 * codigoUF and versaoDados, adds the inherited certificado and URL, and sends xml converted by
 * Util.StringToXmlNode.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeStatusServico;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    internal class StatusServicoService : ServiceBase
    {
        public StatusServicoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            // The double name is needed because the bare MDFeStatusServico resolves to the
            // namespace GarteVex.MDFeStatusServico rather than to the class.
            MDFeStatusServico.MDFeStatusServico objMDFeStatusServico = new MDFeStatusServico.MDFeStatusServico();
            objMDFeStatusServico.mdfeCabecMsgValue = new mdfeCabecMsg();
            // The header has to be created and filled before the call, or the request goes out
            // without codigoUF and versaoDados.
            objMDFeStatusServico.mdfeCabecMsgValue.cUF = codigoUF;
            objMDFeStatusServico.mdfeCabecMsgValue.versaoDados = versaoDados;

            objMDFeStatusServico.ClientCertificates.Add(certificado);
            objMDFeStatusServico.Url = urlWebService;

            try
            {
                xmlRetorno = objMDFeStatusServico.mdfeStatusServicoMDF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Exceptions from the conversion or the call become mensagem, and xmlRetorno keeps
                // the value left by base.Execute.
                mensagem = "Erro ao tentar verificar status do serviço." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
