using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Classe acceuillant toutes les arguments utilisés pour le calcul de l'impôt.
    /// </summary>
    public partial class Arguments
    {
        #region Cedant

        /// <summary>
        /// Argument 2: Cédant
        /// </summary>
        public class Cedant : ComparableType<Cedant>, IArgument
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="constituantPP">
            /// Constituant du dossier d'impôt.
            /// </param>
            /// <param name="nature">
            /// Nature du cédant: Personne Physique, Personne Morale Française, Personne Morale Etrangère.
            /// </param>
            /// <param name="residence">
            /// Résidence du cédant: France, UE, Hors UE.
            /// </param>
            /// <param name="paysCedant">
            /// Pays du cédant.
            /// </param>
            /// <param name="codePostal">
            /// Code postal du cédant.
            /// </param>
            /// <param name="ville">
            /// Ville du cédant.
            /// </param>
            public Cedant(CedantPPConstituant constituantPP, CedantNature nature, CedantResidence residence, string paysCedant, string codePostal, string ville)
            {
                // All six values are stored as given, with no checks. Empty or null strings are
                // handled later by the residence tests.
                this._constituantPP = constituantPP;
                this._nature = nature;
                this._residence = residence;

                this._paysCedant = paysCedant;
                this._ville = ville;
                this._codePostal = codePostal;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Code postal du cédant provenant soit de la commune indiquée, soit du lieu de passation des actes.
            /// </summary>
            public string CodePostal
            {
                get { return this._codePostal; }
                set { this._codePostal = value; }
            }

            /// <summary>
            /// Retourne ou définit la Ville du cédant.
            /// </summary>
            public string Ville
            {
                get { return this._ville; }
                set { this._ville = value; }
            }

            /// <summary>
            /// Retourne ou définit le Pays du cédant.
            /// </summary>
            public string PaysCedant
            {
                get { return this._paysCedant; }
                set { this._paysCedant = value; }
            }

            /// <summary>
            /// Constituant du dossier d'impôt.
            /// </summary>
            public CedantPPConstituant ConstituantPP
            {
                get { return this._constituantPP; }
                set { this._constituantPP = value; }
            }

            /// <summary>
            /// Nature du cédant: Personne Physique, Personne Morale Française, Personne Morale Etrangère.
            /// </summary>
            public CedantNature Nature
            {
                get { return this._nature; }
                set { this._nature = value; }
            }

            /// <summary>
            /// Résidence du cédant: France, UE, Hors UE.
            /// </summary>
            public CedantResidence Residence
            {
                get { return this._residence; }
                set { this._residence = value; }
            }

            /// <summary>
            /// Montant d'un Abattement fixe par défaut (1000€ pour les cessions de personnes physiques).
            /// </summary>
            public decimal DefaultAbattementFixe
            {
                get
                {
                    // Only a natural person gets the couple amount. Every other nature falls
                    // through to 1000.
                    if (this.Nature == CedantNature.PersonnePhysique)
                    {
                        switch (this.ConstituantPP)
                        {
                            // For a single seller the default is 1000; for a couple it is doubled
                            // to 2000.
                            case CedantPPConstituant.CedantSeul: return 1000m;
                            case CedantPPConstituant.CoupleCedant: return 2000m;
                        }
                    }

                    // This covers other natures and any other ConstituantPP value.
                    return 1000m;
                }
            }

            /// <summary>
            /// Indique si le cédant réside dans un Etat EEE à fiscalité privilégiée
            /// </summary>
            /// <param name="constantes2048">
            /// Constantes du calcul.
            /// </param>
            /// <returns>
            /// Vrai si la résidence du cédant est surtaxée.
            /// </returns>
            public bool IsEtatEEESurtaxe(IConstantes2048 constantes2048)
            {
                //  Départements français
                {
                    // For a France resident only the postal code matters. The method returns here
                    // and never reaches the country test below.
                    if (this._residence == CedantResidence.France)
                    {
                        // Without a postal code no department can be matched, so the result is
                        // false.
                        if (string.IsNullOrEmpty(this._codePostal) == true)
                            return false;

                        // With no configured list, nothing counts as taxed at the higher rate.
                        if (constantes2048.DepartementsFrancaisSurtaxes == null)
                            return false;

                        // The match is a prefix test on the postal code. For example, code "97400"
                        // matches the entry "974" and also "97", so list entries of different
                        // lengths can overlap.
                        return constantes2048.DepartementsFrancaisSurtaxes.Any(codeDepartement => this._codePostal.StartsWith(codeDepartement));
                    }
                }

                //  Royaume Uni
                {
                    // This branch applies only when the country is the United Kingdom, compared
                    // case-insensitively. Any other non-France residence returns false at the end.
                    if (this._paysCedant != null && this._paysCedant.Equals("ROYAUME-UNI", StringComparison.OrdinalIgnoreCase))
                    {
                        // The territory is read from the city field; without it, no territory can
                        // match.
                        if (string.IsNullOrEmpty(this._ville) == true)
                            return false;

                        if (constantes2048.EtatsRoyaumeUniSurtaxes == null)
                            return false;

                        // The city is trimmed so that spaces around the name do not prevent an
                        // exact match.
                        String villeTrim = _ville.Trim();

                        // A city matches a configured territory either exactly or as its last
                        // word. For example, "St Peter Port Guernsey" matches "Guernsey".
                        foreach (String etat in constantes2048.EtatsRoyaumeUniSurtaxes)
                        {
                            if (villeTrim.Equals(etat, StringComparison.OrdinalIgnoreCase) == true)
                                return true;

                            // The leading space keeps a partial word from matching. For example,
                            // "XGuernsey" does not match "Guernsey".
                            if (villeTrim.EndsWith(" " + etat, StringComparison.OrdinalIgnoreCase) == true)
                                return true;
                        }

                        return false;
                    }
                }

                return false;
            }

            /// <summary>
            /// Indique si le cédant réside dans un Etat ou territoire non coopératif
            /// </summary>
            /// <param name="constantes2048">
            /// Constantes du calcul.
            /// </param>
            /// <returns>
            /// Vrai si le cédant réside dans un Etat ou territoire non coopératif.
            /// </returns>
            public bool IsEtatsNonCooperatifs(IConstantes2048 constantes2048)
            {
                // A France resident is never treated as non-cooperative, whatever the country or
                // city strings hold.
                if (this.Residence == CedantResidence.France)
                    return false;

                return IsEtatsNonCooperatifs(this._paysCedant, this._ville, constantes2048);
            }

            /// <summary>
            /// Indique si la resience en paramètre réside dans un Etat ou territoire non coopératif
            /// </summary>
            /// <param name="pays">
            /// Pays de résidence.
            /// </param>
            /// <param name="ville">
            /// Ville de résidence.
            /// </param>
            /// <param name="constantes2048">
            /// Constantes du calcul.
            /// </param>
            /// <returns>
            /// Vrai si la résidence se situe dans un Etat ou territoire non coopératif.
            /// </returns>
            public static bool IsEtatsNonCooperatifs(string pays, string ville, IConstantes2048 constantes2048)
            {
                // Compares the country with "FRANCE" through the EqualsIgnoreCase helper before
                // the null test below.
                if (pays.EqualsIgnoreCase("FRANCE"))
                    return false;

                //  Non-coopératif
                if (constantes2048.EtatsNonCooperatifs == null)
                    return false;

                // Without a country, only the country-based checks below would apply, so the
                // result is false.
                if (pays == null)
                    return false;

                // The country name is compared exactly, ignoring case, against each configured
                // entry.
                if (constantes2048.EtatsNonCooperatifs.Any(etat => pays.Equals(etat, StringComparison.OrdinalIgnoreCase)))
                    return true;

                // When the country does not match, the city can still match a listed territory.
                if (string.IsNullOrEmpty(ville) == true)
                    return false;

                String villeTrim = ville.Trim();

                // Uses the same whole-name or trailing-word rule as IsEtatEEESurtaxe, applied to
                // the same list as the country test.
                foreach (String etat in constantes2048.EtatsNonCooperatifs)
                {
                    if (villeTrim.Equals(etat, StringComparison.OrdinalIgnoreCase) == true)
                        return true;

                    if (villeTrim.EndsWith(" " + etat, StringComparison.OrdinalIgnoreCase) == true)
                        return true;
                }

                return false;
            }

            #endregion

            #region Méthodes

            /// <summary>
            /// Retourne la valeur de l'argument.
            /// </summary>
            /// <returns>
            /// La valeur de l'argument.
            /// </returns>
            public override string ToString()
            {
                // Produces a composite key from all fields except the country, for example
                // "CedantSeul-PersonnePhysique-France-75001-Paris".
                return this.ConstituantPP.ToString() + "-" + this.Nature.ToString() + "-" + this.Residence.ToString() + "-" + this.CodePostal + "-" + this.Ville;
            }

            /// <summary>
            /// Effectue la validation de l'instance de l'argument.
            /// </summary>
            /// <param name="instance">
            /// Instance de l'argument à valider.
            /// </param>
            /// <param name="erreurs">
            /// Collection des erreurs survenues pendant la validation de l'instance de l'argument.
            /// </param>
            public static void Valider(Arguments.Cedant instance, List<string> erreurs)
            {
                // Only null is reported. Empty strings and enum values are accepted as they are.
                if (instance == null)
                    erreurs.Add("Caractéristiques du cédant : indéfinies.");
            }

            #endregion

            #region Membres Privés

            /// <summary>
            /// The string fields start empty rather than null, unless the constructor or a setter
            /// assigns null.
            /// </summary>
            private string _codePostal = string.Empty;
            private string _ville = string.Empty;
            private string _paysCedant = string.Empty;

            private CedantPPConstituant _constituantPP = CedantPPConstituant.CedantSeul;
            private CedantNature _nature = CedantNature.PersonnePhysique;
            /// <summary>
            /// Residence defaults to Autre, so a Cedant built without explicit values is not
            /// treated as a France resident.
            /// </summary>
            private CedantResidence _residence = CedantResidence.Autre;

            #endregion
        }

        #endregion
    }
}
