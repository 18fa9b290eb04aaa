/*
 * Converts between text or files and Base64-encoded BZip2 data. Decoding a string works in memory,
 * while compressing goes through two temp files in the OSF temp folder and decoding a file goes
 * through a ".DecodeB64" file next to the output; Base64Helper does the Base64 step on both file
 * paths.
 */
using System.IO;
using System.Text;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;

using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Core;

namespace Ralbenex.GALRONEX.Common.Zip
{
    public static class BZip2Helper
    {
        /// <summary>
        /// Extension method: the Base64 text is decoded to bytes, decompressed into memory and read
        /// back with StreamReader's default UTF-8 decoding, the same encoding
        /// CompressAndEncodeBase64String uses before compressing.
        /// </summary>
        public static string DecompressBase64String(this string sCompressedBase64)
        {
            byte[] byteArray = Base64Helper.FromBase64String(sCompressedBase64);
            using (MemoryStream ms = new MemoryStream(byteArray))
            {
                using (BZip2InputStream inputStream = new BZip2InputStream(ms) { IsStreamOwner = true })
                {
                    byte[] data = new byte[1024];
                    using (MemoryStream ous = new MemoryStream())
                    {
                        StreamUtils.Copy(inputStream, ous, data);
                        // Rewound after the copy so the reader starts at the first decompressed
                        // byte.
                        ous.Position = 0;
                        using (StreamReader sr = new StreamReader(ous)){
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
        }


        public static string CompressAndEncodeBase64String(string stringEnClair, ProgressionViewModel progression)
        {
            // The file names are fixed, so every call reuses the same two paths in the OSF temp
            // folder.
            string tmpCompressedFilePath = Path.Combine(RalbenexPath.LocalTempOSFPath, "file.bin");
            string tmpCompressedFilePathEncodeb64 = Path.Combine(RalbenexPath.LocalTempOSFPath, "file.bin.tmp");
           
            using (MemoryStream ms = new MemoryStream())
            {
                // IsStreamOwner is false so Close below finishes the BZip2 stream without closing
                // ms, which is then rewound and written to the first temp file.
                using (BZip2OutputStream outputStream = new BZip2OutputStream(ms) { IsStreamOwner = false })
                {
                    byte[] SaveByte = Encoding.UTF8.GetBytes(stringEnClair);
                    outputStream.Write(SaveByte, 0, SaveByte.Length);
                    outputStream.Close();
                    ms.Position = 0;
                    ms.ToFile(tmpCompressedFilePath);
                }
            }
            Base64Helper.EncodeToFile(tmpCompressedFilePath, tmpCompressedFilePathEncodeb64, progression);
            FileUtil.WaitForFile(tmpCompressedFilePathEncodeb64);


            // FileShare.ReadWrite does not refuse other handles reading or writing the file while
            // it is open; the whole Base64 text is returned.
            using (FileStream fs = System.IO.File.Open(tmpCompressedFilePathEncodeb64, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (BufferedStream bs = new BufferedStream(fs))
                {
                    using (StreamReader sr = new StreamReader(bs))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        public static void DecodeBase64AndDecompressFile(string fileInPath, string fileOutPath, ProgressionViewModel progression)
        {
            string tmpCompressFilePathDecodeb64 = fileOutPath + ".DecodeB64";
            Base64Helper.DecodeFromFile(fileInPath, tmpCompressFilePathDecodeb64, progression);
            // When decoding produced no file or an empty one, the method returns without creating
            // or changing fileOutPath.
            if (!System.IO.File.Exists(tmpCompressFilePathDecodeb64) || new FileInfo(tmpCompressFilePathDecodeb64).Length == 0)
                return;


            // FileMode.Create truncates, so an existing longer fileOutPath keeps no trailing
            // bytes.
            using (FileStream outFile = System.IO.File.Open(fileOutPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (FileStream inFile = System.IO.File.Open(tmpCompressFilePathDecodeb64, FileMode.Open, FileAccess.Read))
                {
                    using (BufferedStream bs = new BufferedStream(inFile))
                    {
                        using (BZip2InputStream inputStream = new BZip2InputStream(bs) { IsStreamOwner = true })
                        {
                            byte[] data = new byte[1024];
                            // The whole decompressed content is held in memory, then copied out in
                            // 4096-byte chunks; only numReadBytes of the last chunk are written.
                            using (MemoryStream ous = new MemoryStream())
                            {
                                StreamUtils.Copy(inputStream, ous, data);
                                ous.Position = 0;
                                while (ous.Position < ous.Length)
                                {
                                    byte[] databytes = new byte[4096];
                                    int numReadBytes = ous.Read(databytes, 0, 4096);
                                    outFile.Write(databytes, 0, numReadBytes);
                                }
                                outFile.Flush();
                            }
                        }
                    }
                }
            }
        }
    }
}
