using System;
using System.IO;

namespace VelveRel.Obnodex.Models
{
    // The tables of the Obnodex office database that the helpers read and that Entities.cs does not
    // hold, with the columns their queries select. Each file path is the one ObnodexFileHelper
    // builds, or null when the file is not there.

    /// <summary>A user of the office software; Connect checks that the login exists and may be used.</summary>
    [Dapper.Contrib.Extensions.Table("UTILISATEURS")]
    public class UTILISATEUR
    {
        [Dapper.Contrib.Extensions.ExplicitKey]
        public string LOGIN { get; set; }
        public string NOM { get; set; }
        public string PRENOM { get; set; }
        public bool DESACTIVE { get; set; }
        public bool VERROUILLE { get; set; }
    }

    /// <summary>An annex of an act (DOCANNEXES), filed in the AAE annexes folder.</summary>
    public class ANNEXE_AAE
    {
        public int ID_DOCANNEXE { get; set; }
        public int COACT { get; set; }
        public int ACTDOSS { get; set; }
        public string TITRE { get; set; }
        public string DESCRIPTIF { get; set; }
        public string TYPEFORMAT { get; set; }
        public bool? IS_NUMERISE { get; set; }
        public long? TailleOriginal { get; set; }
        public long? TailleCompresse { get; set; }
        public bool? IsCompresse { get; set; }
        public DateTime DATE_MODIF { get; set; }

        public string GetFilePath(ObnodexConfig config)
        {
            var path = Path.Combine(new ObnodexFileHelper(config).AnnexesAAE(), ID_DOCANNEXE + "." + (TYPEFORMAT ?? "pdf").Trim().TrimStart('.').ToLowerInvariant());
            return File.Exists(path) ? path : null;
        }
    }

    /// <summary>A sub-product (or a later mention) of an act, a Word file in the act's folder.</summary>
    public class SOUSPRODUIT_ACTE
    {
        public int COACT { get; set; }
        public int ACTDOSS { get; set; }
        public string LIBELLE { get; set; }
        public int? ID_MENTION { get; set; }
        public string SPDLSP { get; set; }
        public int? ANNEXE_ERIN { get; set; }

        public string GetFilePath(ObnodexConfig config)
        {
            var name = SqlHelper.TrimIfNotNull(SPDLSP) ?? (ID_MENTION.HasValue ? "M" + ID_MENTION : null);
            if (string.IsNullOrEmpty(name))
                return null;
            var path = new ObnodexFileHelper(config).SousProduitPath(ACTDOSS, COACT, name);
            return File.Exists(path) ? path : null;
        }
    }

    /// <summary>A letter to a participant of a case file (COURRIERS), in the client's folder of the case's letters.</summary>
    public class COURRIER
    {
        public int COUCOD { get; set; }
        public int? IDCCOD { get; set; }
        public string COULIB { get; set; }
        public DateTime COUDAT { get; set; }
        public string FICREF { get; set; }
        public string COUPLE { get; set; }
        public string PCRECP { get; set; }
        public DateTime? CREE_LE { get; set; }
        public int CDDOSS { get; set; }
        public int? CDCLI { get; set; }

        public string GetFilePath(ObnodexConfig config)
        {
            if (string.IsNullOrWhiteSpace(FICREF))
                return null;
            var helper = new ObnodexFileHelper(config);
            var path = helper.CourrierPath(CDDOSS, CDCLI, FICREF.Trim());
            if (File.Exists(path))
                return path;
            path = helper.CourrierPath(CDDOSS, FICREF.Trim());
            return File.Exists(path) ? path : null;
        }
    }

    /// <summary>A letter to a correspondent of a case file (COURRIERS_CORRESPONDANTS), in the case's letters folder.</summary>
    public class COURRIER_CORRESPONDANT
    {
        public int COUCOD { get; set; }
        public int? ENT_CODE { get; set; }
        public int CDDOSS { get; set; }
        public int? IDCCOD { get; set; }
        public string COULIB { get; set; }
        public DateTime COUDAT { get; set; }
        public string FICREF { get; set; }
        public string PCRECP { get; set; }
        public DateTime? CREE_LE { get; set; }

        public string GetFilePath(ObnodexConfig config)
        {
            if (string.IsNullOrWhiteSpace(FICREF))
                return null;
            var path = new ObnodexFileHelper(config).CourrierPath(CDDOSS, FICREF.Trim());
            return File.Exists(path) ? path : null;
        }
    }
}
