/*
 * Rewrites the base64 "flux" value of a JSON message so that annex documents either travel inside
 * it or are split out of it. In both directions the work moves through a chain of steps.
 * ExtraireFluxValue copies the value to a temp file, and a Base64Helper or BZip2Helper call
 * decodes it. A tag scanner built on CopyUntilNextTag then walks the decoded bytes to the schema's
 * annexes wrapper element. Finally ReplaceFluxValue writes the re-encoded result back between the
 * same JSON quotes in a new file. The scanning methods share one read buffer, its fill count and
 * its position through ref parameters, so each one resumes exactly where the previous one stopped.
 */
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ralbenex.GALRONEX.Common.FluxOptimizer
{
    /// <summary>
    /// Each instance holds the tag names for one schema and the optional progress model handed to
    /// the encoding helpers; no other state survives between calls.
    /// </summary>
    public class AnnexesActeController
    {
        /// <summary>
        /// These fields belong to each instance, so every controller uses the names set for the
        /// schema it was built with.
        /// </summary>
        byte[] TagName_AnnexesActe;
        byte[] TagName_Annexe;
        byte[] AttrName_Id;

        /// <summary>
        /// Chunk size for every read. The per-chunk output arrays of this size are large enough
        /// because the flux scanners emit at most one byte per input byte.
        /// </summary>
        const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Progression may be null; it is only forwarded to the Base64Helper and BZip2Helper calls.
        /// </summary>
        public AnnexesActeController(SchemaEcaase schema, ProgressionViewModel progression = null)
        {
            Progression = progression;
            SetExpectedTagNames(schema);
        }
        /// <summary>
        /// A schema not listed here leaves the names null.
        /// </summary>
        void SetExpectedTagNames(SchemaEcaase schema)
        {
            switch (schema)
            {
                // Version 1 names the wrapper "annexes" and version 4 names it "annexesacte". Both
                // use "annexe" children keyed by an "id" attribute.
                case SchemaEcaase.EcaaseV1:
                    TagName_AnnexesActe = Encoding.UTF8.GetBytes("annexes");
                    TagName_Annexe = Encoding.UTF8.GetBytes("annexe");
                    AttrName_Id = Encoding.UTF8.GetBytes("id");
                    break;

                case SchemaEcaase.EcaaseV4:
                    TagName_AnnexesActe = Encoding.UTF8.GetBytes("annexesacte");
                    TagName_Annexe = Encoding.UTF8.GetBytes("annexe");
                    AttrName_Id = Encoding.UTF8.GetBytes("id");
                    break;
            }
        }
        public ProgressionViewModel Progression { get; private set; }
        /// <summary>
        /// Produces JsonNewFluxPath as a copy of the JSON at JsonSourcePath whose flux value
        /// carries the annex contents. The path is assigned before any work, so callers receive it
        /// even when an early return skips ReplaceFluxValue.
        /// </summary>
        public void InsererDocuments(string JsonSourcePath, string annexesActeDocumentPath, out string JsonNewFluxPath)
        {
            // Ajouter les annexes aux corps des actes dans le flux facturation
            string fluxFacturationBase64Path = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "to.Json.Flux.Base64");
            // Each stage writes to its own randomly named temp file, so every step reads the
            // complete output of the step before it.
            string fluxFacturationPath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "to.Json.Flux");
            string fluxFacturationAnnexeToBase64Path = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "to.Flux.AvecAnnexes");
            string fluxFacturationBase64ToEncodePath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "to.Flux.AvecAnnexes.Base64");
            JsonNewFluxPath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "to.Json.Flux.New");

            // An empty result means the JSON has no "flux":" value or the value is empty, so there
            // is nothing to rewrite.
            ExtraireFluxValue(JsonSourcePath, fluxFacturationBase64Path);
            FileInfo fi = new FileInfo(fluxFacturationBase64Path);
            if (fi.Length == 0) return;

            // A value that decodes to nothing also ends the method before the scan.
            Base64Helper.DecodeFromFile(fluxFacturationBase64Path, fluxFacturationPath, Progression);
            fi = new FileInfo(fluxFacturationPath);
            if (fi.Length == 0) return;

            bool somethingChanged;
            // The annexes are put into the decoded flux, and the result is re-encoded to base64 so
            // it can replace the old value between the JSON quotes.
            InsertDocuments(fluxFacturationPath, fluxFacturationAnnexeToBase64Path, annexesActeDocumentPath, out somethingChanged);
            Base64Helper.EncodeToFile(fluxFacturationAnnexeToBase64Path, fluxFacturationBase64ToEncodePath, Progression);
            ReplaceFluxValue(JsonSourcePath, JsonNewFluxPath, fluxFacturationBase64ToEncodePath);
        }
        /// <summary>
        /// Counterpart of InsererDocuments for a received response. Annex contents are moved out of
        /// the flux into files under annexesActeDocumentPath, and reponse is pointed at a new
        /// content file whose flux no longer holds them. fluxOriginalLength stays null when nothing
        /// was decoded; otherwise it is the byte size of the decoded flux before extraction.
        /// </summary>
        public void ExtraireDocuments(ReadResponseAsyncTaskResult reponse, string annexesActeDocumentPath, bool isFluxZippe, out long? fluxOriginalLength)
        {
            fluxOriginalLength = null;

            // Extraire les annexes des corps des actes dans le flux facturation
            string fluxFacturationBase64Path = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "from.Json.Flux.Base64");
            string fluxFacturationPath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "from.Json.Flux");
            string fluxFacturationAnnexesToBase64Path = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "from.Flux.SansAnnexe");
            string fluxFacturationBase64ToEncodePath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "from.Flux.SansAnnexes.Base64");
            // newReponsePath receives the final JSON and becomes the response content only once it
            // is complete.
            string newReponsePath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "from.Flux.New");

            ExtraireFluxValue(reponse.ContentPath, fluxFacturationBase64Path);
            FileInfo fi = new FileInfo(fluxFacturationBase64Path);
            if (fi.Length == 0) return;
            // A zipped flux is base64 of BZip2 data, and one helper call decodes and decompresses
            // it. Otherwise the value is plain base64.
            if (isFluxZippe)
            {
                BZip2Helper.DecodeBase64AndDecompressFile(fluxFacturationBase64Path, fluxFacturationPath, Progression);
                fi = new FileInfo(fluxFacturationPath);
                if (fi.Length == 0) return;
            }
            else
            {
                Base64Helper.DecodeFromFile(fluxFacturationBase64Path, fluxFacturationPath, Progression);
                // Existence is checked first because FileInfo.Length throws when the file is
                // absent.
                if (!File.Exists(fluxFacturationPath) || new FileInfo(fluxFacturationPath).Length == 0) return;
            }
            ExtraireDocuments(fluxFacturationPath, fluxFacturationAnnexesToBase64Path, annexesActeDocumentPath, out fluxOriginalLength);
            // The result is always re-encoded as plain base64, even when the incoming flux was
            // zipped.
            Base64Helper.EncodeToFile(fluxFacturationAnnexesToBase64Path, fluxFacturationBase64ToEncodePath, Progression);

            ReplaceFluxValue(reponse.ContentPath, newReponsePath, fluxFacturationBase64ToEncodePath);
            // The original content file is not modified here; only the path held by the response
            // changes.
            reponse.SetContentPath(newReponsePath);
        }
        /// <summary>
        /// Streams inPath to outPath unchanged except inside the first annexes wrapper element.
        /// There, each annexe start tag with an id is followed by the base64 of the matching file,
        /// and the text that followed the tag is dropped. pasEncoreTagAnnexesActe is true until the
        /// wrapper is met, and tagAnnexesActeOuvert is true while inside it. The scan stops at a
        /// self-closing wrapper, at the next wrapper tag after the opening one, or at end of input.
        /// The remaining bytes are then copied unchanged.
        /// </summary>
        public void InsertDocuments(string inPath, string outPath, string annexesActeDocumentsPath, out bool somethingChanged)
        {
            somethingChanged = true;
            bool pasEncoreTagAnnexesActe = true;
            bool tagAnnexesActeOuvert = false;
            bool treatmentCompleted = false;
            // Passed to CopyUntilNextTag. Once an annexe value has been written, later scans skip
            // text outside tags so the element's previous content is not copied. Nothing clears
            // the flag afterwards.
            bool getAbsoluteBufferCopySource = false;
            // A count of -1 means nothing has been read yet, and a position of -1 means the next
            // byte to handle is at index 0. Both are shared by ref with CopyUntilNextTag so the
            // tail copy resumes right after the last tag returned.
            int bufferReadCount = -1;
            int bufferReadPosition = -1;
            byte[] bufferRead = new byte[BUFFER_SIZE];

            using (FileStream fsIn = File.Open(inPath, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    using (FileStream fsOut = File.Open(outPath, FileMode.Create, FileAccess.Write))
                    {
                        using (BinaryWriter bwOut = new BinaryWriter(fsOut))
                        {
                            while (!treatmentCompleted)
                            {
                                // Outside the wrapper only the wrapper name is looked for; inside
                                // it annexe tags are too. CopyUntilNextTag copies every other tag
                                // through without returning it.
                                List<byte[]> tagsAttendus = new List<byte[]> { TagName_AnnexesActe };
                                if (tagAnnexesActeOuvert) tagsAttendus.Add(TagName_Annexe);
                                Tag tag = CopyUntilNextTag(bsIn, ref bufferRead, ref bufferReadCount, ref bufferReadPosition, bwOut, tagsAttendus, getAbsoluteBufferCopySource);
                                // Null means the input ran out before another expected tag
                                // appeared.
                                if (tag == null)
                                {
                                    treatmentCompleted = true;
                                    continue;
                                }
                                else
                                {
                                    if (pasEncoreTagAnnexesActe)
                                    {
                                        if (tag.MatchTagName(TagName_AnnexesActe))
                                        {
                                            pasEncoreTagAnnexesActe = false;
                                            // A self-closing or closing wrapper tag leaves no
                                            // annexes to fill.
                                            if (tag.EndElement) treatmentCompleted = true;
                                            else tagAnnexesActeOuvert = true;
                                        }
                                    }
                                    else if (tagAnnexesActeOuvert)
                                    {
                                        if (tag.MatchTagName(TagName_Annexe))
                                        {
                                            // Only an opening annexe tag that is not self-closing
                                            // gets content; closing annexe tags are simply copied.
                                            if (tag.StartElement && !tag.EndElement)
                                            {
                                                string keyAnnexe;
                                                if (tag.GetAttributeValue(AttrName_Id, out keyAnnexe))
                                                {
                                                    // The id is turned into a file name by
                                                    // Constantes.KeyImageCorpsAnnexeActe and combined
                                                    // with the documents folder.
                                                    string annexeFileName = Constantes.KeyImageCorpsAnnexeActe(keyAnnexe, false);
                                                    string annexePath = Path.Combine(annexesActeDocumentsPath, annexeFileName);
                                                    // Content is written only when the combined path
                                                    // resolves inside annexesActeDocumentsPath and the
                                                    // file exists. The skip flag below is set either
                                                    // way, so the old text of this annexe is dropped
                                                    // even when no file was written.
                                                    if (EstDansDossier(annexesActeDocumentsPath, annexePath) && File.Exists(annexePath)) SetAnnexeActeValue(annexePath, bwOut);
                                                    getAbsoluteBufferCopySource = true; // remplace un fragment d annexe par une valeur encodee base 64, recette la position du tag suivant
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The only other expected tag at this point is the
                                            // wrapper name again, and meeting it ends the annexes
                                            // section.
                                            tagAnnexesActeOuvert = false;
                                            treatmentCompleted = true;
                                        }
                                    }
                                }
                            }
                            // Copies whatever remains. The unconsumed rest of the current buffer
                            // comes first, then each further chunk whole. A refill happens when
                            // nothing was read yet or the position sits on the buffer's last byte,
                            // and a zero read ends the loop. Example: with count 1024 and position
                            // 300, bytes 301 to 1023 are written (1023 - 301 + 1 = 723), and the
                            // next read starts at index 0.
                            do
                            {
                                if (bufferReadCount == -1 || (bufferReadCount != 0 && bufferReadPosition == bufferReadCount - 1))
                                {
                                    bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE);
                                    bufferReadPosition = -1;
                                }
                                if (bufferReadCount != 0)
                                {
                                    int bufferCopySource = bufferReadPosition + 1;
                                    bufferReadPosition = bufferReadCount - 1;
                                    int bufferCopyCount = bufferReadPosition - bufferCopySource + 1;
                                    byte[] bufferCopy = new byte[bufferCopyCount];
                                    Array.Copy(bufferRead, bufferCopySource, bufferCopy, 0, bufferCopyCount);
                                    bwOut.Write(bufferCopy);
                                    bwOut.Flush();
                                }
                            } while (bufferReadCount != 0);
                            bwOut.Flush();
                            bwOut.Close();
                            bsIn.Close();
                            fsIn.Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Encodes the annexe file to a temporary base64 file, then streams that file chunk by
        /// chunk into bwOut. The bytes land right after the annexe start tag that CopyUntilNextTag
        /// has just written.
        /// </summary>
        void SetAnnexeActeValue(string annexePath, BinaryWriter bwOut)
        {
            string annexeBase64Path = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "pdf.Base64");
            Base64Helper.EncodeToFile(annexePath, annexeBase64Path, Progression);

            int bufferReadCount = 0;
            byte[] bufferRead = new byte[BUFFER_SIZE];
            byte[] bufferCopy = new byte[BUFFER_SIZE];

            using (FileStream fsIn = File.Open(annexeBase64Path, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    while ((bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE)) != 0)
                    {
                        // A new array of the exact count is needed because
                        // BinaryWriter.Write(byte[]) writes the whole array, and the last chunk is
                        // usually shorter than BUFFER_SIZE.
                        bufferCopy = new byte[bufferReadCount];
                        Array.Copy(bufferRead, 0, bufferCopy, 0, bufferReadCount);
                        bwOut.Write(bufferCopy);
                        bwOut.Flush();
                    }
                    bsIn.Close();
                    fsIn.Close();
                }
            }
        }
        /// <summary>
        /// Inverse of InsertDocuments on a decoded flux. The same scan finds the first annexes
        /// wrapper. For each annexe start tag with an id, the content up to the next PlusPetit byte
        /// is taken out of the stream, saved to a file, and replaced in the output by the
        /// ExterneBase64 marker. fluxOriginalLength is the size of inPath before anything is
        /// removed.
        /// </summary>
        public void ExtraireDocuments(string inPath, string outPath, string annexesActeDocumentsPath, out long? fluxOriginalLength)
        {
            fluxOriginalLength = new FileInfo(inPath).Length;
            bool pasEncoreTagAnnexesActe = true;
            bool tagAnnexesActeOuvert = false;
            bool treatmentCompleted = false;
            bool EOF = false;
            int bufferReadCount = -1;
            int bufferReadPosition = -1;
            byte[] bufferRead = new byte[BUFFER_SIZE];
            using (FileStream fsIn = File.Open(inPath, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    using (FileStream fsOut = File.Open(outPath, FileMode.Create, FileAccess.Write))
                    {
                        using (BinaryWriter bwOut = new BinaryWriter(fsOut))
                        {
                            while (!treatmentCompleted && !EOF)
                            {
                                List<byte[]> tagsAttendus = new List<byte[]> { TagName_AnnexesActe };
                                if (tagAnnexesActeOuvert) tagsAttendus.Add(TagName_Annexe);
                                Tag tag = CopyUntilNextTag(bsIn, ref bufferRead, ref bufferReadCount, ref bufferReadPosition, bwOut, tagsAttendus);
                                // The count is zero only after a read returned nothing, so the
                                // loop must not ask for another tag.
                                EOF = bufferReadCount == 0;
                                if (tag != null && pasEncoreTagAnnexesActe)
                                {
                                    if (tag.MatchTagName(TagName_AnnexesActe))
                                    {
                                        pasEncoreTagAnnexesActe = false;
                                        if (tag.EndElement) treatmentCompleted = true;
                                        else tagAnnexesActeOuvert = true;
                                    }
                                }
                                else if (tag != null && tagAnnexesActeOuvert)
                                {
                                    if (tag.MatchTagName(TagName_Annexe))
                                    {
                                        if (tag.StartElement && !tag.EndElement)
                                        {
                                            string keyAnnexe;
                                            if (tag.GetAttributeValue(AttrName_Id, out keyAnnexe))
                                            {
                                                string annexeFileName = Constantes.KeyImageCorpsAnnexeActe(keyAnnexe, false);
                                                // The marker goes right after the start tag.
                                                // ExtraireValue then consumes the old value from the
                                                // shared buffer without writing it to bwOut, so the
                                                // output continues with the next tag.
                                                bwOut.Write(CharByte.ExterneBase64);
                                                ExtraireValue(annexesActeDocumentsPath, annexeFileName,
                                                              bsIn,
                                                              ref bufferRead, ref bufferReadCount, ref bufferReadPosition);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tagAnnexesActeOuvert = false;
                                        treatmentCompleted = true;
                                    }
                                }
                            }
                            // Same tail copy as in InsertDocuments: the rest of the current
                            // buffer, then every remaining chunk unchanged.
                            do
                            {
                                // s'assurer que l'on a un buffer en lecture
                                if (bufferReadCount == -1 || (bufferReadCount != 0 && bufferReadPosition == bufferReadCount - 1))
                                {
                                    bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE);
                                    bufferReadPosition = -1;
                                }
                                if (bufferReadCount != 0)
                                {
                                    int bufferCopySource = bufferReadPosition + 1;
                                    bufferReadPosition = bufferReadCount - 1;
                                    int bufferCopyCount = bufferReadPosition - bufferCopySource + 1;
                                    byte[] bufferCopy = new byte[bufferCopyCount];
                                    Array.Copy(bufferRead, bufferCopySource, bufferCopy, 0, bufferCopyCount);
                                    bwOut.Write(bufferCopy);
                                    bwOut.Flush();
                                }
                            } while (bufferReadCount != 0);
                            bwOut.Flush();
                            bwOut.Close();
                            bsIn.Close();
                            fsIn.Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads from the shared buffer up to, but not including, the next PlusPetit byte. It
        /// leaves bufferReadPosition just before that byte, so the next CopyUntilNextTag starts on
        /// the tag. The value bytes are saved raw to the folder path of keyAnnexe plus ".b64", then
        /// base64-decoded to that path itself. They are saved only when the path resolves inside
        /// the folder and no file exists there yet; otherwise they are read and discarded.
        /// </summary>
        void ExtraireValue(string annexesActeDocumentsPath, string keyAnnexe,
                           BufferedStream bsIn,
                           ref byte[] bufferRead, ref int bufferReadCount, ref int bufferReadPosition)
        {
            bool endValue = false;
            string base64InPath = Path.Combine(annexesActeDocumentsPath, keyAnnexe);
            string base64OutPath = base64InPath + ".b64";
            bool valueExiste = EstDansDossier(annexesActeDocumentsPath, base64InPath) && !File.Exists(base64InPath);
            
            // First index of value bytes in the current buffer. It is reset on every refill
            // because indexes restart at 0.
            int bufferCopyStart = -1;

            FileStream fsOut = null;
            BinaryWriter bwOut = null;
            if (valueExiste)
            {
                fsOut = File.Open(base64OutPath, FileMode.Create, FileAccess.Write);
                bwOut = new BinaryWriter(fsOut);
            }
            byte[] bufferCopy;
            do
            {
                // s'assurer que l'on a un buffer en lecture
                if (bufferReadCount == -1 || (bufferReadCount != 0 && bufferReadPosition == bufferReadCount - 1))
                {
                    bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE);
                    bufferCopyStart = -1;
                    bufferReadPosition = -1;
                }
                // End of input before any PlusPetit ends the value, and whatever was gathered is
                // still decoded.
                if (bufferReadCount == 0) break;

                // The scan stops on PlusPetit without moving bufferReadPosition onto it. Example:
                // from position 9 with PlusPetit at index 40, bytes 10 to 39 are value, the
                // position ends at 39, and copyBufferCount is 39 - 10 + 1 = 30.
                for (int i = bufferReadPosition + 1; i < bufferReadCount; i++)
                {
                    if (bufferRead[i] == CharByte.PlusPetit)
                    {
                        endValue = true;
                        break;
                    }
                    bufferReadPosition = i;
                    if (bufferCopyStart == -1) bufferCopyStart = i;
                }

                if (valueExiste)
                {
                    // No value bytes in this buffer, as when PlusPetit is its first byte. continue
                    // jumps to the loop test, which exits once endValue is set.
                    if (bufferCopyStart == -1) continue;
                    
                    int copyBufferCount = bufferReadPosition - bufferCopyStart + 1;
                    bufferCopy = new byte[copyBufferCount];
                    Array.Copy(bufferRead, bufferCopyStart, bufferCopy, 0, copyBufferCount);
                    bwOut.Write(bufferCopy);
                    bwOut.Flush();
                }
            } while (!endValue);
            
            // A null writer means nothing was saved, so there is nothing to decode.
            if (bwOut == null) return;
            bwOut.Flush();
            if (bwOut == null) return;
            bwOut.Close();
            if (valueExiste && !string.IsNullOrWhiteSpace(base64OutPath) && File.Exists(base64OutPath))
            {
                // Decoding writes the document itself at base64InPath; the .b64 file is not
                // removed here.
                Base64Helper.DecodeFromFile(base64OutPath, base64InPath, null);
            }
        }
        /// <summary>
        /// Copies bytes from the shared buffer to bwOut until it has copied a complete tag, from
        /// PlusPetit through PlusGrand, whose name is in tagsAttendus. That tag is returned, built
        /// from the same bytes; tags not in the list or not TagValide are copied and forgotten. On
        /// return bufferReadPosition is on the tag's closing byte. The method returns null once a
        /// read yields zero bytes. With doNotCopyCurrentValue set, bytes outside tags are skipped
        /// instead of copied.
        /// </summary>
        Tag CopyUntilNextTag(BufferedStream bsIn, ref byte[] bufferRead, ref int bufferReadCount, ref int bufferReadPosition,
                             BinaryWriter bwOut, List<byte[]> tagsAttendus, bool doNotCopyCurrentValue = false)
        {
            bool tagFound = false;
            // lineRead is true while outside a tag, and searchClosingTag while inside one waiting
            // for PlusGrand. Both carry across buffer refills within one call.
            bool lineRead = true;
            bool searchClosingTag = false;
            int bufferCopyStartArray = -1;
            int bufferCopyStopArray = -1;
            // Unlike the copy indexes, the tag indexes are not reset on each pass, so a tag cut by
            // the end of the buffer keeps accumulating into the same Tag.
            int bufferTagStartArray = -1;
            int bufferTagStopArray = -1;
            Tag tag = null;

            while (!tagFound)
            {
                bufferCopyStopArray = -1;
                bufferCopyStartArray = -1;

                // A refill happens when nothing has been read yet or the buffer's last byte has
                // been handled; otherwise scanning continues after bufferReadPosition.
                if (bufferReadCount == -1 || (bufferReadCount != 0 && bufferReadPosition == bufferReadCount - 1))
                {
                    bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE);
                    bufferReadPosition = -1;
                    if (bufferReadCount == 0) return null;
                    // A refill while still inside a tag means the tag continues from index 0 of
                    // the new buffer.
                    if (lineRead == false) bufferTagStartArray = 0;
                }
                if (bufferReadCount == 0) return null;
                
                for (int i = bufferReadPosition + 1; i < bufferReadCount; i++)
                {
                    bufferReadPosition = i;
                    if (lineRead && doNotCopyCurrentValue)
                    {
                        if (bufferRead[i] != CharByte.PlusPetit) continue;
                    }
                    if (bufferCopyStartArray == -1) bufferCopyStartArray = i;
                    bufferCopyStopArray = i;

                    if (lineRead)
                    {
                        if (bufferRead[i] == CharByte.PlusPetit)
                        {
                            if (bufferTagStartArray == -1) bufferTagStartArray = i;
                            lineRead = false;
                            searchClosingTag = true;
                        }
                    }
                    else if (searchClosingTag)
                    {
                        if (bufferRead[i] == CharByte.PlusPetit)
                        {
                            // A second PlusPetit before any PlusGrand restarts the tag at this
                            // byte. The bytes already copied to the output stay there.
                            bufferTagStartArray = i;
                        }
                        else if (bufferRead[i] == CharByte.PlusGrand)
                        {
                            bufferCopyStopArray = i;
                            bufferTagStopArray = i;
                            // Breaking here leaves bufferReadPosition on PlusGrand, so the next
                            // scan starts on the byte after it.
                            break;
                        }
                    }
                }
                bool closingTagFound = bufferTagStopArray != -1;

                if (closingTagFound)
                {
                    lineRead = true;
                    searchClosingTag = false;
                }

                if (bufferCopyStartArray != -1)
                {
                    // Without a PlusGrand in this buffer, copying runs to the buffer's last byte.
                    // Example: start 100 with count 1024 writes 1023 - 100 + 1 = 924 bytes.
                    if (bufferCopyStopArray == -1) bufferCopyStopArray = bufferReadCount - 1;
                    int copyBufferCount = bufferCopyStopArray - bufferCopyStartArray + 1;
                    byte[] bufferCopy = new byte[copyBufferCount];
                    Array.Copy(bufferRead, bufferCopyStartArray, bufferCopy, 0, copyBufferCount);
                    bwOut.Write(bufferCopy);
                    bwOut.Flush();
                }

                if (bufferTagStartArray > -1)
                {
                    // An unfinished tag takes the rest of the buffer. AddBufferToValue appends
                    // each piece to the same Tag, so a tag split over two reads is assembled
                    // whole.
                    if (bufferTagStopArray == -1) bufferTagStopArray = bufferReadCount - 1;
                    int tagBufferCount = bufferTagStopArray - bufferTagStartArray + 1;
                    byte[] bufferTag = new byte[tagBufferCount];
                    if (tag == null) tag = new Tag();
                    Array.Copy(bufferRead, bufferTagStartArray, bufferTag, 0, tagBufferCount);
                    tag.AddBufferToValue(bufferTag);
                }
                if (closingTagFound)
                {
                    // The tag's bytes are already in the output either way; only whether the loop
                    // returns depends on the match.
                    if (tag.TagValide && tagsAttendus != null && tag.InListTagName(tagsAttendus))
                    {
                        tagFound = true;
                    }
                    else
                    {
                        // The indexes and tag are cleared so the next PlusPetit starts a fresh tag
                        // while copying continues.
                        bufferTagStartArray = -1;
                        bufferTagStopArray = -1;
                        tag = null;
                    }
                }
            }

            return tag;
        }
        /// <summary>
        /// Writes to outPath the bytes between the first "flux":" and the next double quote,
        /// without either delimiter. The match state lives outside the chunk loop, so a delimiter
        /// split across two reads still matches. If the opening is never found, outPath ends up
        /// empty. Example: {"flux":"QUJD","x":1} gives QUJD.
        /// </summary>
        void ExtraireFluxValue(string inPath, string outPath)
        {
            string openingFluxString = "\"flux\":\"";
            byte[] openingFluxByte = Encoding.UTF8.GetBytes(openingFluxString);
            bool chercherTagStart = true;
            int iTagStart = 0;
            // The character count equals the byte count because both delimiters are ASCII.
            int TagStartLenght = openingFluxString.Length;

            string closingFluxString = "\"";
            byte[] closingFluxByte = Encoding.UTF8.GetBytes(closingFluxString);
            bool chercherTagEnd = false;
            int iTagEnd = 0;
            int TagEndLenght = closingFluxString.Length;

            bool extractionsTerminees = false;
            int bufferReadCount = 0;
            byte[] bufferRead = new byte[BUFFER_SIZE];

            using (FileStream fsIn = File.Open(inPath, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    using (FileStream fsOut = File.Open(outPath, FileMode.Create, FileAccess.Write))
                    {
                        using (BinaryWriter bwOut = new BinaryWriter(fsOut))
                        {
                            while ((bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE)) != 0)
                            {
                                // Chunks after the one holding the closing quote are not needed.
                                if (extractionsTerminees) { break; }

                                int bufferCopyCount = 0;
                                // A new array is made for each chunk. It receives at most one byte
                                // per input byte, so BUFFER_SIZE is enough.
                                byte[] bufferCopy = new byte[BUFFER_SIZE];

                                ExtraireFluxValue(bufferReadCount, bufferRead,
                                                  ref bufferCopyCount, ref bufferCopy,
                                       ref openingFluxByte, ref chercherTagStart, ref iTagStart, ref TagStartLenght,
                                       ref closingFluxByte, ref chercherTagEnd, ref iTagEnd, ref TagEndLenght,
                                       ref extractionsTerminees);
                                WriteBuffer(bwOut, bufferCopy, bufferCopyCount);
                            }
                            bwOut.Flush();
                            bwOut.Close();
                            bsIn.Close();
                            fsIn.Close();
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Matches byte by byte over one chunk. While looking for the opening, iTagStart counts
        /// consecutive matching bytes and drops back to 0 on a mismatch. Once all of them match,
        /// the value bytes are appended to bufferCopy, including the closing quote, which is then
        /// removed by subtracting TagEndLenght. Trace: after the 8 opening bytes of
        /// ..."flux":"QUJD"..., Q, U, J, D and the quote are appended (count 5); the quote
        /// completes the match and the count becomes 4.
        /// </summary>
        void ExtraireFluxValue(int bufferReadCount, byte[] bufferRead,
                               ref int bufferCopyCount, ref byte[] bufferCopy,
                               ref byte[] tagStartByte, ref bool chercherTagStart, ref int iTagStart, ref int TagStartLenght,
                               ref byte[] tagEndByte, ref bool chercherTagEnd, ref int iTagEnd, ref int TagEndLenght,
                               ref bool extractionsTerminees)
        {
                for (int i = 0; i < bufferReadCount; i++)
                {
                    if (chercherTagStart)
                    {
                        if (bufferRead[i] == tagStartByte[iTagStart])
                        {
                            iTagStart++;
                            if (iTagStart == TagStartLenght)
                            {
                                chercherTagStart = false;
                                chercherTagEnd = true;
                                iTagStart = 0;
                                iTagEnd = 0;
                            }
                        }
                        else
                        {
                            iTagStart = 0;
                        }
                    }
                    else if (chercherTagEnd)
                    {
                        // Every byte is buffered before testing, because only after it can the
                        // code tell whether it ends the value.
                        Buffer.SetByte(bufferCopy, bufferCopyCount++, bufferRead[i]);
                        if (bufferRead[i] == tagEndByte[iTagEnd])
                        {
                            iTagEnd++;
                            if (iTagEnd == TagEndLenght)
                            {
                                bufferCopyCount -= TagEndLenght;
                                chercherTagEnd = false;
                                extractionsTerminees = true;
                            }
                        }
                        else
                        {
                            iTagEnd = 0;
                        }
                    }
                    else if (extractionsTerminees)
                    {
                        // Bytes after the closing quote in this chunk are ignored.
                        return; 
                    }
                }
        }

        /// <summary>
        /// Copies inPath to outPath, replacing the content between the first "flux":" and its
        /// closing double quote with the bytes of replaceValuePath. Example: {"flux":"OLD","x":1}
        /// with NEW in that file becomes {"flux":"NEW","x":1}. If the opening never appears, the
        /// output is a byte-for-byte copy.
        /// </summary>
        void ReplaceFluxValue(string inPath, string outPath, string replaceValuePath)
        {

            string openingFluxString = "\"flux\":\"";
            byte[] openingFluxByte = Encoding.UTF8.GetBytes(openingFluxString);
            bool chercherTagStart = true;
            int iTagStart = 0;
            int TagStartLenght = openingFluxString.Length;

            string closingFluxString = "\"";
            byte[] closingFluxByte = Encoding.UTF8.GetBytes(closingFluxString);
            bool chercherTagEnd = false;
            int iTagEnd = 0;
            int TagEndLenght = closingFluxString.Length;

            bool recherchesTerminees = false;
            
            int bufferReadCount = 0;
            byte[] bufferRead = new byte[BUFFER_SIZE];
            using (FileStream fsIn = File.Open(inPath, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    using (FileStream fsOut = File.Open(outPath, FileMode.Create, FileAccess.Write))
                    {
                        using (BinaryWriter bwOut = new BinaryWriter(fsOut))
                        {
                            while ((bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE)) != 0)
                            {
                                // Once the value has been replaced, later chunks are copied whole
                                // without scanning.
                                if (recherchesTerminees) { bwOut.Write(bufferRead, 0, bufferReadCount); continue; }
                                
                                int bufferCopyCount = 0;
                                byte[] bufferCopy = new byte[BUFFER_SIZE];

                                ReplaceFluxValue(bufferReadCount, bufferRead,
                                                 ref bufferCopyCount, ref bufferCopy,
                                       ref openingFluxByte, ref chercherTagStart, ref iTagStart, ref TagStartLenght,
                                       ref closingFluxByte, ref chercherTagEnd, ref iTagEnd, ref TagEndLenght,
                                       ref recherchesTerminees,
                                       bwOut, replaceValuePath);
                                // Writes what the chunk pass buffered: bytes before the opening
                                // not yet flushed, or the closing quote and everything after it.
                                WriteBuffer(bwOut, bufferCopy, bufferCopyCount);
                            }
                            bwOut.Flush();
                            bwOut.Close();
                            bsIn.Close();
                            fsIn.Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs one chunk through three states. Before the opening, every byte is buffered. On the
        /// last opening byte, the buffer is flushed to bw and the new value is streamed right after
        /// it, which keeps the output in order. Old value bytes are then dropped until the closing
        /// quote, which is buffered back along with everything after it for the caller to write.
        /// </summary>
        void ReplaceFluxValue(int bufferReadCount, byte[] bufferRead,
                              ref int bufferCopyCount, ref byte[] bufferCopy,
                              ref byte[] tagStartByte, ref bool chercherTagStart, ref int iTagStart, ref int TagStartLenght,
                              ref byte[] tagEndByte, ref bool chercherTagEnd, ref int iTagEnd, ref int TagEndLenght,
                              ref bool recherchesTerminees,
                              BinaryWriter bw, string newValuePath)
        {

                for (int i = 0; i < bufferReadCount; i++)
                {
                    if (chercherTagStart)
                    {
                        Buffer.SetByte(bufferCopy, bufferCopyCount++, bufferRead[i]);
                        if (bufferRead[i] == tagStartByte[iTagStart])
                        {
                            iTagStart++;
                            if (iTagStart == TagStartLenght)
                            {
                                chercherTagStart = false;
                                WriteBuffer(bw, bufferCopy, bufferCopyCount);
                                bufferCopyCount = 0;
                                WriteValue(bw, newValuePath);
                                chercherTagEnd = true;
                                iTagStart = 0;
                                iTagEnd = 0;
                            }
                        }
                        else
                        {
                            iTagStart = 0;
                        }
                    }
                    else if (chercherTagEnd)
                    {
                        if (bufferRead[i] == tagEndByte[iTagEnd])
                        {
                            iTagEnd++;
                            if (iTagEnd == TagEndLenght)
                            {
                                // The closing delimiter was not buffered while it was being
                                // matched, so it is added back here.
                                for (int j = 0; j < TagEndLenght; j++)
                                    Buffer.SetByte(bufferCopy, bufferCopyCount++, tagEndByte[j]);
                                chercherTagEnd = false;
                                recherchesTerminees = true;
                            }
                        }
                        else
                        {
                            iTagEnd = 0;
                        }
                    }
                    else if (recherchesTerminees)
                    { 
                        Buffer.SetByte(bufferCopy, bufferCopyCount++, bufferRead[i]);
                    }
                }
        }
        /// <summary>
        /// Streams the whole file at valuePath into bw, chunk by chunk.
        /// </summary>
        void WriteValue(BinaryWriter bw, string valuePath)
        {
            int bufferReadCount = 0;
            byte[] bufferRead = new byte[BUFFER_SIZE];
            using (FileStream fsIn = File.Open(valuePath, FileMode.Open, FileAccess.Read))
            {
                using (BufferedStream bsIn = new BufferedStream(fsIn))
                {
                    while ((bufferReadCount = bsIn.Read(bufferRead, 0, BUFFER_SIZE)) != 0)
                    {
                        WriteBuffer(bw, bufferRead, bufferReadCount);
                    }
                    bsIn.Close();
                    fsIn.Close();
                }
            }
        }
        /// <summary>
        /// Returns true when chemin, resolved to a full path, starts with the full path of dossier
        /// plus a trailing separator, ignoring case. A null or empty dossier means the current
        /// directory, and any exception from resolving a path gives false. The added separator
        /// stops /data/annexes from accepting /data/annexes2/f, and /data/annexes/../x resolves to
        /// /data/x and is refused.
        /// </summary>
        static bool EstDansDossier(string dossier, string chemin)
        {
            try
            {
                string dossierComplet = Path.GetFullPath(string.IsNullOrEmpty(dossier) ? "." : dossier);
                if (!dossierComplet.EndsWith(Path.DirectorySeparatorChar.ToString())) dossierComplet += Path.DirectorySeparatorChar;
                string cheminComplet = Path.GetFullPath(chemin);
                return cheminComplet.StartsWith(dossierComplet, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the first bufferCount bytes one at a time and flushes. A count of zero or less
        /// writes nothing, which covers chunks that produced no bytes.
        /// </summary>
        void WriteBuffer(BinaryWriter bw, byte[] buffer, int bufferCount)
        {
            if (bufferCount <= 0) return;
            for (int i = 0; i < bufferCount; i++) bw.Write(buffer[i]);
            bw.Flush();
        }
    }
}
