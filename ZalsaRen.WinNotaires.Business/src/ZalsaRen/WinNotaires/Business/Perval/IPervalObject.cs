using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using Ralbenex.Common.DataAccess;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Interface commune pour les objet Perval, Bien, Lot
    /// </summary>
    public interface IPervalObject
    {
        /// <summary>
        /// Type d'un bien ou d'un lot de copro dans Winnot
        /// </summary>
        ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval TypeBienPerval { get; set; }

        /// <summary>
        /// Etiquette Climat
        /// </summary>
        EnumEtiquetteClimat EtiquetteClimat { get; set; }

        /// <summary>
        /// Etiquette énergie
        /// </summary>
        EnumEtiquetteEnergie EtiquetteEnergie { get; set; }

        /// <summary>
        /// Détails Perval du bien
        /// </summary>
        SelecteurDetailBien DetailsPerval { get; }

        /// <summary>
        /// Description complète du bien pour Perval
        /// </summary>
        string DescriptionPerval { get; }

        /// <summary>
        /// Dénomination du bien
        /// </summary>
        string Nom { get; }

        #region Propriétés pour MAJ

        /// <summary>
        /// Ville de l'adresse principale
        /// </summary>
        string AdressePrincipaleVille { get; }

        /// <summary>
        /// Adresse principale
        /// </summary>
        string AdressePrincipaleAdresse { get; }

        /// <summary>
        /// Code postal
        /// </summary>
        string CodePostal { get; }
        #endregion

        /// <summary>
        /// Importe les détails de l'objet via la bible
        /// </summary>
        /// <returns>réponse de l'utilisateur</returns>
        SelecteurDetailBien ImporterDetailsBien();

        /// <summary>
        /// Voir InformationPERVAL (marché EST référence)
        /// </summary>
        bool HasDescriptifPerval { get; }

        /// <summary>
        /// Enregistre les données Perval de l'appartement -> validation dans l'appel
        /// </summary>
        /// <returns>Réponse positive si enregistrement</returns>
        bool Save();

        /// <summary>
        /// Implémentation de l'id
        /// </summary>
        decimal PrimaryKey { get; set; }

        /// <summary>
        /// Type d'objet parent à l'interface
        /// </summary>
        TypePervalObject TypePervalObject { get; }

        /// <summary>
        /// Type du bien résultant de la bible
        /// </summary>
        /// <returns>Type reconnu</returns>
        TypeBien TypeBien { get; }

        /// <summary>
        /// Dernier effet relatif
        /// </summary>
        /// <returns>effet relatif retrouvé</returns>
        EffetRelatif LastEffetRelatif { get; }

        /// <summary>
        /// Adresses attachées
        /// </summary>
        /// <returns>Uniquement pour bien -> null si lot</returns>
        AdresseCollection Adresses { get; }

        /// <summary>
        /// Cadastres du bien ou du lot
        /// </summary>
        /// <returns>liste d'objets Cadastre de WinNot</returns>
        IList<Cadastre> Cadastres { get; }

        /// <summary>
        /// Actes attachés
        /// </summary>
        /// <returns>Actes liées au bien ou au lot dans la base</returns>
        List<Acte> GetActesLies();
    }

    /// <summary>
    /// Values start at 1, so 0 in this enum means no type set.
    /// </summary>
    public enum TypePervalObject
    {
        /// <summary>
        /// Adresses returns null for Lot, so callers must test the type or check for null.
        /// </summary>
        Bien = 1, Lot = 2
    }
}
