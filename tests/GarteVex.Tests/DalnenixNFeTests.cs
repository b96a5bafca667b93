using GarteVex.NFe;
using Xunit;

namespace GarteVex.Tests
{
    public class DalnenixNFeTests
    {
        private const string Ns = "xmlns=\"http://www.portalfiscal.inf.br/nfe\"";
        private readonly DalnenixNFe nfe = new DalnenixNFe();

        public DalnenixNFeTests() => Comum.IniciarSefaz();

        private static string Evento(string chave) => "<envEvento versao=\"1.00\" " + Ns + "><idLote>1</idLote><evento versao=\"1.00\"><infEvento Id=\"ID210200" + chave + "01\"><cOrgao>91</cOrgao><tpAmb>2</tpAmb><CNPJ>11222333000181</CNPJ><chNFe>" + chave + "</chNFe><tpEvento>210200</tpEvento><nSeqEvento>1</nSeqEvento></infEvento></evento></envEvento>";

        [Fact]
        public void StatusServico()
        {
            nfe.StatusServico("55", "RS", "43", "<consStatServ versao=\"4.00\" " + Ns + "><tpAmb>2</tpAmb><cUF>43</cUF><xServ>STATUS</xServ></consStatServ>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Equal("<retConsStatServ " + Ns + " versao=\"4.00\"><tpAmb>2</tpAmb><cUF>43</cUF><cStat>107</cStat><xMotivo>Serviço em Operação</xMotivo></retConsStatServ>", xmlRetorno);
        }

        [Fact]
        public void ConsultarNFe()
        {
            string chave = Comum.NovaChave("55");
            nfe.ConsultarNFe("55", "RS", "43", "<consSitNFe versao=\"4.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + chave + "</chNFe></consSitNFe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Contains("<retConsSitNFe " + Ns, xmlRetorno);
            Assert.Contains("<cStat>217</cStat><xMotivo>Rejeição: documento não consta na base de dados</xMotivo><chNFe>" + chave + "</chNFe>", xmlRetorno);
        }

        [Fact]
        public void ConsultarCadastro()
        {
            nfe.ConsultarCadastro("55", "RS", "43", "<ConsCad versao=\"2.00\" " + Ns + "><infCons><xServ>CONS-CAD</xServ><UF>RS</UF><CNPJ>11222333000181</CNPJ></infCons></ConsCad>", "2.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            // The request has UF but neither tpAmb nor cUF, so the reply holds only cStat, xMotivo
            // and the echoed CNPJ.
            Assert.Equal("<retConsCad " + Ns + " versao=\"2.00\"><cStat>111</cStat><xMotivo>Consulta cadastro com uma ocorrência</xMotivo><CNPJ>11222333000181</CNPJ></retConsCad>", xmlRetorno);
        }

        [Fact]
        public void InutilizarFaixa()
        {
            nfe.InutilizarFaixa("55", "RS", "43", "<inutNFe versao=\"4.00\" " + Ns + "><infInut Id=\"ID432611222333000181550010000000100000000020\"><tpAmb>2</tpAmb><xServ>INUTILIZAR</xServ><cUF>43</cUF><ano>26</ano><CNPJ>11222333000181</CNPJ><mod>55</mod><serie>1</serie><nNFIni>10</nNFIni><nNFFin>20</nNFFin><xJust>Falha de sequencia na emissao</xJust></infInut></inutNFe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Equal("<retInutNFe " + Ns + " versao=\"4.00\"><tpAmb>2</tpAmb><cUF>43</cUF><cStat>102</cStat><xMotivo>Inutilização de número homologado</xMotivo><nNFIni>10</nNFIni><nNFFin>20</nNFFin><CNPJ>11222333000181</CNPJ></retInutNFe>", xmlRetorno);
        }

        [Fact]
        public void VerificarAutorizacao()
        {
            nfe.VerificarAutorizacao("55", "RS", "43", "<consReciNFe versao=\"4.00\" " + Ns + "><tpAmb>2</tpAmb><nRec>431000098765432</nRec></consReciNFe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Equal("<retConsReciNFe " + Ns + " versao=\"4.00\"><tpAmb>2</tpAmb><cStat>104</cStat><xMotivo>Lote processado</xMotivo><nRec>431000098765432</nRec></retConsReciNFe>", xmlRetorno);
        }

        [Fact]
        public void EnviarEvento()
        {
            string chave = Comum.NovaChave("55");
            nfe.EnviarEvento("55", "RS", "43", Evento(chave), "1.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Contains("<retEnvEvento " + Ns, xmlRetorno);
            Assert.Contains("<cStat>135</cStat><xMotivo>Evento registrado e vinculado ao documento</xMotivo><chNFe>" + chave + "</chNFe><tpEvento>210200</tpEvento>", xmlRetorno);
        }

        [Fact]
        public void EnviarEventoAmbienteNacional_BuscaAUrlDoAN()
        {
            string chave = Comum.NovaChave("55");
            nfe.EnviarEventoAmbienteNacional("55", "SP", "35", Evento(chave), "1.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.Contains("<cStat>135</cStat><xMotivo>Evento registrado e vinculado ao documento</xMotivo><chNFe>" + chave + "</chNFe><tpEvento>210200</tpEvento>", xmlRetorno);
        }
    }
}
