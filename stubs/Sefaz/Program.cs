// Stand-in for the tax authorities' NF-e, CT-e and MDF-e web services, for the tests and the
// example only: the real services can't be reached from here. It serves SOAP 1.2 on 127.0.0.1 with
// HttpListener and computes every reply from the request; the keys that it received and the events
// registered on them are kept in memory for as long as it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace Sefaz
{
    public static class Servidor
    {
        public const string EnderecoPadrao = "http://127.0.0.1:8765/";
        private const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        private static HttpListener ouvinte;
        // access key -> event types registered on it; the model comes from the key's digits 21-22
        private static readonly Dictionary<string, List<string>> documentos = new Dictionary<string, List<string>>();
        private static int protocolo;

        public static void Main(string[] args)
        {
            string endereco = args.Length > 0 ? args[0] : EnderecoPadrao;
            Iniciar(endereco);
            Console.WriteLine("Stand-in for the authorities' web services at " + endereco);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Unlike the authorities' services, which answer over HTTPS and require a client
        /// certificate, this stub listens on plain HTTP and checks no certificate.
        /// </summary>
        public static void Iniciar(string endereco)
        {
            lock (documentos)
            {
                if (ouvinte != null) return;
                HttpListener novo = new HttpListener();
                novo.Prefixes.Add(endereco);
                novo.Start();
                ouvinte = novo;
            }
            new Thread(() => { while (true) Responder(ouvinte.GetContext()); }) { IsBackground = true }.Start();
        }

        private static void Responder(HttpListenerContext contexto)
        {
            string resposta;
            try
            {
                XmlDocument envelope = new XmlDocument();
                envelope.Load(contexto.Request.InputStream);
                // SOAP 1.2 carries the action in the content type: namespace + "/" + operation
                string acao = Regex.Match(contexto.Request.ContentType ?? "", "action=\"?([^\";]+)").Groups[1].Value;
                string ns = acao.Substring(0, acao.LastIndexOf('/'));
                string operacao = acao.Substring(acao.LastIndexOf('/') + 1);
                XmlElement corpo = Filhos(envelope.GetElementsByTagName("Body", Soap12)[0]).First();
                bool embrulhado = corpo.LocalName == operacao;
                XmlElement dados = embrulhado ? Filhos(corpo).First() : corpo;
                XmlNode cUFCabecalho = envelope.GetElementsByTagName("Header", Soap12).Cast<XmlElement>().Select(h => h.GetElementsByTagName("cUF", "*")[0]).FirstOrDefault();

                XmlElement raiz = Filhos(dados).FirstOrDefault();
                string retorno;
                if (raiz != null)
                    retorno = Processar(raiz, cUFCabecalho?.InnerText);
                else if (!TryDescompactar(dados.InnerText, out raiz))
                {
                    // a synchronous reception whose payload is no GZip+Base64 document
                    string nome = ns.Contains("/cte/") ? "retCTe" : "retMDFe";
                    retorno = "<" + nome + " xmlns=\"" + ns.Substring(0, ns.IndexOf("/wsdl/")) + "\"><cStat>244</cStat><xMotivo>Rejeição: Falha na descompactação da área de dados</xMotivo></" + nome + ">";
                }
                else
                    retorno = Processar(raiz, null);

                string resultado = (ns.Contains("/nfe/") ? "nfeResultMsg" : operacao + "Result");
                retorno = "<" + resultado + " xmlns=\"" + ns + "\">" + retorno + "</" + resultado + ">";
                resposta = embrulhado ? "<" + operacao + "Response xmlns=\"" + ns + "\">" + retorno + "</" + operacao + "Response>" : retorno;
                contexto.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                resposta = "<soap:Fault><soap:Code><soap:Value>soap:Sender</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"pt\">" + SecurityElement.Escape(e.Message) + "</soap:Text></soap:Reason></soap:Fault>";
                contexto.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap12 + "\"><soap:Body>" + resposta + "</soap:Body></soap:Envelope>");
            contexto.Response.ContentType = "application/soap+xml; charset=utf-8";
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        /// <summary>
        /// The reply is "ret" + the request's root element, with its tpAmb, cUF (the header's,
        /// where one came), the values that identify what was asked, and a cStat for its kind.
        /// </summary>
        private static string Processar(XmlElement raiz, string cUFCabecalho)
        {
            string nome = "ret" + char.ToUpper(raiz.LocalName[0]) + raiz.LocalName.Substring(1);
            string chave = Valor(raiz, "chNFe") ?? Valor(raiz, "chCTe") ?? Valor(raiz, "chMDFe");
            string tipoChave = raiz.LocalName.EndsWith("MDFe") ? "chMDFe" : raiz.LocalName.EndsWith("NFe") || raiz.LocalName == "envEvento" ? "chNFe" : "chCTe";
            string cStat, xMotivo, extra = "";
            lock (documentos)
            {
                switch (raiz.LocalName)
                {
                    case "consStatServ": case "consStatServCte": case "consStatServMDFe":
                        cStat = "107"; xMotivo = "Serviço em Operação"; break;
                    // The real reception validates schema and signature before authorizing; here
                    // any CT-e or MDF-e with an Id is authorized with cStat 100.
                    case "CTe": case "MDFe":
                        chave = Regex.Replace(Filhos(raiz).First().GetAttribute("Id"), "[^0-9]", "");
                        documentos[chave] = new List<string>();
                        cStat = "100"; xMotivo = "Autorizado o uso do " + (raiz.LocalName == "CTe" ? "CT-e" : "MDF-e");
                        extra = "<nProt>" + NovoProtocolo() + "</nProt>"; break;
                    case "consSitNFe": case "consSitCTe": case "consSitMDFe":
                        bool recebido = chave != null && documentos.ContainsKey(chave);
                        cStat = recebido ? "100" : "217";
                        xMotivo = recebido ? "Autorizado o uso" : "Rejeição: documento não consta na base de dados"; break;
                    case "eventoCTe": case "eventoMDFe": case "envEvento":
                        if (chave != null)
                        {
                            if (!documentos.TryGetValue(chave, out List<string> eventos)) documentos[chave] = eventos = new List<string>();
                            eventos.Add(Valor(raiz, "tpEvento"));
                        }
                        cStat = "135"; xMotivo = "Evento registrado e vinculado ao documento";
                        extra = "<nProt>" + NovoProtocolo() + "</nProt>"; break;
                    case "consReciNFe": case "consReciMDFe":
                        // The real receipt query returns the protocols of the batch's documents;
                        // here it gives cStat 104 with no protocol.
                        cStat = "104"; xMotivo = "Lote processado"; break;
                    case "inutNFe":
                        cStat = "102"; xMotivo = "Inutilização de número homologado"; break;
                    case "ConsCad":
                        cStat = "111"; xMotivo = "Consulta cadastro com uma ocorrência"; break;
                    // Always 137 here, where the real distribution service returns the documents
                    // it holds for the requester.
                    case "distDFeInt":
                        cStat = "137"; xMotivo = "Nenhum documento localizado"; break;
                    // Unlike the real query, which lists only the MDF-e of the CNPJ asked for,
                    // this lists every received model-58 key without a closing event, whatever
                    // CNPJ came.
                    case "consMDFeNaoEnc":
                        // received MDF-e keys (model 58) with no closing event
                        foreach (var documento in documentos.Where(d => d.Key.Length == 44 && d.Key.Substring(20, 2) == "58" && !d.Value.Contains("110112")))
                            extra += "<infMDFe><chMDFe>" + documento.Key + "</chMDFe></infMDFe>";
                        cStat = extra != "" ? "111" : "112";
                        xMotivo = extra != "" ? "Consulta não encerrados localizou MDF-e" : "Consulta não encerrados não localizou MDF-e"; break;
                    default:
                        cStat = "225"; xMotivo = "Rejeição: Falha no Schema XML"; break;
                }
            }
            // a CT-e or MDF-e carries its version on infCte or infMDFe, not on the root
            StringBuilder retorno = new StringBuilder("<" + nome + " xmlns=\"" + raiz.NamespaceURI + "\" versao=\"" + (raiz.HasAttribute("versao") ? raiz : Filhos(raiz).First()).GetAttribute("versao") + "\">");
            Acrescentar(retorno, "tpAmb", Valor(raiz, "tpAmb"));
            Acrescentar(retorno, "cUF", cUFCabecalho ?? Valor(raiz, "cUF"));
            Acrescentar(retorno, "cStat", cStat);
            Acrescentar(retorno, "xMotivo", xMotivo);
            Acrescentar(retorno, tipoChave, chave);
            foreach (string campo in new[] { "tpEvento", "nNFIni", "nNFFin", "CNPJ", "nRec" })
                Acrescentar(retorno, campo, Valor(raiz, campo));
            return retorno.Append(extra).Append("</" + nome + ">").ToString();
        }

        private static bool TryDescompactar(string texto, out XmlElement raiz)
        {
            raiz = null;
            try
            {
                using (GZipStream gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(texto.Trim())), CompressionMode.Decompress))
                {
                    XmlDocument documento = new XmlDocument();
                    documento.Load(gzip);
                    raiz = documento.DocumentElement;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static IEnumerable<XmlElement> Filhos(XmlNode no) => no.ChildNodes.OfType<XmlElement>();

        private static string Valor(XmlElement raiz, string nome) => raiz.GetElementsByTagName(nome, "*").Cast<XmlNode>().FirstOrDefault()?.InnerText;

        private static string NovoProtocolo() => "9" + Interlocked.Increment(ref protocolo).ToString("D14");

        private static void Acrescentar(StringBuilder retorno, string nome, string valor)
        {
            if (valor != null) retorno.Append("<" + nome + ">" + SecurityElement.Escape(valor) + "</" + nome + ">");
        }
    }
}
