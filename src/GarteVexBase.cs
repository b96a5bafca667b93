/*
 * Holds what the COM-facing document classes share: the document type fixed at construction, a
 * mapping from numeric model code to document type, and two helpers that sign XML and check a
 * signature through DalnenixCertificado. Both helpers pass "SignedXML" to DalnenixCertificado by
 * default, so a document signed here is checked against the same element name unless another is
 * given.
 */
using System;
using Dalnenix.NDFeCertificado;

namespace GarteVex
{
    public enum TipoDocumentoEnum
    {
        NFe,
        MDFe,
        CTe
    }
    public class GarteVexBase
    {
        #region Propriedades
        /// <summary>
        /// Maps the model code: 55 gives NFe, 57 gives CTe and 58 gives MDFe. Any other value, for
        /// example 59, throws an Exception whose message ends with 59.
        /// </summary>
        public static TipoDocumentoEnum GetTipoDocumento(int codigoModeloDocto)
        {
            switch (codigoModeloDocto)
            {
                case 55: return TipoDocumentoEnum.NFe;
                case 57: return TipoDocumentoEnum.CTe;
                case 58: return TipoDocumentoEnum.MDFe;
                default: throw new Exception("Não foi possível determinar o tipo de documento: " + codigoModeloDocto);
            }
        }

        /// <summary>
        /// Get-only, so it is set once by the constructor. DalnenixCTe passes CTe and DalnenixMDFe
        /// passes MDFe.
        /// </summary>
        public TipoDocumentoEnum TipoDocumento { get; }

        public bool MSXMLSemMSSOAP { get; set; } = false;
        public bool ValidarCertificado { get; set; } = false;
        #endregion
        public GarteVexBase(TipoDocumentoEnum tipoDocumento)
        {
            TipoDocumento = tipoDocumento;
        }

        public void IncluirSignatureTextNode(string certificadoDigital, string senha, bool removerEspacos, out string xmlAssinado)
        {
            new DalnenixCertificado(certificadoDigital, senha).AssinarXML("Signature", "SignedXML", removerEspacos, out xmlAssinado);
        }
        public bool ValidarAssinaturaDigital(string xml, out string mensagemValidacao, string elementoAssinatura = "SignedXML")
        {
            // The validator is built with empty certificate and password arguments. The outcome
            // comes back in the out flag, and the message below only restates it.
            new DalnenixCertificado("", "").ValidarAssinaturaDigital(xml, elementoAssinatura, out bool respostaValidacao);
            if (respostaValidacao)
            {
                mensagemValidacao = "Passou na validação local XML x Assinatura";
            }
            else
            {
                mensagemValidacao = "Falhou na validação local XML x Assinatura";
            }
            return respostaValidacao;
        }
    }
}
