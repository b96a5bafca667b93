using GarteVex.CTe;
using Xunit;

namespace GarteVex.Tests
{
    public class DalnenixCTeTests
    {
        private const string Ns = "xmlns=\"http://www.portalfiscal.inf.br/cte\"";
        private readonly DalnenixCTe cte = new DalnenixCTe();

        /// <summary>
        /// Runs before every test, but Iniciar returns at once after its first call, so all tests
        /// share one listener and its stored keys.
        /// </summary>
        public DalnenixCTeTests() => Comum.IniciarSefaz();

        private string Enviar(string uf, string chave)
        {
            string xml = Comum.GZipBase64("<CTe " + Ns + "><infCte versao=\"4.00\" Id=\"CTe" + chave + "\"><ide><cUF>43</cUF><tpAmb>2</tpAmb></ide></infCte></CTe>");
            cte.EnviarCTe("57", uf, "43", xml, "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            return xmlRetorno;
        }

        [Fact]
        public void StatusServico()
        {
            cte.StatusServico("57", "RS", "43", "<consStatServCte versao=\"4.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>STATUS</xServ><cUF>43</cUF></consStatServCte>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            // An exact match: with no key in the request, the reply carries only tpAmb, cUF, cStat
            // and xMotivo, in that order.
            Assert.Equal("<retConsStatServCte " + Ns + " versao=\"4.00\"><tpAmb>2</tpAmb><cUF>43</cUF><cStat>107</cStat><xMotivo>Serviço em Operação</xMotivo></retConsStatServCte>", xmlRetorno);
        }

        [Fact]
        public void EnviarCTe_DevolveOProtocoloDaChave()
        {
            string chave = Comum.NovaChave("57");
            string xmlRetorno = Enviar("RS", chave);
            Assert.StartsWith("<retCTe " + Ns + " versao=\"4.00\">", xmlRetorno);
            Assert.Contains("<cStat>100</cStat><xMotivo>Autorizado o uso do CT-e</xMotivo><chCTe>" + chave + "</chCTe>", xmlRetorno);
        }

        [Fact]
        public void EnviarCTe_EmMS_PassaPeloServicoDeMSELeSuaRespostaEmbrulhada()
        {
            string chave = Comum.NovaChave("57");
            Assert.Contains("<cStat>100</cStat><xMotivo>Autorizado o uso do CT-e</xMotivo><chCTe>" + chave + "</chCTe>", Enviar("MS", chave));
        }

        [Fact]
        public void Consultar_ChaveEnviadaEstaAutorizadaEOutraNaoConsta()
        {
            string chave = Comum.NovaChave("57");
            Enviar("RS", chave);
            foreach (string consultada in new[] { chave, Comum.NovaChave("57") })
            {
                cte.Consultar("57", "RS", "43", "<consSitCTe versao=\"4.00\" " + Ns + "><tpAmb>2</tpAmb><xServ>CONSULTAR</xServ><chCTe>" + consultada + "</chCTe></consSitCTe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
                Assert.Equal("", mensagem);
                Assert.Contains((consultada == chave ? "<cStat>100</cStat>" : "<cStat>217</cStat>") + "<xMotivo>", xmlRetorno);
                Assert.Contains("<chCTe>" + consultada + "</chCTe>", xmlRetorno);
            }
        }

        [Fact]
        public void EnviarEvento()
        {
            string chave = Comum.NovaChave("57");
            cte.EnviarEvento("57", "RS", "43", "<eventoCTe versao=\"4.00\" " + Ns + "><infEvento Id=\"ID110111" + chave + "001\"><cOrgao>43</cOrgao><tpAmb>2</tpAmb><CNPJ>11222333000181</CNPJ><chCTe>" + chave + "</chCTe><tpEvento>110111</tpEvento><nSeqEvento>1</nSeqEvento></infEvento></eventoCTe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            Assert.StartsWith("<retEventoCTe " + Ns, xmlRetorno);
            Assert.Contains("<cStat>135</cStat><xMotivo>Evento registrado e vinculado ao documento</xMotivo><chCTe>" + chave + "</chCTe><tpEvento>110111</tpEvento>", xmlRetorno);
        }

        [Fact]
        public void ConsultarDistribuicaoCTe()
        {
            cte.ConsultarDistribuicaoCTe("<distDFeInt versao=\"1.00\" " + Ns + "><tpAmb>2</tpAmb><cUFAutor>43</cUFAutor><CNPJ>11222333000181</CNPJ><distNSU><ultNSU>000000000000000</ultNSU></distNSU></distDFeInt>", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.Equal("", mensagem);
            // cUFAutor is not matched as cUF, so the reply has no cUF; tpAmb and CNPJ are echoed
            // from the request.
            Assert.Equal("<retDistDFeInt " + Ns + " versao=\"1.00\"><tpAmb>2</tpAmb><cStat>137</cStat><xMotivo>Nenhum documento localizado</xMotivo><CNPJ>11222333000181</CNPJ></retDistDFeInt>", xmlRetorno);
        }

        [Fact]
        public void XmlMalFormado_DevolveAMensagemDoServico()
        {
            // Passes an unclosed document; the test expects the client to report the failure in
            // mensagem with this prefix and to leave xmlRetorno empty.
            cte.Consultar("57", "RS", "43", "<consSitCTe><chCTe>", "4.00", Comum.Certificado, Comum.Senha, Comum.Ambiente, out string mensagem, out string xmlRetorno);
            Assert.StartsWith("Erro ao tentar consultar CT-e." + System.Environment.NewLine + "Mensagem: ", mensagem);
            Assert.Equal("", xmlRetorno);
        }
    }
}
