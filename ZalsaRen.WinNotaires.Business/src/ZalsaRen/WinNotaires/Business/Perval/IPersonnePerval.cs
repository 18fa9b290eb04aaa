/*
 * Contract for a person in Perval data: identifier, natural-person flag, quality, marital status,
 * profession, category and a list of nationalities, plus cloning and a label.
 */
using System;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public interface IPersonnePerval : ICloneable, Ralbenex.Common.ILibelle
    {
        string Identifiant { get; set; }

        System.Boolean IsPersonnePhysique { get; set; }

        QualitePersonne Qualite { get; set; }

        EnumSituationMatrimoniale StatutMatrimonial { get; set; }

        string Profession { get; set; }

        EnumProfession2008 CategorieSocioProfesionnelle { get; set; }

        /// <summary>
        /// Liste des nationalités Perval
        /// </summary>
        BindingList<string> Nationalites { get; }

        /// <summary>
        /// Takes its values from another person, beside the Clone that ICloneable provides.
        /// </summary>
        void CopyFrom(IPersonnePerval source);
    }
}
