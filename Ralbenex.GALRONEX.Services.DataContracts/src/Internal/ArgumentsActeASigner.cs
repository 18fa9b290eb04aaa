using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("FBD86B88-42F6-4DC4-8ADD-611A39B138BD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IArgumentsActeASigner))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters", Name = "ArgumentsActeASigner")]
    public class ArgumentsActeASigner : ValidableObject, IDisposable, IArgumentsActeASigner
    {
        [DataMember]
        public string SeanceADistanceID { get; set; }
        [DataMember]
        public string ActeImparfait { get; set; }
        [DataMember]
        public Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature.CadreSignaturePreferences CadreSignaturePreferences { get; set; }
        [DataMember]
        public bool SeanceLectureTerminee { get; set; }
        [DataMember]
        public bool SeanceSignatureCommencee { get; set; }
        [DataMember]
        public bool SeanceSignatureTerminee { get; set; }
        /// <summary>
        /// Contient le chrono micen ou le chrono hub de l'acte dans le cas d'un processus electronique
        /// </summary>
        [DataMember]
        public string NewChronoMicen { get; set; }
        [DataMember]
        public string EchecDepotDescription { get; set; }
        [DataMember]
        public SchemaEcaase SchemaEcaase { get; set; }

        public override void Validate()
        {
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
                ActeImparfait = null;
                CadreSignaturePreferences?.Dispose(); CadreSignaturePreferences = null;
            }

            disposed = true;
        }
        #endregion
    }
}
