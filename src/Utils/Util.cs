using System;
using System.IO;
using System.Xml;

namespace Dalnenix.Utils
{
    public static class Util
    {
        /// <summary>
        /// Parses the caller's XML. Malformed text throws, and the services turn that into their
        /// message.
        /// </summary>
        public static XmlNode StringToXmlNode(string xml)
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(xml);
            return documento.DocumentElement;
        }

        /// <summary>
        /// Looks the endpoint up in WebServices.xml, the table beside GarteVex.dll: one row per
        /// model, state (or "AN"), environment and entry name.
        /// </summary>
        public static bool TryGetUrl(string modelo, string uf, string ambiente, string servico, out string url, out string mensagem)
        {
            url = "";
            mensagem = "";
            // CodeBase, not Location: a shadow-copied assembly still finds the table beside its original.
            string arquivo = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath), "WebServices.xml");
            if (File.Exists(arquivo))
            {
                XmlDocument tabela = new XmlDocument();
                tabela.Load(arquivo);
                foreach (XmlElement linha in tabela.GetElementsByTagName("WebService"))
                {
                    if (linha.GetAttribute("modelo") == modelo && linha.GetAttribute("uf") == uf && linha.GetAttribute("ambiente") == ambiente && linha.GetAttribute("servico") == servico)
                    {
                        url = linha.GetAttribute("url");
                        return true;
                    }
                }
            }
            mensagem = "URL do web service não encontrada: modelo " + modelo + ", UF " + uf + ", ambiente " + ambiente + ", serviço " + servico + ".";
            return false;
        }
    }
}
