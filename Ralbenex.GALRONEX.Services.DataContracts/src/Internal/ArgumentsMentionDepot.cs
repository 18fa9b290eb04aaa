using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("93B9EB17-3F95-4A72-B1F5-E6888D0D9D89")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IArgumentsMentionDepot))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters", Name = "ArgumentsMentionDepot")]
    public class ArgumentsMentionDepot : ValidableObject, IArgumentsMentionDepot, IDisposable
    {
        #region Champs de la DataClass

        [DataMember]
        public string MentionDepotBase64 { get; set; }
        [DataMember]
        public string IdentifiantLra { get; set; }
        [DataMember]
        public bool MentionPreteAEtreDeposee { get; set; }
        [DataMember]
        public SchemaEcaase SchemaEcaase { get; set; }

        #endregion

        public override void Validate()
        {
            Validators = new Validators
            {
                new NotNullOrEmptyStringValidator(new Dictionary<string, string>{ { nameof(MentionDepotBase64), MentionDepotBase64 } }),
            };

            base.Validate();
        }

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
                MentionDepotBase64 = null;
            }

            disposed = true;
        }
        #endregion
    }
}
