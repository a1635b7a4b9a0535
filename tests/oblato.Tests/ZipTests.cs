/*
 * Checks that the Zip helpers round-trip data: strings go to gzip bytes and back, files go through
 * compress and decompress, and a missing source file throws.
 */
using System;
using System.IO;
using LANBEREX;
using Xunit;

namespace oblato.Tests
{
    public class ZipTests
    {
        [Fact]
        public void CompactarString_da_gzip_que_volta_ao_mesmo_texto()
        {
            string texto = "<NFe><xNome>Ação São João</xNome></NFe>";
            byte[] compactado = Zip.CompactarString(texto);
            // The first two bytes, 1f 8b, are the gzip magic number, so the output is real gzip
            // and not some other deflate framing.
            Assert.Equal(new byte[] { 0x1f, 0x8b }, new byte[] { compactado[0], compactado[1] });
            Assert.Equal(texto, Zip.DescompactaToString(compactado));
        }

        [Fact]
        public void CompressFile_e_DecompressFile_voltam_ao_mesmo_arquivo()
        {
            // A GUID-named folder under the temp path keeps separate runs from colliding over file
            // names.
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            byte[] conteudo = new byte[1000];
            // Seed 1 makes the random content the same on every run.
            new Random(1).NextBytes(conteudo);
            File.WriteAllBytes(Path.Combine(pasta, "nfe.xml"), conteudo);

            new Zip().CompressFile(Path.Combine(pasta, "nfe.xml"), Path.Combine(pasta, "nfe.gz"));
            new Zip().DecompressFile(Path.Combine(pasta, "nfe.gz"), Path.Combine(pasta, "volta.xml"));

            Assert.Equal(conteudo, File.ReadAllBytes(Path.Combine(pasta, "volta.xml")));
        }

        [Fact]
        public void Arquivo_de_origem_ausente_lanca_FileNotFoundException()
        {
            Assert.Throws<FileNotFoundException>(() => new Zip().CompressFile("nao-existe.xml", "nao-existe.gz"));
            Assert.Throws<FileNotFoundException>(() => new Zip().DecompressFile("nao-existe.gz", "nao-existe.xml"));
        }
    }
}
