/*
 * A note document with state, index, label and its own annex list; Documents casts its to-sign
 * note entry to this class.
 */
using System;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.PDF
{
    public class Note : Document
    {
        public string Etat { get; set; }
        public string Index { get; set; }
        /// <summary>
        /// Computed on each read: false when Annexes is null or empty.
        /// </summary>
        public bool HasAnnexes { get => Annexes != null && Annexes.Count > 0; }
        public List<Document> Annexes { get; set; }
        public string LibelleNote { get; set; }
        public string DocumentAndAnnexes { get; set; }
        private Note()
        {
        }

        /// <summary>
        /// Passes the caller's document type through and moves the file path to Document's fourth
        /// argument.
        /// </summary>
        public Note( String keyDocument, String chemin, DocumentType documentType, String workingFolder, IDonneesTechniquesBase donneesTechniques )
            : base( keyDocument, workingFolder, documentType, chemin, donneesTechniques )
        {
        }
    }
}
