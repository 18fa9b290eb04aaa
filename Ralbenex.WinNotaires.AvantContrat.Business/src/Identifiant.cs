using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using RegexValidatorAttribute=ZalsaRen.Common.Validation.Validators.RegexValidatorAttribute;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    [Serializable()]
    [XmlRootAttribute(ElementName="identifiant", IsNullable=false)]    
    [Description("Identifiant de l'avant-contrat")]
    [HasSelfValidation]
    public class Identifiant : DirtyNotifyPropertyChangeBase
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public Identifiant()
        {
        }

        #region Champs

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Non défini dans les règles de gestion pour le champ <see cref="Identifiant.Numero"/>. Pas de numérotation spéciale attendue par les BDI. En attente code alphanumérique BDI.
        /// </remarks>
        /// </para>
        /// </summary>
        protected string _numero; 

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Non défini dans les règles de gestion pour le champ <see cref="Identifiant.Crpcen"/>
        /// Le navigateur impose ici le format d'un entier ou chaine correspondante positif. La représentation interne étant une chaine, le blanc à gauche n'est pas acceptée sous navigateur (sur DataSet exemple '        39027'), pour les BDI.
        /// Là aussi la code doit effectuer au transfert un LeftTrim si besoin et le côté serveur valider s'il y a un problème.
        /// </remarks>
        /// </para>
        /// </summary>
        protected string _crpcen = Parametres.CrpcenEtudePourTeleacte;


        #endregion

        /// <summary>
        /// The XML type is positiveInteger, but the value stays a string and is written as is. The
        /// regex needs exactly five digits: "39027" passes, while " 39027" and "039027" fail.
        /// </summary>
        [XmlElementAttribute(ElementName="crpcen", IsNullable=false, DataType="positiveInteger")]
        [Description("Code crpcen de l’étude émettrice de l’avant-contrat")]
        [RegexValidator(@"^[0-9]{5}$", MessageTemplate = "Cinq chiffres", Ruleset="AvantContrat2010")]
        public string Crpcen
        {
            get { return _crpcen; }
            set
            {
                if (_crpcen != value)
                {
                    _crpcen = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Crpcen));
                }
            }
        }

        /// <summary>
        /// No validator applies, so any text or null passes. With IsNullable=false, a null number
        /// is left out of the XML rather than written as nil.
        /// </summary>
        [XmlElementAttribute(ElementName="numero", IsNullable=false, DataType="string")]
        [Description("Numéro unique d’identification de l’avant-contrat et de la vente au sein de l’étude")]
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    _numero = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Numero));
                }
            }
        }

        [SelfValidation(Ruleset = "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
        }
    }
}
