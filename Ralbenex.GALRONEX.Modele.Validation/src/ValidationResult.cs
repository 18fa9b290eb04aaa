using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    /// <summary>
    /// Résultat de la validation d'une règle
    /// </summary>
    [DataContract]
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("13317F88-BA8E-4C57-86F2-F4C9FB4B2F49")]
    [ComDefaultInterface(typeof(IValidationResult))]
    [ComVisible(true)]
    public class ValidationResult : IValidationResult
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ValidationResult()
        {
            // A new result counts as valid until a rule sets another error code.
            CodeErreur = Enumerations.Erreurs.SUCCES;
        }

        /// <summary>
        /// Le résultat de la validation d'une règle
        /// </summary>
        [DataMember]
        public bool IsValid
        {
            // Derived from CodeErreur alone; any code other than SUCCES makes the result invalid.
            get
            {
                return this.CodeErreur == Enumerations.Erreurs.SUCCES;
            }
        }
        /// <summary>
        /// Code d'erreur associé
        /// </summary>
        [DataMember]
        public Enumerations.Erreurs CodeErreur { set; get; }

        /// <summary>
        /// Remarque associée
        /// </summary>
        [DataMember]
        public string Remark { set; get; }
    }
}
