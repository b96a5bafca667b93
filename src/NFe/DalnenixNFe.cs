/*
 * Exposes NF-e web-service operations to COM clients through one class. Every public method
 * follows the same path. It clears xmlRetorno, then asks Util.TryGetUrl for the endpoint row in
 * WebServices.xml that matches the model code, state, environment and its own entry name. Only
 * when a row matches does it build the matching service object, whose Execute fills mensagem and
 * xmlRetorno. When no row matches, mensagem carries the lookup error and no service object is
 * built.
 */
using System.Runtime.InteropServices;
using GarteVex.NFe.Servicos;
using Dalnenix.Utils;

namespace GarteVex.NFe
{
    /// <summary>
    /// AutoDual exposes both early-bound and late-bound COM access. The fixed GUID keeps the class
    /// identity stable, so changing it breaks clients that are already registered.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A3D5412E-A09D-4627-A421-F6D48E103EC9")]
    [ComVisible(true)]
    public class DalnenixNFe : GarteVexBase
    {
        /// <summary>
        /// Every instance is fixed to the NF-e document type.
        /// </summary>
        public DalnenixNFe() : base(TipoDocumentoEnum.NFe)
        {
        }
        #region NFes
        /// <summary>
        /// The caller's model code and state choose the endpoint. If the pair has no entry,
        /// mensagem holds the lookup error and xmlRetorno stays empty.
        /// </summary>
        public void StatusServico(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            // This is set first so the out value is assigned even when the lookup fails. mensagem
            // is assigned by TryGetUrl itself.
            xmlRetorno = "";
            // The entry name must equal a row's servico attribute exactly. The string comparison
            // is ordinal and case-sensitive, so "statusServico" will not match "StatusServico".
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "statusServico", out string url, out mensagem))
            {
                StatusServicoService objWebService = new StatusServicoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                // Execute assigns both out values again, replacing the empty mensagem left by a
                // successful lookup.
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void ConsultarNFe(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // This is the same pattern under the entry "consulta". Each model, state and
            // environment served needs its own row with that name.
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "consulta", out string url, out mensagem))
            {
                ConsultarNFeService objWebService = new ConsultarNFeService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void ConsultarCadastro(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "consultaCadastro", out string url, out mensagem))
            {
                ConsultarCadastroService objWebService = new ConsultarCadastroService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void InutilizarFaixa(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // The lookup uses the entry "inutilizacao", not the method name.
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "inutilizacao", out string url, out mensagem))
            {
                InutilizarFaixaService objWebService = new InutilizarFaixaService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.Execute(out mensagem, out xmlRetorno);
            }
        }
        public void VerificarAutorizacao(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // The lookup uses the entry "retornoAutorizacao", not the method name.
            if (Util.TryGetUrl(codigoModeloDocto, siglaUF, ambiente, "retornoAutorizacao", out string url, out mensagem))
            {
                VerificarAutorizacaoService objWebService = new VerificarAutorizacaoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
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
        /// <summary>
        /// Same parameters as EnviarEvento, but the lookup takes the state "AN" and the call goes
        /// through the national-environment proxy.
        /// </summary>
        public void EnviarEventoAmbienteNacional(string codigoModeloDocto, string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, out string mensagem, out string xmlRetorno)
        {
            xmlRetorno = "";
            // Only the lookup sees "AN". siglaUF and codigoUF still reach the service unchanged,
            // so the table needs a row with uf "AN" for this model, environment and
            // "recepcaoEvento".
            if (Util.TryGetUrl(codigoModeloDocto, "AN", ambiente, "recepcaoEvento", out string url, out mensagem))
            {
                EnviarEventoService objWebService = new EnviarEventoService(siglaUF, codigoUF, xml, versaoDados, certificadoDigital, senha, ambiente, url);
                objWebService.ExecuteAmbienteNacional(out mensagem, out xmlRetorno);
            }
        }
        #endregion
    }
}
