/*
 * Checks that GeraUpToken joins the CNPJ, a fixed part for id 7 and a reversed, rotated timestamp,
 * whatever the current culture is.
 */
using System;
using System.Globalization;
using SoltaTec;
using Xunit;

namespace oblato.Tests
{
    public class GeraUpTokenTests
    {
        [Theory]
        [InlineData("pt-BR")]
        [InlineData("en-US")]
        public void GerarUpToken_e_cnpj_idEmpresa_por_5_e_data_hora_invertida_e_girada(string culturaDoServidor)
        {
            CultureInfo cultura = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culturaDoServidor);
            try
            {
                // The call may pass while the minute changes, so a value computed just before and
                // one computed just after are both accepted.
                string antes = Esperado(DateTime.Now);
                string chave = new GeraUpToken().GerarUpToken(7, "12345678000195");
                Assert.Contains(chave, new[] { antes, Esperado(DateTime.Now) });
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
            }
        }

        static string Esperado(DateTime agora)
        {
            char[] invertida = agora.ToString("ddMMyyyyHHmm").ToCharArray();
            Array.Reverse(invertida);
            string chave = new string(invertida);
            // The digits abcdefghijkl of ddMMyyyyHHmm reverse to lkjihgfedcba and rotate by six to
            // fedcbalkjihg; "1,4" keeps its comma even under en-US.
            return "12345678000195/1,4/" + chave.Substring(6) + chave.Substring(0, 6);
        }
    }
}
