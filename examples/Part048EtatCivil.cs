using System;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

namespace Examples
{
    /// <summary>
    /// Part 048, civil status (helper file of Part048.cs): a COMEDEC request for one person built the way
    /// DemandeEtatCivil.Create fills it (V5 format D.0.5an, the birth as the event of a VAN request), checked against
    /// its schemas and rules (IsDemandeValide), then written as its unsigned message_demande flux and its routing envelope:
    ///   etatcivil &lt;VAN|VAM|VAD&gt; &lt;nom&gt; &lt;prénom&gt; &lt;jj/mm/aaaa&gt; &lt;M|F&gt; [commune] [code insee] [pays] [odbc]
    /// The office database is 043's MariaDB copy (`E 043 schema`): its PARAM row gives the CRPCEN of the request's
    /// identifier, its ETATCIVP row the civil-status motive the rules expect (both set here when empty).
    /// The event (birth, marriage or death) is on that date and in that place. Exit code 0 when the request is valid.
    /// </summary>
    public static partial class Part048
    {
        private static bool RunEtatCivil(string[] args, out int code)
        {
            code = 0;
            if (args.Length < 6 || args[0] != "etatcivil")
                return false;
            Bureau(args, 9);
            EtatCivilBureau();
            DemandeEtatCivil demande = DemandeEtatCivilExemple((TypeActeEC)Enum.Parse(typeof(TypeActeEC), args[1]), args[2], args[3],
                DateTime.ParseExact(args[4], "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), (Sexe)Enum.Parse(typeof(Sexe), args[5]),
                args.Length > 6 ? args[6] : "PARIS", args.Length > 7 ? args[7] : "75056", args.Length > 8 ? args[8] : "FRANCE");
            string erreurs;
            bool valide = DemandeEtatCivil.IsDemandeValide(demande, out erreurs); // the schemas (request, envelope), then the rules
            Console.WriteLine(DemandeEtatCivilSend.GetUnsignedFlux(demande));
            Console.WriteLine(demande.Message_Enveloppe_Demande.ToXmlString());
            Console.WriteLine(demande.Titre);
            Console.WriteLine(valide ? "Demande valide" : "Demande non valide :" + Environment.NewLine + erreurs);
            code = valide ? 0 : 1;
            return true;
        }

        /// <summary>The office's civil-status settings, entered once in the set-up screen: the motive of its requests.</summary>
        public static void EtatCivilBureau()
        {
            WinnotDB.Connection.ExecuteSQL("INSERT INTO ETATCIVP (MOTIFSCEC, STATUTCGU) SELECT 'VENTE', 2 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ETATCIVP)");
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.ResetCache();
        }

        /// <summary>
        /// A request of dossier 125, deed 3, document 1 (Create's simulation number) filled in Create's order: header,
        /// requester (the office), act type, holder, event, version, context, motive, identifier and envelope.
        /// </summary>
        public static DemandeEtatCivil DemandeEtatCivilExemple(TypeActeEC type, string nom, string prenom, DateTime date, Sexe sexe,
            string commune, string insee, string pays)
        {
            var demande = new DemandeEtatCivil(125, 3);
            demande.NumeroDocument = 1;
            demande.Entete = new EnteteDemande { Horodatage = DateTime.Now };
            demande.Demandeur = new DemandeurType
            {
                Qualite = "Maître", Nom = "DURAND-", Mail = "office@example.org", Telephone = "0102030405",
                Adresse = new DemandeurAdresse { Voie = "1 RUE DE LA PAIX", Code_postal = "75002", Commune = "PARIS", Pays = "France" }
            };
            demande.QualificationDemande.TypeActe = type;
            var titulaire = new TitulaireTypeV5 { Nom = nom, Sexe = sexe, Ordre = 1, JourNaissance = date.Day.ToString("00"),
                MoisNaissance = date.Month.ToString("00"), AnneeNaissance = date.Year.ToString(), Libelle_paysNaissance = pays,
                Code_communeNaissance = insee, Libelle_communeNaissance = commune, DepartementNaissance = insee.Length >= 2 ? insee.Substring(0, 2) : "" };
            titulaire.Prenoms_Collection.Add(new prenomType { Numero = 1, Prenom = prenom });
            demande.TitulaireCollection.Add(titulaire);
            demande.Evenement = new EvenementType
            {
                DateEvenement = new dateJourMoisHeureNonObligatoiresType { Jour = titulaire.JourNaissance, Mois = titulaire.MoisNaissance, Annee = titulaire.AnneeNaissance },
                Lieu = new LieuObligatoireType { Libelle_pays = pays, Code_commune = insee, Libelle_commune = commune, Departement = titulaire.DepartementNaissance }
            };
            demande.Titre = type + " - " + (sexe == Sexe.M ? "MONSIEUR " : "Madame ") + nom + " " + prenom;
            demande.Version = EnumVersionFormat.A5Demande.ToString();
            demande.Entete.VersionFormat = EnumVersionFormat.A5Demande;
            demande.Ruleset = "V5";
            demande.Entete.ContexteDemande = "125-3-1-0";
            demande.QualificationDemande.RefDemande = demande.Entete.ContexteDemande;
            demande.QualificationDemande.Complement = DemandeEtatCivil.GetMotifDemandeEtatCivilFromType(125, 3,
                ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.ANTS);
            demande.Message_Enveloppe_Demande.QualificationDemande.Complement = demande.QualificationDemande.Complement;
            demande.Entete.IdDemande = DemandeEtatCivilSend.SetIdentifiantSysteme(demande);
            demande.Message_Enveloppe_Demande = DemandeEtatCivilSend.SetMessage_Enveloppe_Demande(demande);
            return demande;
        }
    }
}
