using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("A6342102-CD1C-4C89-9F69-B2398E86433F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IArgumentsLimitationsMicen))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters", Name = "ArgumentsLimitationsMicen")]
    public class ArgumentsLimitationsMicen : ValidableObject, IDisposable, IArgumentsLimitationsMicen
    {
        #region Champs de la DataClass

        [DataMember] public int PoidsActeSeulMaxi { get; set; } = 30;
        [DataMember] public int PoidsActeEtMentionsMaxi { get; set; } = 35;
        [DataMember] public int PoidsActeEtMentionsCritique { get; set; } = 40;
        [DataMember] public int NbMentionsMaxi { get; set; } = 20;
        [DataMember] public int PoidsNoteMaxi { get; set; } = 5;
        [DataMember] public int NbNotesMaxi { get; set; } = 20;

        #endregion

        #region IDisposable Support
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
            }

            disposed = true;
        }
        #endregion
    }
}
