/*
 * A command-line dispatcher that runs one helper-library routine per verb. The routines cover
 * number spelling, enum descriptions, date formatting, accent stripping, XML and JSON round trips
 * of Part002Document, Base64 and BZip2 round trips, annex extraction and insertion on request and
 * response files, and file MD5. Each verb prints its result and returns 0; an unknown verb prints
 * the list and returns 2.
 */
using System;
using System.IO;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Cryptography;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Common.Redaction;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Common.WebRequest;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Examples
{
    // The helpers of 002 (Ralbenex.GALRONEX.Common), each as its callers use it.
    public static class Part002
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "nombre": // nombre <entier> [motMille]
                    // The thousand word defaults to "mille". int.Parse throws on a non-integer
                    // argument.
                    Console.WriteLine(new NombreToLettres(args.Length > 2 ? args[2] : "mille").Convert(int.Parse(args[1])));
                    return 0;
                case "description": // description <enum> <membre>, e.g. description Erreurs DOSSIER_INTROUVABLE
                    // The enum type is resolved by name in the namespace and assembly of Erreurs.
                    // Passing true makes an unknown name throw instead of returning null, and
                    // Enum.Parse then rejects an unknown member.
                    var type = typeof(Erreurs).Assembly.GetType(typeof(Erreurs).Namespace + "." + args[1], true);
                    Console.WriteLine(((Enum)Enum.Parse(type, args[2])).GetDescription());
                    return 0;
                case "date": // date <aaaa-mm-jj> <FormatDateSignature>
                    // DateTimeTryParse yields a nullable date, and that nullable value is what
                    // OSFString formats in the chosen format.
                    DateTime? date = args[1].DateTimeTryParse();
                    Console.WriteLine(date.OSFString((FormatDateSignature)Enum.Parse(typeof(FormatDateSignature), args[2])));
                    return 0;
                case "sansaccents": // sansaccents <texte>
                    Console.WriteLine(args[1].RemoveDiacritics());
                    return 0;
                case "xml": // xml <fichier>: writes a document to the file and reads it back
                {
                    var doc = new Part002Document { Nom = args.Length > 2 ? args[2] : "Acte de vente", Date = DateTime.Today, Montant = 1250.5m };
                    // Written to disk first so the read-back below goes through the file, not the
                    // in-memory object.
                    doc.SerialiserToFile(args[1]);
                    var lu = args[1].DeserialiserFile<Part002Document>();
                    Console.WriteLine(File.ReadAllText(args[1]));
                    Console.WriteLine("relu : " + lu);
                    return 0;
                }
                case "json": // json <nom>: serialises a document to JSON and reads it back
                {
                    var doc = new Part002Document { Nom = args.Length > 1 ? args[1] : "Acte de vente", Date = DateTime.Today, Montant = 1250.5m };
                    string json = JavaScriptSerializerHelper.Serialize(doc);
                    Console.WriteLine(json);
                    Console.WriteLine("relu : " + JsonHelper.DeserializeString<Part002Document>(json));
                    return 0;
                }
                case "base64": // base64 <entree> <sortie.b64>: encodes the file in streaming, then decodes it beside
                    // The decoded copy lands beside the encoded file with ".decode" appended, so
                    // the printed sizes compare the original with its round trip.
                    Base64Helper.EncodeToFile(args[1], args[2], null);
                    Base64Helper.DecodeFromFile(args[2], args[2] + ".decode", null);
                    Console.WriteLine("{0} -> {1} ({2} octets) -> {3} ({4} octets)", args[1], args[2], new FileInfo(args[2]).Length,
                        args[2] + ".decode", new FileInfo(args[2] + ".decode").Length);
                    return 0;
                case "bzip2": // bzip2 <texte>
                {
                    string compresse = BZip2Helper.CompressAndEncodeBase64String(args[1], null);
                    Console.WriteLine(compresse);
                    Console.WriteLine(BZip2Helper.DecompressBase64String(compresse));
                    return 0;
                }
                case "annexes-extraire": // annexes-extraire <reponse.json> <dossierAnnexes> [EcaaseV1|EcaaseV4] [zip]
                {
                    var reponse = new ReadResponseAsyncTaskResult(args[1]);
                    long? tailleOrigine;
                    // The schema comes from args[3] and defaults to EcaaseV1. Only the literal
                    // "zip" in args[4] sets the zip flag. The original stream size comes back
                    // through the out parameter.
                    new AnnexesActeController(Schema(args, 3), null).ExtraireDocuments(reponse, args[2], args.Length > 4 && args[4] == "zip", out tailleOrigine);
                    Console.WriteLine("flux d'origine : {0} octets", tailleOrigine);
                    Console.WriteLine("reponse sans annexes : {0} ({1} octets)", reponse.ContentPath, new FileInfo(reponse.ContentPath).Length);
                    foreach (var f in Directory.GetFiles(args[2])) Console.WriteLine("annexe : {0} ({1} octets)", f, new FileInfo(f).Length);
                    return 0;
                }
                case "annexes-inserer": // annexes-inserer <requete.json> <dossierAnnexes> [EcaaseV1|EcaaseV4]
                {
                    string nouveau;
                    new AnnexesActeController(Schema(args, 3), null).InsererDocuments(args[1], args[2], out nouveau);
                    // Prints size 0 when no output file was produced.
                    Console.WriteLine("requete avec annexes : {0} ({1} octets)", nouveau, File.Exists(nouveau) ? new FileInfo(nouveau).Length : 0);
                    return 0;
                }
                case "md5": // md5 <fichier>
                    Console.WriteLine(MD5.HashFile(args[1]));
                    return 0;
                default:
                    Console.WriteLine("jobs: nombre, description, date, sansaccents, xml, json, base64, bzip2, annexes-extraire, annexes-inserer, md5");
                    return 2;
            }
        }

        /// <summary>
        /// Returns EcaaseV1 when the argument at index is absent. Otherwise the name must match a
        /// SchemaEcaase member exactly, or Enum.Parse throws.
        /// </summary>
        private static SchemaEcaase Schema(string[] args, int index)
        {
            return args.Length > index ? (SchemaEcaase)Enum.Parse(typeof(SchemaEcaase), args[index]) : SchemaEcaase.EcaaseV1;
        }
    }

    /// <summary>
    /// Public settable properties and an implicit parameterless constructor are what let the XML
    /// and JSON serializers rebuild it.
    /// </summary>
    public class Part002Document
    {
        public string Nom { get; set; }
        public DateTime Date { get; set; }
        public decimal Montant { get; set; }
        /// <summary>
        /// Date and amount are formatted in the current culture, so the read-back line varies with
        /// the machine's settings.
        /// </summary>
        public override string ToString() => Nom + " du " + Date.ToShortDateString() + ", " + Montant + " EUR";
    }
}
