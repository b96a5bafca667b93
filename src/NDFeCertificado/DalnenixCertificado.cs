using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;

namespace Dalnenix.NDFeCertificado
{
    /// <summary>
    /// Signs and checks XML with an A1 certificate. The .pfx is opened only when signing needs it,
    /// so validation works with an empty path and password.
    /// </summary>
    public class DalnenixCertificado
    {
        private readonly string certificadoDigital;
        private readonly string senha;

        public DalnenixCertificado(string certificadoDigital, string senha)
        {
            this.certificadoDigital = certificadoDigital;
            this.senha = senha;
        }

        /// <summary>
        /// Builds &lt;elemento&gt;noTexto&lt;/elemento&gt; and appends an enveloped signature (RSA-SHA1,
        /// C14N, the certificate in KeyInfo), as fiscal documents are signed.
        /// </summary>
        public void AssinarXML(string noTexto, string elemento, bool removerEspacos, out string xmlAssinado)
        {
            X509Certificate2 certificado = new X509Certificate2(certificadoDigital, senha);
            XmlDocument documento = new XmlDocument();
            documento.AppendChild(documento.CreateElement(elemento)).InnerText = noTexto;

            SignedXml assinatura = new SignedXml(documento);
            assinatura.SigningKey = certificado.GetRSAPrivateKey();
            assinatura.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            assinatura.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            Reference referencia = new Reference("");
            referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            assinatura.AddReference(referencia);
            assinatura.KeyInfo = new KeyInfo();
            assinatura.KeyInfo.AddClause(new KeyInfoX509Data(certificado));
            assinatura.ComputeSignature();
            documento.DocumentElement.AppendChild(documento.ImportNode(assinatura.GetXml(), true));

            xmlAssinado = documento.OuterXml;
            if (removerEspacos)
            {
                xmlAssinado = Regex.Replace(xmlAssinado, @">\s+<", "><");
            }
        }

        /// <summary>
        /// True when the first element named elemento holds a Signature that checks against the
        /// certificate in its own KeyInfo. Any failure, including XML that doesn't parse, is false.
        /// </summary>
        public void ValidarAssinaturaDigital(string xml, string elemento, out bool respostaValidacao)
        {
            respostaValidacao = false;
            try
            {
                XmlDocument origem = new XmlDocument();
                origem.PreserveWhitespace = true;
                origem.LoadXml(xml);
                XmlElement alvo = origem.GetElementsByTagName(elemento)[0] as XmlElement;
                if (alvo == null) return;

                XmlDocument documento = new XmlDocument();
                documento.PreserveWhitespace = true;
                documento.AppendChild(documento.ImportNode(alvo, true));
                XmlElement elementoAssinatura = documento.DocumentElement["Signature", SignedXml.XmlDsigNamespaceUrl];
                if (elementoAssinatura == null) return;

                SignedXml assinatura = new SignedXml(documento);
                assinatura.LoadXml(elementoAssinatura);
                respostaValidacao = assinatura.CheckSignature();
            }
            catch (System.Exception)
            {
                respostaValidacao = false;
            }
        }
    }
}
