/*
 * xUnit tests for GarteVexBase and its CTe and MDFe subclasses. They cover the mapping from model
 * number to document type, the message and empty XML returned when a status call fails, and
 * signing plus local signature validation. Each test reads its certificate, password and
 * environment from Comum.
 */
using System;
using GarteVex.CTe;
using GarteVex.MDFe;
using Xunit;

namespace GarteVex.Tests
{
    public class GarteVexBaseTests
    {
        [Fact]
        public void GetTipoDocumento_MapeiaOsTresModelosERecusaOutro()
        {
            Assert.Equal(TipoDocumentoEnum.NFe, GarteVexBase.GetTipoDocumento(55));
            Assert.Equal(TipoDocumentoEnum.CTe, GarteVexBase.GetTipoDocumento(57));
            Assert.Equal(TipoDocumentoEnum.MDFe, GarteVexBase.GetTipoDocumento(58));
            // Assert.Throws needs the exact type, so a derived exception for an unmapped model
            // would fail this test.
            Assert.Throws<Exception>(() => GarteVexBase.GetTipoDocumento(65));
        }

        [Fact]
        public void ParSemLinhaNaTabela_DevolveAMensagemDaBusca()
        {
            new DalnenixCTe().StatusServico("57", "SP", "35", "<consStatServCte/>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            // A failed URL lookup returns a message that names the model, UF, environment and
            // service.
            Assert.Equal("URL do web service não encontrada: modelo 57, UF SP, ambiente 2, serviço statusServico.", mensagem);
            Assert.Equal("", xmlRetorno);
        }

        [Fact]
        public void SenhaErrada_ParaAChamadaNoPassoBase()
        {
            // With the wrong password the call stops while loading the certificate, and the test
            // checks only the fixed prefix of the message.
            new DalnenixMDFe().StatusServico("RS", "43", "<consStatServMDFe/>", "3.00", Comum.Certificado, "errada", Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.StartsWith("Erro ao carregar o certificado digital." + Environment.NewLine + "Mensagem: ", mensagem);
            Assert.Equal("", xmlRetorno);
        }

        [Fact]
        public void AssinaturaIncluida_PassaNaValidacaoEFalhaQuandoAlterada()
        {
            GarteVexBase garteVex = new DalnenixCTe();
            garteVex.IncluirSignatureTextNode(Comum.Certificado, Comum.Senha, true, out string xmlAssinado);

            Assert.StartsWith("<SignedXML>Signature<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\">", xmlAssinado);
            Assert.True(garteVex.ValidarAssinaturaDigital(xmlAssinado, out string mensagem));
            Assert.Equal("Passou na validação local XML x Assinatura", mensagem);
            // Changing the signed text breaks the signature.
            Assert.False(garteVex.ValidarAssinaturaDigital(xmlAssinado.Replace(">Signature<", ">Alterado<"), out mensagem));
            Assert.Equal("Falhou na validação local XML x Assinatura", mensagem);
            // The element name in the third argument is not in the document, so validation fails.
            Assert.False(garteVex.ValidarAssinaturaDigital(xmlAssinado, out _, "OutroElemento"));
            // Input without a Signature element, or input that is not XML, returns false instead
            // of throwing.
            Assert.False(garteVex.ValidarAssinaturaDigital("<SignedXML>Signature</SignedXML>", out _));
            Assert.False(garteVex.ValidarAssinaturaDigital("não é XML", out _));
        }
    }
}
