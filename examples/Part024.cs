/*
 * Runs one helper job chosen by args[0] and prints its result: number-to-words conversions, RTF
 * bookmarks, merge fields and their plain text, the merge fields of the Client business object,
 * the Qualite enum with its attributes, change tracking on Client, and an encrypted string. The
 * nested Client and Qualite types are declared to serve as the data these jobs read. Run returns 0
 * after a job and 2, with a usage line, for an unknown or missing job.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.Common.Cryptage;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;

namespace Examples
{
    /// <summary>
    /// ZalsaRen.Common: French words for numbers, RTF bookmarks and merge fields, DataMap objects,
    /// enum helpers, change tracking and the 3DES token.
    /// </summary>
    public static class Part024
    {
        public static int Run(string[] args)
        {
            // With no arguments, job is empty and falls through to the usage line, which returns
            // 2.
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "lettres":
                    // The number is read with decimal.Parse in the current culture, so whether the
                    // decimal separator is a comma or a point depends on the machine.
                    Console.WriteLine(NombreToLettres.Convert(decimal.Parse(args[1])));
                    return 0;
                case "monetaire":
                    Console.WriteLine(NombreToLettres.ConvertMonetaire(decimal.Parse(args[1])));
                    return 0;
                case "tantieme":
                    // Takes the share first and the total second, in the order shown in the usage
                    // line.
                    Console.WriteLine(NombreToLettres.Tantieme(decimal.Parse(args[1]), decimal.Parse(args[2])));
                    return 0;
                case "signets":
                {
                    // args[1]: an RTF file; lists its bookmarks and the text of each.
                    string rtf = File.ReadAllText(args[1]);
                    // Each bookmark name found is used again to pull the text of that bookmark
                    // from the same RTF string.
                    foreach (string name in RtfTools.ExtractBookmarks(rtf))
                        Console.WriteLine(name + " = " + RtfTools.ExtractBookmarkText(rtf, name));
                    return 0;
                }
                case "champs":
                {
                    // args[1]: a Winnot text holding <field name='..' value='..'/> merge fields.
                    foreach (RtfField field in RtfFields.LoadFromString(args[1]))
                        Console.WriteLine(field.Code + " = " + field.Value + (string.IsNullOrEmpty(field.Type) ? "" : " (" + field.Type + ")"));
                    // After the fields are listed, the same input is also printed as plain text.
                    Console.WriteLine(RtfTools.Winnot2Txt(args[1]));
                    return 0;
                }
                case "datamap":
                {
                    // Maps a client (name, birth date) onto the merge fields of a text.
                    var client = new Client { Id = 7, Nom = args.Length > 1 ? args[1] : "DUPONT", DateNaissance = new DateTime(1970, 3, 1) };
                    foreach (var field in DataMapTools.GetDataMapFields(client))
                        Console.WriteLine(field.Key + " <- " + field.Value.Member);
                    // Builds a text holding two fields: one taken from the client's Nom through a
                    // lambda, and one written out by hand with the field code "client.clidnai",
                    // the client's Id and the same date format as the DateNaissance attribute. The
                    // text is then passed to UpdateTextFields with the client, and the result is
                    // printed as plain text.
                    string texte = "Monsieur " + RtfTools.XFLD(client, c => c.Nom) + " né le " + RtfTools.XFLD("client.clidnai", RtfTools.EmptyField(""), client.Id, "D:d MMMM yyyy");
                    Console.WriteLine(texte);
                    Console.WriteLine(RtfTools.Winnot2Txt(DataMapTools.UpdateTextFields(client, texte)));
                    return 0;
                }
                case "enum":
                    foreach (var pair in EnumTools.GetList(typeof(Qualite)))
                        Console.WriteLine(pair.Key + " = " + pair.Value + " [" + ((Qualite)pair.Value).GetLibelle() + ", icône " + ((Qualite)pair.Value).GetIconIndex() + "]");
                    if (args.Length > 1)
                        Console.WriteLine(args[1] + " -> " + (Qualite)EnumTools.GetEnumFromDescription(typeof(Qualite), args[1]));
                    return 0;
                case "suivi":
                {
                    var client = new Client();
                    client.PropertyChanged += (s, e) => Console.WriteLine("modifié : " + e.PropertyName);
                    // Prints IsDirty three times: for a new client, after Nom is set, and after
                    // MarkClean.
                    Console.WriteLine("IsDirty = " + client.IsDirty());
                    client.Nom = args.Length > 1 ? args[1] : "MARTIN";
                    Console.WriteLine("IsDirty = " + client.IsDirty());
                    client.MarkClean();
                    Console.WriteLine("IsDirty = " + client.IsDirty());
                    return 0;
                }
                case "jeton":
                    // Encrypts the given text, or, with no text, prints an encrypted timestamp.
                    Console.WriteLine(args.Length > 1 ? CryptageHelper.Crypter(args[1]) : CryptageHelper.ObtenirTimeStampCrypte());
                    return 0;
                default:
                    Console.WriteLine("jobs: lettres N | monetaire N | tantieme T TOTAL | signets FICHIER.rtf | champs TEXTE | datamap [NOM] | enum [DESCRIPTION] | suivi [NOM] | jeton [TEXTE]");
                    return 2;
            }
        }

        public enum Qualite
        {
            [Description("Vendeur"), Libelle("Le vendeur"), IconIndex(3)] Vendeur = 1,
            [Description("Acquéreur"), Libelle("L'acquéreur"), IconIndex(4)] Acquereur = 2,
        }

        /// <summary>A business object as the program declares them: table CLIENT, one row per Id.</summary>
        [DataMapTable("CLIENT")]
        public class Client : DirtyNotifyPropertyChangeBase
        {
            private string _nom;

            [DataMapNum("0")]
            public decimal Id { get; set; }

            /// <summary>
            /// Only Nom calls NotifyPropertyChanged in its setter; Id and DateNaissance are
            /// auto-properties, so in the "suivi" job only a change to Nom is printed.
            /// </summary>
            [DataMapField("clinom", "", "U")]
            public string Nom
            {
                get { return _nom; }
                set { _nom = value; NotifyPropertyChanged("Nom"); }
            }

            [DataMapField("clidnai", "", "D:d MMMM yyyy")]
            public DateTime DateNaissance { get; set; }
        }
    }
}
