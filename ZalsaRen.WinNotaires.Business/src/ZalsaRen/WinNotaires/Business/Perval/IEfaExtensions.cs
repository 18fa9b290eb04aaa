namespace ZalsaRen.WinNotaires.Business.Perval
{
    #region Namespaces

    using System;
    using System.Linq;
    using ZalsaRen.Common.Validation;
    using ZalsaRen.WinNotaires.Common;
    using ZalsaRen.WinNotaires.Common.Perval;

    #endregion

    #region Extensions

    /// <summary>
    /// Extensions de la classe IEfa
    /// Les validations sont désormais tirée vers des méthodes d'extensions pour soulager le code des détail de bien
    /// qui pour la plupart implémentent les mêmes validations
    /// </summary>
    public static class IEfaExtensions
    {
        /// <summary>
        /// Met à jour les valeurs Moins de 5 ans et Moins de 5 ans 4.1
        /// </summary>
        public static void UpdateFromEpoqueConstruction(this IEfa iEfa)
        {
            if (iEfa.EpoqueConstruction == EnumEpoqueConstruction.Future)
            {
                iEfa.MoinsDe5Ans4_1 = EnumOni._;
                // A future era has no construction year yet, so the year is cleared and "less than
                // 5 years" becomes undetermined.
                iEfa.AnneeConstruction = string.Empty;
            }
            else if (iEfa.EpoqueConstruction != EnumEpoqueConstruction._)
            {
                // The first bound is used as the upper limit and the last as the lower limit. Any
                // change to the order in which GetYearBoundsFromEpoque returns them would swap the
                // two tests below.
                var borneSupEpoque = PervalEnumTools.GetYearBoundsFromEpoque(iEfa.EpoqueConstruction).First();
                var borneInfEpoque = PervalEnumTools.GetYearBoundsFromEpoque(iEfa.EpoqueConstruction).Last();
                // For example, in 2024 the reference year is 2019. An era starting before 2019
                // cannot all lie within the last five years.
                int anneeRef = DateTime.Now.Year - 5;

                // When neither test holds, MoinsDe5Ans4_1 is left untouched, so an earlier OUI or
                // Indéfini survives. Vide also leaves every field unchanged.
                if (borneInfEpoque < anneeRef)
                    iEfa.MoinsDe5Ans4_1 = EnumOni.Non;
                else if (borneSupEpoque > DateTime.Now.Year)
                    iEfa.MoinsDe5Ans4_1 = EnumOni.Non;
            }
        }

        /// <summary>
        /// Validation de l'objet Edifice Futur d'Achevement pour le format 2008.
        /// </summary>
        public static void ValidateEfaEpoqueConstruction2008(this IEfa iEfa, ValidationResults results)
        {
            // The rule is: in a future-completion state the era must be Passee or
            // BternaireCalendaire. Without that state, any era except Passee is accepted, Vide and
            // Future included.
            bool valideEpoqueConst = ((iEfa.EtatFuturAchevement && ((iEfa.EpoqueConstruction == EnumEpoqueConstruction.Passee) || 
                                                                    (iEfa.EpoqueConstruction == EnumEpoqueConstruction.BternaireCalendaire))) || 
                                        ((!iEfa.EtatFuturAchevement) && (iEfa.EpoqueConstruction != EnumEpoqueConstruction.Passee)));

            if (!valideEpoqueConst)
            {
                results.AddResult(new ValidationResult("Incohérence entre état futur d'achèvement et époque de construction", iEfa, "EtatFuturAchevement", null, null));
                results.AddResult(new ValidationResult("Incohérence entre état futur d'achèvement et époque de construction", iEfa, "EpoqueConstruction", null, null));
            }
        }

        /// <summary>
        /// Validation de l'objet Edifice Futur d'Achevement pour le format 4.1.
        /// </summary>
        public static void ValidateEfaEpoqueConstruction4_1(this IEfa iEfa, ValidationResults results)
        {
            // A complex property that hides the future-completion type is exempt from this rule.
            // Other IEfa implementations are always checked.
            if (iEfa is DetailBienAbstractComplex && !((iEfa as DetailBienAbstractComplex).ShowTypeEtatFuturAchevement))
                return;

            bool valideEpoqueConst = ((iEfa.EtatFuturAchevement4_1 != EnumTypeEtatFuturAchevement._ && 
                                        ((iEfa.EpoqueConstruction == EnumEpoqueConstruction.Passee) || 
                                        (iEfa.EpoqueConstruction == EnumEpoqueConstruction.BternaireCalendaire))) || 
                                        ((iEfa.EtatFuturAchevement4_1 == EnumTypeEtatFuturAchevement._) 
                                        && (iEfa.EpoqueConstruction != EnumEpoqueConstruction.Passee)));

            if (!valideEpoqueConst)
            {
                results.AddResult(new ValidationResult("Incohérence entre état futur d'achèvement et époque de construction", iEfa, "EtatFuturAchevement4_1", null, ValidationCategory.Optionnal));
                results.AddResult(new ValidationResult("Incohérence entre état futur d'achèvement et époque de construction", iEfa, "EpoqueConstruction", null, ValidationCategory.Optionnal));
            }
        }

        /// <summary>
        /// Validation de la cohérence entre l'époque de construction et 'Achevé depuis moins de 5 ans'.
        /// </summary>
        public static void ValidateMoinsAnsEpoqueConstruction(this IEfa iEfa, ValidationResults results)
        {
            bool valideEpoqueConst = true;

            // The bounds are fetched before Vide and Future are ruled out below. So
            // GetYearBoundsFromEpoque must accept those values and return a non-empty sequence, or
            // First throws.
            var borneSupEpoque = PervalEnumTools.GetYearBoundsFromEpoque(iEfa.EpoqueConstruction).First();
            var borneInfEpoque = PervalEnumTools.GetYearBoundsFromEpoque(iEfa.EpoqueConstruction).Last();
            int anneeRef = DateTime.Now.Year - 5;

            // Eras with no year range only accept an undetermined or empty answer. An era that
            // falls entirely inside the last five years and not in the future leaves the result
            // valid whatever the answer is.
            if (iEfa.EpoqueConstruction == EnumEpoqueConstruction._ || iEfa.EpoqueConstruction == EnumEpoqueConstruction.Future)
                valideEpoqueConst = ((iEfa.MoinsDe5Ans4_1 == EnumOni._) || (iEfa.MoinsDe5Ans4_1 == EnumOni._));
            else if (borneInfEpoque < anneeRef)
                valideEpoqueConst = (iEfa.MoinsDe5Ans4_1 == EnumOni.Non);
            else if (borneSupEpoque > DateTime.Now.Year)
                valideEpoqueConst = (iEfa.MoinsDe5Ans4_1 == EnumOni.Non);

            if (!valideEpoqueConst)
            {
                results.AddResult(new ValidationResult("Incohérence entre l'époque de construction et 'Achevé depuis moins de 5 ans'.", iEfa, "MoinsDe5Ans4_1", null, ValidationCategory.Mandatory));
                results.AddResult(new ValidationResult("Incohérence entre l'époque de construction et 'Achevé depuis moins de 5 ans'.", iEfa, "EpoqueConstruction", null, ValidationCategory.Mandatory));
            }
        }

        /// <summary>
        /// Met à jour les variables suivantes à partir de la nouvelle Année de construction
        /// - EpoqueConstruction
        /// - MoinsDe5Ans4_1
        /// - MoinsDe5Ans (bd 2008)
        /// </summary>
        public static void UpdateFromAnneeConstruction(this IEfa iEfa, string anneeConstruction)
        {
            // Récupération de l'année de construction
            int anneeCons = 0;
            // On a non-numeric or empty string the parse fails and anneeCons stays 0. That means
            // an old year, so the flags are set to false and NON.
            int.TryParse(anneeConstruction, out anneeCons);

            // Mise à jour de l'époque de construction (suivant l'année de construction comprise dans les limites de l'époque)
            iEfa.EpoqueConstruction = EnumTransform.GetEnumCodeConstructionFromAnneConstruction(anneeCons);

            // Mise à jour de la case à cocher 'Moins de 5 ans' 4.1 & 2008
            // Si année de construction supérieure à (Année en cours - 5)
            // Alors construction achevée depuis moins de 5 ans
            if (anneeCons > DateTime.Now.Year - 5)
            {
                iEfa.MoinsDe5Ans = true;
                iEfa.MoinsDe5Ans4_1 = EnumOni.Oui;
            }
            else if (anneeCons < DateTime.Now.Year - 5)
            {
                iEfa.MoinsDe5Ans = false;
                iEfa.MoinsDe5Ans4_1 = EnumOni.Non;
            }
        }

        /// <summary>
        /// Met à jour les variables suivantes à partir de l'Année de construction
        /// - EpoqueConstruction
        /// - MoinsDe5Ans4_1
        /// - MoinsDe5Ans (bd 2008)
        /// </summary>
        public static void UpdateFromAnneeConstruction(this IEfa iEfa)
        {
            // This goes through the string overload so that both paths share the same era and flag
            // updates.
            UpdateFromAnneeConstruction(iEfa, iEfa.AnneeConstructionInteger.ToString());
        }

        /// <summary>
        /// Validation d'un Edifice Futur d'Achevement dans le cas où l'Annee de construction est inférieure à l'année donnée.
        /// </summary>
        public static void ValidateAnneeConstructionWarning(this IEfa iEfa, ValidationResults results, int annee)
        {
            if (string.IsNullOrEmpty(iEfa.AnneeConstruction))
                return;

            if(iEfa.AnneeConstructionInteger < annee )
            {
                // The message always says 1700 whatever annee is passed, so callers are expected
                // to pass 1700.
                results.AddResult(new ValidationResult("Attention, inférieur à 1700.", iEfa, "AnneeConstruction", null, ValidationCategory.Optionnal));
            }
        }

        /// <summary>
        /// Validation de la cohérence entre l'année de construction et l'état futur d'achèvement.
        /// </summary>
        public static void ValidateEfaAnneeConstruction2008Warning(this IEfa iEfa, ValidationResults results)
        {
            // The > 999 guard skips years that are not four-digit, including 0 for an empty or
            // unparsed year. The current year itself triggers neither warning.
            if(iEfa.AnneeConstructionInteger > DateTime.Now.Year && (!iEfa.EtatFuturAchevement) && iEfa.AnneeConstructionInteger > 999 )
            {
                results.AddResult(new ValidationResult("Attention, pas d'état futur d'achèvement et postérieur à l'année en cours.", iEfa, "AnneeConstruction",
                    null, null));
            }
            else if( iEfa.AnneeConstructionInteger < DateTime.Now.Year && iEfa.EtatFuturAchevement && iEfa.AnneeConstructionInteger > 999)
            {
                results.AddResult(new ValidationResult("Attention, état futur d'achèvement et antérieur à l'année en cours.", iEfa, "AnneeConstruction",
                    null, null));
            }
        }

        /// <summary>
        /// Validation d'un Edifice Futur d'Achèvement dans le cas où la case 'Moins de 5 ans' n'est pas cochée.
        /// </summary>
        public static void ValidateMoinsDe5AnsEfa2008Mandatory(this IEfa iEfa, ValidationResults results)
        {
            // Moins de 5 an à true si état futur d'achèvement
            if (iEfa.EtatFuturAchevement && !iEfa.MoinsDe5Ans)
            {
                results.AddResult(new ValidationResult("Incohérence entre 'Etat futur d'achèvement' et 'Moins de 5 ans'.", iEfa, "MoinsDe5Ans", null, null));
                results.AddResult(new ValidationResult("Incohérence entre 'Etat futur d'achèvement' et 'Moins de 5 ans'.", iEfa, "EtatFuturAchevement", null, null));
            }
        }

        /// <summary>
        /// Validation d'un Edifice Futur d'Achèvement 4.1 dans le cas où la case 'Moins de 5 ans' n'est pas cochée.
        /// </summary>
        public static void ValidateMoinsDe5AnsEfa4_1Mandatory(this IEfa iEfa, ValidationResults results)
        {
            if (iEfa is DetailBienAbstractComplex && !((iEfa as DetailBienAbstractComplex).ShowTypeEtatFuturAchevement))
                return;

            // When a future-completion type is set, only OUI is accepted. NON, Vide and Indéfini
            // are all rejected.
            if (iEfa.EtatFuturAchevement4_1 != EnumTypeEtatFuturAchevement._ && !(iEfa.MoinsDe5Ans4_1 == EnumOni.Oui))
            {
                results.AddResult(new ValidationResult("Incohérence entre 'Etat futur d'achèvement' et 'Moins de 5 ans'.", iEfa, "MoinsDe5Ans4_1", null, ValidationCategory.Mandatory));
                results.AddResult(new ValidationResult("Incohérence entre 'Etat futur d'achèvement' et 'Moins de 5 ans'.", iEfa, "EtatFuturAchevement4_1", null, ValidationCategory.Mandatory));
            }
        }

        /// <summary>
        /// Validation de la cohérence entre l'année de construction et la case 'Moins de 5 ans'.
        /// </summary>
        public static void ValidateMoinsDe5AnsAnneeConstruction(this IEfa iEfa, ValidationResults results)
        {
            // A gap of exactly 5 years satisfies both branches, so either setting is accepted.
            // For example, 2019 is accepted in 2024 whichever way the box is set.
            bool valideMoinsDe5Ans = (((iEfa.MoinsDe5Ans == true) && (DateTime.Now.Year - iEfa.AnneeConstructionInteger <= 5)) ||
                                        ((iEfa.MoinsDe5Ans == false) && (DateTime.Now.Year - iEfa.AnneeConstructionInteger >= 5)));

            if (!valideMoinsDe5Ans)
            {
                results.AddResult(new ValidationResult("Incohérence entre 'Annee de construction' et 'Moins de 5 ans'.", iEfa, "MoinsDe5Ans", null, null));
                results.AddResult(new ValidationResult("Incohérence entre 'Annee de construction' et 'Moins de 5 ans'.", iEfa, "AnneeConstruction", null, null));
            }
        }

        /// <summary>
        /// Validation 4.1 de la cohérence entre l'année de construction et la case 'Moins de 5 ans'.
        /// </summary>
        public static void ValidateMoinsDe5AnsAnneeConstruction4_1Warning(this IEfa iEfa, ValidationResults results)
        {
            if (string.IsNullOrEmpty(iEfa.AnneeConstruction))
                return;

            // Here any value other than OUI is treated as "no", so Vide or Indéfini with a year
            // less than five years back is reported. A gap of exactly 5 is accepted either way.
            bool valideMoinsDe5Ans = (((iEfa.MoinsDe5Ans4_1 == EnumOni.Oui) && (DateTime.Now.Year - iEfa.AnneeConstructionInteger <= 5)) ||
                                        ((iEfa.MoinsDe5Ans4_1 != EnumOni.Oui) && (DateTime.Now.Year - iEfa.AnneeConstructionInteger >= 5)));

            if (!valideMoinsDe5Ans)
            {
                results.AddResult(new ValidationResult("Incohérence entre 'Annee de construction' et 'Moins de 5 ans'.", iEfa, "MoinsDe5Ans4_1", null, ValidationCategory.Optionnal));
                results.AddResult(new ValidationResult("Incohérence entre 'Annee de construction' et 'Moins de 5 ans'.", iEfa, "AnneeConstruction", null, ValidationCategory.Optionnal));
            }
        }
    }

    #endregion
}
