/*
 * Sends an MDF-e event through mdfeRecepcaoEvento. After the ServiceBase step leaves mensagem
 * empty, Execute creates the proxy and fills its mdfeCabecMsg header with codigoUF and
 * versaoDados. It then attaches the certificado and URL and posts xml converted by
 * Util.StringToXmlNode, returning the reply's OuterXml.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeRecepcaoEvento;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    public class EnviarEventoService : ServiceBase
    {
        public EnviarEventoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            // Qualified with its namespace because the bare name MDFeRecepcaoEvento resolves to
            // the namespace GarteVex.MDFeRecepcaoEvento, not the class.
            MDFeRecepcaoEvento.MDFeRecepcaoEvento objMDFeRecepcaoEvento = new MDFeRecepcaoEvento.MDFeRecepcaoEvento();
            objMDFeRecepcaoEvento.mdfeCabecMsgValue = new mdfeCabecMsg();
            objMDFeRecepcaoEvento.mdfeCabecMsgValue.cUF = codigoUF;
            // The header values must be in place before the call below, since the request carries
            // them.
            objMDFeRecepcaoEvento.mdfeCabecMsgValue.versaoDados = versaoDados;

            objMDFeRecepcaoEvento.ClientCertificates.Add(certificado);
            objMDFeRecepcaoEvento.Url = urlWebService;

            try
            {
                xmlRetorno = objMDFeRecepcaoEvento.mdfeRecepcaoEvento(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Failures from the conversion or the call land here. The message text matches the
                // CT-e and NF-e event services, so the caller cannot tell them apart by it.
                mensagem = "Erro ao tentar enviar evento." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
