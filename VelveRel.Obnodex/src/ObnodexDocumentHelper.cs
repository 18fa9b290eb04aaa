/*
 * Collects the documents of a case file from several OBNODEX tables into one flat list of Document
 * entries, stores an uploaded file on disk and registers it as a case piece, and files a person's
 * document in the GED with its index fields. GetDocumentsOfFolder reads each source in its own try
 * block, so a failing query is logged and the remaining sources are still read. GED lookups share
 * two lists, of fields and of libraries, loaded on first use and kept for the life of the
 * instance. AjouterPiecePersonne returns an identifier prefixed with "GEDONLINE!", the form
 * GetGedDocument strips before fetching the content.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelveRel.Obnodex.GedModels;
using static VelveRel.Obnodex.GedModels.GedOnlineIndexesHelper;

namespace VelveRel.Obnodex
{
    /// <summary>
    /// Reads a case file's documents from the OBNODEX database, stores uploaded papers on disk and
    /// files person documents in the GED with their index fields.
    /// </summary>
    public class ObnodexDocumentHelper
    {

        /// <summary>
        /// Passed to every SqlHelper call for its connection settings and to each GetFilePath call
        /// when resolving a document's file.
        /// </summary>
        public ObnodexConfig Configuration { get; }
        /// <summary>
        /// Receives the warnings logged when a document source or the GED cannot be read; those
        /// errors are not rethrown to the caller.
        /// </summary>
        public ILogger<ObnodexDocumentHelper> LogMgr { get; }

        public ObnodexDocumentHelper(ObnodexConfig config, ILoggerFactory factory)
        {
            Configuration = config;
            LogMgr = factory.CreateLogger<ObnodexDocumentHelper>();
        }

        /// <summary>
        /// Builds the list in a fixed order: each acte followed by its sous-produits and then its
        /// annexes, then the case pieces, then courriers and correspondents' courriers. The flags
        /// only skip sources, and withDocsOfActes has no effect when withActes is false. If every
        /// query fails, an empty list is returned rather than null.
        /// </summary>
        public IEnumerable<Document> GetDocumentsOfFolder(int iddossier, bool withActes = true, bool withDocsOfActes = true, bool withOthers = true)
        {
            // Always false here, so every Where below drops documents whose resolved path is null
            // or empty; when true, those rows would be kept as well.
            var includeNotFound = false;

            var result = new List<Document>();

            if (withActes)
            {

                try
                {
                    // Each acte of the case is added even when its path is empty, unlike the other
                    // sources, which all pass through the empty-path filter.
                    var actes = SqlHelper.ExecuteReader<Models.ACTE>(Configuration, @"SELECT COACT      ,COACTMANU
      ,LIBACT
      ,CCONF      ,CREE_LE      ,MODIFIE_LE,CDCLR      ,CDNOT      ,CDSEC
      ,DSIGNDT
      ,ACTDOC
      ,ACTDOSS
      ,LOTCOD_POSTIT
      ,NATURE_REPERTOIRE
      ,STATUS_ACTE      ,TYPE_SSP
    FROM ACTES
    WHERE ACTDOSS = @id", new { id = iddossier });

                    // These stay null when withDocsOfActes is false, and the null checks in the
                    // loop rely on that to skip sous-produits and annexes.
                    IEnumerable<Models.ANNEXE_AAE> aaes = null;
                    IEnumerable<Models.SOUSPRODUIT_ACTE> sps = null;

                    if (withDocsOfActes)
                    {
                        // Read once for the whole case and matched to each acte by COACT in the
                        // loop, instead of one query per acte; distinct removes duplicate rows
                        // produced by the joins.
                        aaes = SqlHelper.ExecuteReader<Models.ANNEXE_AAE>(Configuration, @"SELECT distinct DOCANNEXES.ID_DOCANNEXE
	  , ACTES_DOCANNEXES.COACT
	  , ACTES.ACTDOSS
      ,TITRE      ,DESCRIPTIF,TYPEFORMAT
      ,IS_NUMERISE
      ,TailleOriginal      ,TailleCompresse      ,IsCompresse
      ,DATE_MODIF
	  
  FROM MFD.dbo.DOCANNEXES
  inner join ACTES_DOCANNEXES on DOCANNEXES.ID_DOCANNEXE = ACTES_DOCANNEXES.ID_DOCANNEXE
  inner join ACTES			  on ACTES.COACT = ACTES_DOCANNEXES.COACT
  
  where ACTES.ACTDOSS = @id",
  new { id = iddossier });

                        // Merges mention rows from SPACTE and ACTES_MENTIONPOST, where UNION
                        // removes pairs present in both, with SPACTE rows that have no mention,
                        // then joins the label tables. For a mention row SPALIBM and SPDCOD are
                        // NULL, so SOUS_PRODUITS finds no match for it.
                        sps = SqlHelper.ExecuteReader<Models.SOUSPRODUIT_ACTE>(Configuration, @"select SPACTE.COACT, ACTDOSS, LIBELLE, 
  SPACTE.ID_MENTION, SPDLSP, ANNEXE_ERIN
  from (  
	select distinct COACT, ID_MENTION, NULL as SPALIBM, NULL as SPDCOD  from 
	(	select COACT, ID_MENTION from SPACTE where ID_MENTION is not null
		UNION 
		select COACT, ID_MENTION from ACTES_MENTIONPOST 
	) as test
	UNION
	select COACT, ID_MENTION, SPALIBM, SPDCOD from SPACTE where ID_MENTION is null
  ) as SPACTE
  inner join ACTES on ACTES.COACT = SPACTE.COACT
  left outer join SOUS_PRODUITS on SOUS_PRODUITS.SPDCOD = SPACTE.SPDCOD
  left outer join MENTION_POST on MENTION_POST.ID_MENTION = SPACTE.ID_MENTION
  where ACTES.ACTDOSS = @id", new { id = iddossier });
                    }

                    foreach (var acte in actes)
                    {
                        // DateModification falls back to CREE_LE when the acte has no MODIFIE_LE.
                        result.Add(new Document()
                        {
                            id = acte.COACT,
                            label = acte.LIBACT,
                            nature = acte.NATURE_REPERTOIRE,
                            path = acte.GetFilePath(Configuration),
                            source = Document.DocumentSource.Acte,
                            DateCreation = acte.CREE_LE,
                            DateModification = acte.MODIFIE_LE ?? acte.CREE_LE
                        });

                        // id takes ID_MENTION, else ANNEXE_ERIN, else -1; label takes LIBELLE,
                        // else SPDLSP. No dates are set here, so these entries keep the Document
                        // defaults.
                        if (sps != null)
                            result.AddRange(sps.Where(a => a.COACT == acte.COACT)
                                .Select(d => new Document()
                                {
                                    id = d.ID_MENTION ?? d.ANNEXE_ERIN ?? -1,
                                    label = d.LIBELLE ?? d.SPDLSP,
                                    nature = "Sous produit",
                                    path = d.GetFilePath(Configuration),
                                    source = Document.DocumentSource.SousProduitActe,
                                })
                                .Where(d => includeNotFound || !String.IsNullOrEmpty(d.path))
                                );

                        // Annexes use DATE_MODIF for both the creation and the modification date.
                        if (aaes != null)
                            result.AddRange(aaes.Where(a => a.COACT == acte.COACT)
                                .Select(d => new Document()
                                {
                                    id = d.ID_DOCANNEXE,
                                    label = d.TITRE,
                                    nature = "Annexe",
                                    path = d.GetFilePath(Configuration),
                                    source = Document.DocumentSource.SousProduitActe,

                                    DateCreation = d.DATE_MODIF,
                                    DateModification = d.DATE_MODIF

                                })
                                .Where(d => includeNotFound || !String.IsNullOrEmpty(d.path))
                                );
                    }
                }
                catch (Exception ex)
                {
                    // Entries already added to result before the failure stay in the list; the
                    // rest of the acte sources are skipped while the later sections still run.
                    LogMgr.LogWarning(ex, "Erreur à la lecture des actes et pièces des actes");
                }

            }

            if (withOthers)
            {
                try
                {
                    // Only piece types listed in the IN clause are returned, and the codes inside
                    // SQL comments are not part of it. Label example: LIBELLE_COURT
                    // "Questionnaire" and PIELIB "vendeur.pdf" give "Questionnaire vendeur.pdf"; a
                    // null LIBELLE_COURT leaves just PIELIB. A missing EHDTENVOI becomes
                    // DateTime.MinValue for both dates.
                    result.AddRange(SqlHelper.ExecuteReader<Models.PiecesDossier>(Configuration, @"SELECT PIEDOSS.EHCODE, PIEDOSS.IDPCOD, PIEDOSS.EHDTENVOI, CDDOSS, PIELIB, PIETAB,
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
)", new { id = iddossier })
                    .Select(d => new Document()
                    {
                        id = d.EHCODE,
                        label = (d.LIBELLE_COURT == null ? string.Empty : d.LIBELLE_COURT + " ") + d.PIELIB,
                        nature = d.LIBELLE_COURT,
                        path = d.GetFilePath(Configuration, false),
                        source = Document.DocumentSource.PiecesDossier,
                        DateCreation = d.EHDTENVOI ?? DateTime.MinValue,
                        DateModification = d.EHDTENVOI ?? DateTime.MinValue
                    }).Where(d => includeNotFound || !String.IsNullOrEmpty(d.path)));
                }
                catch (Exception ex)
                {
                    LogMgr.LogWarning(ex, "Erreur à la lecture des pièces du dossier");
                }

                // Both courrier queries share this one try block, so a failure in the first also
                // skips the correspondents' courriers.
                try
                {
                    // Courriers are reached through the PARTICIPE rows of the case, and only those
                    // with a FICREF are read.
                    result.AddRange(SqlHelper.ExecuteReader<Models.COURRIER>(Configuration, @"SELECT COUCOD
      ,IDCCOD
      ,COULIB
      ,COUDAT
      ,FICREF
      ,COUPLE
      ,PCRECP
      ,CREE_LE
	  ,CDDOSS
      ,CDCLI
  FROM MFD.dbo.COURRIERS
  inner join PARTICIPE on PARTICIPE.PCODE = COURRIERS.PCODE
  where FICREF is not null 
  and PARTICIPE.CDDOSS = @id
  order by COUCOD", new { id = iddossier })
                        .Select(d => new Document()
                        {
                            id = d.COUCOD,
                            label = d.COULIB,
                            nature = "Courrier",
                            path = d.GetFilePath(Configuration),
                            source = Document.DocumentSource.Courrier,
                            DateCreation = d.COUDAT,
                            DateModification = d.COUDAT
                        }).Where(d => includeNotFound || !String.IsNullOrEmpty(d.path)));

                    // Correspondents' courriers carry CDDOSS directly, so no join is needed; they
                    // get the same nature and source as client courriers.
                    result.AddRange(SqlHelper.ExecuteReader<Models.COURRIER_CORRESPONDANT>(Configuration, @"SELECT COUCOD
      ,ENT_CODE
      ,CDDOSS
      ,IDCCOD
      ,COULIB
      ,COUDAT
      ,FICREF
      ,PCRECP
      ,CREE_LE
  FROM MFD.dbo.COURRIERS_CORRESPONDANTS
  where FICREF is not null 
  and CDDOSS = @id
  order by COUCOD", new { id = iddossier })
                        .Select(d => new Document()
                        {
                            id = d.COUCOD,
                            label = d.COULIB,
                            nature = "Courrier",
                            path = d.GetFilePath(Configuration),
                            source = Document.DocumentSource.Courrier,
                            DateCreation = d.COUDAT,
                            DateModification = d.COUDAT
                        }).Where(d => includeNotFound || !String.IsNullOrEmpty(d.path)));
                }
                catch (Exception ex)
                {
                    LogMgr.LogWarning(ex, "Erreur à la lecture des courriers du dossier");
                }
            }

            // Gives each entry without a filename one built from its label and the extension of
            // its path: label "Acte de vente" with a path ending "123.pdf" gives "Acte de
            // vente.pdf", and an empty path gives just the label.
            result.ForEach(d =>
            {
                if (d.filename == null)
                    d.filename = d.label + Path.GetExtension(d.path);
            });

            return result;
        }


        /// <summary>
        /// Files an uploaded stream as a DOCEX case piece: the file is written under the piece's
        /// path, renamed if that name is taken, then the row is inserted and the insert's result
        /// returned. The stream is copied from its current position. Because the file is written
        /// before the insert, a failing insert leaves the file on disk.
        /// </summary>
        public long AjouterPieceDossier(int iddossier, string name, Stream stream)
        {
            // Takes the first IDXMATPIE row of type DOCEX; without one no piece can be created, so
            // the method throws before touching the disk.
            var cat = SqlHelper.ExecuteReader<Models.CATEGORIE_PIECE>(Configuration, "select* from IDXMATPIE where PITYPE = 'DOCEX'", null).FirstOrDefault();
            if (cat == null)
                throw new InvalidOperationException("La catégorie 'documents importés' n'existe pas dans la base OBNODEX");

            // Path.GetFileName keeps only the last segment of the given name, so any directory
            // part in it is ignored.
            var file = Models.PiecesDossier.Create(iddossier, Path.GetFileName(name), cat);
            var destinationPdfFilePath = file.GetFilePath(Configuration, true);
            destinationPdfFilePath = GestionCollisionNomDeFichier(destinationPdfFilePath);

            // Keeps the stored name in step with the file actually written, which may carry a "
            // (fichier n)" suffix.
            file.PIELIB = Path.GetFileName(destinationPdfFilePath);

            var path = Path.GetDirectoryName(destinationPdfFilePath);
            // Creates the case folder on the first upload into it.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            using (var s = File.Create(destinationPdfFilePath))
            {
                stream.CopyTo(s);
            }

            return SqlHelper.Insert(Configuration, file);

        }



        /// <summary>
        /// Returns the path unchanged when no file exists there; otherwise tries "name (fichier
        /// 2).ext", "name (fichier 3).ext" and so on until a free name is found, so the first
        /// alternative is numbered 2. Base names longer than 125 characters are cut to 125 in the
        /// alternatives.
        /// </summary>
        public static string GestionCollisionNomDeFichier(string destinationPdfFilePath)
        {
            if (!File.Exists(destinationPdfFilePath))
                return destinationPdfFilePath;


            var filename = Path.GetFileNameWithoutExtension(destinationPdfFilePath);
            var i = 1;
            do
            {
                i++;
                // filename is taken from the original path, so suffixes never pile up: with
                // "acte.pdf" taken the next tries are "acte (fichier 2).pdf" then "acte (fichier
                // 3).pdf", never "acte (fichier 2) (fichier 3).pdf".
                destinationPdfFilePath = Path.Combine(Path.GetDirectoryName(destinationPdfFilePath),
                                        string.Format("{0} (fichier {1}){2}", filename.Length > 125 ? filename.Substring(0, 125) : filename, i, Path.GetExtension(destinationPdfFilePath)));
            } while (File.Exists(destinationPdfFilePath));


            return destinationPdfFilePath;
        }

        /// <summary>
        /// Field definitions of all GED libraries, read on first access and reused for this
        /// instance's lifetime, so fields added later are not seen until a new helper is created.
        /// </summary>
        List<GedOnlineChamps> _champs; List<GedOnlineChamps> Champs => _champs ?? (_champs = SqlHelper.ExecuteGedAll<GedOnlineChamps>(Configuration).ToList());
        /// <summary>
        /// Same lazy, per-instance cache for the GED libraries.
        /// </summary>
        List<GedOnlineBibliotheques> _bibliotheques; List<GedOnlineBibliotheques> Bibliotheques => _bibliotheques ?? (_bibliotheques = SqlHelper.ExecuteGedAll<GedOnlineBibliotheques>(Configuration).ToList());
        /// <summary>
        /// Maps a document owner type to the library codes it may use; a type not listed gets an
        /// empty sequence. The filter runs over the cached list each time the result is enumerated.
        /// </summary>
        public IEnumerable<GedOnlineBibliotheques> GetBibliothequesFor(GedOnlineIndexesHelper.BiblioTypes type)
        {
            switch (type)
            {
                case GedOnlineIndexesHelper.BiblioTypes.AAE: return Bibliotheques.Where(bi => bi.CODE == "Complements_dossier");
                case GedOnlineIndexesHelper.BiblioTypes.Acte: return Bibliotheques.Where(bi => bi.CODE == "Complements_dossier" || bi.CODE == "Minute");
                case GedOnlineIndexesHelper.BiblioTypes.Client: return Bibliotheques.Where(bi => bi.CODE == "Divers" || bi.CODE == "Bristols");
                case GedOnlineIndexesHelper.BiblioTypes.Dossier: return Bibliotheques.Where(bi => bi.CODE == "Divers");
                case GedOnlineIndexesHelper.BiblioTypes.Immeuble: return Bibliotheques.Where(bi => bi.CODE == "Immeuble");
            }
            return new GedOnlineBibliotheques[0];
        }
        /// <summary>
        /// Fetches the GED documents owned by the given type and id; a connection or query error is
        /// logged and yields an empty list, so callers carry on without GED content.
        /// </summary>
        public IEnumerable<GedOnlineDocument> GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes type, string id)
        {
            try
            {
                return SqlHelper.ExecuteGedReader<GedOnlineDocument>(Configuration, GedOnlineDocument.QueryOfOwner, GedOnlineDocument.ParamsFrom(type, id));
            }
            catch (Exception ex)
            {
                LogMgr.LogWarning(ex, "Erreur non bloquante de connexion à la GED");
                return new List<GedOnlineDocument>();
            }
        }

        /// <summary>
        /// Returns null when the GED is not installed. Accepts either a bare document id or the
        /// form returned by AjouterPiecePersonne, whose 10-character "GEDONLINE!" prefix is removed
        /// first, so "GEDONLINE!42" reads document "42". The whole content is wrapped in a
        /// MemoryStream.
        /// </summary>
        public Stream GetGedDocument(string documentid)
        {
            if (!Configuration.IsGedOnline)
                return null;

            if (documentid.StartsWith("GEDONLINE!"))
                documentid = documentid.Substring(10);

            var ged = SqlHelper.GetGed<GedOnlineDocument>(Configuration, documentid);

            return new MemoryStream(ged.CONTENU);
        }


        /// <summary>
        /// Stores a file as a GED document in the client "Divers" library, adds up to four index
        /// values when the library defines the matching field, and returns "GEDONLINE!" followed by
        /// the new document id. Throws NotImplementedException when the GED is not installed.
        /// </summary>
        public string AjouterPiecePersonne(Models.CLIENT client, string nomFichier, Stream file)
        {
            if (!Configuration.IsGedOnline)
                throw new NotImplementedException("Impossible d'ajouter un document à une personne sur OBNODEX, lorsque la GedOnline n'est pas installée");

            // Buffers the input from its current position so its bytes can be stored in CONTENU.
            var stream = new MemoryStream();
            file.CopyTo(stream);
            stream.Position = 0;

            // First throws InvalidOperationException if no client library has the code Divers.
            var ged = GetBibliothequesFor(GedOnlineIndexesHelper.BiblioTypes.Client).First(c => c.CODE == "Divers");
            // Reuses the perimeter of the GED document with the highest ID_DOCUMENT; First throws
            // if the DOCUMENT table is empty.
            var perimetre = SqlHelper.ExecuteGedReader<GedOnlineDocument>(Configuration, "select top 1 IdPerimetre from DOCUMENT order by ID_DOCUMENT desc", null).First().IdPerimetre;

            // TYPE is the extension without its dot: "scan.pdf" gives "pdf", and a name without
            // extension gives an empty string. The returned value becomes ID_DOCUMENT for every
            // index row below.
            var index = SqlHelper.InsertGed(Configuration, new GedOnlineDocument()
            {
                CONTENU = stream.ToArray(),
                DATE_CREATION = DateTime.Now,
                DATE_DERNIERE_MODIF = DateTime.Now,
                ID_BIBLIOTHEQUE = ged.ID_BIBLIOTHEQUE,
                NOM = nomFichier,
                TITRE = nomFichier,
                TYPE = Path.GetExtension(nomFichier).Trim('.'),
                IdPerimetre = perimetre
            });

            // Each index row is inserted only when the library defines a field with that code; a
            // missing field is skipped without error, so a document can end up with fewer than
            // four index values.
            var champ = Champs.FirstOrDefault(c => c.ID_BIBLIOTHEQUE == ged.ID_BIBLIOTHEQUE && c.CODE == "IDClient");
            if (champ != null)
                SqlHelper.InsertGed(Configuration, new GedOnlineIndex()
                {
                    DATE_CREATION = DateTime.Now,
                    DATE_DERNIERE_MODIF = DateTime.Now,
                    ID_DOCUMENT = index,
                    ID_CHAMP = champ.ID_CHAMP,
                    VALEUR_TEXTE = client.CDCLI.ToString()
                });
            // Intitule repeats the file name given by the caller.
            champ = Champs.FirstOrDefault(c => c.ID_BIBLIOTHEQUE == ged.ID_BIBLIOTHEQUE && c.CODE == "Intitule");
            if (champ != null)
                SqlHelper.InsertGed(Configuration, new GedOnlineIndex()
                {
                    DATE_CREATION = DateTime.Now,
                    DATE_DERNIERE_MODIF = DateTime.Now,
                    ID_DOCUMENT = index,
                    ID_CHAMP = champ.ID_CHAMP,
                    VALEUR_TEXTE = nomFichier
                });
            // DateCreation records the time of filing, not any date taken from the file itself.
            champ = Champs.FirstOrDefault(c => c.ID_BIBLIOTHEQUE == ged.ID_BIBLIOTHEQUE && c.CODE == "DateCreation");
            if (champ != null)
                SqlHelper.InsertGed(Configuration, new GedOnlineIndex()
                {
                    DATE_CREATION = DateTime.Now,
                    DATE_DERNIERE_MODIF = DateTime.Now,
                    ID_DOCUMENT = index,
                    ID_CHAMP = champ.ID_CHAMP,
                    VALEUR_DATE = DateTime.Now
                });
            // CNOM1 and CPRE2 joined by one space; a null part leaves the other with the space
            // still attached.
            champ = Champs.FirstOrDefault(c => c.ID_BIBLIOTHEQUE == ged.ID_BIBLIOTHEQUE && c.CODE == "NomsPrenoms");
            if (champ != null)
                SqlHelper.InsertGed(Configuration, new GedOnlineIndex()
                {
                    DATE_CREATION = DateTime.Now,
                    DATE_DERNIERE_MODIF = DateTime.Now,
                    ID_DOCUMENT = index,
                    ID_CHAMP = champ.ID_CHAMP,
                    VALEUR_TEXTE_LONG = client.CNOM1 + " " + client.CPRE2
                });

            // This prefix marks the value as a GED document id; GetGedDocument removes it before
            // the lookup.
            return "GEDONLINE!" + index.ToString();
        }
    }
}
