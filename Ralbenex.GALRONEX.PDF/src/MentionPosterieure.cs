/*
 * A mention document carrying its nature, an index and its own annex list; Documents casts its
 * to-sign mention entry to this class.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.PDF
{
    public class MentionPosterieure : Document
    {
        public NatureMention Nature { get; set; }
        public string IndexMention { get; set; }
        /// <summary>
        /// Computed on each read: false when Annexes is null or empty.
        /// </summary>
        public bool HasAnnexes { get => Annexes != null && Annexes.Count > 0; }
        public List<Document> Annexes { get; set; }
        public string DocumentAndAnnexes { get; set; }
        private MentionPosterieure()
        {
        }

        /// <summary>
        /// Passes the caller's document type through and moves the file path to Document's fourth
        /// argument.
        /// </summary>
        public MentionPosterieure( String keyDocument, String chemin, DocumentType documentType, String workingFolder, IDonneesTechniquesBase donneesTechniques )
            : base( keyDocument, workingFolder, documentType, chemin, donneesTechniques )
        {
        }
    }
}
