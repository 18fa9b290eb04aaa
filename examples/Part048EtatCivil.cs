using System;
using System.Data;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using ZalsaRen.WinNotaires.Business;

namespace Examples
{
    /// <summary>
    /// Part 048, civil status (helper file of Part048.cs): a COMEDEC request for a client of a file, made by the first
    /// commit's DemandeEtatCivil.Create as the request screen makes it (the requester from the office settings and the
    /// notary, the holder and the event from the client, the birth place's INSEE code from the town reference table,
    /// format, recipient, motive, identifier and envelope; its document row saved, then checked), checked again with
    /// IsDemandeValide for the list of failed rules, and written as its unsigned message_demande flux and envelope:
    ///   etatcivil &lt;VAN|VAD&gt; &lt;nom&gt; &lt;prénom&gt; &lt;jj/mm/aaaa&gt; &lt;M|F&gt; [commune] [code insee] [pays] [odbc]
    /// The office database is 043's MariaDB copy (`E 043 schema`). What the office enters once is set here when absent:
    /// its PARAM row (CRPCEN of the request's identifier), its ETATCIVP row (the civil-status motive), its user (a
    /// notary, the requester's name), and the town reference row (TOPAD) of the birth place, which the office's
    /// reference tables hold. The client and its file are new at each run: born on that date in that place (VAN), or
    /// dead then there (VAD). A marriage check (VAM) takes the client's spouse and marriage record, which this client lacks.
    /// Exit code 0 when the request is valid.
    /// </summary>
    public static partial class Part048
    {
        private static bool RunEtatCivil(string[] args, out int code)
        {
            code = 0;
            if (args.Length < 6 || args[0] != "etatcivil")
                return false;
            TypeActeEC type;
            DateTime naissance;
            if (!Enum.TryParse(args[1], out type) || !DateTime.TryParseExact(args[4], "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out naissance) || (args[5] != "M" && args[5] != "F"))
            {
                Console.WriteLine("usage: 048 etatcivil <VAN|VAD> <nom> <prénom> <jj/mm/aaaa> <M|F> [commune] [code insee] [pays] [odbc]");
                code = 2;
                return true;
            }
            string commune = args.Length > 6 ? args[6] : "PARIS", insee = args.Length > 7 ? args[7] : "75056", pays = args.Length > 8 ? args[8] : "FRANCE";
            Bureau(args, 9);
            EtatCivilBureau();
            Commune(commune, insee);

            var dossier = new Dossier { Nom = "ETAT CIVIL " + args[2] };
            var client = new Client { Nom = args[2], Prenom = args[3], Qualite = args[5] == "M" ? "Monsieur" : "Madame", Type = ZalsaRen.WinNotaires.Common.TypeClientWinnot.PersonnePhysique,
                DateNaissance = naissance, LieuNaissance = commune, PaysNaissance = pays };
            if (type == TypeActeEC.VAD) // the event of a death check is the client's death
            {
                client.DateNaissance = DateTime.MinValue;
                client.DateDeces = naissance;
                client.LieuDeces = commune;
                client.PaysDeces = pays;
            }
            if (!dossier.Save() || !client.Save())
            {
                Console.WriteLine("Dossier ou client non enregistré");
                code = 1;
                return true;
            }
            DemandeEtatCivil demande = DemandeEtatCivil.Create(dossier.Num, 0, client.Num, type, null, false);
            string erreurs;
            bool valide = DemandeEtatCivil.IsDemandeValide(demande, out erreurs); // the schemas (request, envelope), then the rules
            Console.WriteLine(DemandeEtatCivilSend.GetUnsignedFlux(demande));
            Console.WriteLine(demande.Message_Enveloppe_Demande.ToXmlString());
            Console.WriteLine(demande.Titre + " (document " + demande.NumeroDocument + ", état " + demande.Etat + ")");
            Console.WriteLine(valide ? "Demande valide" : "Demande non valide :" + Environment.NewLine + erreurs);
            code = valide ? 0 : 1;
            return true;
        }

        /// <summary>
        /// The office's civil-status settings and user, entered once in the set-up screens: the motive of its requests,
        /// and the connected user, a notary, whose name the requester carries.
        /// </summary>
        public static void EtatCivilBureau()
        {
            Reference("ETATCIVP", new[] { "MOTIFSCEC" }, new object[] { "VENTE" }, 0);
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.ResetCache();
            if (Utilisateur.GetUtilisateur(ParametresIni.DernierConnecte) == null)
                new Utilisateur { Initiales = ParametresIni.DernierConnecte, Nom = "LEROY", Categorie = TypeUtilisateur.Notaire }.Save();
        }

        /// <summary>The town reference row (TOPAD) of a commune and its INSEE code (department, then commune).</summary>
        public static void Commune(string commune, string insee)
        {
            int dep = insee.StartsWith("97") ? 3 : 2;
            Reference("TOPAD", new[] { "CODE_DEP", "CODE_COM", "LIB_COM" }, new object[] { insee.Substring(0, dep), insee.Substring(dep), commune.ToUpper() }, 3);
            ToPadCollection.ResetCache();
        }

        /// <summary>
        /// Inserts a reference row unless the table holds one with the same first <paramref name="keys"/> values (with
        /// no key, unless the table holds any row); the values are parameters.
        /// </summary>
        public static void Reference(string table, string[] columns, object[] values, int keys)
        {
            using (IDbConnection cn = WinnotDB.Connection.GetDBConnection())
            {
                cn.Open();
                using (IDbCommand command = cn.CreateCommand())
                {
                    command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") SELECT " + string.Join(", ", columns.Select(c => "?"))
                        + " FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM " + table + (keys > 0 ? " WHERE " + string.Join(" AND ", columns.Take(keys).Select(c => c + " = ?")) : "") + ")";
                    foreach (object value in values.Concat(values.Take(keys)))
                    {
                        IDbDataParameter p = command.CreateParameter();
                        p.Value = value;
                        command.Parameters.Add(p);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
