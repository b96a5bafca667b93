using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;

namespace GarteVex.Tests
{
    /// <summary>
    /// The test certificate, and the stand-in started in this process at the address that
    /// stubs/WebServices.xml names.
    /// </summary>
    static class Comum
    {
        public const string Certificado = "certificado.pfx";
        public const string Senha = "1234";
        public const string Ambiente = "2";
        private static int numero;

        public static void IniciarSefaz() => Sefaz.Servidor.Iniciar(Sefaz.Servidor.EnderecoPadrao);

        /// <summary>A new 44-digit access key of the given model, its model at digits 21-22.</summary>
        public static string NovaChave(string modelo) => "43261211222333000181" + modelo + "001" + Interlocked.Increment(ref numero).ToString("D9") + "1" + "12345678" + "0";

        public static string GZipBase64(string xml)
        {
            MemoryStream saida = new MemoryStream();
            using (GZipStream gzip = new GZipStream(saida, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                gzip.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(saida.ToArray());
        }
    }
}
