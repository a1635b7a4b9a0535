/*
 * Gzip-compresses and decompresses data in memory and on disk. CompactarString turns a string into
 * UTF-8 bytes and passes them through CompressToByte, and DescompactaToString reverses this with
 * DecompressToByte and UTF-8 decoding. CompressFile and DecompressFile do the same for whole
 * files: each reads its full input into a single array and writes the result to a newly created
 * destination. None of the methods share fields, so calls are independent and can be made in any
 * order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace LANBEREX
{
    public class Zip
    {
        /// <summary>
        /// Output is a complete gzip stream, so DescompactaToString can turn it back into the same
        /// text.
        /// </summary>
        public static byte[] CompactarString(string dados)
        {
            System.Text.Encoding encoder = System.Text.Encoding.UTF8;
            byte[] originalBytes = encoder.GetBytes(dados);
            byte[] dataBytes = CompressToByte(originalBytes);
            return dataBytes;
        }
        /// <summary>
        /// Bytes that are not valid UTF-8 after decompression decode to replacement characters
        /// rather than throwing.
        /// </summary>
        public static string DescompactaToString(byte[] dados_compactados)
        {
            System.Text.Encoding encoder = System.Text.Encoding.UTF8;
            byte[] dataBytes = DecompressToByte(dados_compactados);
            string backString = encoder.GetString(dataBytes);
            return backString;
        }
        public static byte[] CompressToByte(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true, so closing the GZipStream below leaves ms open for ToArray.
            GZipStream gzip = new GZipStream(ms, CompressionMode.Compress, true);
            gzip.Write(data, 0, data.Length);
            // Close has to come before ToArray because it writes the final compressed block and
            // the gzip trailer; without it the returned bytes would be cut short.
            gzip.Close();
            return ms.ToArray();
        }
        public static byte[] DecompressToByte(byte[] data)
        {
            MemoryStream b = new MemoryStream();
            // The input is copied into a fresh stream and rewound to position 0 so the GZipStream
            // reads from the first byte of the gzip header.
            b.Write(data, 0, data.Length);
            b.Position = 0;
            GZipStream gzip = new GZipStream(b, CompressionMode.Decompress, true);
            MemoryStream ms = new MemoryStream();
            // Decompressed data arrives in chunks of up to 64 bytes, and the loop ends only when
            // Read returns 0 at the end of the compressed data.
            byte[] temp = new byte[64];
            int read = gzip.Read(temp, 0, temp.Length);
            while (read > 0)
            {
                ms.Write(temp, 0, read);
                read = gzip.Read(temp, 0, temp.Length);
            }
            gzip.Close();
            return ms.ToArray();
        }
        /// <summary>
        /// The whole source is read with one Read call, and anything less than the full length
        /// throws ApplicationException, which the catch wraps in a plain Exception; other I/O
        /// errors propagate unchanged.
        /// </summary>
        public void CompressFile(string sourceFile, string destinationFile)
        {
            // make sure the source file is there
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();

            // create the file streams to handle the compression
            byte[] sourceBytes = null;
            FileStream sourceStream = null, destinationStream = null;
            GZipStream compressedStream = null;

            try
            {
                // read the source file into a byte array
                sourceStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                sourceBytes = new Byte[sourceStream.Length];
                int bytesRead = sourceStream.Read(sourceBytes, 0, sourceBytes.Length);

                if (bytesRead != sourceBytes.Length)
                    throw new ApplicationException();

                // create the compressed stream and write the bytes to the file
                destinationStream = new FileStream(destinationFile, FileMode.Create, FileAccess.Write);
                // Because leaveOpen is true, the finally block has to close destinationStream
                // itself.
                compressedStream = new GZipStream(destinationStream, CompressionMode.Compress, true);
                compressedStream.Write(sourceBytes, 0, sourceBytes.Length);
            }
            catch (ApplicationException appe)
            {
                throw new Exception("An Error occured during compression:" + appe.Message.ToString());
            }
            finally
            {
                // close all of the file streams
                if (sourceStream != null)
                    sourceStream.Close();

                // The GZipStream is closed before destinationStream so that its last block and
                // trailer are written while the file is still open.
                if (compressedStream != null)
                    compressedStream.Close();

                if (destinationStream != null)
                    destinationStream.Close();
            }
        }
        /// <summary>
        /// Sizes a single buffer from the length stored in the source's last four bytes,
        /// decompresses everything into it, then writes the result to a newly created destination.
        /// </summary>
        public void DecompressFile(string sourceFile, string destinationFile)
        {
            // make sure the source file is there
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();

            FileStream sourceStream = null, destinationStream = null;
            GZipStream decompressedStream = null;

            try
            {
                // create the streams to handle the data
                sourceStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                decompressedStream = new GZipStream(sourceStream, CompressionMode.Decompress, true);

                // optimization
                // the original file size is appended as an unsigned int (4bytes)
                // to the end of the gzipped file - read it to use as a buffer size
                byte[] lenBuffer = new Byte[4];

                // The gzip trailer ends with the uncompressed length as four bytes, and the
                // position is reset to 0 afterwards so decompression starts at the gzip header.
                int readLocation = (int)sourceStream.Length - 4;
                sourceStream.Position = readLocation;
                sourceStream.Read(lenBuffer, 0, 4);
                sourceStream.Position = 0;

                int bufferSize = BitConverter.ToInt32(lenBuffer, 0);
                // The extra 100 bytes leave room for the final 100-byte Read at offset sizeCount.
                // For example, a 250-byte original gets a 350-byte buffer and is read at offsets
                // 0, 100 and 200, then a read at 250 returns 0.
                byte[] bytes = new Byte[bufferSize + 100];


                int sizeCount = 0;

                // loop through until we have decompressed the entire file
                while (true)
                {
                    int bytesRead = decompressedStream.Read(bytes, sizeCount, 100);

                    if (bytesRead == 0)
                        break;

                    sizeCount += bytesRead;
                }

                // The destination is created only after decompression finishes, so an exception
                // while reading leaves no output file behind.
                destinationStream = new FileStream(destinationFile, FileMode.Create);
                destinationStream.Write(bytes, 0, sizeCount);
                destinationStream.Flush();
            }
            catch (ApplicationException appe)
            {
                // Only ApplicationException is wrapped here; any other exception reaches the
                // caller as it is.
                throw new Exception("An Error occured during compression:" + appe.Message.ToString());
            }
            finally
            {
                // close the streams
                if (sourceStream != null)
                    sourceStream.Close();

                if (decompressedStream != null)
                    decompressedStream.Close();

                if (destinationStream != null)
                    destinationStream.Close();
            }
        }
    }
}
