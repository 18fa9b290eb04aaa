using System;
using Dapper;
using Dapper.Contrib.Extensions;

namespace VelveRel.Obnodex.GedModels
{
    // The tables of the GED-Online database (GEDONLINE) that the document helper reads and writes:
    // documents with their content, the libraries they are filed in, the index fields of each
    // library and the index values of each document.

    [Table("DOCUMENT")]
    public class GedOnlineDocument
    {
        [Key]
        public long ID_DOCUMENT { get; set; }
        public long ID_BIBLIOTHEQUE { get; set; }
        public string NOM { get; set; }
        public string TITRE { get; set; }
        public string TYPE { get; set; }
        public byte[] CONTENU { get; set; }
        public DateTime DATE_CREATION { get; set; }
        public DateTime? DATE_DERNIERE_MODIF { get; set; }
        public long? IdPerimetre { get; set; }

        /// <summary>
        /// The query of the documents filed for an owner: those of the owner's libraries whose
        /// index field of the owner's id holds it. Its values are bound from ParamsFrom.
        /// </summary>
        public const string QueryOfOwner = "select d.ID_DOCUMENT, d.ID_BIBLIOTHEQUE, d.NOM, d.TITRE, d.TYPE, d.DATE_CREATION, d.DATE_DERNIERE_MODIF, d.IdPerimetre"
                + " from DOCUMENT d inner join BIBLIOTHEQUE b on b.ID_BIBLIOTHEQUE = d.ID_BIBLIOTHEQUE"
                + " inner join INDEX_DOCUMENT i on i.ID_DOCUMENT = d.ID_DOCUMENT inner join CHAMP c on c.ID_CHAMP = i.ID_CHAMP and c.ID_BIBLIOTHEQUE = b.ID_BIBLIOTHEQUE"
                + " where b.CODE in @bibliotheques and c.CODE = @champ"
                + " and i.VALEUR_TEXTE = @id order by d.DATE_CREATION desc";

        /// <summary>
        /// The values of QueryOfOwner for an owner: its libraries, its id's index field and its id,
        /// a number of the office database, checked as such.
        /// </summary>
        public static DynamicParameters ParamsFrom(GedOnlineIndexesHelper.BiblioTypes type, string id)
        {
            var numero = long.Parse(id, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture);
            var param = new DynamicParameters();
            param.Add("bibliotheques", GedOnlineIndexesHelper.Bibliotheques(type));
            param.Add("champ", GedOnlineIndexesHelper.ChampIdentifiant(type));
            param.Add("id", numero.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return param;
        }
    }

    [Table("BIBLIOTHEQUE")]
    public class GedOnlineBibliotheques
    {
        [Key]
        public long ID_BIBLIOTHEQUE { get; set; }
        public string CODE { get; set; }
        public string LIBELLE { get; set; }
    }

    [Table("CHAMP")]
    public class GedOnlineChamps
    {
        [Key]
        public long ID_CHAMP { get; set; }
        public long ID_BIBLIOTHEQUE { get; set; }
        public string CODE { get; set; }
        public string LIBELLE { get; set; }
    }

    [Table("INDEX_DOCUMENT")]
    public class GedOnlineIndex
    {
        [Key]
        public long ID_INDEX { get; set; }
        public long ID_DOCUMENT { get; set; }
        public long ID_CHAMP { get; set; }
        public string VALEUR_TEXTE { get; set; }
        public string VALEUR_TEXTE_LONG { get; set; }
        public DateTime? VALEUR_DATE { get; set; }
        public DateTime DATE_CREATION { get; set; }
        public DateTime? DATE_DERNIERE_MODIF { get; set; }
    }

    public static class GedOnlineIndexesHelper
    {
        /// <summary>The kinds of owner of a GED document; the names of the connector are those of the same kinds.</summary>
        public enum BiblioTypes
        {
            Dossier,
            DossierNotarial = Dossier,
            Acte,
            AAE,
            Client,
            Personne = Client,
            Immeuble,
            Bien = Immeuble,
        }

        /// <summary>The codes of the libraries where an owner's documents are filed.</summary>
        public static string[] Bibliotheques(BiblioTypes type)
        {
            switch (type)
            {
                case BiblioTypes.AAE: return new[] { "Complements_dossier" };
                case BiblioTypes.Acte: return new[] { "Complements_dossier", "Minute" };
                case BiblioTypes.Client: return new[] { "Divers", "Bristols" };
                case BiblioTypes.Immeuble: return new[] { "Immeuble" };
                default: return new[] { "Divers" };
            }
        }

        /// <summary>The index field that holds the owner's id.</summary>
        public static string ChampIdentifiant(BiblioTypes type)
        {
            switch (type)
            {
                case BiblioTypes.Client: return "IDClient";
                case BiblioTypes.Immeuble: return "IDImmeuble";
                case BiblioTypes.Acte: return "IDActe";
                default: return "IDDossier";
            }
        }
    }
}
