/*
 * Declares the row classes that Dapper and Dapper.Contrib map to database tables: each Table
 * attribute names the table, and the Key or ExplicitKey property is what Contrib uses for Get and
 * Insert. Several classes also hold, as constants, the SQL that loads their rows for one folder
 * through an @id parameter. Joined columns in those rows are marked Write(false) or Computed so
 * Contrib leaves them out of inserts and updates. ACTE and PiecesDossier turn a row into a file
 * path from the folders in ObnodexConfig, trying candidate locations in a fixed order.
 */
using System;
using System.IO;

using Dapper.Contrib.Extensions;
using VelveRel.Obnodex;

namespace VelveRel.Obnodex
{
    public class Document
    {
        /// <summary>
        /// Members have explicit numbers, and Project is declared as Acte, so both names hold 2 and
        /// a stored value of 2 cannot tell them apart.
        /// </summary>
        public enum DocumentSource
        {
            PiecesDossier = 0,
            Ged = 1,
            Acte = 2,
            /// <summary>The connector's name of the acts (the deeds' own documents).</summary>
            Project = Acte,
            SousProduitActe = 3,
            Courrier = 4
        }
        public int id { get; set; }
        public string label { get; set; }
        public string nature { get; set; }
        public string path { get; set; }
        public string filename { get; set; }
        public DocumentSource source { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime DateModification { get; set; }
    }
}

namespace VelveRel.Obnodex.Models
{
    #region déclarations pour Dapper
    #region Abstracts
    // Pour définir les classes en provenance des données
    public class Abstracts
    {
        /// <summary>
        /// Common columns inherited by ACTE, BIEN, CLIENT and DOSSIER; MODIFIE_LE is nullable while
        /// CREE_LE is not.
        /// </summary>
        public string CDNOT { get; set; }
        public string CDCLR { get; set; }
        public DateTime CREE_LE { get; set; }
        public DateTime? MODIFIE_LE { get; set; }
    }
    #endregion


    /// <summary>
    /// Uses the table name DOSSIERPF, which DOSSIER also uses, with CRPCEN as key here and CDDOSS
    /// there, so Contrib calls through either class address the same table with different columns.
    /// </summary>
    [Dapper.Contrib.Extensions.Table("DOSSIERPF")]
    public class OFFICE
    {
        [Dapper.Contrib.Extensions.Key]
        public string CRPCEN { get; set; }
        public string OFDENOM { get; set; }
        public string CPOFF { get; set; }
        public string CMOFF { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("ACTES")]
    public class ACTE:Abstracts
    {
        #region QUERIES
        internal const string ActesDossier = @"SELECT COACT      ,COACTMANU
      ,LIBACT
      ,CCONF      ,CREE_LE      ,MODIFIE_LE,CDCLR      ,CDNOT      ,CDSEC
      ,DSIGNDT
      ,ACTDOC
      ,ACTDOSS
      ,LOTCOD_POSTIT
      ,NATURE_REPERTOIRE
      ,STATUS_ACTE      ,TYPE_SSP
    FROM ACTES
    WHERE ACTDOSS = @id";

        #endregion 
        [Dapper.Contrib.Extensions.Key]
        public int COACT { get; set; }
        public string COACTMANU { get; set; }
        public string LIBACT { get; set; }
        public string CCONF { get; set; }
        public string ACTDOC { get; set; }
        public int ACTDOSS { get; set; }
        public string NATURE_REPERTOIRE { get; set; }
        public Int32 STATUS_ACTE { get; set; }
        public DateTime? DSIGNDT { get; set; }
        public string TYPACT { get; set; }

        /// <summary>
        /// Combines PathActes, ACTDOSS and ACTDOC, so ACTDOSS 42 and ACTDOC "a.doc" give
        /// PathActes\42\a.doc, and returns that path only if the file exists, otherwise null. A
        /// null ACTDOC makes Path.Combine throw, and an absolute ACTDOC replaces the folders before
        /// it.
        /// </summary>
        public string GetFilePath(ObnodexConfig config)
        {
            string filepath = Path.Combine(config.PathActes, ACTDOSS.ToString(), ACTDOC);
            if (File.Exists(filepath))
                return filepath;
            return null;
        }
    }

    [Dapper.Contrib.Extensions.Table("BIENIMM")]
    public class BIEN:Abstracts
    {
        [Dapper.Contrib.Extensions.Key]
        public int BIMCOD { get; set; }
        public string BIMCMN { get; set; }
        public string BIMQRT { get; set; }
        public string BIMDPT { get; set; }
        public string BIMADR { get; set; }
        public string BIMADR2 { get; set; }
        public string BIMADR3 { get; set; }
        public string BIMRES { get; set; }
        public string BIMPAYS { get; set; }
        public string BIMCPLX { get; set; }
        public string HYPOTHEQUE { get; set; }

        /// <summary>
        /// Null parts concatenate as empty strings, so a missing BIMDPT leaves two spaces between
        /// the address and BIMCMN.
        /// </summary>
        public override string ToString()
        {
            return BIMADR + " " + BIMDPT + " " + BIMCMN;

        }
    }

    [Dapper.Contrib.Extensions.Table("REFCAD")]
    public class REFERENCE_CADASTRALE
    {
        [Dapper.Contrib.Extensions.Key]
        public int CADCODE { get; set; }
        public int BIMCOD { get; set; }
        public int? LOTCOD { get; set; }
        public string CADCMN { get; set; }
        public string CADDEPT { get; set; }
        public string CADPRFX { get; set; }
        public string CADLETR { get; set; }
        public string CADPLAN { get; set; }
        public int? CADCHA { get; set; }
        public byte? CADCA { get; set; }
        public byte? CADCCA { get; set; }
        public string CAD_VILLE { get; set; }
        public string CAD_NATURE { get; set; }
        public int CAD_ORDRE { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("LOTIMM_BED")]
    public class LIEN_IMMEUBLE_LOT
    {
        /// <summary>
        /// Both columns carry ExplicitKey, so Contrib writes both caller-set values on insert
        /// instead of expecting an identity back.
        /// </summary>
        [Dapper.Contrib.Extensions.ExplicitKey]
        public int ID_BIENIMM_BED { get; set; }
        [Dapper.Contrib.Extensions.ExplicitKey]
        public int LOTCOD { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("LOTIMM")]
    public class LOT
    {
        [Dapper.Contrib.Extensions.Key]
        public int LOTCOD { get; set; }
        public int LVOLCOD { get; set; }
        public string LOTNUM { get; set; }
        public decimal? LOTSURF { get; set; }
        public string LOTNAT { get; set; }
        public string LOTQTP { get; set; }
        public string LOTBAT { get; set; }
        public string LOTETG { get; set; }
        public string LOTESC { get; set; }

    }

    [Dapper.Contrib.Extensions.Table("CMPCLIPF")]
    public class CLIENT:Abstracts
    {
        public override string ToString()
        {
            return CTITA + " " + CNOM1 + " " + CPRE2;
        }
        [Dapper.Contrib.Extensions.Key]
        public int CDCLI { get; set; }
        public string CCNA1 { get; set; }
        public int CPMPH { get; set; }
        public string CTITA { get; set; }
        public string CNOM1 { get; set; }
        public string C_NOMUSUEL { get; set; }
        public string CADR1 { get; set; }
        public string CADR2 { get; set; }
        public string CCODP { get; set; }
        public string CCOMN { get; set; }
        public string PAYS { get; set; }
        public string CNTEL { get; set; }
        public string CNFAX { get; set; }
        public string CNTL4 { get; set; }
        public string CNTL6 { get; set; }
        public string CPRE1 { get; set; }
        public string CPRE2 { get; set; }
        public DateTime? CDNA1 { get; set; }
        public string CLNA1 { get; set; }
        public string CLNAP { get; set; }
        public string C_PAYS_NAISSANCE { get; set; }
        public string CSITF { get; set; }
        public string CDDCD { get; set; }
        public string CDCD1 { get; set; }
        public DateTime? CDDA1 { get; set; }
        public string CDCO1 { get; set; }
        public string PAYS_DECES { get; set; }
        public int CCLIC { get; set; }
        public string CCONN { get; set; }
        public string CCONP { get; set; }
        public string EMAIL { get; set; }
        public string CPRO1 { get; set; }
        public string C_EMAILPERSO { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("LIEN_MAT")]
    public class HISTORIQUE_MARITAL
    {
        public const string HISTO_OF_PERSON = "select * from LIEN_MAT where CDCLI=@p1 OR CMP_CDCLI=@p1 order by LMCODE";

        [Dapper.Contrib.Extensions.Key]
        public int LMCODE { get; set; }
        public int CDCLI { get; set; }
        public int CMP_CDCLI { get; set; }
        public DateTime? LMDTMA { get; set; }
        public string LMCPMA { get; set; }
        public string LMRGM { get; set; }
        public string LMSITM { get; set; }
        public string LMCMMA { get; set; }
        public string LMPAYSMA { get; set; }
        public string CP_SEPARATION { get; set; }
        public string VILLE_SEPARATION { get; set; }
        public DateTime? DATE_JUGEMENT_SEPARATION { get; set; }
        public DateTime? DATE_MENTION_SEPARATION { get; set; }
        public string LMPRH { get; set; }
        public string LMNMH { get; set; }
        public string LMPRF { get; set; }
        public string LMNMF { get; set; }
        public string CiviliteConjoint { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("ENTITES")]
    public class ENTITE
    {
        [Dapper.Contrib.Extensions.Key]
        public int ENT_CODE { get; set; }
        public string ENT_DENOMINATION { get; set; }
        public string ENT_ADR1 { get; set; }
        public string ENT_ADR2 { get; set; }
        public string ENT_CP { get; set; }
        public string ENT_VILLE { get; set; }
        public string ENT_PAYS { get; set; }
        public string ENT_TELEPHONE { get; set; }
        public string ENT_FAX { get; set; }
        public string ENT_EMAIL { get; set; }
        public string ENT_SIRET { get; set; }
        public string ENT_TYPE { get; set; }
        public string ENT_SITEWEB { get; set; }
        public string ENT_CRPCEN { get; set; }
        public string ENT_CODESAGES { get; set; }
        public string ENT_IDNOT { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime DateDerniereModif { get; set; }

    }

    [Dapper.Contrib.Extensions.Table("DOSSIERPF")]
    public class DOSSIER:Abstracts
    {
        [Dapper.Contrib.Extensions.Key]
        public int CDDOSS { get; set; }
        /// <summary>
        /// Write(false) keeps CCONF out of Contrib inserts and updates, though queries still fill
        /// it.
        /// </summary>
        [Dapper.Contrib.Extensions.Write(false)]
        public string CCONF { get; set; }
        public string DLIBEL { get; set; }
        public DateTime? DDATPS { get; set; }
        public string GDCOD { get; set; }
        public string DNUMERO { get; set; }

        public string DNARCH { get; set; }
        public int? ID_ACQUEREUR { get; set; }
        public int? ID_ACQUEREUR2 { get; set; }
        public int? ID_VENDEUR { get; set; }
        public int? ID_VENDEUR2 { get; set; }

        public override string ToString()
        {
            // For example CDDOSS 12, DNUMERO "A1" and DLIBEL "Vente" give "12 - A1 - Vente"; null
            // parts print as empty.
            return string.Format("{0} - {1} - {2}", CDDOSS, DNUMERO, DLIBEL);
        }
    }

    [Dapper.Contrib.Extensions.Table("PARTICIPE")]
    public class PARTICIPE
    {
        public const string ClientsDuDossiers = @"select PARTICIPE.*, CTITA+CNOM1+' '+isnull(CPRE1,'') as PERS_LABEL, DateCreation as PERS_DateCreation, DateDerniereModif as PERS_DateDerniereModif
from PARTICIPE 
inner join CMPCLIPF on CMPCLIPF.CDCLI = PARTICIPE.CDCLI
where PARTICIPE.CDDOSS = @id
order by PNO_ORD";

        [Dapper.Contrib.Extensions.Key]
        public int PCODE { get; set; }
        public int CDDOSS { get; set; }
        public int? CDCLI { get; set; }
        public int? CCLIC { get; set; }
        public string CSITF { get; set; }
        public string CDDCD { get; set; }
        public int? PNO_ORD { get; set; }
        public string PCOUPLE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string PERS_LABEL { get; set; }
        public DateTime? PERS_DateCreation { get; set; }
        public DateTime? PERS_DateDerniereModif { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("BIENDOSS")]
    public class PARTICIPE_BIEN
    {
        public const string BienDuDossier = @"SELECT 
	BIENDOSS.LOTCOD, 
	BIENDOSS.PCODE, 
	BIENDOSS.BDCDDOSS, 
	BIENDOSS.BDBIMCOD,
	ORDRE_RATTACHEMENT,
    LOTNUM, LOTNAT
  FROM BIENDOSS
  inner join LOTIMM on LOTIMM.LOTCOD = [BIENDOSS].LOTCOD
  where BDCDDOSS = @id
  order by BIENDOSS.LOTCOD";
        public int LOTCOD { get; set; }
        public int PCODE { get; set; }
        public int BDCDDOSS { get; set; }
        public int BDBIMCOD { get; set; }
        public int ORDRE_RATTACHEMENT { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string LOTNUM { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string LOTNAT { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("ENTITES_DOSSIER")]
    public class PARTICIPE_ENTITES
    {
        public const string ContactsDuDossiers = @"select sv.ENT_CODE, sv.ENT_DENOMINATION, sv.DateDerniereModif, sv.ENT_CREE_LE, sv.ENT_ADR1, sv.ENT_ADR2, sv.ENT_CP, sv.ENT_VILLE,
ct.CNT_CODE, CNT_CIVILITE, CNT_NOM, CNT_PRENOM, CNT_EMAIL, ct.CNT_MODIFIE_LE
from ENTITES_DOSSIER 
inner join ENTITES sv on sv.ENT_CODE = ENTITES_DOSSIER.ENT_CODE
left outer join CONTACTS ct on ct.CNT_CODE = ENTITES_DOSSIER.CNT_CODE
where CDDOSS = @id
order by ENTITES_DOSSIER.CODE_ENTITES_DOSSIER";
        [Dapper.Contrib.Extensions.Write(false)]
        public int ENT_CODE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string ENT_DENOMINATION { get; set; }
        public DateTime DateDerniereModif { get; set; }
        public DateTime ENT_CREE_LE { get; set; }
        public string ENT_ADR1 { get; set; }
        public string ENT_ADR2 { get; set; }
        public string ENT_CP { get; set; }
        public string ENT_VILLE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public int? CNT_CODE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string CNT_CIVILITE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string CNT_NOM { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string CNT_PRENOM { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string CNT_EMAIL { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public DateTime? CNT_MODIFIE_LE { get; set; }
    }

    [Dapper.Contrib.Extensions.Table("GENRDOS")]
    public class GENRDO
    {
        [Dapper.Contrib.Extensions.Key]
        public string GDCOD { get; set; }
        public string GDLIB { get; set; }

        public override string ToString()
        {
            return GDCOD + " " + GDLIB;
        }
    }

    [Dapper.Contrib.Extensions.Table("PIEDOSS")]
    public class PiecesDossier
    {
        public const string PiecesDossierQ = @"SELECT PIEDOSS.EHCODE, PIEDOSS.IDPCOD, PIEDOSS.EHDTENVOI, CDDOSS, PIELIB, PIETAB,
MES_CD, FEXCEL.FEXCEL_REF, IDXMATPIE.PITYPE, IDXMATPIE.LIBELLE_COURT
FROM PIEDOSS
inner join IDXMATPIE on IDXMATPIE.IDPCOD = PIEDOSS.IDPCOD
left outer join FEXCEL on FEXCEL.EHCODE = PIEDOSS.EHCODE
where CDDOSS = @id
and PITYPE in(
'2048M',
-- 'U','H', -- état hypo, DIA
'S','T',
'L','F','C','D',
'Q','O', --questionnaire
'b', -- état des frais excel
'W', -- WORD (publiposté)
'X',
'Y', -- décompte prev
'Z',
'DOCEX', -- pièces libres
--'DOCGE',
'DOCPJ',
'M', --publipostage
--'e','A','fcddv'
'G' -- copie demat
)";

        [Dapper.Contrib.Extensions.Key]
        public int EHCODE { get; set; }
        public DateTime? EHDTENVOI { get; set; }
        public int CDDOSS { get; set; }
        public int IDPCOD { get; set; }
        public string PIELIB { get; set; }
        public string PIETAB { get; set; }
        public int? MES_CD { get; set; }
        /// <summary>
        /// Computed keeps these joined columns out of Contrib inserts and updates, so the PITYPE
        /// that Create sets is only used in memory, for example by GetFilePath.
        /// </summary>
        [Dapper.Contrib.Extensions.Computed]
        public string FEXCEL_REF { get; set; }
        [Dapper.Contrib.Extensions.Computed]
        public string PITYPE { get; set; }
        [Dapper.Contrib.Extensions.Computed]
        public string LIBELLE_COURT
        {
            get; internal set;
        }

        /// <summary>
        /// Returns the first candidate that qualifies, trying in this order: the mail folder when
        /// MES_CD is set, the "-1" mail folder for DOCPJ, then a name derived from PITYPE. That
        /// name is tried first under PathCourriers/CDDOSS, then under PathAnnexes, and null comes
        /// back when nothing exists. With doNotTest true the existence checks pass, so the first
        /// candidate is returned unchecked. The default branch is the exception: it always tests.
        /// </summary>
        public string GetFilePath(ObnodexConfig config, bool doNotTest = false)
        {
            // pour les docs importé, on attaquer d'abord par le path écrit dans la BD. Car des docs peuvent avoir le même nom mais pas le même contenu.
            if( MES_CD != null)
            {
                // For example CDDOSS 7, MES_CD 3 and PIELIB "x.pdf" give
                // PathActes\7\Mails\3\x.pdf; PIELIB is used untrimmed here.
                var path = Path.Combine(config.PathActes, CDDOSS.ToString(), "Mails", MES_CD.ToString(), PIELIB);
                if (doNotTest || File.Exists(path))
                    return path;
            }
            // pour les pj des mails on utilise un path spécifique aussi
            string type = SqlHelper.TrimIfNotNull(PITYPE);
            // PITYPE is trimmed first, so a value padded with trailing spaces still matches the
            // codes below.
            if (type == "DOCPJ")
            {
                var path = Path.Combine(config.PathActes, CDDOSS.ToString(), "Mails", "-1", PIELIB);
                if (doNotTest || File.Exists(path))
                    return path;
            }
            string filename = string.Empty;

            // A null PITYPE skips the switch and leaves filename empty. Path.Combine then yields
            // the folders PathCourriers\CDDOSS and PathAnnexes themselves; File.Exists is false
            // for directories, so the result is null unless doNotTest returns the folder path.
            if (type != null)
            {
                // With EHCODE 15: U or H give S15.doc, Q or O give Q15.doc, 2048M gives
                // 2048M_15.doc, S or T give P15P1.doc, and L, F, C or D give L15.doc, F15.doc,
                // C15.doc or D15.doc.
                switch (type)
                {
                    case "DOCEX":
                        filename = SqlHelper.TrimIfNotNull(PIELIB);
                        break;
                    case "U":
                    case "H":
                        filename = String.Format("S{0}.doc", EHCODE); break;
                    case "Q":
                    case "O":
                        filename = String.Format("Q{0}.doc", EHCODE); break;
                    case "2048M":
                        filename = String.Format("2048M_{0}.doc", EHCODE); break;
                    case "T":
                    case "S":
                        filename = String.Format("P{0}P1.doc", EHCODE); break;
                    case "L":
                    case "F":
                    case "C":
                    case "D":
                        filename = String.Format("{0}{1}.doc", type, EHCODE); break;
                    case "W":
                        // A null FEXCEL_REF, when the outer join found no FEXCEL row, gives the
                        // bare name ".doc".
                        filename = SqlHelper.TrimIfNotNull(FEXCEL_REF) + ".doc"; break;
                    // Tries PathActes\CDDOSS\TeleActe\Pieces first; if that file is missing, break
                    // falls through to the PathCourriers and PathAnnexes lookups with the same
                    // file name.
                    case "G":
                        filename = String.Format("{0}_DemandeDeCopie.pdf", EHCODE);
                        string path = Path.Combine(config.PathActes, CDDOSS.ToString(), "TeleActe", "Pieces", filename);
                        if (doNotTest || File.Exists(path))
                            return path;
                        break;
                    // Serves every code not listed, including X, Y, Z, M, b and DOCPJ when its
                    // mail path was missing. It probes FEXCEL_REF under PathCourriers\CDDOSS with
                    // .doc, then .xls, then .pdf. It returns null without reaching the fallbacks
                    // below, whatever doNotTest says, and a null FEXCEL_REF makes Path.Combine
                    // throw.
                    default:
                        // les courriers ont des noms à numéro incrémenté, on retrouve les noms enregistrés dans FEXCEL
                        var filepath = Path.Combine(config.PathCourriers, CDDOSS.ToString(), SqlHelper.TrimIfNotNull(FEXCEL_REF));

                        string docpath = filepath + ".doc";
                        if (File.Exists(docpath)) return docpath;
                        docpath = filepath + ".xls";
                        if (File.Exists(docpath)) return docpath;
                        docpath = filepath + ".pdf";
                        if (File.Exists(docpath)) return docpath;
                        return null;
                }
            }
            // enfin les docs standard de l'étude, on construit le chemin de façon systématique pour ces cas là

            var path2 = Path.Combine(config.PathCourriers, CDDOSS.ToString(), filename);

            if (doNotTest || File.Exists(path2))
                return path2;
            else
            {
                // The fallback folder is shared by all folders, since CDDOSS is not part of this
                // path.
                path2 = Path.Combine(config.PathAnnexes, filename);
                if (doNotTest || File.Exists(path2))
                    return path2;
                return null;
            }
        }

        /// <summary>
        /// Keeps PIELIB under 150 characters. A name of 150 or more is first cut to its file-name
        /// part, and if that is still 145 or more it becomes its first 145 characters plus the
        /// extension. For example, a 200-character "….pdf" becomes 145 + 4 = 149 characters.
        /// Shorter names are kept whole, directory included. EHDTENVOI takes the local time.
        /// </summary>
        public static PiecesDossier Create(int cddoss, string filename, CATEGORIE_PIECE categorie)
        {
            if (filename.Length >= 150)
            {
                var name = Path.GetFileName(filename);
                filename = name.Length >= 145 ? name.Substring(0, 145) + Path.GetExtension(filename) : name;
            }
            return new PiecesDossier() { PIELIB = filename, CDDOSS = cddoss, IDPCOD = categorie.IDPCOD, PITYPE = categorie.PITYPE, EHDTENVOI = DateTime.Now };
        }
    }

    [Dapper.Contrib.Extensions.Table("IDXMATPIE")]
    public class CATEGORIE_PIECE
    {
        /// <summary>
        /// Selects the DOCEX category, the type whose pieces GetFilePath locates by their own
        /// trimmed PIELIB.
        /// </summary>
        public const string QueryCategorieDocImporte = "select* from IDXMATPIE where PITYPE = 'DOCEX'";

        [Dapper.Contrib.Extensions.Key]
        public int IDPCOD { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string PITYPE { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string IDMLIB { get; set; }
        [Dapper.Contrib.Extensions.Write(false)]
        public string LIBELLE_COURT { get; set; }
    }
    #endregion

    #region autres classes
    public class FEXCEL
    {
        public int EHCODE { get; set; }
        public string FEXCEL_REF { get; set; }
    }

    #endregion
}
