// Stand-in for the wsnossanfe SOAP web service, which can't be had here; not the real service.
// It answers PutXMLFilesFromNFe (SOAP 1.1, document/literal, http://tempuri.org/): un-gzips the
// message, writes it to <pasta>/<chaveAcesso>.xml and answers with what it received.
// Use: mono wsnossanfe.exe <prefixo, ex. http://127.0.0.1:8091/wsnossanfe/> <pasta>
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace wsnossanfe
{
    public class Program
    {
        const string ns = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("wsnossanfe (stand-in) em " + args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string corpo;
                try
                {
                    corpo = "<PutXMLFilesFromNFeResponse xmlns=\"" + ns + "\"><PutXMLFilesFromNFeResult>"
                          + SecurityElement.Escape(PutXMLFilesFromNFe(ctx.Request.InputStream, args[1]))
                          + "</PutXMLFilesFromNFeResult></PutXMLFilesFromNFeResponse>";
                }
                catch (Exception erro)
                {
                    ctx.Response.StatusCode = 500;
                    corpo = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                          + SecurityElement.Escape(erro.Message) + "</faultstring></soap:Fault>";
                }
                byte[] resposta = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + corpo + "</soap:Body></soap:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(resposta, 0, resposta.Length);
                ctx.Response.Close();
            }
        }

        static string PutXMLFilesFromNFe(Stream pedido, string pasta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(pedido);
            XmlElement put = (XmlElement)doc.GetElementsByTagName("PutXMLFilesFromNFe", ns)[0];
            string numNFe = put["numNFe", ns].InnerText;
            string arquivo = Path.Combine(pasta, put["chaveAcesso", ns].InnerText + ".xml");
            byte[] mensagem = Convert.FromBase64String(put["mensagem", ns].InnerText);
            using (GZipStream gzip = new GZipStream(new MemoryStream(mensagem), CompressionMode.Decompress))
            using (FileStream destino = File.Create(arquivo))
                gzip.CopyTo(destino);
            return "NF-e " + numNFe + " de " + put["cnpj", ns].InnerText + " recebida e gravada em " + arquivo;
        }
    }
}
