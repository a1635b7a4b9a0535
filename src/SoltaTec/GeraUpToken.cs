using System;
using System.Collections.Generic;

namespace SoltaTec
{
    public class GeraUpToken
    {
        public string GerarUpToken(decimal idEmpresa, string cnpj)
        {
            decimal vlr = idEmpresa;
            vlr = (vlr / 5);
            string vlrIdEmpresa = vlr.ToString() + "/";

            string dataAtual = DateTime.Now.ToString().Remove(10).Replace("/", "");
            string horaAtual = DateTime.Now.ToString().Substring(11, 2);
            string minutoAtual = DateTime.Now.ToString().Substring(14, 2);

            string chaveAleatoria = dataAtual + horaAtual + minutoAtual;

            int contaBit = chaveAleatoria.Length;
            string[] segmentos = new string[contaBit];
            char[] array = chaveAleatoria.ToCharArray();
            foreach (char bit in array)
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
