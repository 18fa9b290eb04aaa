using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using Ralbenex.GALRONEX.Common.Extensions;
using System.IO;
using Ralbenex.GALRONEX.Common.IO;

namespace Ralbenex.GALRONEX.PDF
{
    /// <summary>
    /// XmlInclude lets the serializer write and read the derived document types held in this list;
    /// a new Document subclass stored here needs its own entry or the cache cannot be serialized.
    /// </summary>
    [XmlInclude(typeof(MentionPosterieure))]
    [XmlInclude(typeof(MentionCopieAuthentique))]
    [XmlInclude(typeof(MentionCopie))]
    [XmlInclude(typeof(MentionCopieExecutoire))]
    [XmlInclude(typeof(Note))]
    public class Documents : List<Document>
    {
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer when the cache is read back.
        /// </summary>
        public Documents()
        {
        }

        /// <summary>
        /// Valorise la propriété Lu des annexes avec la valeur du cache lorsque l'annexe de l'acte est identique.
        /// </summary>
        /// <param name="logiciel"></param>
        /// <param name="cachePath"></param>
        public void UpdatePropertyAnnexeLu(Modele.CommonModel.Logiciel logiciel, String cachePath)
        {
            // Any failure reading or applying the cache deletes the cache file and raises an error
            // event, so a corrupt cache is rebuilt instead of failing on every load.
            try
            {
                // A missing path or missing file yields null, leaving every Lu flag as it is.
                var cacheDocuments = LoadFromCache( cachePath );
                if( cacheDocuments == null ) return;

                foreach( var cacheDocument in cacheDocuments.AnnexesAll )
                {
                    // Only documents matched by SameDocumentId take the cached flag; cached
                    // annexes absent from this deed are ignored, and with duplicate ids only the
                    // first match is updated.
                    var document = this.FirstOrDefault( d => d.SameDocumentId( cacheDocument ) );
                    if( document != null ) document.Lu = cacheDocument.Lu;
                }
            }
            catch( Exception exc )
            {
                FileUtil.TryToDelete( cachePath );
                Modele.Evenements.OSFErreurArgs.OSFError( null, null, Modele.Enumerations.Evenements.OSFD_ExecuteInvokeEvent, Modele.Enumerations.Erreurs.Exception, null, false, exc );
            }
        }

        private static Documents LoadFromCache(String cachePath)
        {
            // Empty path means no cache is kept for this deed.
            if ( String.IsNullOrEmpty( cachePath ) ) return null;
            if ( !File.Exists( cachePath ) ) return null;

            return cachePath.DeserialiserFile<Documents>();
        }

        /// <summary>
        /// Sauvegarde de la propriété Lu dans le cache
        /// </summary>
        /// <param name="cachePath"></param>
        public void SaveCache( String cachePath )
        {
            // An empty path silently skips saving, matching LoadFromCache.
            if ( String.IsNullOrEmpty( cachePath ) ) return;
            this.SerialiserToFile( cachePath );
        }

        /// <summary>
        /// Marque tous les documents non lus
        /// </summary>
        public void MarkAllAsUnread()
        {
            ForEach( d => d.Lu = false );
        }

        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Acte et Annexes" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabActeAnnexesClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Acte" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabActeClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Annexes" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabAnnexesClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Mentions à signer" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabMentionASignerClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Notes" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabNotesClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Recueils" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabRecueilsClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Note à signer" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabNoteASignerClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Mention de copie" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabMentionCopieClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Texte d'acte" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabTexteActeClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Métadonnées" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabMetadonneesClickedOnce { get; set; }
        /// <summary>
        /// Indique si on a déjà cliqué une fois sur l'onglet "Mentions" (helps us avoid useless pre-caching).
        /// </summary>
        public Boolean TabMentionsClickedOnce { get; set; }

        /// <summary>
        /// Indique si toutes les annexes ont été lues.
        /// </summary>
        public Boolean AreAllAnnexesRead
        {
            get
            {
                // Only plain annexes count; the summary annex is not checked here, and an empty
                // list counts as all read.
                Document document = this.FirstOrDefault( d => d.Lu == false && d.DocumentType == DocumentType.Annexe );
                return document == null;
            }
        }

        /// <summary>
        /// Liste de tous les annexes de l'acte et de la pièce annexe récapitulative
        /// </summary>
        public List<Document> AnnexesAll
        {
            get
            {
                // Annexes builds a new list on each call, so adding the summary annex does not
                // change this collection.
                List<Document> documents = Annexes;
                if ( AnnexeRecapitulative != null ) documents.Add( AnnexeRecapitulative );
                return documents;
            }
        }

        /// <summary>
        /// Liste des annexes de l'acte
        /// </summary>
        public List<Document> Annexes
        {
            get
            {
                // Where never returns null, so the null branch below is never taken; the result is
                // always a list, possibly empty.
                var documents = this.Where( document => document.DocumentType == DocumentType.Annexe );
                return documents == null ? null : documents.ToList();
            }
        }

        /// <summary>
        /// Clean
        /// </summary> 
        public void DisposeItems()
        {
            // Null entries are skipped; the documents stay in the list after disposal.
            foreach ( Document doc in this )
            {
                if ( doc != null ) doc.Dispose();
            }
        }

        /// <summary>
        /// Indique si au moin un document a été deposé
        /// </summary>
        public Boolean HasAnnexes()
        {
            // True also when only the summary annex is present.
            var docs = this.AnnexesAll;
            return docs != null && docs.Any();
        }
        /// <summary>
        /// Liste des mentions posterieures
        /// </summary>
        public List<Document> MentionsPosterieures
        {
            get
            {
                // Includes both deposited mentions and the one awaiting signature.
                var documents = this.Where( document => ( document.DocumentType == DocumentType.MentionPosterieure || document.DocumentType == DocumentType.MentionASigner ) );
                return documents == null ? null : documents.ToList();
            }
        }

        /// <summary>
        /// Liste des mentions posterieures déposées
        /// </summary>
        public List<Document> MentionsPosterieuresDeposees
        {
            get
            {
                var documents = this.Where( document => ( document.DocumentType == DocumentType.MentionPosterieure ) );
                return documents == null ? null : documents.ToList();
            }
        }

        /// <summary>
        /// Liste des notes
        /// </summary>
        public List<Document> Notes
        {
            get
            {
                // Includes both deposited notes and the note awaiting signature.
                var documents = this.Where( document => ( document.DocumentType == DocumentType.Note || document.DocumentType == DocumentType.NoteASigner ) );
                return documents == null ? null : documents.ToList();
            }
        }

        /// <summary>
        /// Liste des notes déposées
        /// </summary>
        public List<Document> NotesDeposees
        {
            get
            {
                var documents = this.Where( document => ( document.DocumentType == DocumentType.Note ) );
                return documents == null ? null : documents.ToList();
            }
        }


        /// <summary>
        /// Retourne l'acte
        /// </summary>
        public Document Acte
        {
            get
            {
                // Single throws when more than one deed is present; at most one document of type
                // Acte is expected.
                var documents = this.Where( d => d.DocumentType == DocumentType.Acte );
                return documents.Any() ? documents.Single() : null;
            }
        }
        /// <summary>
        /// Retourne le récapitulatif d'annexe.
        /// </summary>
        public Document AnnexeRecapitulative
        {
            get
            {
                // At most one summary annex is expected; two would make Single throw.
                var documents = this.Where( d => d.DocumentType == DocumentType.AnnexeRecapitulative );
                return documents.Any() ? documents.Single() : null;
            }
        }
        /// <summary>
        /// Retourne la mention posterieure
        /// </summary>
        public MentionPosterieure MentionPosterieureASigner
        {
            get
            {
                var documents = this.Where( d => d.DocumentType == DocumentType.MentionASigner );
                // The cast throws if a MentionASigner document is not a MentionPosterieure.
                return documents.Any() ? (MentionPosterieure)documents.Single() : null;
            }
        }

        /// <summary>
        /// Retourne la note a signer
        /// </summary>
        public Note NoteASigner
        {
            get
            {
                var documents = this.Where( d => d.DocumentType == DocumentType.NoteASigner );
                return documents.Any() ? (Note)documents.Single() : null;
            }
        }

        /// <summary>
        /// Retourne la mention de conformité
        /// </summary>
        public MentionCopieAuthentique MentionConformite
        {
            get
            {
                // A MentionCopieComplete document of another MentionCopie subtype gives null
                // rather than an exception.
                var documents = this.Where( d => d.DocumentType == DocumentType.MentionCopieComplete );
                var mention = documents.Any() ? (MentionCopie)documents.Single() : null;

                if ( mention is MentionCopieAuthentique ) return (MentionCopieAuthentique)mention;

                return null;
            }
        }

        /// <summary>
        /// Retourne la mention de copie exécutoire
        /// </summary>
        public MentionCopieExecutoire MentionCopieExecutoire
        {
            get
            {
                // Returns null unless the single MentionCopieDelivreEnExecutoire document is a
                // MentionCopieExecutoire.
                var documents = this.Where( d => d.DocumentType == DocumentType.MentionCopieDelivreEnExecutoire );
                var mention = documents.Any() ? (MentionCopie)documents.Single() : null;

                if ( mention is MentionCopieExecutoire ) return (MentionCopieExecutoire)mention;

                return null;
            }
        }

        /// <summary>
        /// Liste des mentions marginales
        /// </summary>
        public List<Document> MentionsLegalesMarginales
        {
            get
            {
                var documents = this.Where( document => document.IsMentionLegaleMarginale );
                return documents == null ? null : documents.ToList();
            }
        }

        /// <summary>
        /// Liste des mentions de publication.
        /// </summary>
        public List<Document> MentionsPublication
        {
            get
            {
                var documents = this.Where( document => document.IsMentionPublication );
                return documents == null ? null : documents.ToList();
            }
        }
    }
}
