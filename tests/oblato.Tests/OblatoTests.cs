using System;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using Xunit;

namespace oblato.Tests
{
    // Needs the host and the wsnossanfe stand-in running, as tests/run starts them.
    public class OblatoTests
    {
        [Fact]
        public void PutFilesNFe_pelo_host_deposita_cada_NFe_no_wsnossanfe()
        {
            string webService = Environment.GetEnvironmentVariable("WSNOSSANFE_URL");
            string pasta = Environment.GetEnvironmentVariable("WSNOSSANFE_PASTA");
            ChannelServices.RegisterChannel(new HttpClientChannel(), false);
            oblato_interface servico = (oblato_interface)Activator.GetObject(typeof(oblato_interface), Environment.GetEnvironmentVariable("OBLATO_URL"));

            foreach (string numNFe in new[] { "101", "102" })
            {
                // 32 fixed characters, the number, 100000 and the number again make a distinct
                // 44-character key for each NF-e, and that key also names the file that gets
                // written.
                string chaveAcesso = "35261212345678000195550010000001" + numNFe + "100000" + numNFe;
                // The accented name checks that non-ASCII text comes through compression and
                // transfer unchanged.
                string xml = "<NFe><infNFe Id=\"NFe" + chaveAcesso + "\"><nNF>" + numNFe + "</nNF><xNome>Ação</xNome></infNFe></NFe>";
                string arquivo = Path.Combine(pasta, chaveAcesso + ".xml");

                Assert.Equal("NF-e " + numNFe + " de 12345678000195 recebida e gravada em " + arquivo
                           , Depositar(servico, webService, numNFe, chaveAcesso, xml));
                Assert.Equal(xml, File.ReadAllText(arquivo));
            }
            // With an empty web service address, the host returns a string starting with "Mensagem
            // de Erro : " and does not throw.
            Assert.StartsWith("Mensagem de Erro : ", Depositar(servico, "", "103", "x", "<NFe/>"));
        }

        static string Depositar(oblato_interface servico, string webService, string numNFe, string chaveAcesso, string xml)
        {
            return servico.PutFilesNFe(webService, "7", "12345678000195", numNFe, chaveAcesso
                                     , "1", "100", "NF-e", "2026-12-13", "2026-12-14", "1", 1, 1
                                     , "135260000000001", "", "Emitente Ltda", "SP", "Destinatário S.A.", "RJ"
                                     , "98765432000110"
                                     , "127.0.0.1", "100.00", "18.00", "0", "0", "100.00"
                                     , "0", "0", "0", "0", "0", "0"
                                     , "0", "0", "118.00", xml);
        }
    }
}
