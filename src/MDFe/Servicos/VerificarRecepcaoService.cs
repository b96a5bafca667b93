/*
 * Calls mdfeRetRecepcao, the operation DalnenixMDFe.VerificarLote routes to with the
 * "retornoRecepcao" key. After the ServiceBase step leaves mensagem empty, Execute fills the
 * mdfeCabecMsg header with codigoUF and versaoDados. It then attaches the certificado and URL and
 * sends xml converted by Util.StringToXmlNode.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using GarteVex.MDFeRetornoRecepcao;
using GarteVex.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe.Servicos
{
    public class VerificarRecepcaoService : ServiceBase
    {
        public VerificarRecepcaoService(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService) : base(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, urlWebService)
        {
        }

        public override void Execute(out string mensagem, out string xmlRetorno)
        {
            base.Execute(out mensagem, out xmlRetorno);
            if (mensagem != "") return;
            MDFeRetRecepcao objMDFeRetRecepcao = new MDFeRetRecepcao();
            // A fresh header object is created on each call and filled before the request, so
            // values never carry over between calls.
            objMDFeRetRecepcao.mdfeCabecMsgValue = new mdfeCabecMsg();
            objMDFeRetRecepcao.mdfeCabecMsgValue.cUF = codigoUF;
            objMDFeRetRecepcao.mdfeCabecMsgValue.versaoDados = versaoDados;

            objMDFeRetRecepcao.ClientCertificates.Add(certificado);
            objMDFeRetRecepcao.Url = urlWebService;

            try
            {
                xmlRetorno = objMDFeRetRecepcao.mdfeRetRecepcao(Util.StringToXmlNode(xml)).OuterXml;
            }
            catch (Exception e)
            {
                // Any exception from the conversion or the call is reported here instead of
                // propagating. Proxy setup above the try can still throw to the caller.
                mensagem = "Erro ao tentar verificar processamento de lote." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
