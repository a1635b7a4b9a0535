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
            decimal vlr = idEmpresa / 5;
            string vlrIdEmpresa = vlr.ToString(culturaBR) + "/";

            string agora = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", culturaBR);
            string dataAtual = agora.Remove(10).Replace("/", "");
            string horaAtual = agora.Substring(11, 2);
            string minutoAtual = agora.Substring(14, 2);

            string chaveAleatoria = dataAtual + horaAtual + minutoAtual;

            int contaBit = chaveAleatoria.Length;
            string[] segmentos = new string[contaBit];
            foreach (char bit in chaveAleatoria)
            {
                contaBit--;
                segmentos[contaBit] = bit.ToString();
            }
            string chaveInvertida = string.Join("", segmentos);
            string bit1 = chaveInvertida.Substring(0, 6);
            string bit2 = chaveInvertida.Substring(6);
            chaveInvertida = bit2 + bit1;

            string chave = cnpj + "/";
            chave = chave + vlrIdEmpresa + chaveInvertida;

            return chave;
        }
    }
}
