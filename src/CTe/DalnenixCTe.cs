/*
 * Exposes the CT-e web service operations to COM clients. Each method looks up an endpoint with
 * Util.TryGetUrl, using a model code, a state abbreviation, the environment and an operation key.
 * It then builds the matching service from GarteVex.CTe.Servicos and runs its Execute. Results
 * come back through two out strings: mensagem for error text and xmlRetorno for the reply. When
 * the lookup fails, xmlRetorno stays empty and mensagem holds whatever TryGetUrl produced.
 */
using System.Runtime.InteropServices;
using GarteVex.CTe.Servicos;
using Dalnenix.Utils;

namespace GarteVex.CTe
{
    /// <summary>
    /// AutoDual gives COM callers a dual class interface, and the fixed Guid identifies the class
    /// to them. Clients bound to the existing interface depend on both staying stable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7B656F8D-8CA6-4925-8804-61E287A31087")]
    [ComVisible(true)]
    public class DalnenixCTe : GarteVexBase
    {
        /// <summary>
        /// COM activation needs this public parameterless constructor. It fixes TipoDocumento to
        /// CTe for the instance.
        /// </summary>
        public DalnenixCTe() : base(TipoDocumentoEnum.CTe)
        {
        }
        #region CTes
        public void StatusServico(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            // The out parameter is assigned first because C# requires it on every path, including
            // the path where TryGetUrl returns false and no service runs.
            xmlRetorno = "";
            // The key "statusServico" selects the endpoint. A service object is built only when
            // the lookup returns true.
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "statusServico", out string url, out mensagem))
            {
                StatusServicoService objWebService = new StatusServicoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void EnviarCTe(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "recepcao", out string url, out mensagem))
            {
                // This is a case-sensitive match. "MS" goes to RecepcaoServiceMS, which reads its
                // reply from the first element of an Any array. "ms" or any other value takes
                // RecepcaoService.
                if (siglaUF == "MS")
                {
                    RecepcaoServiceMS objWebService = new RecepcaoServiceMS(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                    objWebService.Execute(out mensagem, out xmlRetorno);
                }
                else
                {
                    RecepcaoService objWebService = new RecepcaoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                    objWebService.Execute(out mensagem, out xmlRetorno);
                }
            }
        }
        public void Consultar(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "consulta", out string url, out mensagem))
            {
                ConsultarService objWebService = new ConsultarService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void EnviarEvento(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "recepcaoEvento", out string url, out mensagem))
            {
                EnviarEventoService objWebService = new EnviarEventoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void ConsultarDistribuicaoCTe(string xml, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";

            // The caller's state is not used here. The lookup always uses model "57" and "AN", and
            // DistribuicaoCTeService takes no siglaUF, codigoUF or versaoDados.
            if (Util.TryGetUrl("57", "AN", ambiente, "distribuicaoDFe", out string url, out mensagem))
            {
                DistribuicaoCTeService objWebService = new DistribuicaoCTeService(xml, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        #endregion
    }
}
