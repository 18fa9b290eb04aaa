/*
 * Options for generating a copy: footer text, page-1 numbering, where mentions, notes and annexes
 * go, copy ordering, exclusion of annexes and notes, and the document's LRA identifier. It extends
 * IDisposable, so holders should dispose of it.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract()]
	[ComVisible(true), Guid("445898E4-ACAA-477E-B086-62AF641363C2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOptionsGenerationCopie : IDisposable
    {
        [DispId(1)]
        string TexteDePiedDePage { get; set; }
        [DispId(2)]
        bool IsNumeroterPage1 { get; set; }
        [DispId(3)]
        PositionDesMentionsNotesAnnexes PositionMentionsNotesAnnexes { get; set; }
        [DispId(4)]
        OrdonnancementCopie CopieOrdonnancement { get; set; }
        [DispId(5)]
        bool ExcludeAnnexes { get; set; }
        [DispId(6)]
        bool IgnoreNotes { get; set; }
        /// <summary>
        /// Dispatch ID 7 is unused; existing IDs must not be renumbered.
        /// </summary>
        [DispId(8)]
        string IdentifiantDocumentDansLRA { get; set; }
    }
}
