/*
 * Converts between raw bytes and Base64 text through files, strings and streams. Base64Encoder
 * does the streaming work: it runs a CryptoStream over ToBase64Transform or FromBase64Transform
 * and copies through a fixed-size buffer. The static Base64Helper wraps it, choosing an in-memory
 * path for small inputs and a temporary-file path for large ones. Most of its methods trace a
 * failure and rethrow it as a plain Exception carrying the method name and the original message.
 * Large encodes write a ".tmp" file and then read it back whole as text. An optional progression
 * model is told when encoding starts and how many bytes each chunk holds.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.Common.PDFNet.Log;

namespace Ralbenex.GALRONEX.Common.Convert
{
    /// <summary>
    /// Streams data through the framework's Base64 transforms chunk by chunk, so file-to-file work
    /// never holds a whole file in memory; the buffer size only sets how much each loop pass reads
    /// and does not change the output.
    /// </summary>
    internal class Base64Encoder
    {
        /// <summary>
        /// Chunk size in bytes for every copy loop; 4096 unless the constructor overrides it. Zero
        /// makes each read return nothing and so gives empty output, while a negative value throws
        /// when the buffer is allocated.
        /// </summary>
        private int _bufferSize = 4096;

        public Base64Encoder(int bufferSize)
        {
            _bufferSize = bufferSize;
        }

        public Base64Encoder() { }


        public void DecodeFromFile( string inPath, string outPath)
        {
            FileUtil.WaitForFile(inPath);

            // FromBase64Transform ignores whitespace by default, so Base64 input broken into lines
            // decodes the same as one unbroken line.
            var ct = new FromBase64Transform();
            using (var inFile = new FileStream(inPath, FileMode.Open, FileAccess.Read))
            {
                using (var outFile = new FileStream(outPath, FileMode.Create, FileAccess.Write))
                {
                    // The transform sits on the read side here: each Read pulls Base64 characters
                    // from the input file and returns decoded bytes, so n counts decoded bytes,
                    // about three for every four characters read.
                    using (var cs = new CryptoStream(inFile, ct, CryptoStreamMode.Read))
                    {
                        var buffer = new byte[_bufferSize];

                        int n;
                        while ((n = cs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            outFile.Write(buffer, 0, n);
                        }

                        outFile.Flush();
                    }
                }
            }
        }
        public void EncodeToFile(string inPath, string outPath, ProgressionViewModel progression)
        {
            progression?.InitProgressBarForFileEncodage("Encodage...", inPath);

            // The transform sits on the write side here: raw bytes written in come out as 4 Base64
            // characters per 3 bytes, so a 10-byte file gives 16 characters ending in two '='
            // padding signs.
            var ct = new ToBase64Transform();
            using (var inFile = new FileStream(inPath, FileMode.Open, FileAccess.Read))
            {
                using (var outFile = new FileStream(outPath, FileMode.Create, FileAccess.Write))
                {
                    using (var cs = new CryptoStream(outFile, ct, CryptoStreamMode.Write))
                    {
                        var buffer = new byte[_bufferSize];

                        int n;
                        while ((n = inFile.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            cs.Write(buffer, 0, n);
                            // Progress advances by the number of raw input bytes consumed in this
                            // chunk, not by the encoded output size.
                            progression?.AddStep(n);
                        }
                        // Encodes the last one or two leftover bytes with '=' padding before the
                        // streams are closed.
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    outFile.Close();
                }
                inFile.Close();
            }
        }

        /// <summary>
        /// Encodes a whole file into one string by collecting the Base64 output in memory, so the
        /// memory held is about a third larger than the file.
        /// </summary>
        public string Encode(string inFileName)
        {
            var ct = new ToBase64Transform();
            using (var inFile = File.OpenRead(inFileName))
            {
                using (var outFile = new MemoryStream())
                {
                    using (var cs = new CryptoStream(outFile, ct, CryptoStreamMode.Write))
                    {
                        var buffer = new byte[_bufferSize];

                        int n;
                        while ((n = inFile.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            cs.Write(buffer, 0, n);
                            outFile.Flush();
                        }
                        // Must come before ToArray, because until then the padded last group is
                        // still inside the transform and would be missing from the string.
                        cs.FlushFinalBlock();
                        outFile.Flush();
                        outFile.Position = 0;
                        // Base64 output is pure ASCII, so reading the bytes back as UTF-8 gives
                        // exactly the encoded characters.
                        return Encoding.UTF8.GetString(outFile.ToArray());
                    }
                }
            }
        }
        public string Encode(Stream stream)
        {
            // Rewinds first so the whole stream is encoded whatever its current position; this
            // needs a seekable stream.
            stream.Position = 0;
            var ct = new ToBase64Transform();
            using (var outFile = new MemoryStream())
            {
                using (var cs = new CryptoStream(outFile, ct, CryptoStreamMode.Write))
                {
                    var buffer = new byte[_bufferSize];

                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        cs.Write(buffer, 0, n);

                        outFile.Flush();
                    }
                    cs.FlushFinalBlock();
                    outFile.Flush();
                    outFile.Position = 0;
                    return Encoding.UTF8.GetString(outFile.ToArray());
                }
            }
        }

        /// <summary>
        /// Writes the Base64 text into memory, then decodes it from there into the output file
        /// through the read-side transform.
        /// </summary>
        public void Decode(string b64String, string outFileName)
        {
            var ct = new FromBase64Transform();
            using (var memoryStream = new MemoryStream())
            {
                // StreamWriter(Stream) writes UTF-8 without a byte-order mark, so the memory
                // stream holds only the Base64 characters as ASCII bytes.
                using (var writer = new StreamWriter(memoryStream))
                {
                    writer.Write(b64String);
                    writer.Flush();

                    // Without this rewind the CryptoStream would start reading at the end and the
                    // output file would be empty.
                    memoryStream.Position = 0;

                    using (var outFile = File.Create(outFileName))
                    {
                        using (var cs = new CryptoStream(memoryStream, ct, CryptoStreamMode.Read))
                        {
                            var buffer = new byte[_bufferSize];

                            int n;
                            while ((n = cs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                outFile.Write(buffer, 0, n);
                            }

                            outFile.Flush();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the encoded size by really encoding the whole file to disk and measuring the
        /// result, so it costs a full encode; a 300 000-byte file yields 400 000.
        /// </summary>
        public long Base64Length(string inPath, ProgressionViewModel progression)
        {
            // The temporary file sits next to the source, so this is simply
            // inPath + ".tmp".
            var outPath = inPath + ".tmp";

            this.EncodeToFile(inPath, outPath, progression);

            return new FileInfo(outPath).Length;
        }

        public string MemoryEncode(string inFileName)
        {
            // A null, empty or missing path returns null instead of throwing.
            if (string.IsNullOrEmpty(inFileName) || !File.Exists(inFileName)) return null;

            byte[] bytes;
            using (var fs = new FileStream(inFileName, FileMode.Open, FileAccess.Read))
            {
                bytes = new byte[fs.Length];
                fs.Read(bytes, 0, System.Convert.ToInt32(fs.Length));
                if (bytes == null) return null;
                return System.Convert.ToBase64String(bytes);
            }
        }
    }

/// <summary>
/// Static entry points over Base64Encoder and Convert, choosing between in-memory and file-based
/// encoding by input size.
/// </summary>
public static class Base64Helper
    {

        /// <summary>
        /// Pass-through: invalid input throws FormatException directly, with no tracing or
        /// wrapping.
        /// </summary>
        public static byte[] FromBase64String(string dataInBase64)
        {
            return System.Convert.FromBase64String(dataInBase64);
        }

        /// <summary>
        /// Null or empty input comes back unchanged; otherwise the decoded bytes are read as UTF-8
        /// text, so "SGk=" gives "Hi".
        /// </summary>
        public static string Decode(string valueToDecode)
        {
            if (string.IsNullOrEmpty(valueToDecode)) return valueToDecode;
            try
            {
                byte[] bytes = System.Convert.FromBase64String(valueToDecode);
                return Encoding.UTF8.GetString(bytes);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.Decode(string) : " + e.Message);
            }
        }
        /// <summary>
        /// Encodes the array to Base64 and decodes that text into the file, so the file ends up
        /// holding the same bytes as the array.
        /// </summary>
        public static void DecodeCorpsDocument(byte[] byteArrayToDecode, string filePath)
        {
            try
            {
                FileUtil.WaitForFile(filePath);

                var base64ToDecode = System.Convert.ToBase64String(byteArrayToDecode);
                var decoder = new Base64Encoder();

                decoder.Decode(base64ToDecode, filePath);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.DecodeCorpsDocument(byte[]) : " + e.Message);
            }
        }
        /// <summary>
        /// Decodes Base64 text into filePath through the streaming decoder; bad Base64 or any I/O
        /// failure is traced and rethrown.
        /// </summary>
        public static void DecodeBase64Document(string base64ToDecode, string filePath)
        {
            try
            {
                FileUtil.WaitForFile(filePath);

                var decoder = new Base64Encoder();
                decoder.Decode(base64ToDecode, filePath);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.DecodeCorpsDocument(byte[]) : " + e.Message);
            }
        }

        private static string ConvertToBase64String(byte[] byteArrayToEncode)
        {
            try
            {
                // Null input returns null rather than throwing.
                if (byteArrayToEncode == null) return null;
                return System.Convert.ToBase64String(byteArrayToEncode);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.ConvertDocumentPDFToBase64String(byte[]) : " + e.Message);
            }
        }

        /// <summary>
        /// Files under 100 000 bytes are read and encoded in memory; larger ones are encoded with
        /// progress reporting into inPath + ".tmp" and then read back as text. A 150 000-byte file
        /// becomes a 200 000-character string either way; only the route differs. A missing file
        /// throws from Length and is wrapped below.
        /// </summary>
        public static string ConvertFileToBase64String(string inPath, ProgressionViewModel progression)
        {
            try
            {
                var fileInfo = new FileInfo(inPath);
                if (fileInfo.Length < 100000) //100 000 octets
                {
                    byte[] bytes = FileUtil.FileToByteArray(inPath);
                    if (bytes == null) return null;
                    return System.Convert.ToBase64String(bytes);
                }

                var encoder = new Base64Encoder();
                
                
                var outputPath = inPath + ".tmp";
                encoder.EncodeToFile(inPath, outputPath, progression);

                // FileShare.ReadWrite lets this open succeed even while another handle to the
                // temporary file is still open.
                using (FileStream fs = File.Open(outputPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BufferedStream bs = new BufferedStream(fs))
                using (StreamReader sr = new StreamReader(bs))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.ConvertFileToBase64String(inPath) : " + e.Message);
            }
        }

        /// <summary>
        /// Extension method encoding a string's UTF-8 bytes as Base64. Strings under 100 000
        /// characters, counted as characters rather than UTF-8 bytes, go through a memory stream;
        /// longer ones go through files in the local temp folder. A null string throws
        /// NullReferenceException at the length check.
        /// </summary>
        public static string EncodeString(this string stringEnClair, ProgressionViewModel progression = null)
        {
            if (stringEnClair.Length < 100000)
            {
                string result = null;
                using (var stream = new MemoryStream())
                {
                    byte[] datas = Encoding.UTF8.GetBytes(stringEnClair);
                    stream.Write(datas, 0, datas.Length);
                    stream.Position = 0;
                    result = Encode(stream);

                    return result;
                }
            }

            // Long strings always use the fixed name file.bin in the local temp folder for the
            // encoded output; the raw UTF-8 bytes first go to a ".tmp" file built from that path.
            var resultPath = Path.Combine(RalbenexPath.LocalTempOSFPath, "file.bin");

            EncodeStringToFile(stringEnClair, resultPath, progression);
            FileUtil.WaitForFile(resultPath);
            
            using (FileStream fs = File.Open(resultPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BufferedStream bs = new BufferedStream(fs))
            using (StreamReader sr = new StreamReader(bs))
            {
                return sr.ReadToEnd();
            }
        }
        /// <summary>
        /// Two steps: writes the string's UTF-8 bytes to a temporary file, then streams that file
        /// through the Base64 encoder into outputPath.
        /// </summary>
        private static void EncodeStringToFile(string stringEnClair, string outputPath, ProgressionViewModel progression)
        {
            var resultPath = Path.Combine(Path.GetDirectoryName(outputPath), outputPath + ".tmp");

            using (var stream = new MemoryStream())
            {
                byte[] datas = Encoding.UTF8.GetBytes(stringEnClair);
                stream.Write(datas, 0, datas.Length);
                stream.Position = 0;

                stream.ToFile(resultPath);
            }

            Base64Helper.EncodeToFile(resultPath, outputPath, progression);
        }
        public static void EncodeToFile(string inPath, string outPath, ProgressionViewModel progression)
        {
            // Null or empty paths return silently here, whereas DecodeFromFile throws for them.
            if (string.IsNullOrEmpty(inPath) || string.IsNullOrEmpty(outPath)) return;

            try
            {
                var encoder = new Base64Encoder();
                encoder.EncodeToFile(inPath, outPath, progression);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.Encode(filePath, outPath) " + e.Message);
            }
        }
        public static void DecodeFromFile(string inPath, string outPath, ProgressionViewModel progression)
        {
            try
            {
                // This exception is thrown inside the try, so it is caught, traced and rewrapped
                // like any other failure; the progression argument goes unused and decoding
                // reports no progress.
                if (string.IsNullOrEmpty(inPath) || string.IsNullOrEmpty(outPath)) throw new ApplicationException("Paramètres incorrects : Inpath=" + inPath + " outPath=" + outPath);

                var encoder = new Base64Encoder();
                encoder.DecodeFromFile(inPath, outPath);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.DecodeFromFile(inPath, outPath) : " + e.Message);
            }
        }

        private static string Encode(string filePath)
        {
            // An empty path gives an empty string, while Encode(Stream) gives null for a null
            // stream.
            if (string.IsNullOrEmpty(filePath)) return string.Empty;
            try
            {
                var encoder = new Base64Encoder();
                return encoder.Encode(filePath);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.Encode(filePath) " + e.Message);
            }
        }
        private static string Encode(Stream stream)
        {
           if (stream == null) return null;
            try
            {
                var encoder = new Base64Encoder();
                return encoder.Encode(stream);
            }
            catch (Exception e)
            {
                Trace.TraceException(e);
                throw new Exception("Error in Base64Helper.Encode(stream) " + e.Message);
            }
        }
    }
}
