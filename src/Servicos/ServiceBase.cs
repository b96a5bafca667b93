using System;
using System.Security.Cryptography.X509Certificates;

namespace GarteVex.Servicos
{
    /// <summary>
    /// Base of every document service. It keeps the caller's values and loads the A1 certificate
    /// before the service builds its proxy.
    /// </summary>
    public abstract class ServiceBase
    {
        protected string siglaUF;
        protected string codigoUF;
        protected string xml;
        protected string versaoDados;
        protected string certificadoDigital;
        protected string senha;
        protected string ambiente;
        protected string urlWebService;
        protected X509Certificate2 certificado;

        protected ServiceBase(string siglaUF, string codigoUF, string xml, string versaoDados, string certificadoDigital, string senha, string ambiente, string urlWebService)
        {
            this.siglaUF = siglaUF;
            this.codigoUF = codigoUF;
            this.xml = xml;
            this.versaoDados = versaoDados;
            this.certificadoDigital = certificadoDigital;
            this.senha = senha;
            this.ambiente = ambiente;
            this.urlWebService = urlWebService;
        }

        /// <summary>
        /// Loads the .pfx at certificadoDigital with senha. A failure is returned in mensagem, and
        /// the services return before sending anything.
        /// </summary>
        public virtual void Execute(out string mensagem, out string xmlRetorno)
        {
            mensagem = "";
            xmlRetorno = "";
            try
            {
                certificado = new X509Certificate2(certificadoDigital, senha);
            }
            catch (Exception e)
            {
                mensagem = "Erro ao carregar o certificado digital." + Environment.NewLine + "Mensagem: " + e.Message;
            }
        }
    }
}
