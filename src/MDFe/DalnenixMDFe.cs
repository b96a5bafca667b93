/*
 * Exposes the MDF-e web service operations to COM clients. Each method looks up its endpoint with
 * Util.TryGetUrl, using the fixed model "58" and "RS" together with the caller's ambiente and an
 * operation key. It then builds the matching service from GarteVex.MDFe.Servicos and runs Execute.
 * siglaUF never affects the URL; it and codigoUF are only handed on. All services but
 * RecepcaoService place codigoUF and versaoDados in an mdfeCabecMsg header. A failed lookup leaves
 * xmlRetorno empty and mensagem as TryGetUrl set it.
 */
using System.Runtime.InteropServices;
using GarteVex.MDFe.Servicos;
using Dalnenix.Utils;

namespace GarteVex.MDFe
{
    /// <summary>
    /// The dual COM interface and the fixed class Guid are what COM clients bind to, so both must
    /// stay stable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("14CF32D5-F62F-426D-85AC-CDDFF46E09C9")]
    [ComVisible(true)]
    public class DalnenixMDFe : GarteVexBase
    {
        /// <summary>
        /// COM creation needs this public parameterless constructor. It sets TipoDocumento to MDFe.
        /// </summary>
        public DalnenixMDFe() : base(TipoDocumentoEnum.MDFe)
        {
        }
        #region MDFe
        public void StatusServico(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            // Assigned up front because the out parameter must be set even when the lookup fails
            // and no service runs.
            xmlRetorno = "";
            // Unlike DalnenixCTe, no model code is taken from the caller and the state argument is
            // ignored for routing. The lookup is always for model 58 and RS.
            if (Util.TryGetUrl("58", "RS", ambiente, "statusServico", out string url, out mensagem))
            {
                StatusServicoService objWebService = new StatusServicoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void EnviarLote(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // "recepcao" routes to RecepcaoService, which posts xml as a raw string and sets no
            // header.
            if (Util.TryGetUrl("58", "RS", ambiente, "recepcao", out string url, out mensagem))
            {
                RecepcaoService objWebService = new RecepcaoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void VerificarLote(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // "retornoRecepcao" routes to VerificarRecepcaoService, which calls mdfeRetRecepcao
            // with xml converted to a node.
            if (Util.TryGetUrl("58", "RS", ambiente, "retornoRecepcao", out string url, out mensagem))
            {
                VerificarRecepcaoService objWebService = new VerificarRecepcaoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void Consultar(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl("58", "RS", ambiente, "consulta", out string url, out mensagem))
            {
                ConsultarService objWebService = new ConsultarService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void EnviarEvento(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl("58", "RS", ambiente, "recepcaoEvento", out string url, out mensagem))
            {
                EnviarEventoService objWebService = new EnviarEventoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void ConsultarNaoEncerrados(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // "consultaNaoEncerrados" selects the endpoint used by ConsultarNaoEncerradosService.
            if (Util.TryGetUrl("58", "RS", ambiente, "consultaNaoEncerrados", out string url, out mensagem))
            {
                ConsultarNaoEncerradosService objWebService = new ConsultarNaoEncerradosService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        #endregion
    }
}
