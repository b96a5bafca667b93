// Does the COM client's part: creates the three document classes and asks each service's status.
// Usage: mono Example.exe <certificate.pfx> <password>
using System;
using GarteVex.CTe;
using GarteVex.MDFe;
using GarteVex.NFe;

/// <summary>
/// The CT-e, MDF-e and NF-e status requests run in sequence, and each result is printed before the
/// next request is sent.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // The certificate path and password come from the first two arguments, so with fewer than
        // two an index exception stops the run before any request. mensagem and xmlRetorno are
        // reused as out arguments by all three calls.
        string certificado = args[0], senha = args[1], mensagem, xmlRetorno;

        // The arguments are model code, state, state code, request XML, data version, certificate,
        // password and environment. The environment "2" matches the tpAmb inside the request.
        new DalnenixCTe().StatusServico("57", "RS", "43", "<consStatServCte versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/cte\"><tpAmb>2</tpAmb><xServ>STATUS</xServ><cUF>43</cUF></consStatServCte>", "4.00", certificado, senha, "2", out mensagem, out xmlRetorno);
        Console.WriteLine("CT-e: " + mensagem + Environment.NewLine + xmlRetorno);

        // This call takes no model code, and the remaining arguments keep the same order.
        new DalnenixMDFe().StatusServico("RS", "43", "<consStatServMDFe versao=\"3.00\" xmlns=\"http://www.portalfiscal.inf.br/mdfe\"><tpAmb>2</tpAmb><xServ>STATUS</xServ></consStatServMDFe>", "3.00", certificado, senha, "2", out mensagem, out xmlRetorno);
        Console.WriteLine("MDF-e: " + mensagem + Environment.NewLine + xmlRetorno);

        new DalnenixNFe().StatusServico("55", "RS", "43", "<consStatServ versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>2</tpAmb><cUF>43</cUF><xServ>STATUS</xServ></consStatServ>", "4.00", certificado, senha, "2", out mensagem, out xmlRetorno);
        Console.WriteLine("NF-e: " + mensagem + Environment.NewLine + xmlRetorno);
    }
}
