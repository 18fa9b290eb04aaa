/*
 * Defines copy-mention documents: a shared base class holding annex transfer settings, and two
 * subclasses that each fix the document type they pass to Document. Documents looks these up by
 * type and then checks the concrete class before returning them, so the type fixed in each
 * constructor must stay in step with those lookups.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.PDF
{
    public class MentionCopie : Document
    {
        public bool TransfertDesAnnexes { get; set; }
        public List<string> AnnexesATransferer { get; set; }

        internal MentionCopie()
        {
        }

        /// <summary>
        /// Reorders its arguments for Document's constructor: the working folder goes second and
        /// the mention file path fourth.
        /// </summary>
        protected MentionCopie( String keyDocument, String cheminFichierMentionPublicationEtConformite, DocumentType documentType, String workingFolder, IDonneesTechniquesBase donneesTechniques )
            : base( keyDocument, workingFolder, documentType, cheminFichierMentionPublicationEtConformite, donneesTechniques )
        {
        }
    }
    public class MentionCopieAuthentique : MentionCopie
    {
        private MentionCopieAuthentique()
        {
        }

        /// <summary>
        /// Fixes DocumentType.MentionCopieComplete, the type Documents.MentionConformite searches
        /// for before checking that the found instance is this class.
        /// </summary>
        public MentionCopieAuthentique( String keyDocument, String mentionPublicationEtConformite, String folder, IDonneesTechniquesBase donneesTechniques )
            :
                base( keyDocument, mentionPublicationEtConformite, DocumentType.MentionCopieComplete, folder, donneesTechniques )
        {
        }
    }
    public class MentionCopieExecutoire : MentionCopie
    {
        public Document MentionEntete { get; set; }

        private MentionCopieExecutoire()
        {
        }

        /// <summary>
        /// Fixes DocumentType.MentionCopieDelivreEnExecutoire, the type
        /// Documents.MentionCopieExecutoire looks up and casts to this class.
        /// </summary>
        public MentionCopieExecutoire( String keyDocument, String cheminFichierMentionDelivrance, String folder, IDonneesTechniquesBase donneesTechniques )
            :
                base( keyDocument, cheminFichierMentionDelivrance, DocumentType.MentionCopieDelivreEnExecutoire, folder, donneesTechniques )
        {
        }
    }
}
