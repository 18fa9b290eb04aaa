/*
 * Converts WinNot database records into Teleactes document objects. Clients become natural or
 * legal persons with civil status, matrimonial regime, legal category and RCS data. A property
 * (Bien) becomes a collection of ImmeubleType entries holding an address, cadastral references
 * grouped into volumes, co-ownership lots and published formalities. BienToImmeubles is the entry
 * point for properties: daughter co-ownerships and properties with EDD go through OptimizeLoading
 * and LotsBedToImmeubles, and the rest go through Desaact2Immeuble. Both paths start each immeuble
 * with InitImmeubleTeleactes and build every cadastral reference through AddCadastreFromWinnot,
 * which resolves communes through GetTopad. The static ImportAdresse flag is shared by every
 * caller and changes how all addresses are built.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZalsaRen.Common;
using ZalsaRen.Common.Text;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using NatureImmeubleAvecSansEdd = ZalsaRen.WinNotaires.Common.Teleactes.NatureImmeubleAvecSansEdd;
using Ralbenex.Common.Data;
using CategorieJuridiqueDeuxChiffres = ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueDeuxChiffres;
using CategorieJuridiqueQuatreChiffres = ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueQuatreChiffres;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Stateless apart from ImportAdresse: every method builds new Teleactes objects from the
    /// WinNot objects it is given and returns them. A few methods also write back to their inputs,
    /// such as the client's Telex and the EDD lists attached to lots and cadastres.
    /// </summary>
    public static class WinnotDataImporter
    {
        /// <summary>
        /// Process-wide switch read by both address builders. When true, addresses go through full
        /// normalisation and may come back null. When false, a minimal AdresseType is copied field
        /// by field and is never null. Changing it affects every later import in the process, not
        /// only the current one.
        /// </summary>
        internal static bool ImportAdresse = true;

        #region Importation Client Winnot --> Teleactes

        /// <summary>
        /// With ImportAdresse false, only city, postal code and the first address line are copied.
        /// Adresse2 and Pays are dropped and no normalisation runs.
        /// </summary>
        public static AdresseType ClientWinnotToAdresseTeleactes(Client client)
        {
            return ImportAdresse ? ObjectWinnotToAdresseTeleactes(client) : new AdresseType
                                                                                {
                                                                                    Localite = client.Ville,
                                                                                    Code_postal = client.CodePostal,
                                                                                    Voie = client.Adresse1
                                                                                };
        }

        /// <summary>
        /// The short form copies only city and postal code. It has no street line, unlike the
        /// client variant.
        /// </summary>
        public static AdresseType DesaactWinnotToAdresseTeleactes(Bien bien)
        {
            return ImportAdresse ? ObjectWinnotToAdresseTeleactes(bien) : new AdresseType
                                                                              {
                                                                                  Localite = bien.Ville,
                                                                                  Code_postal = bien.CodePostal
                                                                              };
        }

        /// <summary>
        /// Accepts either a Client or a Bien and first collects two lines, city, postal code and
        /// country into locals. For any other object type all locals stay empty, so it takes the
        /// non-France branch with empty values. French addresses go through
        /// AdresseType.NormalizeAdresse. Foreign ones are copied raw into Ligne2, Ligne3, Localite
        /// and Libelle_pays. An address that IsEmpty reports as empty is returned as null, so
        /// callers must handle null.
        /// </summary>
        private static AdresseType ObjectWinnotToAdresseTeleactes(object obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            var newAdresse = new AdresseType();
            var ligne1 = string.Empty;
            var ligne2 = string.Empty;
            var ville = string.Empty;
            var codePostal = string.Empty;
            var pays = string.Empty;

            var client = obj as Client;
            var bien = obj as Bien;

            if (client != null)
            {
                ligne1 = client.Adresse1;
                ligne2 = client.Adresse2;
                ville = client.Ville;
                codePostal = client.CodePostal;
                // A blank client country is treated as France, so the normalising branch below is
                // used for it.
                pays = string.IsNullOrEmpty(client.Pays) ? "FRANCE" : client.Pays;
            }
            else if (bien != null)
            {
                // A Bien with structured addresses uses its principal address. If the list is
                // non-empty but has no principal entry, every local stays empty and the non-France
                // branch runs with empty values.
                if (bien.Adresses != null && bien.Adresses.Count > 0)
                {
                    var adresse = bien.Adresses.GetAdressePrincipale();
                    if (adresse != null)
                    {
                        ligne1 = adresse.LigneAdresseSimple;
                        ligne2 = adresse.Ligne1;
                        ville = adresse.LibelleCommune;
                        codePostal = adresse.CodePostal;
                        // Unlike the other branches, the country of a property address is not
                        // defaulted, so a null Pays is treated as empty.
                        pays = adresse.Pays ?? string.Empty;
                    }
                }
                else
                {
                    ligne1 = bien.Adresse;
                    ligne2 = bien.Adresse2;
                    ville = bien.Ville;
                    codePostal = bien.CodePostal;
                    // Legacy flat address fields on a Bien carry no country, so France is assumed.
                    pays = "FRANCE";
                }
            }

            // pays is never null at this point, because every branch assigns a non-null string.
            // The comparison is case-insensitive after trimming, so " france " counts as France.
            if (pays.Trim().EqualsIgnoreCase("FRANCE"))
            {
                // A city field that holds only the word FRANCE is not normalised. Only Localite is
                // set to "FRANCE" and the street lines are dropped. An empty city and any other
                // city both normalise.
                if (!string.IsNullOrEmpty(ville) && ville.ToUpper().Trim() != "FRANCE")
                    AdresseType.NormalizeAdresse(newAdresse, ligne1, ligne2, ville, codePostal, pays);
                else if (string.IsNullOrEmpty(ville))
                    AdresseType.NormalizeAdresse(newAdresse, ligne1, ligne2, ville, codePostal, pays);
                else
                    newAdresse.Localite = "FRANCE";
            }
            else
            {
                // Foreign addresses skip normalisation. The first address line goes to Ligne2 and
                // the second to Ligne3, and the country is upper-cased after trimming.
                newAdresse.Ligne2 = ligne1;
                newAdresse.Ligne3 = ligne2;
                newAdresse.Localite = ville;
                newAdresse.Libelle_pays = pays.Trim().ToUpper();
            }
            if (newAdresse.IsEmpty())
                newAdresse = null;

            return newAdresse;
        }

        public static PersonnePhysiqueType Client2PersonnePhysique(Client client)
        {
            // The client number is converted to text and trimmed to form the Teleactes identifier.
            return Client2PersonnePhysique(client, client.Num.ToString().Trim());
        }

        /// <summary>
        /// Builds a natural person in a fixed order. Spouse name and matrimonial regime come first,
        /// then civil status, then a single address, then e-mail and profession. The order matters
        /// because FillRegimeMatrimonial can clear Nom_conjoint, which is set just before it.
        /// </summary>
        public static PersonnePhysiqueType Client2PersonnePhysique(this Client client, string idClient)
        {
            var newPersonne = new PersonnePhysiqueType();
            // FillEtatCivil writes into Etat_civil without checking it, so it must be non-null
            // before that call.
            if (newPersonne.Etat_civil == null)
                newPersonne.Etat_civil = new EtatCivilType();

            newPersonne.Identifiant = idClient;
            newPersonne.IsClientPersonnePhysiqueDeWinNot = true;
            //Récupération des informations de l'époux
            if (client.Situation == SituationMatrimonialeClient.Marie
                || client.Conjoint != null)
            {
                var isClientMarie = true;
                var isClientConjointMarie = true;
                // Single clients, minor or adult, get no spouse name and no regime, even when a
                // Conjoint is attached.
                if (client.Situation == SituationMatrimonialeClient.CelibataireMajeur || client.Situation == SituationMatrimonialeClient.CelibataireMineur)
                    isClientMarie = false;
                // A widowed client still gets a matrimonial regime from the record, but no spouse
                // name.
                if (client.Situation == SituationMatrimonialeClient.Veuf)
                    isClientConjointMarie = false;

                if (isClientMarie)
                {
                    var conjointdb = client.FicheSituationMatrimoniale;
                    if (conjointdb != null)
                    {
                        // The regime number is derived in three steps. Coregc is the base, a
                        // positive Co_nregc overrides it, and a divorce situation forces 11. For
                        // example, Coregc 1 with Co_nregc 9 gives 9, and any divorce gives 11
                        // whatever the other two fields hold.
                        var numeroregime = (int)conjointdb.Coregc;
                        if (conjointdb.Co_nregc > 0)
                            numeroregime = (int)conjointdb.Co_nregc;
                        if (conjointdb.Situation == TypeEvenementEtatCivil.Divorce)
                            numeroregime = 11;

                        var conjoint = client.Conjoint;
                        if (conjoint != null && isClientConjointMarie)
                        {
                            // The spouse name is prefixed with the particule when there is one. If
                            // a particule exists but the name is empty, Nom_conjoint is left unset
                            // rather than holding the particule alone.
                            if (String.IsNullOrEmpty(conjoint.Particule))
                                newPersonne.Nom_conjoint = conjoint.Nom;
                            else if (!string.IsNullOrEmpty(conjoint.Nom))
                                newPersonne.Nom_conjoint = conjoint.Particule + " " + conjoint.Nom;
                        }
                        FillRegimeMatrimonial(newPersonne, numeroregime, conjointdb);
                    }
                }
            }

            FillEtatCivil(client, newPersonne);

            // Any addresses already in the new object are discarded, so the collection ends up
            // with the single entry added next.
            newPersonne.AdresseCollection.Clear();

            var adresse = ClientWinnotToAdresseTeleactes(client);
            // A null address from normalisation is replaced with an empty AdresseType, so the
            // collection always gets one element.
            newPersonne.AdresseCollection.Add(adresse ?? new AdresseType());

            // This writes back into the caller's Client: a null Telex becomes an empty string
            // before SanitizeXmlString is applied to it.
            if (string.IsNullOrEmpty(client.Telex)) client.Telex = string.Empty;
            newPersonne.Mel = client.Telex.SanitizeXmlString();
            newPersonne.Profession = client.Profession;
            return newPersonne;
        }

        /// <summary>
        /// Fills civil status. Civilite comes from the enum whose description matches the
        /// lower-cased, trimmed Qualite. Birth commune and department come from
        /// FillEtatCivilFromVilleCP. The birth country is then resolved, and for any country other
        /// than France the department and commune set earlier are overwritten.
        /// </summary>
        private static void FillEtatCivil(Client client, PersonnePhysiqueType newPersonne)
        {

            newPersonne.Etat_civil.Civilite = (Enum_Civilite)EnumTools.GetEnumFromDescription(typeof(Enum_Civilite), client.Qualite != null ? client.Qualite.ToLower().Trim() : string.Empty);
            // Same particule rule as for the spouse: "particule nom" when both exist, the bare
            // name when there is no particule, and Nom left unset when only the particule exists.
            if (string.IsNullOrEmpty(client.Particule))
                newPersonne.Etat_civil.Nom = client.Nom;
            else if (!string.IsNullOrEmpty(client.Nom))
                newPersonne.Etat_civil.Nom = client.Particule + " " + client.Nom;

            newPersonne.Etat_civil.WordValidatorPrenom = client.Prenom;
            newPersonne.Etat_civil.WordValidatorPrenom2 = client.Prenoms2;
            newPersonne.Etat_civil.PermetteSaisieEspacesPrenoms = client.PermettreSaisieEspacesPrenomsOuCapitalVariable;

            // Both given-name fields are always joined with a comma and a space. A client with no
            // second given name therefore gets a trailing separator, for example "Jean, ".
            newPersonne.Etat_civil.Prenoms = client.Prenom + ", " + client.Prenoms2;
            // DateTime.MinValue marks an unknown birth date and becomes an empty string. Any other
            // date is formatted with the current culture's short date pattern.
            if (client.DateNaissance == DateTime.MinValue)
                newPersonne.Etat_civil.Date_naissance = "";
            else
                newPersonne.Etat_civil.Date_naissance = client.DateNaissance.ToShortDateString();

            newPersonne.DateDeces = client.DateDeces;
            // new DateTime() equals DateTime.MinValue, so any recorded death date marks the person
            // as deceased. Decede is never reset to false here.
            if (client.DateDeces != new DateTime())
                newPersonne.Decede = true;

            FillEtatCivilFromVilleCP(newPersonne.Etat_civil, client.CodePostalNaissance, client.LieuNaissance);

            // With no birth country recorded, France is assumed only when the postal-code lookup
            // produced a department. Otherwise the country stays empty and the foreign-birth block
            // below is skipped.
            if (string.IsNullOrEmpty(client.PaysNaissance))
            {
                if (!string.IsNullOrEmpty(newPersonne.Etat_civil.Departement_naissance))
                    newPersonne.Etat_civil.Libelle_pays_naissance = "FRANCE";
            }
            else
            {
                // A country name that Pays.GetPaysFromLib does not recognise becomes "AUTRE". A
                // recognised one is stored trimmed and upper-cased, so "Belgique" is stored as
                // "BELGIQUE".
                Pays pays = Pays.GetPaysFromLib(client.PaysNaissance.Trim().ToUpper());
                if (pays != null)
                {
                    newPersonne.Etat_civil.Libelle_pays_naissance = client.PaysNaissance.Trim().ToUpper();
                }
                else
                {
                    newPersonne.Etat_civil.Libelle_pays_naissance = "AUTRE";
                }
            }

            // Any non-French birth country replaces the department with "99" and the commune with
            // the recorded birthplace, or with "commune inconnue" when there is none.
            // Code_commune_naissance_topad from the earlier lookup is left as it was.
            if (!string.IsNullOrEmpty(newPersonne.Etat_civil.Libelle_pays_naissance) && newPersonne.Etat_civil.Libelle_pays_naissance != "FRANCE")
            {
                newPersonne.Etat_civil.Departement_naissance = "99";
                if (!string.IsNullOrEmpty(client.LieuNaissance))
                    newPersonne.Etat_civil.Commune_naissance = client.LieuNaissance;
                else
                    newPersonne.Etat_civil.Commune_naissance = "commune inconnue";
            }
        }


        /// <summary>
        /// Public helper that resolves a birth commune from a postal code and city. When the lookup
        /// finds one or more communes, the first match wins. Otherwise the department is derived
        /// from the postal code alone, and a commune code is kept only when exactly one
        /// non-existent commune matches that department and city.
        /// </summary>
        public static void FillEtatCivilFromVilleCP(EtatCivilType etatCivil, string codePostal, string ville)
        {
            var listCommunes = ToPadCollection.FromCPostToTopad(codePostal, ville);

            if (listCommunes != null && listCommunes.Count >= 1)
            {
                // The commune label comes from the lookup only when ParametresIni.TopadActif is
                // set. Otherwise the city as given is kept, while the code and department still
                // come from the first match.
                etatCivil.Commune_naissance = ParametresIni.TopadActif ? listCommunes[0].Libelle.ToUpper() : ville;
                etatCivil.Code_commune_naissance_topad = listCommunes[0].CodeCommune;
                etatCivil.Departement_naissance = listCommunes[0].CodeDepartement;
            }
            else
            {
                etatCivil.Code_commune_naissance_topad = "";
                etatCivil.Commune_naissance = ville;
                etatCivil.Departement_naissance = ToPad.DepartementFromCodePostal(codePostal);
                int nbrCommunes = 0;
                CommuneCollection communes = CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(etatCivil.Departement_naissance, ville, out nbrCommunes);
                // Zero or several candidate communes both leave the code empty, so an ambiguous
                // name never picks an arbitrary commune.
                if (nbrCommunes == 1)
                    etatCivil.Code_commune_naissance_topad = communes.First().Com;
                else
                    etatCivil.Code_commune_naissance_topad = "";
            }
        }

        /// <summary>
        /// Maps a regime number onto the legacy and 2008 regime enums. The separation situations
        /// are checked first and win over any number. In the switch, several numbers share one
        /// legacy value but differ in the 2008 value: 1 and 3, 2 and 4, and 8 against 6 and 7.
        /// </summary>
        private static void FillRegimeMatrimonial(PersonnePhysiqueType newPersonne, int numeroregime, EvenementEtatCivil conjointdb)
        {
            // A legal separation always reports a separation-of-property 2008 regime with a
            // NON_COMMUNIQUE legacy regime, whatever numeroregime holds.
            if (conjointdb.Situation == TypeEvenementEtatCivil.Separation)
            {
                newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.NON_COMMUNIQUE;
                newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Rég_de_séparation_de_biens;
            }
            else if (conjointdb.Situation == TypeEvenementEtatCivil.SeparationFait)
            {
                newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial._;
                newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Aucun;
            }
            else
            {
                // 11 is the value forced for a divorce situation in Client2PersonnePhysique. 0, 10
                // and 12 all map to NON_COMMUNIQUE/NonConnu.
                switch (numeroregime)
                {
                    case 11:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.DIVORCE;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Divorce;
                        break;
                    case 9:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.Cté_conventionnelle;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.COMMUNAUTE_EXPRESSE;
                        break;
                    case 6:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.COMMUNAUTE_ENTRE_EPOUX;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.COMMUNAUTE_ENTRE_EPOUX;
                        break;
                    case 7:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.COMMUNAUTE_ENTRE_EPOUX;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.COMMUNAUTE_ENTRE_EPOUX;
                        break;
                    case 8:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.COMMUNAUTE_ENTRE_EPOUX;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Cté_légale_de_meubles_et_acquêts;
                        break;
                    case 5:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.SEPARATION_DE_BIENS_MARIE;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.SEPARATION_DE_BIENS_MARIE;
                        break;
                    case 1:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.Cté_réduite_aux_acquêts;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Cté_légale_réduite_aux_acquêts;
                        break;
                    case 3:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.Cté_réduite_aux_acquêts;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Cté_conventionnelle_reduit_acqu;
                        break;
                    case 2:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.Rég_de_séparation_de_biens;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Rég_de_séparation_de_biens;
                        break;
                    case 4:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.Rég_de_séparation_de_biens;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Rég_de_participation_aux_acquêts;
                        break;
                    case 0:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.NON_COMMUNIQUE;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.NonConnu;
                        break;
                    case 10:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.NON_COMMUNIQUE;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.NonConnu;
                        break;
                    case 12:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial.NON_COMMUNIQUE;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.NonConnu;
                        break;
                    // Any number outside 0 to 12 clears the regime and also erases the spouse name
                    // set earlier in Client2PersonnePhysique.
                    default:
                        newPersonne.Regime_matrimonial = Enum_Regime_Matrimonial._;
                        newPersonne.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Aucun;
                        newPersonne.Nom_conjoint = string.Empty;
                        break;
                }
            }
        }

        public static PersonneMoraleType Client2PersonneMorale(Client client)
        {
            // Unlike the natural-person overload, the number text is not trimmed here.
            return Client2PersonneMorale(client, client.Num.ToString());
        }

        /// <summary>
        /// Builds a legal person. FillCategorieJuridique must run before FillSituationRCS, because
        /// the RCS step reads CategorieJuridiqueQuatreChiffres to decide whether a SIREN implies
        /// registration.
        /// </summary>
        public static PersonneMoraleType Client2PersonneMorale(this Client client, string idClient)
        {
            var newPersonne = new PersonneMoraleType { IsClientPersonneMoraleDeWinNot = true };
            newPersonne.Identifiant = idClient;
            // Only a Qualite equal to "commune" (case-insensitive) uses the bare name. Every other
            // entity uses NomPrenom1Prenom2 as its company name.
            if (client.Qualite.EqualsIgnoreCase("commune"))
                newPersonne.Raison_sociale = client.Nom;
            else
                newPersonne.Raison_sociale = client.NomPrenom1Prenom2;

            // This address can be null, because the normalising builder returns null for empty
            // addresses and no substitute is added here.
            newPersonne.Adresse = ClientWinnotToAdresseTeleactes(client);

            // A statutes date equal to today's date is treated like MinValue and leaves
            // Date_depot_statuts unset.
            if (client.DateStatuts != DateTime.Today && client.DateStatuts != DateTime.MinValue)
                newPersonne.Date_depot_statuts = client.DateStatuts;

            newPersonne.Ville_siege_social = client.Ville;
            newPersonne.Lieu_depot_statuts = client.LieuStatuts;
            newPersonne.VilleDeclarationRCS = client.Pref;

            FillCategorieJuridique(client, newPersonne);
            FillSituationRCS(client, newPersonne);

            // The e-mail is copied as is, without the SanitizeXmlString step used for natural
            // persons.
            newPersonne.Mel = client.Telex;
            return newPersonne;
        }

        /// <summary>
        /// Sets the RCS situation and the registration number. An empty Rcs, or one that Enum.Parse
        /// rejects (parsing is case-sensitive on member names), becomes the "_" member. Enum.Parse
        /// also accepts numeric text, so a value such as "3" is stored as that number. A SIREN can
        /// then upgrade the situation from N to I.
        /// </summary>
        private static void FillSituationRCS(Client client, PersonneMoraleType newPersonne)
        {
            if (string.IsNullOrEmpty(client.Rcs))
                newPersonne.Situation_rcs = (Enum_Situation_RCS)Enum.Parse(typeof(Enum_Situation_RCS), "_");
            else
            {
                try
                {
                    newPersonne.Situation_rcs = (Enum_Situation_RCS)Enum.Parse(typeof(Enum_Situation_RCS), client.Rcs);
                }
                catch (Exception) { newPersonne.Situation_rcs = (Enum_Situation_RCS)Enum.Parse(typeof(Enum_Situation_RCS), "_"); }
            }

            // new StringBuilder(null) gives an empty builder, so a missing number skips the
            // cleaning block and leaves Immatriculation untouched.
            var siret = new StringBuilder(client.NationaliteOuNumeroSIREN);
            if (!string.IsNullOrEmpty(siret.ToString()))
            {
                // Spaces, slashes and dots are removed before the length test, so formatted SIRET
                // strings are measured on digits only.
                siret = siret.Replace(" ", "");
                siret = siret.Replace("/", "");
                siret = siret.Replace(".", "");
                var str = siret.ToString();

                // A cleaned number of 10 or more characters keeps only its first 9, the SIREN; for
                // example "123456789 00012" becomes "12345678900012", of which "123456789" is kept.
                if (str.Length >= 10)
                    str = str.Substring(0, 9);

                // "++++" is removed after truncation, so a nine-character result that contains it
                // shrinks to five characters.
                if (!string.IsNullOrEmpty(str))
                    newPersonne.Immatriculation = str.Replace("++++", string.Empty);
            }

            // The upgrade applies only when the situation is exactly N, the category is not among
            // PersonneMoraleType.CategoriesCommunes and a non-blank number exists.
            if (!PersonneMoraleType.CategoriesCommunes().Contains(newPersonne.CategorieJuridiqueQuatreChiffres)
                && !String.IsNullOrEmpty(newPersonne.Immatriculation.Trim())
                && newPersonne.Situation_rcs == Enum_Situation_RCS.N)
            {
                //S'il y a un SIREN on considére que la société est immatriculée au RCS
                newPersonne.Situation_rcs = Enum_Situation_RCS.I;
            }
        }

        private static void FillCategorieJuridique(Client client, PersonneMoraleType newPersonne)
        {
            if (client.Qualite.EqualsIgnoreCase("ASSOCIATION"))
            {
                newPersonne.CategorieJuridiqueDeuxChiffres = (CategorieJuridiqueDeuxChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueDeuxChiffres), "association");
                newPersonne.CategorieJuridiqueQuatreChiffres = (CategorieJuridiqueQuatreChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueQuatreChiffres), "association");
            }
            else if (client.Qualite.EqualsIgnoreCase("SYNDICAT"))
            {
                newPersonne.CategorieJuridiqueDeuxChiffres = (CategorieJuridiqueDeuxChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueDeuxChiffres), "syndicat");
                newPersonne.CategorieJuridiqueQuatreChiffres = (CategorieJuridiqueQuatreChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueQuatreChiffres), "syndicat");
            }

            // The Insee branches cover every value, so both categories are always reassigned from
            // Insee here. 91 maps to the syndicat category, and 0 maps to _19/_1900.
            if (client.Insee == 91)
            {
                newPersonne.CategorieJuridiqueDeuxChiffres =
                    (CategorieJuridiqueDeuxChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueDeuxChiffres), "syndicat");
                newPersonne.CategorieJuridiqueQuatreChiffres =
                    (CategorieJuridiqueQuatreChiffres)EnumTools.GetEnumFromDescription(typeof(CategorieJuridiqueQuatreChiffres), "syndicat");
            }
            else
            {
                if (client.Insee == 0)
                {
                    newPersonne.CategorieJuridiqueDeuxChiffres = CategorieJuridiqueDeuxChiffres._19;
                    newPersonne.CategorieJuridiqueQuatreChiffres = CategorieJuridiqueQuatreChiffres._1900;
                }
                else
                {
                    // The two-digit category name is "_" plus the first two digits of Insee. For
                    // example, 5710 gives "_57" and 54 gives "_54".
                    string str = "_" + client.Insee;
                    if (client.Insee.ToString().Length > 2)
                        str = "_" + client.Insee.ToString().Substring(0, 2);

                    newPersonne.CategorieJuridiqueDeuxChiffres = (CategorieJuridiqueDeuxChiffres)EnumTools.TryParse(typeof(CategorieJuridiqueDeuxChiffres), str);

                    // The four-digit name is "_" plus the full code, padded with "00" when the
                    // code has two digits. So 5710 gives "_5710" and 54 gives "_5400". A one-digit
                    // code such as 5 gives "_5" for both names.
                    str = "_" + client.Insee;
                    if (client.Insee.ToString().Length == 2)
                        str = "_" + client.Insee + "00";

                    newPersonne.CategorieJuridiqueQuatreChiffres = (CategorieJuridiqueQuatreChiffres)EnumTools.TryParse(typeof(CategorieJuridiqueQuatreChiffres), str);
                }
            }
            // Fallback to _19/_1900 when the two-digit category's string form comes back null or
            // empty.
            if (string.IsNullOrEmpty(newPersonne.CategorieJuridiqueDeuxChiffres.ToString()))
            {
                newPersonne.CategorieJuridiqueDeuxChiffres = CategorieJuridiqueDeuxChiffres._19;
                newPersonne.CategorieJuridiqueQuatreChiffres = CategorieJuridiqueQuatreChiffres._1900;
            }
        }

        #endregion Importation Client Winnot --> Teleactes

        #region Importation Desaact Winnot --> Teleactes

        public static DesignationBienType Desaact2DesignationBien(Bien desaact, ImportType type)
        {
            return Desaact2DesignationBien(desaact, type, false);
        }

        /// <summary>
        /// Builds one designation from the immeubles returned by BienToImmeubles. Identity,
        /// description, nature and address come from the first immeuble. The volumes and lots of
        /// every immeuble are merged into SuperficieCadastre. A null Bien, or a Bien that yields no
        /// immeuble, returns null.
        /// </summary>
        private static DesignationBienType Desaact2DesignationBien(Bien desaact, ImportType type, bool totaliteDubien)
        {
            if (desaact != null)
            {
                var imms = BienToImmeubles(desaact, desaact.Lots, type, totaliteDubien);
                if (imms != null && imms.Count > 0)
                {
                    var designation = new DesignationBienType();
                    designation.Identifiant = imms[0].Identifiant;
                    designation.IdentifiantTa = imms[0].IdentifiantTa;
                    designation.IsBienDeWinNot = imms[0].IsBienDeWinNot;
                    designation.Description = imms[0].Description;

                    //R#16400
                    if (GetVersionBien(desaact).Equals("2007"))
                        designation.Nature = imms[0].NatureImmeuble2007.GetDescriptionOfEnum();
                    else
                        designation.Nature = imms[0].NatureImmeubleAvecSansEdd.GetDescriptionOfEnum();

                    designation.Adresse = imms[0].Adresse;

                    foreach (var im in imms)
                    {
                        foreach (var volume in im.VolumeCollection)
                            designation.SuperficieCadastre.Volumes.Add(volume);

                        foreach (var lotCopro in im.LotCollection)
                            designation.SuperficieCadastre.Lots.Add(lotCopro);
                    }

                    return designation;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds immeubles for a property without EDD. A non-volume property, or a volume property
        /// that is a co-ownership or is imported in full, yields one immeuble with all its
        /// cadastres in a single volume. Any other volume property yields one immeuble per assise
        /// listed in its Desasslo rows, with identifier "{Id}A{assise}", plus one lot entry per
        /// row. If FromDesaact returns null, the result is empty and Desaact2DesignationBien
        /// returns null.
        /// </summary>
        private static ImmeubleTypeCollection Desaact2Immeuble(Bien Desaact, ImportType type, bool totaliteDubien)
        {
            var imms = new ImmeubleTypeCollection();
            var newImmeuble = InitImmeubleTeleactes(Desaact, type);
            if (!Desaact.IsVolume)
            {
                // A non-co-ownership parcel keeps whatever NatureImmeuble2007
                // InitImmeubleTeleactes left, because only the co-ownership case below sets it.
                newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcellesansEDD;
                if (!totaliteDubien)
                {
                    // A positive CoproprieteMereNum marks the property as part of a co-ownership
                    // even when IsCopropriete is false, so it also gets the with-EDD nature.
                    if (Desaact.IsCopropriete || Desaact.CoproprieteMereNum > 0)
                    {
                        newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcelleavecEDD;
                        newImmeuble.NatureImmeuble2007 = NatureImmeuble2007.ABatiCollectifSansVolumeSansBatiIndiduel;
                    }

                    if (Desaact.IsCopropriete)
                    {
                        newImmeuble.LotCollection = GetLotsCopro(Desaact);
                        // The co-ownership lot numbers are appended to the description, for
                        // example "Appartement (12, 14)".
                        newImmeuble.Description += GetListLots(newImmeuble.LotCollection);
                    }
                    else if (Desaact.IsFilleCopropriete)
                        newImmeuble.LotCollection = GetLotsStandardOrigineCopro(Desaact);
                }
                else
                {
                    newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcellesansEDD;
                    newImmeuble.NatureImmeuble2007 = NatureImmeuble2007.ChampsDeLaMedocratie;
                    newImmeuble.IsBienDeWinNot = false;
                }
                newImmeuble.VolumeCollection = GetVolumesFromCadastresBDD(Desaact.Cadastres, Desaact, type);
                imms.Add(newImmeuble);
            }
            else
            {
                newImmeuble.IsBienDeWinNot = false;

                newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcelleavecEDD;
                newImmeuble.NatureImmeuble2007 = NatureImmeuble2007.ABatiCollectifSansVolumeSansBatiIndiduel;
                // For co-ownerships and full imports, the volume structure of the property is
                // ignored and all cadastres go into one volume of a single immeuble.
                if (Desaact.IsCopropriete || totaliteDubien)
                {
                    newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcellesansEDD;
                    newImmeuble.NatureImmeuble2007 = NatureImmeuble2007.ChampsDeLaMedocratie;
                    newImmeuble.VolumeCollection = GetVolumesFromCadastresBDD(Desaact.Cadastres, Desaact, type);
                    imms.Add(newImmeuble);
                }
                else
                {
                    // lots is emptied at the end of every row, so when it is read below it holds
                    // only the current row's lot number.
                    string[] lots = new string[0];
                    var desasslos = DesassloCollection.FromDesaact(Desaact.Id);
                    if (desasslos != null)
                    {
                        //Etape 1 : on boucle sur tous les lots de la Desass1.
                        foreach (var desasslo in desasslos)
                        {
                            var numLot = desasslo.Lotnum;
                            var numAssi = (int)desasslo.Assinum;

                            bool IsAssiseExist = false;
                            foreach (var imm in imms)
                            {
                                // Rows of the same assise share one immeuble, found by the
                                // composed identifier. If several match, the last one found is
                                // reused.
                                if (imm.Identifiant == (Desaact.Id.ToString().Trim() + "A" + Convert.ToString(numAssi).Trim()))
                                {
                                    IsAssiseExist = true;
                                    newImmeuble = imm;
                                }
                            }
                            if (!IsAssiseExist)
                            {
                                newImmeuble = InitImmeubleTeleactes(Desaact, type);
                                newImmeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcelleavecEDD;
                                newImmeuble.NatureImmeuble2007 = NatureImmeuble2007.ABatiCollectifSansVolumeSansBatiIndiduel;
                                try
                                {
                                    newImmeuble.Identifiant = string.Format("{0}A{1}", Desaact.Id.ToString().Trim(), Convert.ToString(numAssi).Trim());
                                }
                                catch (Exception)
                                {
                                    newImmeuble.Identifiant = Desaact.Id.ToString().Trim() + "A";
                                }


                                //Etape 2a : on transforme les cadastres de cette Desass1 en volumes
                                int nbvol = 0;
                                // Step 2a: each lot of the assise yields volumes. A cadastre with
                                // no assise (AssiseId 0) is placed in a volume numbered after the
                                // lot. A cadastre tied to this assise goes into one shared
                                // unnumbered volume. Example for assise 3 with lots "12" and "13",
                                // cadastre A at AssiseId 0 and B at AssiseId 3: the volumes are
                                // "12" holding A, "" holding B, and "13" holding A.
                                LotsCollection lots1 = LotsCollection.FromAssinum(Desaact, numAssi);
                                VolumeTeleactesTypeCollection col = new VolumeTeleactesTypeCollection();
                                if (lots1 != null)
                                {
                                    foreach (Lot l in lots1)
                                    {
                                        nbvol++;
                                        foreach (Cadastre cad in Desaact.Cadastres)
                                        {
                                            if (cad.AssiseId == 0 || cad.AssiseId == numAssi)
                                            {
                                                string volum;

                                                if (cad.AssiseId > 0)
                                                    volum = string.Empty;
                                                else
                                                    volum = l.Numero.Trim();

                                                bool alreadyExist;
                                                // VolumeDejaPresent returns either the volume
                                                // already in col with that number or a fresh one
                                                // that is not yet in col. The fresh one gets a new
                                                // cadastre collection and is added after its
                                                // reference.
                                                VolumeTeleactesType vol = VolumeDejaPresent(col, volum, out alreadyExist);
                                                vol.Numero = volum;
                                                if (!alreadyExist)
                                                    vol.CadastreCollection = new ReferenceCadastraleTeleactesTypeCollection();

                                                ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(Desaact, cad, type);
                                                // A reference is skipped only if one that compares
                                                // Equal is already in this volume. Equality is
                                                // defined by ReferenceCadastraleTeleactesType, not
                                                // by identity here.
                                                bool isDejaPresent = false;
                                                foreach (ReferenceCadastraleTeleactesType cadastre in vol.CadastreCollection)
                                                {
                                                    if (cadastre.Equals(c))
                                                        isDejaPresent = true;
                                                }
                                                if (!isDejaPresent)
                                                    vol.CadastreCollection.Add(c);

                                                if (!alreadyExist)
                                                    col.Add(vol);

                                                newImmeuble.VolumeCollection = col;
                                            }
                                        }
                                    }
                                }

                                //Etape 2b : on transforme les cadastres de cette Desass1 en volumes s'il n'y a pas de lots
                                if (nbvol == 0)
                                {
                                    var bienMere = Desaact;
                                    // A daughter co-ownership reads its cadastres from the mother
                                    // property when the mother is loaded. References are still
                                    // built against Desaact, so commune and SAGeS fields are
                                    // resolved from the daughter's own addresses.
                                    if (Desaact.IsFilleCopropriete && Desaact.Copropriete != null && Desaact.Copropriete.CoproprieteMere != null)
                                        bienMere = Desaact.Copropriete.CoproprieteMere;

                                    VolumeTeleactesType vol = new VolumeTeleactesType();
                                    vol.CadastreCollection = new ReferenceCadastraleTeleactesTypeCollection();

                                    CadastresCollection cadastre;
                                    // Assise 0 takes the cadastres of the whole co-ownership. Any
                                    // other assise takes only those for that assise. The result is
                                    // one unnumbered volume, which is added even when no cadastre
                                    // was found.
                                    if (numAssi == 0)
                                        cadastre = CadastresCollection.FromDesaactWithVolumeCoproEntiere(bienMere);
                                    else
                                        cadastre = CadastresCollection.FromDesaactWithVolumeParLot(bienMere, numAssi);

                                    if (cadastre != null)
                                    {
                                        foreach (Cadastre cad in cadastre)
                                        {
                                            ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(Desaact, cad, type);
                                            vol.CadastreCollection.Add(c);
                                        }
                                    }
                                    col.Add(vol);
                                    newImmeuble.VolumeCollection = col;
                                }
                            }

                            bool IsImmeubleExist = false;
                            foreach (ImmeubleType imm in imms)
                            {
                                if (imm.Identifiant == newImmeuble.Identifiant)
                                    IsImmeubleExist = true;
                            }
                            if (!IsImmeubleExist)
                            {
                                // Every immeuble added in this branch is flagged as not belonging
                                // to WinNot, even though InitImmeubleTeleactes set the flag to
                                // true.
                                newImmeuble.IsBienDeWinNot = false;
                                imms.Add(newImmeuble);
                            }

                            //Agrandir le tableau
                            var taille = lots == null ? 1 : lots.Length + 1;
                            Array.Resize(ref lots, taille);
                            lots[taille - 1] = numLot.ToString().Trim();

                            // Each row adds its lot number to its assise's immeuble without
                            // checking for duplicates. Two rows with the same lot and assise
                            // therefore list that lot twice.
                            foreach (ImmeubleType imm in imms)
                            {
                                if (imm.Identifiant == newImmeuble.Identifiant)
                                {
                                    LotCoproprieteType l = null;
                                    foreach (string numeroLot in lots)
                                    {
                                        l = new LotCoproprieteType();
                                        l.Numero = numeroLot;
                                        imm.LotCollection.Add(l);
                                    }
                                }
                            }

                            //Remise à zero du tableau
                            lots = new string[0];
                        }
                    }
                }
            }

            return imms;
        }

        /// <summary>
        /// Returns the version of the SAGeS code found first through the property's own postal code
        /// and commune lookup. If nothing is found, it uses the principal address's code, but only
        /// when that address has a lookup-derived commune label. Otherwise it returns an empty
        /// string.
        /// </summary>
        private static string GetVersionBien(Bien Desaact)
        {
            string version = string.Empty;
            var listCommunes = GetTopad(Desaact);
            if (listCommunes != null && listCommunes.Count > 0)
                version = CodeSages.GetVersion(listCommunes[0].CodeSages);
            else if (Desaact != null
                && Desaact.Adresses != null
                && Desaact.Adresses.Count > 0
                && Desaact.Adresses.GetAdressePrincipale() != null
                && !string.IsNullOrEmpty(Desaact.Adresses.GetAdressePrincipale().LibelleCommuneFromTopad))
                    version = CodeSages.GetVersion(Desaact.Adresses.GetAdressePrincipale().CodeSages);

            return version;
        }

        /// <summary>
        /// Puts every cadastre into a single unnumbered volume. A null or empty source gives an
        /// empty collection rather than one empty volume. The source is enumerated twice, once to
        /// build references and once by Count().
        /// </summary>
        private static VolumeTeleactesTypeCollection GetVolumesFromCadastresBDD(IEnumerable<Cadastre> cadastresBDD, Bien Desaact, ImportType type)
        {
            VolumeTeleactesType vol = new VolumeTeleactesType();
            VolumeTeleactesTypeCollection col = new VolumeTeleactesTypeCollection();
            if (cadastresBDD != null)
            {
                foreach (Cadastre cad in cadastresBDD)
                {
                    ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(Desaact, cad, type);
                    vol.CadastreCollection.Add(c);
                }
                if (cadastresBDD.Count() > 0)
                    col.Add(vol);
            }
            return col;
        }

        /// <summary>
        /// Only daughter co-ownerships produce lots here. Numbers are passed untrimmed and no
        /// surface is set, unlike GetLotsCopro.
        /// </summary>
        private static LotCoproprieteTypeCollection GetLotsStandardOrigineCopro(Bien bien)
        {
            var lots = new LotCoproprieteTypeCollection();
            if (bien.IsFilleCopropriete)
            {
                foreach (Lot l in bien.Lots)
                    lots.Add(new LotCoproprieteType(l.Numero));
            }

            return lots;
        }

        private static LotCoproprieteTypeCollection GetLotsCopro(Bien Desaact)
        {
            LotCoproprieteTypeCollection lots = new LotCoproprieteTypeCollection();
            IList<Lot> lots1 = Desaact.Lots;
            if (lots1 != null)
            {
                foreach (Lot lo in lots1)
                {
                    LotCoproprieteType l = new LotCoproprieteType();
                    l.Numero = lo.Numero.Trim();
                    if (!string.IsNullOrEmpty(lo.Superficie))
                    {
                        decimal superficie;
                        // The surface is parsed with the current culture first. If that fails,
                        // dots are replaced with the culture's decimal separator. Under a
                        // comma-decimal culture, "12.5" fails the first parse and succeeds as
                        // "12,5". Text that still fails leaves Surface unset.
                        if (decimal.TryParse(lo.Superficie, out superficie))
                            l.Surface = superficie;
                        else if (decimal.TryParse(lo.Superficie.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out superficie))
                            l.Surface = superficie;
                    }
                    lots.Add(l);
                }
            }
            return lots;
        }

        /// <summary>
        /// Formats lot numbers as a parenthesised, comma-separated suffix. Lots 12 and 14 give "
        /// (12, 14)". An empty collection still yields " ()", because only the trailing separator
        /// removal depends on there being lots.
        /// </summary>
        private static string GetListLots(LotCoproprieteTypeCollection lots)
        {
            var finalyzeStr = false;
            string str = " (";
            foreach (LotCoproprieteType l in lots)
            {
                str = str + l.Numero + ", ";
                finalyzeStr = true;
            }

            if (finalyzeStr)
                str = str.Substring(0, str.Length - 2);
            if (!string.IsNullOrEmpty(str))
                str += ")";

            return str;
        }

        /// <summary>
        /// Assure la compatibilité avec le SAGeS. Distinction code pour les bâtis anciens ( 2001)
        /// et pour les bâtis nouveaux (2007). Le code Sages n'est plus sur l'effet relatif mais sur le
        /// meuble dans le cas d'une importation PVI.
        /// </summary>
        /// <param name="codeSages"></param>
        /// <param name="immeubles"></param>
        public static void SetCodeSagesEffetRelatif(string codeSages, ref ImmeubleTypeCollection immeubles)
        {
            // A null or empty code leaves the immeubles unchanged. Otherwise each immeuble's effet
            // relatif collection is replaced by a single entry holding only the code, and all
            // previous entries are discarded.
            if (!string.IsNullOrEmpty(codeSages))
            {
                foreach (var im in immeubles)
                {
                    var eftrs = new EffetRelatifTypeCollection();

                    var eftr = new EffetRelatifType();
                    eftr.CodeSages = codeSages;
                    eftrs.Add(eftr);

                    im.Effet_relatifCollection = eftrs;
                }
            }
        }

        /// <summary>
        /// Chooses SAGeS codes for a formality from the commune of its property. Only EffetRelatif
        /// and Edd objects are recognised; any other object, or a BienId of 0, gives an empty
        /// collection. Callers use the result only when it holds exactly one non-null code.
        /// </summary>
        public static CodeSagesCollection GetCodeSagesFromBienEtDatePub(DateTime? datePublication, object efrOuEdd)
        {
            var codesages = new CodeSagesCollection();

            #region Version pour WinnotExchange

            decimal bien = default(decimal);

            if (efrOuEdd is EffetRelatif)
                bien = ((EffetRelatif)efrOuEdd).BienId;
            else if (efrOuEdd is Edd)
                bien = ((Edd)efrOuEdd).BienId;

            if (bien != 0)
            {
                var bBien = Bien.GetBien(bien);
                if (bBien != null)
                {
                    var lstcommunes = ToPadCollection.FromCPostToTopad(bBien.CodePostal, bBien.LibelleCommune);

                    // No commune match for the property's postal code and commune gives an empty
                    // collection.
                    if (lstcommunes?.Any() ?? false)
                    {
                        DateTime datesupp = DateTime.MinValue;

                        // datesupp ends up as the Dateprevi of the last matched commune whose code
                        // has a non-null, non-MinValue date. Each later match overwrites the
                        // earlier ones.
                        foreach (var toPad in lstcommunes)
                        {
                            if (!String.IsNullOrEmpty(toPad.CodeSages))
                            {
                                DateTime? datesages = CodeSages.GetSagesMemeInactif(toPad.CodeSages)?.Dateprevi;

                                if (datesages != null && datesages != DateTime.MinValue)
                                    datesupp = (DateTime)datesages;
                            }
                        }

                        // With no dated code, only the property's own code is used. It is looked
                        // up with GetSagesMemeInactif.
                        if (datesupp == DateTime.MinValue)
                            codesages.Add(CodeSages.GetSagesMemeInactif(bBien.CodeSages));
                        else if (datePublication == DateTime.MinValue || datePublication >= datesupp)
                        {
                            if (!String.IsNullOrEmpty(lstcommunes.First().CodeSages))
                                codesages.Add(CodeSages.GetSages(lstcommunes.First().CodeSages));
                        }
                        else
                        {
                            foreach (var toPad in lstcommunes)
                            {
                                if (!String.IsNullOrEmpty(toPad.CodeSages))
                                    codesages.Add(CodeSages.GetSagesMemeInactif(toPad.CodeSages));
                            }
                        }
                    }
                }
            }

            #endregion //Version pour WinnotExchange

            return codesages;
        }

        #endregion Importation Desaact Winnot --> Teleactes

        #region Méthodes privées

        /// <summary>
        /// Starts an immeuble from a property: WinNot flag set, trimmed Id as identifier, Genre as
        /// description, and TypeFond. For every type except Requisition it also adds the address,
        /// effets relatifs, other published formalities and EDD formalities. Requisition imports
        /// skip all of these.
        /// </summary>
        private static ImmeubleType InitImmeubleTeleactes(Bien Desaact, ImportType type)
        {
            var imm = new ImmeubleType();
            imm.IsBienDeWinNot = true;

            if (type != ImportType.Requisition)
                imm.Adresse = DesaactWinnotToAdresseTeleactes(Desaact);

            imm.Identifiant = Desaact.Id.ToString().Trim();
            imm.Description = Desaact.Genre;
            imm.TypeFond = Desaact.TypeFond;
            if (type != ImportType.Requisition)
            {
                //Effets relatifs
                if (Desaact.Copropriete != null
                    || Desaact.IsEffetRelatifsStructure)
                {
                    var efrs = new EffetRelatifTypeCollection();
                    var efrwinnot = Desaact.EffetsRelatifs;

                    if (efrwinnot != null)
                    {
                        foreach (var efr in efrwinnot)
                        {
                            if (efr.Type != EffetRelatifStructureType.AutreFormalitePubliee)
                            {
                                var efrNew = new EffetRelatifType();
                                efrNew.ID = efr.Id.ToString();
                                efrNew.BienID = efr.BienId.ToString();
                                var codesages = efr.CodeSages;

                                // The stored SAGeS code is kept unless the publication-date lookup
                                // yields exactly one code, which then replaces it.
                                var codes = GetCodeSagesFromBienEtDatePub(efr.DatePublication, efr);

                                if (codes?.Count == 1 && (codes[0] != null))
                                    codesages = codes[0]?.Code;

                                switch (efr.Type)
                                {
                                    case EffetRelatifStructureType.Type1:
                                        var ref1 = new RefType1DateType();
                                        ref1.CodeSages = codesages;
                                        ref1.Annee = efr.Annee.ToString().Trim();
                                        // The enliassement letter is matched against enum
                                        // descriptions after trimming. A zero enliassement number
                                        // leaves Numero_enliassement unset instead of writing "0".
                                        ref1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), efr.Lettre.Trim());
                                        if (efr.NumeroEnliassement != 0)
                                            ref1.Numero_enliassement = efr.NumeroEnliassement.ToString().Trim();

                                        efrNew.Reference.Reference_formalite_type1 = ref1;
                                        break;

                                    case EffetRelatifStructureType.Type2:
                                        var ref2 = new RefType2Type();
                                        ref2.CodeSages = codesages;
                                        ref2.Date = efr.Date;
                                        ref2.Numero = efr.NumeroVolume.ToString().Trim();
                                        ref2.Volume = efr.Volume.ToString().Trim();
                                        efrNew.Reference.Reference_formalite_type2 = ref2;
                                        break;

                                    default:
                                        // Free-text references are converted with
                                        // RtfTools.Winnot2Txt. The regex then removes each "@"
                                        // with the upper-case letters that follow it, so "voir
                                        // @ABC acte" becomes "voir  acte". A lone "@" is also
                                        // removed.
                                        efrNew.Reference.Reference_formalite_type3 = Regex.Replace(RtfTools.Winnot2Txt(efr.Texte), @"@[A-Z]*", string.Empty);
                                        break;
                                }
                                // Duplicates are skipped according to the collection's Contains,
                                // which relies on EffetRelatifType equality.
                                if (!efrs.Contains(efrNew))
                                    efrs.Add(efrNew);
                            }
                        }
                    }

                    imm.Effet_relatifCollection = efrs;
                }

                //Autres formalités publiées
                var afps = new AutreFormalitePublieeTypeCollection();
                var afpswinnot = Desaact.AutresFormalitesPubliees;
                if (afpswinnot != null)
                {
                    foreach (var afp in afpswinnot)
                    {
                        if (afp.Type != EffetRelatifStructureType.AutreFormalitePubliee)
                        {
                            var afpNew = new AutreFormalitePublieeType();
                            afpNew.ID = afp.Id.ToString();
                            afpNew.BienID = afp.BienId.ToString();


                            switch (afp.Type)
                            {
                                case EffetRelatifStructureType.Type1:
                                    var ref1 = new RefType1DateType();
                                    ref1.Annee = afp.Annee.ToString().Trim();
                                    ref1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), afp.Lettre.Trim());
                                    if (afp.NumeroEnliassement != 0)
                                        ref1.Numero_enliassement = afp.NumeroEnliassement.ToString().Trim();

                                    afpNew.Reference.Reference_formalite_type1 = ref1;
                                    break;

                                case EffetRelatifStructureType.Type2:
                                    var ref2 = new RefType2Type();
                                    ref2.Date = afp.Date;
                                    ref2.Numero = afp.NumeroVolume.ToString().Trim();
                                    ref2.Volume = afp.Volume.ToString().Trim();
                                    afpNew.Reference.Reference_formalite_type2 = ref2;
                                    break;

                                default:
                                    afpNew.Reference.Reference_formalite_type3 = Regex.Replace(RtfTools.Winnot2Txt(afp.Texte), @"@[A-Z]*", string.Empty);
                                    break;
                            }

                            // Other formalities take their SAGeS code from the principal address,
                            // not from a date lookup. Their Type1 and Type2 references get no code
                            // of their own.
                            var adresse = Desaact.Adresses.GetAdressePrincipale();
                            if (adresse != null)
                                afpNew.CodeSages = adresse.CodeSages;

                            if (!afps.Contains(afpNew))
                                afps.Add(afpNew);
                        }
                    }
                    // The collection is assigned only when the property has a list. Otherwise the
                    // immeuble keeps its default collection.
                    imm.Autre_formalite_publieeCollection = afps;
                }

                //EDD
                if (Desaact.Copropriete != null)
                {
                    // EDD formalities of the co-ownership are built into a fresh collection.
                    // Assigning it below replaces the one built from AutresFormalitesPubliees, so
                    // a co-ownership with a non-null EDD list ends up with only its EDD entries.
                    var edds = Desaact.Copropriete.GetEDDs();

                    if (edds != null)
                    {
                        var afpscopro = new AutreFormalitePublieeTypeCollection();
                        foreach (var edd in edds)
                        {
                            var eddNew = new AutreFormalitePublieeType();
                            eddNew.ID = edd.Id.ToString();
                            eddNew.BienID = edd.BienId.ToString();

                            var codesages = edd.CodeSages;
                            var codes = GetCodeSagesFromBienEtDatePub(edd.DatePublication, edd);

                            if (codes?.Count == 1 && codes[0] != null)
                                codesages = codes[0].Code;

                            switch (edd.TypeFormalite)
                            {
                                case TypeFormalite.Type1:
                                    var ref1 = new RefType1DateType(true);
                                    ref1.CodeSages = codesages;
                                    ref1.Annee = edd.AnneeT1.ToString().Trim();
                                    ref1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), edd.LettreT1.Trim());
                                    if (edd.NumeroEnliassementT1 != 0)
                                        ref1.Numero_enliassement = edd.NumeroEnliassementT1.ToString().Trim();
                                    eddNew.Reference.Reference_formalite_type1 = ref1;
                                    break;

                                case TypeFormalite.Type2:
                                    var ref2 = new RefType2Type(true);
                                    ref2.CodeSages = codesages;
                                    ref2.Date = edd.DateT2;
                                    ref2.Numero = edd.NumeroT2.ToString().Trim();
                                    ref2.Volume = edd.VolumeT2.ToString().Trim();
                                    eddNew.Reference.Reference_formalite_type2 = ref2;
                                    break;

                                // An EDD still being published has no reference data and gets a
                                // fixed text in the free-text slot.
                                case TypeFormalite.EnCoursDePublication:
                                    eddNew.Reference.Reference_formalite_type3 = "En cours de publication";
                                    break;

                                default:
                                    eddNew.Reference.Reference_formalite_type3 = Regex.Replace(RtfTools.Winnot2Txt(edd.Texte), @"@[A-Z]*", string.Empty);
                                    break;
                            }

                            var adresse = Desaact.Adresses.GetAdressePrincipale();
                            if (adresse != null)
                                eddNew.CodeSages = adresse.CodeSages;

                            // Unlike the lists above, EDD entries are added without a duplicate
                            // check.
                            afpscopro.Add(eddNew);
                        }
                        imm.Autre_formalite_publieeCollection = afpscopro;
                    }
                }
            }
            return imm;
        }

        /// <summary>
        /// Builds one cadastral reference. The given cadastre is swapped for the property's own
        /// instance with the same Id when there is one. The commune defaults to the principal
        /// address's lookup label or the property's city. A postal code and commune lookup then
        /// sets commune, codes and SAGeS when it finds exactly one commune. Surface areas and
        /// lieu-dit are left out for Requisition imports.
        /// </summary>
        private static ReferenceCadastraleTeleactesType AddCadastreFromWinnot(Bien Desaact, Cadastre cadastreSrc, ImportType type)
        {
            Cadastre cadastre = cadastreSrc;

            var cadastres = Desaact.Cadastres.Where(c => c.Id == cadastreSrc.Id);
            if (cadastres != null && cadastres.Count() > 0)
                cadastre = cadastres.First();

            var refCad = new ReferenceCadastraleTeleactesType();
            refCad.Identifiant = cadastre.Id.ToString();
            refCad.BienID = cadastre.BienId.ToString();

            if (Desaact.Adresses != null && Desaact.Adresses.Count > 0)
            {
                var adrPrincipale = Desaact.Adresses.GetAdressePrincipale();
                if (adrPrincipale != null && !string.IsNullOrEmpty(adrPrincipale.LibelleCommuneFromTopad))
                    refCad.Commune = adrPrincipale.LibelleCommuneFromTopad;
                else
                    refCad.Commune = Desaact.Ville;
            }
            else
                refCad.Commune = Desaact.Ville;

            refCad.Numero = cadastre.Numero;

            if (type != ImportType.Requisition)
            {
                refCad.Contenance_ares = cadastre.Ares.ToString().Trim();
                refCad.Contenance_ca = cadastre.Centiares.ToString().Trim();
                refCad.Contenance_ha = cadastre.Hectares.ToString().Trim();
                refCad.Quartier = cadastre.LieuDit;
            }

            refCad.Section = cadastre.Section;

            if (cadastre.Prefixe != null)
                refCad.Prefixe = cadastre.Prefixe;

            ToPadCollection lstcommunes = GetTopad(Desaact, cadastre);

            // Zero or several lookup matches fall back to the principal address, but only when
            // that address has a SAGeS code. Without one, the commune and department codes and the
            // SAGeS code stay unset.
            if (lstcommunes != null && lstcommunes.Count == 1)
            {
                refCad.Commune = lstcommunes[0].Libelle;
                refCad.Code_commune = lstcommunes[0].CodeCommune;
                refCad.Code_departement = lstcommunes[0].CodeDepartement;
                refCad.CodeSages = lstcommunes[0].CodeSages;
            }
            else
            {
                if (Desaact.Adresses != null
                && Desaact.Adresses.Count > 0
                && Desaact.Adresses.GetAdressePrincipale() != null
                && !string.IsNullOrEmpty(Desaact.Adresses.GetAdressePrincipale().CodeSages))
                {
                    var info = Desaact.Adresses.GetAdressePrincipale();
                    // With no commune code on the cadastre, everything comes from the address: the
                    // lookup label (which may be empty and overwrite the default commune), the
                    // address's commune code, and the first two characters of a postal code longer
                    // than two ("75011" gives "75").
                    if (string.IsNullOrEmpty(cadastre.CodeCommune))
                    {
                        refCad.Commune = info.LibelleCommuneFromTopad;
                        refCad.Code_commune = info.CodeCommune;
                        if (info.CodePostal != null && info.CodePostal.Length > 2) refCad.Code_departement = info.CodePostal.Substring(0, 2);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(info.LibelleCommuneFromTopad))
                            refCad.Commune = info.LibelleCommuneFromTopad;
                        else
                            refCad.Commune = cadastre.LibelleCommune;
                        refCad.Code_commune = cadastre.CodeCommune;
                        refCad.Code_departement = cadastre.Departement;
                    }
                    refCad.CodeSages = info.CodeSages;
                }
            }

            return refCad;
        }

        /// <summary>
        /// Cette méthode récupère les lignes correspondant au cadastre et au bien passé en paramètre.
        /// </summary>
        /// <param name="Desaact">Le bien dont on veut récupérer les lignes ToPad.</param>
        /// <param name="cadastre">Les lignes récupérées sont celles du code postal et de la commune du
        /// cadastre spécifié. Si ce paramètre est nul, on utilise le code postal et la
        /// commune du bien.</param>
        /// <returns>Une liste des lignes ToPad correspondantes.</returns>
        private static ToPadCollection GetTopad(Bien Desaact, Cadastre cadastre)
        {
            // A null cadastre is replaced by one built from the property, so the same selection
            // rules below apply to the property alone.
            if (cadastre == null)
                cadastre = new Cadastre(Desaact);

            ToPadCollection lstcommunes;
            // The cadastre's own postal code and commune are used unless both are empty. In that
            // case the property's postal code and city are used when both are set. Otherwise the
            // principal address is used, or the first address if there is no principal one. If no
            // address exists either, the lookup runs on the cadastre's empty values.
            if (string.IsNullOrEmpty(cadastre.CodePostal)
                && string.IsNullOrEmpty(cadastre.LibelleCommune)
                && !string.IsNullOrEmpty(Desaact.CodePostal)
                && !string.IsNullOrEmpty(Desaact.Ville))
            {
                //Toutes communes du bien
                lstcommunes = ToPadCollection.FromCPostToTopad(Desaact.CodePostal, Desaact.Ville);
            }
            else if (string.IsNullOrEmpty(cadastre.CodePostal)
                     && string.IsNullOrEmpty(cadastre.LibelleCommune)
                     && Desaact.Adresses != null
                     && Desaact.Adresses.Count > 0)
            {
                //Toutes communes du bien avec le code postal/Ville de l'adresse principale
                var adr = Desaact.Adresses.GetAdressePrincipale();
                if (adr != null)
                    lstcommunes = ToPadCollection.FromCPostToTopad(adr.CodePostal, adr.LibelleCommune);
                else
                    lstcommunes = ToPadCollection.FromCPostToTopad(Desaact.Adresses[0].CodePostal, Desaact.Adresses[0].LibelleCommune);
            }
            else
            {
                //Toutes communes du code postal/Ville du Cadastre
                lstcommunes = ToPadCollection.FromCPostToTopad(cadastre.CodePostal, cadastre.LibelleCommune);
            }
            return lstcommunes;
        }

        /// <summary>
        /// Cette méthode récupère les lignes correspondant au bien passé en paramètre (adresse, code postal et commune).
        /// </summary>
        /// <param name="Desaact">Le bien dont on veut récupérer les lignes ToPad.</param>
        /// <returns>Une liste des lignes ToPad correspondantes.</returns>
        private static ToPadCollection GetTopad(Bien Desaact)
        {
            return GetTopad(Desaact, null);
        }

        #endregion Méthodes privées

        #region méthodes utilisée hors construction du PVI

        /// <summary>
        /// Finds a volume by exact, case-sensitive number match. A null collection or no match
        /// returns a new volume that is not added to the collection; the out flag tells the caller
        /// to add it.
        /// </summary>
        public static VolumeTeleactesType VolumeDejaPresent(VolumeTeleactesTypeCollection collection, string numeroVolume, out bool isDejaPresent)
        {
            if (collection == null)
            {
                isDejaPresent = false;
                return new VolumeTeleactesType();
            }
            foreach (var vol in collection)
            {
                if (vol.Numero == numeroVolume)
                {
                    isDejaPresent = true;
                    return vol;
                }
            }

            isDejaPresent = false;
            return new VolumeTeleactesType();
        }

        #endregion méthodes utilisée hors construction du PVI

        #region Méthodes spécifiques au EDD

        /// <summary>
        /// Builds immeubles for EDD properties, with one immeuble per EDD. OptimizeLoading must run
        /// first, because it fills the EDD lists of lots and cadastres that this loop and its
        /// helpers read. Lots with no EDD of the matching kind produce nothing.
        /// </summary>
        private static ImmeubleTypeCollection LotsBedToImmeubles(Bien bien, IList<Lot> lots, ImportType importType, bool totaliteBien)
        {
            var imms = new ImmeubleTypeCollection();

            if (lots == null || bien == null)
                return imms;

            var completeBien = OptimizeLoading(bien, lots);

            // A full import replaces the requested lots with all lots: those of the mother for a
            // daughter co-ownership, or the property's own for a co-ownership.
            if (totaliteBien)
            {
                if (bien.IsFilleCopropriete && completeBien != null)
                    lots = completeBien.Lots;
                else if (bien.IsCopropriete)
                    lots = bien.Lots;
            }

            foreach (var lot in lots)
            {
                if (lot.IsVolume)
                {
                    // A volume lot is used only when it has no child lots. Each lot is attached to
                    // the last EDD in its list, volume EDDs for volume lots and RCP EDDs for the
                    // others.
                    if (lot.EDDVolumes != null && lot.EDDVolumes.Count() > 0 && !lot.HasChildren)
                        LotBedToImmeubles(imms, bien, completeBien, lot, lot.EDDVolumes.Last(), importType, totaliteBien);
                }
                else
                {
                    if (lot.EDDRcps != null && lot.EDDRcps.Count() > 0)
                        LotBedToImmeubles(imms, bien, completeBien, lot, lot.EDDRcps.Last(), importType, totaliteBien);
                }
            }

            // Requisition imports blank the identifier of any immeuble not flagged as a WinNot
            // property.
            if (importType == ImportType.Requisition)
            {
                foreach (var imm in imms)
                {
                    if (!imm.IsBienDeWinNot)
                        imm.Identifiant = string.Empty;
                }
            }

            return imms;
        }

        /// <summary>
        /// Returns the full property whose EDD links apply: the mother for a daughter co-ownership,
        /// loaded by CoproprieteMereNum when not already attached, or the property itself. Links
        /// are attached only when the property has a Copropriete. Each lot then gets the
        /// copropriété EDDs linked to it as constituent or resultant, and each cadastre gets the
        /// EDDs that list it as constituent. Both are split into RCP and volume lists.
        /// </summary>
        private static Bien OptimizeLoading(Bien bien, IEnumerable<Lot> lots)
        {
            Bien completeBien;

            if (bien.IsFilleCopropriete)
            {
                if (bien.Copropriete != null && bien.Copropriete.CoproprieteMere != null)
                    completeBien = bien.Copropriete.CoproprieteMere;
                else
                    completeBien = Bien.GetBien(bien.CoproprieteMereNum);
            }
            else
                completeBien = bien;

            if (completeBien != null)
            {
                var eddlienTable = EddLienNativeTable.FromBien(completeBien.Id);

                if (bien.Copropriete != null)
                {
                    var eddsAll = bien.Copropriete.GetEDDs();
                    foreach (var lot in lots)
                    {
                        // Any EDD whose type is not EddRcp goes into the volume list. An EDD with
                        // several matching links for the same lot is added once per link.
                        EddLienCollection eddrcp = new EddLienCollection(completeBien.Id, TypeEdd.EddRcp);
                        EddLienCollection eddvol = new EddLienCollection(completeBien.Id, TypeEdd.EddVol);
                        foreach (Edd edd in eddsAll)
                        {
                            foreach (EddLien eddLien in eddlienTable)
                            {
                                if (eddLien.EDDNum == edd.Id && (eddLien.ConstituantLot == lot.Id || eddLien.ResultantLot == lot.Id))
                                {
                                    if (edd.TypeEDD == TypeEdd.EddRcp)
                                        eddrcp.Add(edd);
                                    else
                                        eddvol.Add(edd);
                                }
                            }
                        }
                        lot.EDDRcps = eddrcp;
                        lot.EDDVolumes = eddvol;

                        // The cadastre pass sits inside the lot loop, so it runs again for every
                        // lot with the same result. If no lot is passed, the cadastres never get
                        // EDD lists from this method.
                        foreach (Cadastre cades in bien.Cadastres)
                        {
                            EddLienCollection eddrcpCadastre = new EddLienCollection(completeBien.Id, TypeEdd.EddRcp);
                            EddLienCollection eddvolCadastre = new EddLienCollection(completeBien.Id, TypeEdd.EddVol);
                            foreach (Edd edd in eddsAll)
                            {
                                foreach (EddLien eddLien in eddlienTable)
                                {
                                    if (eddLien.ConstituantCadastre == cades.Id && eddLien.EDDNum == edd.Id)
                                    {
                                        if (edd.TypeEDD == TypeEdd.EddRcp)
                                            eddrcpCadastre.Add(edd);
                                        else
                                            eddvolCadastre.Add(edd);
                                    }
                                }
                            }
                            cades.EDDRcps = eddrcpCadastre;
                            cades.EDDVolumes = eddvolCadastre;
                        }
                    }
                }
            }
            return completeBien;
        }

        /// <summary>
        /// Groups lots by EDD. Every immeuble already carrying this EDD's number gets the lot and
        /// its volumes. Otherwise a new immeuble is created, given natures, lot and volumes, and
        /// added.
        /// </summary>
        private static ImmeubleTypeCollection LotBedToImmeubles(ImmeubleTypeCollection immeubles, Bien bien, Bien bienMere, Lot lot, Edd edd, ImportType importType, bool totaliteBien)
        {
            bool isFound = false;
            for (int i = 0; i < immeubles.Count; i++)
            {
                if (immeubles[i].EddNum == edd.Id)
                {
                    isFound = true;
                    if (!totaliteBien)
                        GetLotTaFromLotBdd(immeubles[i], lot);

                    AddLotsVolume(bien, bienMere, edd, importType, immeubles[i], totaliteBien);

                    GetImmeubleVolumeTaFromLot(immeubles[i], bien, edd, lot, importType, totaliteBien);
                }
            }
            if (!isFound)
            {
                var imm = InitImmeubleBED(bien, importType);
                imm.NatureImmeubleAvecSansEdd = GetNatureImmeubleAvecSansEdd(bien, lot, totaliteBien);
                imm.NatureImmeuble2007 = GetNatureImmeuble(bien, lot, totaliteBien);
                if (!totaliteBien)
                    GetLotTaFromLotBdd(imm, lot);

                AddLotsVolume(bien, bienMere, edd, importType, imm, totaliteBien);

                GetImmeubleVolumeTaFromLot(imm, bien, edd, lot, importType, totaliteBien);
                // IdentifiantTa must be built after GetImmeubleVolumeTaFromLot, because that call
                // sets EddNum. It keeps only the last ten characters: "123456" with EDD 78901
                // gives "123456E78901", then "3456E78901".
                imm.IdentifiantTa = string.Format("{0}E{1}", imm.Identifiant, imm.EddNum);
                if (imm.IdentifiantTa.Length > 10)
                    imm.IdentifiantTa = imm.IdentifiantTa.Substring(imm.IdentifiantTa.Length - 10, 10);
                immeubles.Add(imm);
            }
            return immeubles;
        }

        /// <summary>
        /// For co-ownership properties with a known mother, each volume lot of the mother that
        /// appears in this EDD's constituent lots also contributes its volume to the immeuble.
        /// </summary>
        private static void AddLotsVolume(Bien bien, Bien bienMere, Edd edd, ImportType importType, ImmeubleType immeuble, bool totaliteBien)
        {
            if ((bien.IsCopropriete || bien.IsFilleCopropriete) && bienMere != null)
            {
                foreach (var lotToFind in bienMere.Lots)
                {
                    if (lotToFind.IsVolume && edd.LotsConstituants != null && edd.LotsConstituants.Contains(lotToFind))
                        GetImmeubleVolumeTaFromLot(immeuble, bien, edd, lotToFind, importType, totaliteBien);
                }
            }
        }

        /// <summary>
        /// Chooses the 2007 nature by rules tested in order. A full import gives
        /// ChampsDeLaMedocratie, as does a lot with no RCP EDD. A co-ownership, or a property with
        /// a mother number, gives ABatiCollectifSansVolumeSansBatiIndiduel. Anything else gives
        /// ChampsDeLaMedocratieNormal.
        /// </summary>
        private static NatureImmeuble2007 GetNatureImmeuble(Bien bien, Lot lot, bool totaliteBien)
        {
            var nature = NatureImmeuble2007.ChampsDeLaMedocratieNormal;
            if (totaliteBien)
                nature = NatureImmeuble2007.ChampsDeLaMedocratie;
            else if (lot.EDDRcps == null || lot.EDDRcps.Count() == 0)
                nature = NatureImmeuble2007.ChampsDeLaMedocratie;
            else if (bien.IsCopropriete || bien.CoproprieteMereNum > 0)
                nature = NatureImmeuble2007.ABatiCollectifSansVolumeSansBatiIndiduel;

            return nature;
        }

        /// <summary>
        /// Rules tested in order: a full import gives parcellesansEDD, as does a lot with neither
        /// RCP nor volume EDDs. A co-ownership gives parcelleavecEDD. Any other case keeps
        /// LotAVolumesEtBatiment, for example a non-co-ownership property whose lot has volume
        /// EDDs.
        /// </summary>
        private static NatureImmeubleAvecSansEdd GetNatureImmeubleAvecSansEdd(Bien bien, Lot lot, bool totaliteBien)
        {
            var nature = NatureImmeubleAvecSansEdd.LotAVolumesEtBatiment;
            if (totaliteBien)
                nature = NatureImmeubleAvecSansEdd.parcellesansEDD;
            else if ((lot.EDDRcps == null || lot.EDDRcps.Count() == 0) && (lot.EDDVolumes == null || lot.EDDVolumes.Count() == 0))
                nature = NatureImmeubleAvecSansEdd.parcellesansEDD;
            else if (bien.IsCopropriete || bien.CoproprieteMereNum > 0)
                nature = NatureImmeubleAvecSansEdd.parcelleavecEDD;

            return nature;
        }

        /// <summary>
        /// Same start as InitImmeubleTeleactes. For Requisition imports the identifier is blanked
        /// and the immeuble is marked as not from WinNot.
        /// </summary>
        private static ImmeubleType InitImmeubleBED(Bien bien, ImportType importType)
        {
            var imm = InitImmeubleTeleactes(bien, importType);
            if (importType == ImportType.Requisition)
            {
                imm.Identifiant = string.Empty;
                imm.IsBienDeWinNot = false;
            }
            return imm;
        }

        /// <summary>
        /// Stamps the immeuble with this EDD's number and adds the lot's volume when it has at
        /// least one cadastral reference and is not already present. For an RCP EDD it also adds
        /// one unnumbered volume with every cadastre linked to that EDD, except for full imports.
        /// </summary>
        private static ImmeubleType GetImmeubleVolumeTaFromLot(ImmeubleType imm, Bien bien, Edd edd, Lot lot, ImportType importType, bool totaliteBien)
        {
            imm.EddNum = edd.Id;

            var volume = GetVolumeTaFromLot(bien, lot, importType, totaliteBien);

            if (volume != null
                && volume.CadastreCollection.Count > 0
                && !imm.VolumeCollection.Contains(volume))
            { imm.VolumeCollection.Add(volume); }

            if (edd.TypeEDD == TypeEdd.EddRcp)
            {
                var cadastres = new List<Cadastre>();
                foreach (Cadastre cadastre in bien.Cadastres)
                {
                    // cadastre.EDDRcps is read without a null check, so OptimizeLoading must have
                    // given every cadastre of the property its lists.
                    if (cadastre.EDDRcps.Contains(edd))
                        cadastres.Add(cadastre);
                }

                if (cadastres.Count > 0 && !totaliteBien)
                {
                    VolumeTeleactesType voltas = GetVolumeTaFromCad(bien, cadastres, importType);
                    if (!imm.VolumeCollection.Contains(voltas))
                        imm.VolumeCollection.Add(voltas);
                }
            }
            return imm;
        }

        /// <summary>
        /// Unlike GetLotsCopro, a surface that fails to parse becomes 0 and there is no
        /// dot-to-separator retry. Volume lots and null give null.
        /// </summary>
        private static LotCoproprieteType GetLotCoproFromLotBdd(Lot lot)
        {
            if (lot == null || lot.IsVolume)
                return null;
            else
            {
                var lotcopro = new LotCoproprieteType() { Numero = lot.Numero.Trim() };
                decimal superficie;
                decimal.TryParse(lot.Superficie, out superficie);
                lotcopro.Surface = superficie;
                return lotcopro;
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer une référence Volume TeleActes à partir d'une référence de lot Winnot.
        /// </summary>
        private static VolumeTeleactesType GetVolumeTaFromLot(Bien bien, Lot lot, ImportType importType, bool totaliteBien)
        {
            VolumeTeleactesType vol = new VolumeTeleactesType();
            // A volume lot is numbered after the lot, except in full imports. It collects the
            // constituent cadastres of each of its volume EDDs, skipping ones already present by
            // equality.
            if (lot.IsVolume)
            {
                if (!totaliteBien)
                    vol.Numero = lot.Numero;
                foreach (Edd edd in lot.EDDVolumes)
                {
                    foreach (Cadastre cad in edd.CadastresConstituants)
                    {
                        ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(bien, cad, importType);
                        if (!vol.CadastreCollection.Contains(c))
                            vol.CadastreCollection.Add(c);
                    }
                }
                return vol;
            }
            else
            {
                // A non-volume lot gets an unnumbered volume with every cadastre of the property
                // that shares at least one RCP EDD with the lot. For example, a lot with RCP E1
                // takes each cadastre whose RCP list contains E1.
                foreach (Cadastre cad in bien.Cadastres)
                {
                    foreach (Edd edd in lot.EDDRcps)
                    {
                        if (cad.EDDRcps.Contains(edd))
                        {
                            ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(bien, cad, importType);
                            if (!vol.CadastreCollection.Contains(c))
                                vol.CadastreCollection.Add(c);
                        }
                    }
                }
                return vol;
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer une référence Volume TeleActes à partir d'une référence cadastrale Winnot.
        /// </summary>
        private static VolumeTeleactesType GetVolumeTaFromCad(Bien bien, IList<Cadastre> cadastresConstituants, ImportType importType)
        {
            VolumeTeleactesType vol = new VolumeTeleactesType();
            vol.Numero = string.Empty;
            foreach (Cadastre cad in cadastresConstituants)
            {
                ReferenceCadastraleTeleactesType c = AddCadastreFromWinnot(bien, cad, importType);
                if (!vol.CadastreCollection.Contains(c))
                    vol.CadastreCollection.Add(c);
            }
            return vol;
        }

        private static void GetLotTaFromLotBdd(ImmeubleType imm, Lot lot)
        {
            var lotcopro = GetLotCoproFromLotBdd(lot);

            if (lotcopro != null)
            {
                // The lot is added only if no equal lot is already there, so one lot shared by
                // several calls appears once.
                if (!imm.LotCollection.Contains(lotcopro))
                    imm.LotCollection.Add(lotcopro);
            }
        }

        #endregion Méthodes spécifiques au EDD

        /// <summary>
        /// Requisition is the only value this class tests. The other values all take the
        /// non-requisition paths here.
        /// </summary>
        public enum ImportType
        {
            Requisition,
            Depot,
            PlusValue,
            Inscription,
            Radiation,
            DepotAtte
        }

        #region WINNOT BDD --> TELEACTES

        /// <summary>
        /// Méthode de récupération de la liste des immeubles d'un bien à partir d'une base de données WinNot.
        /// </summary>
        /// <param name="bien">Le bien à importer.</param>
        /// <param name="importType">Le type d'import à effectuer.</param>
        /// <returns>La liste des immeubles construite.</returns>
        public static ImmeubleTypeCollection BienToImmeubles(Bien bien, ImportType importType)
        {
            // bien must not be null here, because its Lots is read before the null check in the
            // four-argument overload.
            return BienToImmeubles(bien, bien.Lots, importType);
        }

        /// <summary>
        /// Méthode de récupération de la liste des immeubles d'un bien à partir d'une base de données WinNot.
        /// </summary>
        /// <param name="bien">Le bien à importer.</param>
        /// <param name="lots">La liste des lots concernés du bien.</param>
        /// <param name="importType">Le type d'import à effectuer.</param>
        /// <returns>La liste des immeubles construite.</returns>
        public static ImmeubleTypeCollection BienToImmeubles(Bien bien, IList<Lot> lots, ImportType importType)
        {
            return BienToImmeubles(bien, lots, importType, false);
        }

        /// <summary>
        /// Méthode de récupération de la liste des immeubles d'un bien à partir d'une base de données WinNot.
        /// </summary>
        /// <param name="bien">Le bien à importer.</param>
        /// <param name="lots">La liste des lots concernés du bien.</param>
        /// <param name="importType">Le type d'import à effectuer.</param>
        /// <param name="totaliteBien">True pour récupérer la totalité du bien, false pour récuperer le lot unitaire</param>
        /// <returns>La liste des immeubles construite.</returns>
        public static ImmeubleTypeCollection BienToImmeubles(Bien bien, IList<Lot> lots, ImportType importType, bool totaliteBien)
        {
            // Dispatch: null gives null. A daughter co-ownership always uses its own Lots and
            // ignores the lots argument. A property with EDD uses the given lots. Any other
            // property goes through Desaact2Immeuble, which ignores lots entirely.
            if (bien == null)
                return null;
            else if (bien.IsFilleCopropriete)
                return LotsBedToImmeubles(bien, bien.Lots, importType, totaliteBien);
            else if (bien.HasEDD)
                return LotsBedToImmeubles(bien, lots, importType, totaliteBien);
            else
                return Desaact2Immeuble(bien, importType, totaliteBien);
        }

        #endregion WINNOT BDD --> TELEACTES
    }
}
