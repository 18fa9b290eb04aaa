using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.WinNotaires.AutresOperationsPublies;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;
using EnumTypeMultiDisposition = ZalsaRen.WinNotaires.Common.WinNotaires.AutresOperationsPublies.EnumTypeMultiDisposition;

namespace Ralbenex.WinNotaires.Data.AutresOperationsPublies
{
    [Serializable]
    public class AutreOperationPublie : AutreOperationPublieBase, IValidable
    {
        private readonly AopAct _aopBDD;

        private readonly decimal _numeroActe;

        private bool _isValid;

        public AopAct AopBDD
        {
            get { return _aopBDD; }
        }

        public decimal NumeroActe
        {
            get { return _numeroActe; }
        }

        public Acte Acte { get; set; }

        public DateTime? DateConstitution
        {
            // Empty until Initialize has loaded the deed.
            get { return Acte == null ? (DateTime?) null : Acte.Dats; }
        }

        public AutreOperationPublie(decimal numeroActe)
            : this(new AopAct(), numeroActe)
        {
        }

        public AutreOperationPublie(AopAct dbAopAct, decimal numeroActe)
        {
            _aopBDD = dbAopAct;
            _numeroActe = numeroActe;
        }

        public void Initialize()
        {
            Acte = Acte.GetActe(_numeroActe);
        }

        /// <summary>
        /// charge un aop a partir du numero d'acte, charge un aop vide
        /// s'il ne pas d'aop associe
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static AutreOperationPublie LoadOrCreateFromActNum(decimal numeroActe)
        {
            // Deed numbers below 1 are rejected before any database lookup.
            if (numeroActe < 1)
                throw new ApplicationException("Le numéro d'acte est erroné.");

            // Recherche de l'aop associe a l'acte
            AopAct dbAopAct = AopAct.GetAopActFromActNum(numeroActe);
            // Si on ne trouve pas d'aop associe, on considere qu'il faut en creer un
            if (dbAopAct == null)
                return new AutreOperationPublie(numeroActe);
            return LoadFromAopact(dbAopAct, numeroActe);
        }

        public static AutreOperationPublie LoadOrCreate(decimal numero, decimal numeroActe, bool forceCreation)
        {
            // Numbers below 1 are refused unless the caller explicitly asks for a creation.
            if (numero < 1 && !forceCreation)
                throw new ApplicationException("Le numéro est erroné.");

            // Recherche de l'aop seul
            AopAct dbAopAct = AopAct.GetAopAct(numero);
            // Si on ne trouve pas d'aop associe, on considere qu'il faut en creer un
            if (dbAopAct == null || numero < 1)
                return new AutreOperationPublie(numeroActe);

            return LoadFromAopact(dbAopAct, numeroActe);
        }

        public static AutreOperationPublie LoadFromAopact(AopAct dbAop, decimal numeroActe)
        {
            if (dbAop != null)
                return AopBddToBusiness(dbAop, numeroActe);
            // Reached when a lookup returned null; the load-or-create methods never pass null
            // here.
            throw new ApplicationException("Impossible de trouver la fiche Autre opération publiée (Table aopact).");
        }

        /// <summary>
        /// Mapping des donnees venant de la base vers l'objet business
        /// </summary>
        /// <param name="dbAop">objet de base de donnee</param>
        /// <param name="numeroActe"></param>
        /// <returns>objet business</returns>
        private static AutreOperationPublie AopBddToBusiness(AopAct dbAop, decimal numeroActe)
        {
            // The row is kept as the backing object so that later saves update it rather than
            // inserting a new one.
            var aop = new AutreOperationPublie(dbAop, numeroActe)
            {
                Type = (EnumTypeMultiDisposition) dbAop.Type,
                SousRubrique = dbAop.SousRubrique,
                DispositionDependante = dbAop.DispositionDependante,
                BaseTaxable = dbAop.BaseTaxable,
                MontantCsi = dbAop.MontantCsi,
                TypeMontant = (TypeMontant) dbAop.TypeMontant,
                Texte = dbAop.Texte,
                TypeDroit = (TypeDroit)dbAop.TypeDroit,
                FraisAssiette = dbAop.FraisAssiette,
                TaxeDepartementale = dbAop.TaxeDepartementale,
                DroitFixe = dbAop.DroitFixe,
                IsDirty = false
            };

            return aop;
        }

        #region property validator / persist
        /// <summary>
        /// Indique si l'autre opération publiée a été modifiée
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool IsDirty
        {
            // Unsaved changes come from either layer: the base business fields or the database row
            // itself, so a change made directly on AopBDD also counts as dirty.
            get { return base.IsDirty || _aopBDD.IsDirty(); }
            set { base.IsDirty = value; }
        }

        /// <summary>
        /// Indique si l'autre opération publiée est nouvelle
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNew
        {
            get { return _aopBDD.IsNew(); }
        }

        /// <summary>
        /// Sauvegarde l'aop en base de données
        /// </summary>
        /// <returns>Indique si la sauvegarde s'est bien passée</returns>
        public bool Save()
        {
            if (_aopBDD != null)
            {
                // A new row gets its identifier only at save time, so a record that is never saved
                // never consumes an identifier.
                if (_aopBDD.IsNew())
                    _aopBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.AopAct);

                // The business fields are copied onto the row before it is saved; saving the row
                // alone would persist the values it was loaded with.
                UpdateBase();

                if (_aopBDD.Save())
                {
                    // The dirty flag is cleared only when the row reports a successful save; on
                    // failure the pending changes stay marked.
                    IsDirty = false;
                    return true;
                }
            }
            // Reached when there is no row or when the row's save fails; callers cannot tell the
            // two cases apart.
            return false;
        }

        /// <summary>
        /// Mapping des donnees venant de l'objet business vers la base
        /// </summary>
        public void UpdateBase()
        {
            // The row is always re-linked to this object's deed number, even when it was loaded
            // with another one.
            _aopBDD.ActNum = NumeroActe;
            _aopBDD.Type = (decimal)Type;
            // The title is not loaded back from the row; it is always rebuilt from the description
            // of Type, so it follows the type on every save.
            _aopBDD.Titre = EnumTools.GetDescription(Type);
            _aopBDD.SousRubrique = SousRubrique;
            _aopBDD.DispositionDependante = DispositionDependante;
            _aopBDD.BaseTaxable = BaseTaxable;
            _aopBDD.MontantCsi = MontantCsi;
            _aopBDD.TypeMontant = (decimal)TypeMontant;
            _aopBDD.Texte = Texte;
            _aopBDD.DroitFixe = DroitFixe;
            _aopBDD.TaxeDepartementale = TaxeDepartementale;
            _aopBDD.FraisAssiette = FraisAssiette;
            _aopBDD.TypeDroit = (decimal) TypeDroit;
        }
        #endregion

        #region IValidable Members

        /// <summary>
        /// Retourne true si la fiche "Autres Opérations Publiées est	valide.
        /// </summary>
        public bool IsValid
        {
            // Holds the result of the last Validate call and is false until Validate has run.
            get { return _isValid; }
        }

        /// <summary>
        /// Retourne une liste de message contenant les erreurs et 
        /// avertissements de la fiche "Autres Opérations Publiées.
        /// </summary>
        /// <returns></returns>
        public List<ValidationMessage> Validate()
        {
            var messages = new List<ValidationMessage>();

            // Validation
            ValiderBaseTaxable(messages);

            // Validité
            _isValid = !messages.Any(c => c.MessageType >= MessageType.AvertissementBloquantEnregistrement);

            return messages;
        }

        private void ValiderBaseTaxable(List<ValidationMessage> messages)
        {
        }

        #endregion
    }
}
