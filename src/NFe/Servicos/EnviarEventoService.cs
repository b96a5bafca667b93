/*
 * Sends NF-e events through one of two proxies that share the class name NFeRecepcaoEvento4 in
 * different namespaces. Execute uses nfeRecepcaoEvento from NFeRecepcaoEvento.
 * ExecuteAmbienteNacional uses nfeRecepcaoEventoNF from NFeRecepcaoEventoAmbienteNacional. Both
 * start with the ServiceBase step and use the single URL given to the constructor, so the caller
 * must supply the endpoint that matches the method it calls.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.NFeRecepcaoEvento;
using GarteVex.NFeRecepcaoEventoAmbienteNacional;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe.Servicos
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
            // Namespace-qualified because both imported namespaces define NFeRecepcaoEvento4, and
            // the bare name would be ambiguous.
            NFeRecepcaoEvento.NFeRecepcaoEvento4 ws = new NFeRecepcaoEvento.NFeRecepcaoEvento4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeRecepcaoEvento(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                mensagem = "Erro ao tentar enviar evento." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }

        /// <summary>
        /// Not an override, so it runs only when called explicitly. It calls base.Execute directly,
        /// which means the overridden Execute above is not run as part of it.
        /// </summary>
        public void ExecuteAmbienteNacional(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            NFeRecepcaoEventoAmbienteNacional.NFeRecepcaoEvento4 ws = new NFeRecepcaoEventoAmbienteNacional.NFeRecepcaoEvento4();
            ws.ClientCertificates.Add(certificado);
            ws.Url = urlWebService;

            try
            {
                xmlRetorno = ws.nfeRecepcaoEventoNF(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // The message text is the same as in Execute, so mensagem alone does not show
                // which path failed.
                mensagem = "Erro ao tentar enviar evento." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
