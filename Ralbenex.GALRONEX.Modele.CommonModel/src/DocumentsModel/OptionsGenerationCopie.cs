/*
 * Carries the options for generating a copy of a document: footer text, whether page 1 is
 * numbered, where mentions, notes and annexes are placed, the ordering of the copy, whether
 * annexes and notes are left out, a document identifier and the number of each kind of copy. The
 * type is serialized as a data contract and exposed to COM. The field-backed properties raise
 * PropertyChanged only when the value actually changes. The auto-properties at the end raise
 * nothing, so anything bound to them is not told when they change.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;
#endregion

namespace Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel
{
    /// <summary>
    /// The fixed Guid gives COM a stable class id, and with ClassInterfaceType.None, COM clients
    /// reach the object only through IOptionsGenerationCopie.
    /// </summary>
    [DataContract, Guid("CF70E771-6D7A-4F90-B2C2-823A7A24F574"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IOptionsGenerationCopie)), ComVisible(true)]
    public class OptionsGenerationCopie : ValidableObject, INotifyPropertyChanged, IOptionsGenerationCopie, IDisposable
    {
        #region Membres
        /// <summary>
        /// The footer text is serialized through this field, while every other serialized value
        /// goes through its property; members without DataMember are left out of the contract.
        /// </summary>
        [DataMember]
        private string _texteDePiedDePage;
        private bool _isNumeroterPage1;
        private PositionDesMentionsNotesAnnexes _positionMentionsNotesAnnexes;
        private OrdonnancementCopie _copieOrdonnancement;
        private bool _excludeAnnexes;
        private bool _ignoreNote;
        #endregion

        #region Proprietes
        public string TexteDePiedDePage
        {
            get { return _texteDePiedDePage; }
            set 
            {
                // String inequality here is ordinal and case-sensitive, so changing only the case
                // of the footer text does raise an event.
                if (_texteDePiedDePage != value)
                {
                    _texteDePiedDePage = value;
                    NotifyPropertyChanged("TexteDePiedDePage");
                }
            }
        }

        [DataMember]
        public bool IsNumeroterPage1
        {
            get { return _isNumeroterPage1; }
            set
            {
                if (_isNumeroterPage1 != value)
                {
                    _isNumeroterPage1 = value;
                    NotifyPropertyChanged("IsNumeroterPage1");
                }
            }
        }

        [DataMember]
        public PositionDesMentionsNotesAnnexes PositionMentionsNotesAnnexes
        {
            get { return _positionMentionsNotesAnnexes; }
            set
            {
                if (_positionMentionsNotesAnnexes != value)
                {
                    _positionMentionsNotesAnnexes = value;
                    NotifyPropertyChanged("PositionMentionsNotesAnnexes");
                }
            }
        }

        [DataMember]
        public OrdonnancementCopie CopieOrdonnancement
        {
            get { return _copieOrdonnancement; }
            set
            {
                if (_copieOrdonnancement != value)
                {
                    _copieOrdonnancement = value;
                    NotifyPropertyChanged("CopieOrdonnancement");
                }
            }
        }

        [DataMember]
        public bool ExcludeAnnexes
        {
            get { return _excludeAnnexes; }
            set
            {
                if (_excludeAnnexes != value)
                {
                    _excludeAnnexes = value;
                    NotifyPropertyChanged("ExcludeAnnexes");
                }
            }
        }

        [DataMember]
        public bool IgnoreNotes
        {
            // The property and event are named IgnoreNotes, while the backing field is
            // _ignoreNote; the data contract member uses the property name.
            get { return _ignoreNote; }
            set
            {
                if (_ignoreNote != value)
                {
                    _ignoreNote = value;
                    NotifyPropertyChanged("IgnoreNotes");
                }
            }
        }

        [DataMember]
        public string IdentifiantDocumentDansLRA { get; set; }

        /// <summary>The copy asked for, how many of each kind, and who receives the enforceable copy.</summary>
        [DataMember] public NatureDocument NatureDocument { get; set; }
        /// <summary>
        /// The setters do no range check, so zero or negative counts are stored as given.
        /// </summary>
        [DataMember] public int NbCopiesSimple { get; set; }
        [DataMember] public int NbCopiesAuthentique { get; set; }
        [DataMember] public int NbCopiesExecutoire { get; set; }
        [DataMember] public string DestinataireCopieExecutoire { get; set; }
        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscriber, the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        private bool disposed = false;

        /// <summary>
        /// The flag makes Dispose idempotent; unlike BitmapOSF, this does not call
        /// GC.SuppressFinalize.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }

        #endregion
    }
}
