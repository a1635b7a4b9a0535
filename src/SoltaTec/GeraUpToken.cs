/*
 * Builds a slash-separated token from a CNPJ, the company id divided by five, and the current
 * local date and time, scrambled by reversing and rotating them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SoltaTec
{
    public class GeraUpToken
    {
        public string GerarUpToken(decimal idEmpresa, string cnpj)
        {
            CultureInfo culturaBR = new CultureInfo("pt-BR");
            // pt-BR formatting uses a comma as the decimal separator, so an idEmpresa of 12 gives
            // 2.4, written as "2,4/".
            decimal vlr = idEmpresa / 5;
            string vlrIdEmpresa = vlr.ToString(culturaBR) + "/";

            string agora = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", culturaBR);
            // Removing the slashes from ddMMyyyy and adding HH and mm gives 12 digits c1..c12.
            // Reversing yields c12..c1, and swapping the two 6-character halves yields c6..c1
            // followed by c12..c7.
            string dataAtual = agora.Remove(10).Replace("/", "");
            string horaAtual = agora.Substring(11, 2);
            string minutoAtual = agora.Substring(14, 2);

            string chaveAleatoria = dataAtual + horaAtual + minutoAtual;

            int posicao = chaveAleatoria.Length;
            string[] segmentos = new string[posicao];
            foreach (char digito in chaveAleatoria)
            {
                posicao--;
                segmentos[posicao] = digito.ToString();
            }
            string chaveInvertida = string.Join("", segmentos);
            string parte1 = chaveInvertida.Substring(0, 6);
            string parte2 = chaveInvertida.Substring(6);
            chaveInvertida = parte2 + parte1;

            string chave = cnpj + "/";
            chave = chave + vlrIdEmpresa + chaveInvertida;

            return chave;
        }
    }
}
