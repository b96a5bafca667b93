using GarteVex.MDFe;
using Xunit;

namespace GarteVex.Tests
{
    public class DalnenixMDFeTests
    {
        private const string Ns = "xmlns=\"http://www.portalfiscal.inf.br/mdfe\"";
        private readonly DalnenixMDFe mdfe = new DalnenixMDFe();

        public DalnenixMDFeTests() => Comum.IniciarSefaz();

        private string Enviar(string chave)
        {
            string xml = Comum.GZipBase64("<MDFe " + Ns + "><infMDFe versao=\"3.00\" Id=\"MDFe" + chave + "\"><ide><cUF>43</cUF><tpAmb>2</tpAmb></ide></infMDFe></MDFe>");
            mdfe.EnviarLote("RS", "43", xml, "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            return xmlRetorno;
        }

        private string Encerrar(string chave)
        {
            mdfe.EnviarEvento("RS", "43", "<eventoMDFe versao=\"3.00\" " + Ns + "><infEvento Id=\"ID110112" + chave + "01\"><cOrgao>43</cOrgao><tpAmb>2</tpAmb><CNPJ>11222333000181</CNPJ><chMDFe>" + chave + "</chMDFe><tpEvento>110112</tpEvento><nSeqEvento>1</nSeqEvento></infEvento></eventoMDFe>", "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            return xmlRetorno;
        }

        private string NaoEncerrados()
        {
            mdfe.ConsultarNaoEncerrados("RS", "43", "<consMDFeNaoEnc versao=\"3.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>CONSULTAR NÃO ENCERRADOS</xServ><CNPJ>11222333000181</CNPJ></consMDFeNaoEnc>", "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            return xmlRetorno;
        }

        [Fact]
        public void StatusServico_LevaOCUFDoCabecalhoAoServidor()
        {
            mdfe.StatusServico("RS", "31", "<consStatServMDFe versao=\"3.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>STATUS</xServ></consStatServMDFe>", "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Equal("<retConsStatServMDFe " + Ns + " versao=\"3.00\"><tpAmb>2</tpAmb><cUF>31</cUF><cStat>107</cStat><xMotivo>Serviço em Operação</xMotivo></retConsStatServMDFe>", xmlRetorno);
        }

        [Fact]
        public void EnviarLote_DevolveOProtocoloDaChave()
        {
            string chave = Comum.NovaChave("58");
            string xmlRetorno = Enviar(chave);
            Assert.StartsWith("<retMDFe " + Ns, xmlRetorno);
            Assert.Contains("<cStat>100</cStat><xMotivo>Autorizado o uso do MDF-e</xMotivo><chMDFe>" + chave + "</chMDFe><nProt>", xmlRetorno);
        }

        [Fact]
        public void VerificarLote()
        {
            mdfe.VerificarLote("RS", "43", "<consReciMDFe versao=\"3.00\" " + Ns + "><tpAmb>2</tpAmb><nRec>431000012345678</nRec></consReciMDFe>", "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            // The body has no cUF, so the 43 in the reply again comes from the header argument;
            // nRec is echoed from the request.
            Assert.Equal("<retConsReciMDFe " + Ns + " versao=\"3.00\"><tpAmb>2</tpAmb><cUF>43</cUF><cStat>104</cStat><xMotivo>Lote processado</xMotivo><nRec>431000012345678</nRec></retConsReciMDFe>", xmlRetorno);
        }

        [Fact]
        public void Consultar_ChaveEnviadaEstaAutorizada()
        {
            string chave = Comum.NovaChave("58");
            Enviar(chave);
            mdfe.Consultar("RS", "43", "<consSitMDFe versao=\"3.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>CONSULTAR</xServ><chMDFe>" + chave + "</chMDFe></consSitMDFe>", "3.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Contains("<cStat>100</cStat><xMotivo>Autorizado o uso</xMotivo><chMDFe>" + chave + "</chMDFe>", xmlRetorno);
        }

        [Fact]
        public void EnviarEvento()
        {
            string chave = Comum.NovaChave("58");
            string xmlRetorno = Encerrar(chave);
            Assert.StartsWith("<retEventoMDFe " + Ns, xmlRetorno);
            Assert.Contains("<cStat>135</cStat><xMotivo>Evento registrado e vinculado ao documento</xMotivo><chMDFe>" + chave + "</chMDFe><tpEvento>110112</tpEvento>", xmlRetorno);
        }

        [Fact]
        public void ConsultarNaoEncerrados_ListaOEnviadoAteOEncerramento()
        {
            string chave = Comum.NovaChave("58");
            Enviar(chave);
            // Contains is used rather than Equal because other tests' unclosed keys may also be
            // listed; once Encerrar adds 110112, the key drops out.
            Assert.Contains("<infMDFe><chMDFe>" + chave + "</chMDFe></infMDFe>", NaoEncerrados());
            Encerrar(chave);
            Assert.DoesNotContain(chave, NaoEncerrados());
        }
    }
}
