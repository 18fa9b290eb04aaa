/*
 * Turns a deserialized MODELE1 into a Bien by one of three routes: search for existing biens
 * matching its parcels or number, create a new bien, or merge the model into a chosen one. Any
 * line with a non-blank NULOT is a lot and makes the bien a copropriété; the other lines become
 * cadastral parcels. Creation and update share the Fill methods, whose creation flag switches
 * between adding every entry and adding only entries not already present. Addresses are filled
 * before cadastres and lots before cadastres, and only the first BIEN is read.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Modele1
{
    using System;
    using System.IO;
    using Ralbenex.Common.Data;
    using Ralbenex.Common.LogWinnot;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business;
    using ZalsaRen.WinNotaires.Common;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Classe de gestion du modele 1
    /// </summary>
    public static class Modele1Controleur 
    {
        #region méthodes public

        /// <summary>
        /// Retourne la liste des biens potentiels pouvant correspondre au modele 1.
        /// </summary>
        /// <param name="modele">modele</param>
        /// <returns>liste de biens</returns>
        public static BienCollection SearchBiensFromModele1(MODELE1 modele)
        {
            BienCollection ListeBiens = null;
            bool hasLot = false;

            hasLot = IsModele1WithLot(modele);

            Query<Bien> query = new Query<Bien>();
            query.WithFetchOptions(CriteriaFetchOptions.NoFetch);
            // If any line of the model carries a lot, only biens with DA_SICOPRO true are
            // searched; otherwise only those with DA_SICOPRO false.
            if (hasLot)
            {
                query.AddFilter("DA_SICOPRO", true, CompareMode.Equal);
            }
            else
            {
                query.AddFilter("DA_SICOPRO", false, CompareMode.Equal);
            }

            query.AddFilter("DA_NUMORI", 0);

            string codeCommune = string.Empty;
            string codeDepartement = string.Empty;

            // A 6-character COCOMMU gives a 3-character department and 3-character commune; a
            // 5-character one gives 2 and 3. For example, "075056" gives "075" (cut to "75" below)
            // and "75056" gives "75" directly, both with commune "056".
            if (modele.COCOMMU.Length == 6)
            {
                codeCommune = modele.COCOMMU.Substring(3, 3);
                codeDepartement = modele.COCOMMU.Substring(0, 3);
            }
            else if (modele.COCOMMU.Length == 5)
            {
                codeCommune = modele.COCOMMU.Substring(2, 3);
                codeDepartement = modele.COCOMMU.Substring(0, 2);
            }

            // Keeps the last two characters of a 3-character department, so both layouts yield the
            // same department code.
            if (codeDepartement.Length >= 3)
            {
                codeDepartement = codeDepartement.Substring(1, 2);
            }

            string codePostal = string.Empty;
            // The postal code comes from the first matching entry; when there is no match or the
            // value is null it stays empty, and the postal condition is then omitted from the
            // criterion.
            ToPadCollection toPadCollection = ToPadCollection.FromCodeDepartementCodeCommune(codeDepartement, codeCommune);

            if (!(toPadCollection.Count < 1))
            {
                codePostal = toPadCollection[0].CodePostal;
            }

            if (codePostal == null)
            {
                codePostal = string.Empty;
            }

            string critere = string.Empty;
            // Builds one parenthesised clause for each parcel line (blank NULOT) and joins the
            // clauses with OR. CTSEC "123 AB" gives prefix "123" and section "AB"; a single token
            // gives the section with an empty prefix. BIEN[0] is indexed without a count check, so
            // the model must hold at least one BIEN.
            foreach (MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne in modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE)
            {
                if (string.IsNullOrEmpty(ligne.NULOT.Trim()))
                {
                    string sectionCad = string.Empty;
                    string prefixeCad = string.Empty;
                    string[] strSec = ligne.CTSEC.Split(' ');

                    if (strSec.Length == 1)
                    {
                        sectionCad = strSec[0];
                    }
                    else if (strSec.Length > 1)
                    {
                        prefixeCad = strSec[0];
                        sectionCad = strSec[1];
                    }

                    if (string.IsNullOrEmpty(critere))
                    {
                        critere += string.Format("(ALLTRIM(cda_numr)==\"{0}\" AND ALLTRIM(UPPER(cda_sec))==\"{1}\" AND ALLTRIM(UPPER(prefixe))==\"{2}\" AND ALLTRIM(UPPER(CODE_COM))==\"{3}\"", NettoyerValeurCritere(ligne.NUPLAN), NettoyerValeurCritere(sectionCad), NettoyerValeurCritere(prefixeCad), NettoyerValeurCritere(codeCommune));
                    }
                    else
                    {
                        critere += " OR " + string.Format("(ALLTRIM(cda_numr)==\"{0}\" AND ALLTRIM(UPPER(cda_sec))==\"{1}\" AND ALLTRIM(UPPER(prefixe))==\"{2}\" AND ALLTRIM(UPPER(CODE_COM))==\"{3}\"", NettoyerValeurCritere(ligne.NUPLAN), NettoyerValeurCritere(sectionCad), NettoyerValeurCritere(prefixeCad), NettoyerValeurCritere(codeCommune));
                    }

                    // The postal condition is appended before the closing parenthesis, so it
                    // belongs to this line's clause only.
                    if (!string.IsNullOrEmpty(codePostal))
                    {
                        critere += string.Format(" AND ALLTRIM(UPPER(CDA_CODPO))==\"{0}\"", NettoyerValeurCritere(codePostal));
                    }
                    
                    critere += ")";
                }

                // The length test runs after a clause is appended, so the text can exceed 1500
                // characters by one clause; the remaining lines are not searched.
                if (critere.Length > 1500)
                {
                    break;
                }
            }

            // The subquery filter is added only when at least one parcel clause was built, so a
            // model made only of lot lines is filtered by type and DA_NUMORI alone. Biens whose
            // RECH_RAPID contains the model number also match.
            if (modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE.Count > 0 && !string.IsNullOrEmpty(critere))
            {
                string num_mod1 = modele.NUM_MODELE1;

                query.AddFilter(" (da_num in (SELECT da_num FROM cadaact GROUP BY da_num WHERE (" + critere + ")) or (RECH_RAPID like '%" + NettoyerValeurCritere(num_mod1) + "%'))");
            }

            ListeBiens = BienCollection.GetBiensWithCriteres(query);

            Log.GlobalLogger.Info("recherche des biens pour import du modèle 1 : " + ListeBiens.Count);

            return ListeBiens;
        }

        /// <summary>
        /// Création d'un bien à partur de la DA.
        /// </summary>
        /// <param name="modele">le model 1</param>
        /// <returns>le bien</returns>
        public static Bien CreateBienFromModele1(MODELE1 modele)
        {
            Bien bien = null;
            bool hasLot = false;

            hasLot = IsModele1WithLot(modele);

            bien = new Bien((hasLot) ? TypeBien.Copropriete : TypeBien.BienClassique);

            List<string> listeAdresses = FillAdresseFromModele1(modele, ref bien, true);

            bien.CriteresDeRechercheRapide = modele.NUM_MODELE1;

            // With no BIEN entries the bien gets only its addresses and quick-search number. Lots
            // come first so the EDD exists when FillCadastresFromModele1 routes the parcels of a
            // copropriété into it.
            if (modele.BIEN.Count > 0)
            {
                if (hasLot)
                {
                    FillEddAndLotFromModele1(modele, ref bien, true);
                }

                FillCadastresFromModele1(modele, ref bien, true, hasLot);
            }

            bien.UpdateCodeCommuneCadastresFromBien();

            bien.Save();

            Log.GlobalLogger.Info("Opération import du modèle 1 avec création d'un bien :" + modele.NUM_MODELE1 + " n° bien :" + bien.NumeroBien);

            return bien;
        }

        /// <summary>
        /// Mise à jour d'un bien avec le contenu du modele 1.
        /// </summary>
        /// <param name="bien">le bien</param>
        /// <param name="modele">le modele 1</param>
        /// <returns>le bien mis à jour</returns>
        public static Bien MajBienFromModele1(Bien bien, MODELE1 modele, ref string messageRetourMaj)
        {
            // If either argument is null, the method returns null and leaves messageRetourMaj
            // untouched.
            if (bien == null)
            {
                return null;
            }

            if (modele == null)
            {
                return null;
            }

            bool hasLot = false;
            bool HasDifferentLotNumber = false;
            bool HasDifferentCadastreCommune = false;
            bool HasDifferentNbLots = false;
            bool HasDifferentAdresse = false;
            bool isInvalidBien = false;

            hasLot = IsModele1WithLot(modele);

            // A classic bien cannot take lot lines. The flags set here and below do not stop the
            // filling; the outcome is decided only at the end.
            if (bien.TypeBien == TypeBien.BienClassique && hasLot)
            {
                isInvalidBien = true;
            }

            // An existing quick-search criterion is kept; only an empty one receives the model
            // number.
            if (string.IsNullOrEmpty(bien.CriteresDeRechercheRapide))
                bien.CriteresDeRechercheRapide = modele.NUM_MODELE1;

            // The count check runs after the merge. If the bien now holds more addresses than the
            // model's distinct list, for example 3 against 2, the update is invalid.
            List<string> listeAdresses = FillAdresseFromModele1(modele, ref bien, false);

            if (bien.Adresses.Count > listeAdresses.Count)
            {
                isInvalidBien = true;
                HasDifferentAdresse = true;
            }

            if (modele.BIEN.Count > 0)
            {
                if (hasLot)
                {
                    // More than one constituent EDD makes the update invalid. The next test also
                    // requires the first EDD to already hold at least as many lots as the model
                    // has lines.
                    if (bien.Copropriete.EddConstitutifs.Count > 1)
                    {
                        HasDifferentLotNumber = true;
                        isInvalidBien = true;
                    }

                    if (bien.Copropriete.EddConstitutifs.Count > 1 && bien.Copropriete.EddConstitutifs[0].LotsResultants.Count > 0 && bien.Copropriete.EddConstitutifs[0].LotsResultants.Count >= modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE.Count)
                    {
                        HasDifferentNbLots = true;
                        isInvalidBien = true;
                    }

                    FillEddAndLotFromModele1(modele, ref bien, false);
                }

                // The communes are compared before the model's parcels are added; more than one
                // distinct commune among the bien's cadastres makes the update invalid.
                bien.UpdateCodeCommuneCadastresFromBien();
                ZalsaRen.WinNotaires.Business.Cadastre.ComparerByCommune cadastreComparer = new ZalsaRen.WinNotaires.Business.Cadastre.ComparerByCommune();
                if (bien.Cadastres.Distinct(cadastreComparer).ToList().Count > 1)
                {
                    HasDifferentCadastreCommune = true;
                    isInvalidBien = true;
                }

                FillCadastresFromModele1(modele, ref bien, false, hasLot);
            }

            // The fills above run whatever the flags are, so the bien is fully merged in memory at
            // this point. A valid merge is saved. An invalid one gets CancelEdit, a null return
            // and the manual-update message.
            if (!isInvalidBien)
            {
                Log.GlobalLogger.Info("Opération import du modèle 1 avec maj d'un bien :" + modele.NUM_MODELE1 + " n° bien : " + bien.NumeroBien + " Sauvegarde du bien.");
                bien.Save();
            }
            else
            {
                Log.GlobalLogger.Info("Opération import du modèle 1 avec maj d'un bien :" + modele.NUM_MODELE1 + " n° bien : " + bien.NumeroBien + " Problème majeur arrêt de l'opération !");
                bien.CancelEdit();
            }

            if (isInvalidBien)
            {
                bien = null;

                messageRetourMaj = "Le bien choisi nécessite une mise à jour manuelle par rapport aux données présentes dans le modèle 1. ";
            }

            return bien;
        }

        /// <summary>
        /// Permet de récupérer le modèle 1 à partir du fichier.
        /// </summary>
        /// <param name="cheminModele">chemin du fichier xml contenant le modele 1.</param>
        /// <returns>modèle 1</returns>
        public static MODELE1 GetModele1FromFile(string cheminModele)
        {
            MODELE1 modele = null;

            // A null or empty path returns null without logging. A missing file, a load failure or
            // an empty NUM_MODELE1 is logged; in the last case the loaded model is still returned.
            if (!string.IsNullOrEmpty(cheminModele))
            {
                if (File.Exists(cheminModele))
                {
                    modele = MODELE1.GetModeleFromFile(cheminModele);
                }
                if (modele == null ||string.IsNullOrEmpty(modele.NUM_MODELE1))
                    Log.GlobalLogger.Info("Echec de l'import du modèle 1 suivant : " + cheminModele);
            }
           

            return modele;
        }

        /// <summary>
        /// Permet de savoir si la DA contient des lots.
        /// </summary>
        /// <param name="modele">le modele 1</param>
        /// <returns>true si contient au moins un lot, false sinon.</returns>
        public static bool IsModele1WithLot(MODELE1 modele)
        {
            // Gives true as soon as one line of the first BIEN has a non-blank NULOT; a null model
            // or one without BIEN entries gives false. The loop does not stop early, but once the
            // flag is true it stays true.
            bool hasLot = false;
            if (modele != null)
            {
                if (modele.BIEN.Count > 0)
                {
                    foreach (MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne in modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE)
                    {
                        if (!string.IsNullOrEmpty(ligne.NULOT.Trim()))
                        {
                            hasLot = true;
                        }
                    }
                }
            }

            return hasLot;
        }
    

        /// <summary>
        /// Remplit un cadastre à partir d'une Ligne de modèle 1
        /// </summary>
        /// <param name="ligne">LigneMod1</param>
        /// <param name="cad">Cadastre</param>
        public static void FillCadastreFromModele1Ligne(MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne, ref Cadastre cad, Bien bien)
        {
            // CTSEC is split as in the search: one token is the section, and two or more give the
            // prefix then the section. An empty CTSEC leaves the section and prefix as they were.
            string section = ligne.CTSEC;
            if (section.Length > 0)
            {
                string[] s = section.Split(' ');

                if (s.Length == 1) cad.Section = s[0];
                else if (s.Length > 1)
                {
                    cad.Prefixe = s[0];
                    cad.Section = s[1];
                }
            }
            cad.Numero = ligne.NUPLAN;
            string[] ha;

            // "01ha20a35ca" becomes "01a20a35a" and splits into 01, 20 and 35, giving 1 hectare,
            // 20 ares and 35 centiares. With exactly two parts only Hectares is set, and Ares is
            // read only when there are exactly three parts. Convert.ToDecimal parses with the
            // current culture and throws on a non-numeric part.
            ha = ligne.CONTENANCE.Replace("ha", "a").Replace("ca", "a").Split(new[] { 'a' }, StringSplitOptions.RemoveEmptyEntries);

            if (ha.Count() > 1) cad.Hectares = Convert.ToDecimal(ha[0]);
            if (ha.Count() > 2) cad.Centiares = Convert.ToDecimal(ha[2]);
            if (ha.Count() == 3) cad.Ares = Convert.ToDecimal(ha[1]);

            if (ligne.ADRESSE.Length > 0)
                cad.LieuDit = ligne.ADRESSE;

            // Commune, postal code and commune code are copied from the bien's main address, which
            // is why addresses are filled before cadastres.
            if (bien.AdressePrincipale != null)
            {
                cad.LibelleCommune = bien.AdressePrincipale.LibelleCommune;
                cad.CodePostal = bien.AdressePrincipale.CodePostal;
                cad.CodeCommune = bien.AdressePrincipale.CodeCommune;
            }
        }
        /// <summary>
        /// Remplit les adresses du bien à partir du modele 1
        /// </summary>
        /// <param name="modele"></param>
        /// <param name="bien"></param>
        /// <returns></returns>
        public static List<string> FillAdresseFromModele1(Modele1.MODELE1 modele, ref Bien bien, bool creation)
        {
            // Creation discards the existing addresses; update keeps them for the comparison
            // below. COCOMMU is decoded and the postal code looked up exactly as in
            // SearchBiensFromModele1.
            if (creation)
                bien.Adresses.Clear();

            string codeCommune = string.Empty;
            string codeDepartement = string.Empty;
            if (modele.COCOMMU.Length == 6)
            {
                codeCommune = modele.COCOMMU.Substring(3, 3);
                codeDepartement = modele.COCOMMU.Substring(0, 3);
            }
            else if (modele.COCOMMU.Length == 5)
            {
                codeCommune = modele.COCOMMU.Substring(2, 3);
                codeDepartement = modele.COCOMMU.Substring(0, 2);
            }

            if (codeDepartement.Length >= 3)
            {
                codeDepartement = codeDepartement.Substring(1, 2);
            }

            string codePostal = string.Empty;
            ToPadCollection toPadCollection = ToPadCollection.FromCodeDepartementCodeCommune(codeDepartement, codeCommune);

            if (!(toPadCollection.Count < 1))
            {
                codePostal = toPadCollection[0].CodePostal;
            }

            if (codePostal == null)
            {
                codePostal = string.Empty;
            }
           
            List<string> listeAdresses = new List<string>();

            if (modele != null)
            {
                if (modele.BIEN.Count > 0)
                {
                    // Keeps each trimmed, non-blank ADRESSE once. A new address is skipped when an
                    // already kept one starts with it, ignoring case. "12 RUE DES LILAS" followed
                    // by "12 rue" keeps only the first, while the opposite order keeps both.
                    foreach (MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne in modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE)
                    {
                        if (!string.IsNullOrEmpty(ligne.ADRESSE.Trim()))
                        {
                            if (listeAdresses.Where(p => p.StartsWith(ligne.ADRESSE.Trim(), StringComparison.CurrentCultureIgnoreCase)).Count() <= 0)
                                listeAdresses.Add(ligne.ADRESSE.Trim());
                        }
                    }
                }
            }

            foreach (string adresse in listeAdresses)
            {
                string adresseTemp = adresse;
                string[] arrayAdresse = adresse.Split(' ');
                // A token of 2 to 4 characters that is not a positive number and parses,
                // case-sensitively, to a non-zero TypeVoie is replaced in the address by that
                // value's description, and the result is upper-cased.
                foreach (string val in arrayAdresse)
                {
                    if (string.IsNullOrEmpty(val)) continue;
                    if (val.Length > 4) continue;
                    if (val.Length < 2) continue;

                    float _num;
                    float.TryParse(val, out _num);
                    if (_num > 0) continue;
                    TypeVoie _tvoie;
                    try
                    {
                        _tvoie = (TypeVoie)Enum.Parse(typeof(TypeVoie), val);
                    }
                    catch (Exception)
                    {
                        _tvoie = default(TypeVoie);
                    }
                    if (_tvoie == 0) continue;
                    adresseTemp = adresse.Replace(val, EnumTools.GetDescriptionOfEnum(_tvoie)).ToUpper();

                
                }
                bool existeadr =false;
                // Update mode builds a comparison address from the same values that ImportAdresse
                // would receive and imports only when no existing address equals it; creation mode
                // always imports.
                if(!creation)
                {
                    Adresse adrvirt = AdresseCollection.GetAdresseVirtuelleWithoutAddCollectionWithoutBien(adresseTemp, string.Empty, codePostal, modele.LNCOMMU, string.Empty, codeDepartement);
                    foreach(Adresse adr in bien.Adresses)
                    {
                        existeadr =Adresse.IsAdresseEgales(adrvirt, adr);
                        if (existeadr) break;
                    }
                }
                if(!existeadr)
                {
                    bien.Adresses.ImportAdresse(adresseTemp, string.Empty, codePostal, modele.LNCOMMU, string.Empty, codeDepartement);
                }
            }

            // Holds the distinct model addresses before abbreviation expansion; MajBienFromModele1
            // compares its count with the bien's addresses.
            return listeAdresses;
        }

        /// <summary>
        /// Remplit les edd et les lots à partir du modele 1
        /// </summary>
        /// <param name="modele"></param>
        /// <param name="bien"></param>
        public static void FillEddAndLotFromModele1(Modele1.MODELE1 modele, ref Bien bien, bool creation)
        {
            if (modele != null)
            {
                if (modele.BIEN.Count > 0)
                {
                    // Becomes true once the first EDD is created in this call and stays true, so
                    // every later lot line also sets TypeFormalite on it. An EDD that already
                    // existed keeps its formality.
                    bool newEdd = false;
                    Edd edd = null;

                    foreach (Modele1.MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne in modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE)
                    {
                        bool hasLot = false;

                        if (!string.IsNullOrEmpty(ligne.NULOT.Trim()))
                            hasLot = true;

                        if (hasLot)
                        {
                            Lot lot = new Lot(bien, TypeLot.Rcp, false);

                            lot.Numero = ligne.NULOT;

                            // "125/10000" gives QuotePartGenerale 125 and, while the EDD total is
                            // still 0, a TotalDesTantiemes of 10000. With fewer than two parts
                            // neither value is set.
                            string[] qpgen = ligne.QUOTE_PART.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                            if (qpgen.Count() > 1) lot.QuotePartGenerale = Convert.ToDecimal(qpgen[0]);

                            bool bConnu = false;

                            // In update mode a lot is known when the bien already has a lot with
                            // the same number and quote part. A known lot is not added, but it can
                            // still set the total below.
                            if (!creation)
                            {
                                foreach (Lot lotInBien in bien.Lots)
                                {
                                    if (lotInBien.QuotePartGenerale == lot.QuotePartGenerale && lotInBien.Numero == lot.Numero)
                                        bConnu = true;

                                    if (bConnu) break;
                                }
                            }

                            // All lots go to the first constituent EDD, which is created here as
                            // an RCP EDD when the bien has none.
                            if (bien.Copropriete.EddConstitutifs.Count == 0)
                            {
                                bien.Copropriete.EddConstitutifs.Add(new Edd(bien, TypeEdd.EddRcp));
                                newEdd = true;
                            }

                            if (newEdd) bien.Copropriete.EddConstitutifs[0].TypeFormalite = TypeFormalite.Constitution;

                            if (!bConnu) bien.Copropriete.EddConstitutifs[0].LotsResultants.Add(lot);

                            if ((qpgen.Count() >= 2) && (bien.Copropriete.EddConstitutifs[0].TotalDesTantiemes == 0)) bien.Copropriete.EddConstitutifs[0].TotalDesTantiemes = Convert.ToDecimal(qpgen[1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remplit les cadastres constituant le bien.
        /// </summary>
        /// <param name="modele"></param>
        /// <param name="bien"></param>
        /// <param name="isLotPresent"></param>
        public static void FillCadastresFromModele1(Modele1.MODELE1 modele, ref Bien bien, bool creation, bool isLotPresent)
        {
            // Only lines with a blank NULOT become cadastres. BIEN[0] is indexed directly; both
            // Create and Maj check that the model has a BIEN before calling.
            foreach (Modele1.MODELE1BIENLIGNE_DESIGNATION_ACTUELLE ligne in modele.BIEN[0].LIGNE_DESIGNATION_ACTUELLE)
            {
                bool isCopro = false;

                if (!string.IsNullOrEmpty(ligne.NULOT.Trim()))
                    isCopro = true;

                if (!isCopro)
                {
                    Cadastre cad = new Cadastre(bien);

                    FillCadastreFromModele1Ligne(ligne, ref cad, bien);

                    bool cadastreExitant = false;
                    // In update mode a parcel equal to one in bien.Cadastres is skipped, and this
                    // list is consulted even when the parcel would go to the EDD.
                    if (!creation)
                    {
                        foreach (Cadastre cadInBien in bien.Cadastres)
                        {
                            cadastreExitant = Cadastre.IsCadastresEgaux(cad, cadInBien);
                            if (cadastreExitant) break;
                        }
                    }

                    if (!cadastreExitant)
                    {
                        // Without lots the parcel joins the bien's cadastres. With lots it joins
                        // the first EDD's constituent cadastres, and is dropped when no EDD
                        // exists.
                        if (!isLotPresent)
                        {
                            if (bien.Cadastres != null) bien.Cadastres.Add(cad);
                        }
                        else
                        {
                            if (bien.Copropriete.EddConstitutifs.Count() > 0) bien.Copropriete.EddConstitutifs[0].CadastresConstituants.Add(cad);
                        }
                    }
                }
            }

        }

        #endregion

        #region méthodes privées

        /// <summary>
        /// Retire les délimiteurs de chaîne d'une valeur insérée dans un critère de recherche.
        /// </summary>
        /// <param name="valeur">valeur à insérer</param>
        /// <returns>valeur sans délimiteurs</returns>
        private static string NettoyerValeurCritere(string valeur)
        {
            // Removes every double and single quote, so a value placed between quotes in the
            // criterion text cannot end them; null becomes an empty string.
            if (valeur == null)
            {
                return string.Empty;
            }

            return valeur.Replace("\"", string.Empty).Replace("'", string.Empty);
        }

        #endregion
    }
}
