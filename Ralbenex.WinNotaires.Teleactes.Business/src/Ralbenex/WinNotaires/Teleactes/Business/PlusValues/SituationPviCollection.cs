/*
 * Turns plus-value records into a flat list of situations that serializes to XML, and compares two
 * such lists. CreateFrom reads each record's 2048 form and adds one SituationPvi for every seller
 * identifier of a transferred property that has a non-blank identifier. Each entry copies the
 * three exemption clauses, cut to 300 characters, and sets an indicator that is true when the
 * matching clause is empty. Equals compares the entries position by position, so order counts.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Ralbenex.WinNotaires.Teleactes.Common.Livre;
using Ralbenex.WinNotaires.Teleactes.Business.Livre;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// The serializer writes the list as a root element named Synthese-pvi, with one child per
    /// entry.
    /// </summary>
    [XmlType(TypeName = "Synthese-pvi")]
    [XmlRoot("Synthese-pvi", IsNullable = false)]
    public class SituationPviCollection : BindingList<SituationPvi>
    {
        //-----------------------------------------------------------------------------
        // accesseurs
        //-----------------------------------------------------------------------------
        #region accesseurs

        public SituationPvi this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        #endregion accesseurs

        //-----------------------------------------------------------------------------
        // méthodes publiques
        //-----------------------------------------------------------------------------
        #region méthodes publiques

        /// <summary>
        /// Compare deux objets de type SituationPviCollection
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null or any other type is never equal.
            SituationPviCollection coll = obj as SituationPviCollection;
            if (coll == null)
                return false;

            // A length check first keeps coll[i] within range in the loop below.
            if (this.Count != coll.Count)
                return false;

            for (int i = 0; i < this.Count; i++)
            {
                // Entries are compared at the same index, so two lists holding the same items in
                // another order are not equal.
                if (!this[i].Equals(coll[i]))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion méthodes publiques

        //-----------------------------------------------------------------------------
        // méthodes internes
        //-----------------------------------------------------------------------------
        #region méthodes internes

        internal static SituationPviCollection CreateFrom(VersionProjet versionTeleactes,PlusValuesImmoCollection plusValuesImmoCollection)
        {
            // Always returns a list, which is empty when the input is null, empty, or has no
            // usable record.
            SituationPviCollection situationCollection = new SituationPviCollection();
            
            if (plusValuesImmoCollection != null
                && plusValuesImmoCollection.Count > 0)
            {
                foreach (PlusValuesImmo item in plusValuesImmoCollection)
                {
                    // Records without a form, property, seller or seller identifier are skipped
                    // instead of producing partial entries.
                    if (item != null
                        && item.Formulaire2048 != null
                        && item.Formulaire2048.BienCede != null
                        && item.Formulaire2048.Cedant != null
                        && item.Formulaire2048.Cedant.Identifiants != null
                        && item.Formulaire2048.Cedant.Identifiants.Count > 0)
                    {
                        string strIdTA = item.Formulaire2048.BienCede.IdentifiantTa;

                        // The Trim check also rejects identifiers that are only spaces, but the
                        // stored value keeps its original spacing.
                        if (!string.IsNullOrEmpty(strIdTA)
                            && !string.IsNullOrEmpty(strIdTA.Trim()))
                        {
                            // One entry per seller identifier: a property with two identifiers
                            // gives two entries that share IdentifiantImmeuble.
                            foreach (object identifiant in item.Formulaire2048.Cedant.Identifiants)
                            {
                                // Each indicator is true only when its clause is the empty string.
                                // Each legal mention keeps at most 300 characters: a 450-character
                                // clause keeps its first 300, and a 120-character one is kept
                                // whole.
                                situationCollection.Add
                                    (
                                        new SituationPvi()
                                        {
                                            IdentifiantImmeuble = strIdTA,
                                            IdentifiantPersonne = identifiant.ToString(),
                                            IdentifiantDeclaration = item.IdDepotPvi,
                                            IndicateurDeclarationPVI = item.ClauseExonerationPVI == string.Empty ? true : false,
                                            MentionLegalePVI = item.ClauseExonerationPVI.Substring(0, System.Math.Min(item.ClauseExonerationPVI.Length, 300)),
                                            IndicateurDeclarationTFCTC = item.ClauseExonerationTFCTC == string.Empty ? true : false,
                                            MentionLegaleTFCTC = item.ClauseExonerationTFCTC.Substring(0, System.Math.Min(item.ClauseExonerationTFCTC.Length, 300)),
                                            IndicateurDeclarationTCTNRC = item.ClauseExonerationTCTNRC == string.Empty ? true : false,
                                            MentionLegaleTCTNRC = item.ClauseExonerationTCTNRC.Substring(0, System.Math.Min(item.ClauseExonerationTCTNRC.Length, 300))
                                        }
                                    );
                            }
                        }
                    }
                }
            }

            // Entries follow the order of the records, and then the order of the identifiers
            // within each record.
            return situationCollection;
        }

        #endregion méthodes internes
    }
}
