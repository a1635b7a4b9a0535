/*
 * Forwards an NFe record to a remote SOAP service whose URL the caller supplies. PutFilesNFe
 * parses the company id and two dates, builds a token with GeraUpToken, and gzip-compresses the
 * message text with Zip. It then calls PutXMLFilesFromNFe on the generated proxy and returns the
 * reply string. Failures after parsing come back as text in the returned string instead of being
 * thrown.
 */
using System;
using System.Web;
using System.Web.Services;
using oblato.wsnossanfe;

namespace oblato
{
    public interface oblato_interface
    {
        string PutFilesNFe(string WebService, string idempresa, string cnpj
                                   , string numNFe, string chaveAcesso
                                   , string serie, string status, string especie, string data_emi
                                   , string data_saida, string tipoOperacao, int nInicial, int nFinal
                                   , string protocolo, string justificativa, string razaoEmitente
                                   , string UFEmitente, string razaoDestinatario, string UFDestinatario
                                   , string CNPJ_Destinatario
                                   , string ipDeposito, string vBC, string vICMS, string vBCST, string vST, string vProd
                                   , string vFrete, string vSeg, string vDesc, string vII, string vIPI, string vPIS
                                   , string vCOFINS, string vOutro, string vNF, string mensagem);
    }

    public class oblato : MarshalByRefObject, oblato_interface
    {
        #region "Busca dados da NFe"
        public string PutFilesNFe(string WebService, string idempresa, string cnpj
                                 , string numNFe, string chaveAcesso
                                 , string serie, string status, string especie, string data_emi
                                 , string data_saida, string tipoOperacao, int nInicial, int nFinal
                                 , string protocolo, string justificativa, string razaoEmitente
                                 , string UFEmitente, string razaoDestinatario, string UFDestinatario
                                 , string CNPJ_Destinatario
                                 , string ipDeposito, string vBC, string vICMS, string vBCST, string vST, string vProd
                                 , string vFrete, string vSeg, string vDesc, string vII, string vIPI, string vPIS
                                 , string vCOFINS, string vOutro, string vNF, string mensagem)
        {
            string retorno = "";
            string chave;
            // These conversions run before the try blocks, so a malformed idempresa, data_emi or
            // data_saida throws to the caller instead of producing an error string;
            // Convert.ToDateTime reads the dates using the current culture.
            decimal idEmp = decimal.Parse(idempresa);
            byte[] msg_compact;
            DateTime _data_emi = Convert.ToDateTime(data_emi);
            // data_saida is sent to the service as data_agendamento.
            DateTime _data_agendamento = Convert.ToDateTime(data_saida);
            SoltaTec.GeraUpToken gerador;
            
            try
            {
                gerador = new SoltaTec.GeraUpToken();
                chave = gerador.GerarUpToken(idEmp, cnpj);

                // A null mensagem makes UTF-8 encoding throw, and the outer catch turns that into
                // an error string.
                msg_compact = LANBEREX.Zip.CompactarString(mensagem);

                try
                {
                    global::oblato.wsnossanfe.wsnossanfe wb = new global::oblato.wsnossanfe.wsnossanfe();
                    // The endpoint comes from the WebService argument on every call, replacing the
                    // proxy's default URL.
                    wb.Url = WebService;

                    // Arguments follow the proxy's order, which differs from this method's: the
                    // v-prefixed values come before protocolo, justificativa and the emitter and
                    // recipient fields.
                    retorno = wb.PutXMLFilesFromNFe(chave, cnpj, numNFe, chaveAcesso, serie
                                                   , status, especie, _data_emi, _data_agendamento, tipoOperacao, nInicial, nFinal
                                                   , vBC, vICMS, vBCST, vST, vProd, vFrete, vSeg, vDesc, vII, vIPI, vPIS
                                                   , vCOFINS, vOutro, vNF, protocolo, justificativa
                                                   , razaoEmitente, UFEmitente, razaoDestinatario, UFDestinatario
                                                   , CNPJ_Destinatario
                                                   , ipDeposito, msg_compact);
                }
                catch (Exception erro)
                {
                    // retorno is still empty here because the failed call never assigned it, so
                    // the text is "Mensagem de Erro :  - " followed by the exception message.
                    retorno = "Mensagem de Erro : " + retorno + " - " + erro.Message;
                }
            }
            catch (Exception erro)
            {
                // Catches failures from token generation or compression, so both error paths
                // return text starting with "Mensagem de Erro : ".
                retorno = "Mensagem de Erro : " + erro.Message;
            }

            return retorno;
        }
        #endregion
    }
}
