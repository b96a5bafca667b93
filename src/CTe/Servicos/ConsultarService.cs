/*
 * Sends a CT-e query through the CTeConsultaV4 proxy with the certificado held by ServiceBase.
 * Execute runs the base step first and calls the endpoint only when that step leaves mensagem
 * empty.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.CTeConsultaProtocolo;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe.Servicos
{
    internal class ConsultarService : ServiceBase
    {
        public ConsultarService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) 
            : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            CTeConsultaV4 objCTeConsulta = new CTeConsultaV4();
            // The proxy setup sits outside the try, so an exception here reaches the caller
            // instead of becoming mensagem.
            objCTeConsulta.ClientCertificates.Add(certificado);
            objCTeConsulta.Url = urlWebService;

            try
            {
                xmlRetorno = objCTeConsulta.cteConsultaCT(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Any exception from Util.StringToXmlNode or the call lands here. xmlRetorno then
                // keeps the value base.Execute left.
                mensagem = "Erro ao tentar consultar CT-e." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
