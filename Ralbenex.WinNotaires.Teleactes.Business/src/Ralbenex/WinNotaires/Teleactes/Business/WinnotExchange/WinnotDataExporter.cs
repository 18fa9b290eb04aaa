/*
 * Copies edits to legal persons, natural persons and properties back into WinNot records. Each
 * public method loads the matching record by its WinNot id and returns false when the id is zero,
 * no record is found or the record is the wrong kind; otherwise it overwrites fields, saves and
 * returns true. For properties, saving is followed by syncing cadastral references: each one is
 * updated or created, new ids are written back into the input, and records absent from the input
 * may then be deleted. Conversion errors on category codes, birth dates and cadastre ids are
 * swallowed, so defaults or previous values stay.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;


namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    public class WinnotDataExporter
    {
        /// <summary>
        /// Overwrites the legal person's name, city, statute filing place and date, registration
        /// number, Rcs and Insee category, then saves.
        /// </summary>
        public static bool SaveClientPersonneMoraleToWinnot(PersonneMoraleType pm)
        {
            decimal clientID = pm.GetIdWinnot();
            Client client = null;
            if (clientID != 0)
                client = Client.GetClient(clientID);
            if (client != null && client.IsPM())
            {
                client.Nom = pm.Raison_sociale;
                client.Ville = pm.Ville_siege_social;
                client.LieuStatuts = pm.Lieu_depot_statuts;
                client.NationaliteOuNumeroSIREN = pm.Immatriculation;
                string rcs = EnumTools.GetDescriptionOfEnum(pm.Situation_rcs);
                // A description of "_" leaves the stored Rcs value unchanged.
                if (rcs != "_")
                    client.Rcs = rcs;

                client.Ville = pm.Ville_siege_social;
                client.DateStatuts = pm.Date_depot_statuts;
                client.LieuStatuts = pm.Lieu_depot_statuts;
                try
                {
                    decimal catJur;
                    // The first digit is dropped from the four-digit code. A code such as 4000
                    // gives 0 and falls back to the two-digit code, and a one-character code keeps
                    // 0. If a conversion throws, the assignment below is skipped and Insee keeps
                    // its previous value.
                    catJur = 0;

                    string catjurQuatreChiffres = pm.CategorieJuridiqueQuatreChiffres.ToString();//4531
                    if (catjurQuatreChiffres.Length > 1) catJur = Convert.ToDecimal(catjurQuatreChiffres.Substring(1));//531
                    if (catJur == 0)
                    {
                        string catjurDeuxChiffres = pm.CategorieJuridiqueDeuxChiffres.ToString();//45
                        if (catjurDeuxChiffres.Length > 1) catJur = Convert.ToDecimal(catjurDeuxChiffres.Substring(1));//5
                    }
                    client.Insee = catJur;
                }
                catch
                {

                }
                client.Save();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Acts only on persons flagged as WinNot clients whose record exists and is a natural
        /// person.
        /// </summary>
        public static bool SaveClientPersonnePhysiqueToWinnot(PersonnePhysiqueType pp)
        {
            if (pp.IsClientPersonnePhysiqueDeWinNot)
            {
                decimal clientID = pp.GetIdWinnot();
                Client client = null;
                if (clientID != 0)
                    client = Client.GetClient(clientID);
                if (client != null && client.IsPP())
                {
                    client.Qualite = EnumTools.GetDescriptionOfEnum(pp.Etat_civil.Civilite);
                    client.Nom = pp.Etat_civil.Nom;
                    // The first first name goes to Prenom and the rest are comma-joined into
                    // Prenoms2; for Jean, Paul, Marie this gives "Jean" and "Paul,Marie". An empty
                    // collection leaves Prenom unchanged and clears Prenoms2.
                    int i = 0;
                    string prenomsRestants = string.Empty;
                    foreach (PrenomEtatCivilType prenom in pp.Etat_civil.PrenomCollection)
                    {
                        if (i == 0)
                        {
                            client.Prenom = prenom.Prenom;
                        }
                        else
                        {
                            if (prenomsRestants == string.Empty)
                                prenomsRestants = prenom.Prenom;
                            else
                                prenomsRestants = prenomsRestants + "," + prenom.Prenom;
                        }
                        i++;
                    }
                    client.Prenoms2 = prenomsRestants;

                    try
                    {
                        // An unparsable date is ignored and the stored birth date is kept.
                        client.DateNaissance = Convert.ToDateTime(pp.Etat_civil.Date_naissance);
                    }
                    catch (Exception)
                    {
                    }
                    // Birthplace fields and the postal code are rewritten only when commune or
                    // country changed, so an unchanged birthplace keeps its stored postal code.
                    if (client.LieuNaissance != pp.Etat_civil.Commune_naissance ||
                        client.PaysNaissance != pp.Etat_civil.Libelle_pays_naissance)
                    {
                        client.LieuNaissance = pp.Etat_civil.Commune_naissance;
                        client.PaysNaissance = pp.Etat_civil.Libelle_pays_naissance;
                        // Cleared first, so it stays empty unless the French lookup below finds a
                        // code.
                        client.CodePostalNaissance = "";
                        if (client.PaysNaissance != null && client.PaysNaissance.Trim().EqualsIgnoreCase("FRANCE") && client.LieuNaissance != null && client.LieuNaissance.Trim() != string.Empty)
                        {
                            //On fait une recherche sur la ville à partir du département
                            //On évite en effet les cas ou la naissance a eu lieu en france mais dans une ville qui n'est plus en France
                            ToPadCollection pads = ToPadCollection.FromCodeDepartementVille(pp.Etat_civil.Departement_naissance, pp.Etat_civil.Commune_naissance);

                            if (pads != null && pads.Count > 0)
                            {
                                // The first entry with a non-empty postal code wins; if none has
                                // one, the code stays empty.
                                foreach (var pad in pads)
                                {
                                    if (!String.IsNullOrEmpty(pad.CodePostal))
                                    {
                                        client.CodePostalNaissance = pad.CodePostal;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    client.Save();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Skips properties not flagged as WinNot and those whose identifier contains "A". Genre is
        /// saved before the cadastral references are synced, and true is returned whatever that
        /// sync does.
        /// </summary>
        public static bool SaveBienToWinnot(ImmeubleType immeuble)
        {
            if (immeuble.IsBienDeWinNot && !immeuble.Identifiant.Contains("A"))
            {
                decimal bienID = immeuble.GetIdWinnot();
                Bien winBien = null;
                if (bienID != 0)
                    winBien = Bien.GetBien(bienID);
                if (winBien != null)
                {
                    winBien.Genre = immeuble.Description.Trim();
                    winBien.Save();
                    UpdateCadastre(immeuble.VolumeCollection, winBien);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Walks every reference of every volume, updating the matching cadastre of this property
        /// or creating one. It then passes all references, with their possibly new identifiers, to
        /// the deletion search.
        /// </summary>
        static void UpdateCadastre(VolumeTeleactesTypeCollection VolumeCollection, Bien desaact)
        {
            ReferenceCadastraleTeleactesTypeCollection allRefCads = new ReferenceCadastraleTeleactesTypeCollection();
            for (int i = 0; i < VolumeCollection.Count; i++)
            {
                for (int j = 0; j < VolumeCollection[i].CadastreCollection.Count; j++)
                {
                    decimal idCad;
                    idCad = 0;
                    try
                    {
                        // A non-numeric identifier leaves idCad at 0, so the reference is treated
                        // as new.
                        idCad = Convert.ToDecimal(VolumeCollection[i].CadastreCollection[j].Identifiant);
                    }
                    catch (System.Exception)
                    {
                    }

                    Cadastre cad = null;
                    if (idCad != 0)
                        cad = Cadastre.GetCadaact(desaact.Id, idCad);

                    // Reached for a zero id or an id not found under this property. The fresh id
                    // is written back into the reference so the deletion pass counts it as present
                    // and does not remove the record just created.
                    if (cad == null)
                    {
                        cad = new Cadastre(desaact);
                        cad.Id = (decimal)Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.Cadastre);
                        VolumeCollection[i].CadastreCollection[j].Identifiant = cad.Id.ToString();
                        VolumeCollection[i].CadastreCollection[j].VolumeID = cad.Id.ToString();
                    }

                    if (cad != null)
                    {
                        cad.Numero = VolumeCollection[i].CadastreCollection[j].Numero;
                        cad.Section = VolumeCollection[i].CadastreCollection[j].Section;
                        cad.Save();
                    }
                }
                // Added after the inner loop, so the collected references carry any identifiers
                // assigned above.
                allRefCads.AddRange(VolumeCollection[i].CadastreCollection);
            }
            // Runs once, comparing the property's references with the lists of every volume.
            SearchCadastreToDeleteInWinnot(allRefCads, desaact);
        }

        /// <summary>
        /// Matches ids as trimmed strings of the decimal id. Each cadastre with no matching
        /// reference is deleted on its own.
        /// </summary>
        private static void SearchCadastreToDeleteInWinnot(ReferenceCadastraleTeleactesTypeCollection refcadCol, Bien desaact)
        {
            IList<Cadastre> cads = desaact.Cadastres;
            bool find = false;
            if (cads != null && cads.Count > 0)
            {
                // Deletion happens only when the property has more references than the list. A
                // list entry with an empty identifier counts as a match for every reference, which
                // blocks all deletion for this property.
                if (cads.Count > refcadCol.Count)
                {
                    foreach (Cadastre cad in cads)
                    {
                        find = false;
                        foreach (ReferenceCadastraleTeleactesType refcad in refcadCol)
                        {
                            if (string.IsNullOrEmpty(refcad.Identifiant) ||
                                refcad.Identifiant.Trim() == cad.Id.ToString().Trim())
                            {
                                find = true;
                                break;
                            }
                        }
                        if (!find)
                        {
                            // Deletes by the cadastre's own BienId, and the result of the deletion
                            // is ignored.
                            DeleteCadastreInWinnot(cad.BienId, cad.Id);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetches the cadastre again by property id and cadastre id. Returns false when it is not
        /// found, otherwise the result of Delete.
        /// </summary>
        private static bool DeleteCadastreInWinnot(decimal danum, decimal cdaNum)
        {
            Cadastre cda = Cadastre.GetCadaact(danum, cdaNum);
            if (cda != null)
                return cda.Delete();
            return false;
        }
    }
}
