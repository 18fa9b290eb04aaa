/*
 * Converts WinNot cadastral parcels and addresses into Perval objects. GetBienCadastresPerval
 * appends to a collection the caller supplies and never clears it. For a Lot, it reads the last
 * EDD returned from the lot's EDDRcps, adds that EDD's own parcels, and then adds the common-part
 * parcels reached through each constituent lot's volume EDD. For any other object, it converts the
 * object's own Cadastres directly. Every parcel goes through GetCadastrePervalFromCadastreWinnot,
 * which trims the parcel number and takes the country from the owning Bien's main address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Extensions;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Business.Perval;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using Ralbenex.WinNotaires.Data;
using System.Collections.ObjectModel;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Importation des donnes de cadastre dans WinNot vers Perval
    /// </summary>
    public static class ImportCadastresFromWinnot
    {
        /// <summary>
        /// Analiye l'objet PERVAL de WinNot (Lot, Bien ou Copro), en tirant les info cadastrales pour les convertir en objets pour notre Perval/Bien
        /// </summary>
        /// <param name="cads"></param>
        /// <param name="pervalObject"></param>
        /// <returns></returns>
        public static void GetBienCadastresPerval(ObservableCollection<CadastrePerval> cads, IPervalObject pervalObject)
        {
            // Only a Lot is walked through its EDD structure. Any other IPervalObject, such as a
            // Bien or a copro, takes the flat branch below.
            if (pervalObject is Lot)
            {
                Edd edd = (pervalObject as Lot).EDDRcps.GetLastEddModificatif();
                // When the lot has no such EDD, nothing is added for it, not even its own
                // Cadastres.
                if (edd != null)
                {
                    //partie privative
                    foreach (Cadastre c in edd.CadastresConstituants)
                    {
                        cads.Add(GetCadastrePervalFromCadastreWinnot(c));
                    }
                    //parties communes VOLUMES issus de la CN
                    List<Cadastre> processedCads = new List<Cadastre>();
                    // Constituent lots whose volume EDD lookup returns null are dropped before the
                    // loop. The query is lazy, so the lookups run while the loop iterates.
                    IEnumerable<Edd> cadastreOfLots = edd.LotsConstituants.Select(o => o.EDDVolumes.GetLastEddModificatif()).Where(e => e != null);
                    foreach (Edd eddlot in cadastreOfLots)
                    {
                        foreach (Cadastre c in eddlot.CadastresConstituants)
                        {
                            // List.Contains relies on Cadastre equality. A parcel shared by
                            // several volume EDDs is added once, and it carries the volume number
                            // of the first EDD that reached it.
                            if (!processedCads.Contains(c)) // evite de récuperer plusieurs fois les lots communs si plusieurs separations de copro
                            {
                                CadastrePerval p = GetCadastrePervalFromCadastreWinnot(c);
                                // The volume number is the Numero of the EDD's first resulting
                                // lot. With no resulting lots, NumeroVolume keeps its default.
                                if (eddlot.LotsResultants.Any()) p.NumeroVolume = eddlot.LotsResultants.FirstOrDefault().Numero;
                                cads.Add(p);
                                processedCads.Add(c);
                            }
                        }
                    }
                }
            }
            //uniquement biens
            else
            {
                // Each parcel of a non-Lot object is converted one-to-one and gets no volume
                // number.
                pervalObject.Cadastres.ForEach(o => cads.Add(GetCadastrePervalFromCadastreWinnot(o)));
            }
        }

        /// <summary>
        /// Copies the location fields as they are. Only the parcel number and the surface are
        /// reshaped.
        /// </summary>
        private static CadastrePerval GetCadastrePervalFromCadastreWinnot(Cadastre cadastreWe)
        {
            CadastrePerval cad = new CadastrePerval();
            cad.CodeCommune = cadastreWe.CodeCommune;
            cad.CodeDepartement = cadastreWe.Departement;
            cad.Localite = cadastreWe.LibelleCommune;
            cad.Quartier = cadastreWe.Quartier;
            cad.Prefixe = cadastreWe.Prefixe;
            cad.Section = cadastreWe.Section;

            // A null or empty Numero leaves cad.Numero at its default.
            if (!string.IsNullOrEmpty(cadastreWe.Numero))
            {
                if (cadastreWe.Numero.Contains('/') || cadastreWe.Numero.Contains('-'))
                {
                    // '/' wins over '-' when both appear. "12/3" gives "12", "45-A" gives "45",
                    // and "12-3/4" cuts at the '/' to give "12-3".
                    int pos = cadastreWe.Numero.Contains('/') ? cadastreWe.Numero.IndexOf('/') : cadastreWe.Numero.IndexOf('-');
                    cad.Numero = cadastreWe.Numero.Remove(pos);
                }
                else
                {
                    cad.Numero = cadastreWe.Numero;
                }
            }
            // The fraction is dropped toward zero, so a surface of 152.9 becomes 152.
            cad.SurfaceSection = (int)Math.Truncate(cadastreWe.Surface);

            

            // Only Pays and CodePays come from the address. If the Bien has no main address, both
            // stay unset.
            Adresse a = cadastreWe.Bien.Adresses.GetAdressePrincipale();
            if (a != null)
            {
                cad.Pays = a.Pays;
                if (!String.IsNullOrEmpty(a.Pays))
                    cad.CodePays = Pays.GetCodePays(a.Pays);
            }

            return cad;
             
        }

        private static CadastrePerval GetCadastrePervalFromCadastreTa(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceCadastraleTeleactesType cadastreTa)
        {
            CadastrePerval cad = new CadastrePerval();

            cad.NumeroVolume = cadastreTa.VolumeID;
            cad.CodeCommune = cadastreTa.Code_commune;
            cad.CodeDepartement = cadastreTa.Code_departement;
            cad.Localite = cadastreTa.Commune;
            cad.Quartier = cadastreTa.Quartier;
            cad.Prefixe = cadastreTa.Prefixe;
            cad.Section = cadastreTa.Section;
            cad.Numero = cadastreTa.Numero;
            cad.SurfaceSection = cadastreTa.SurfaceTotale;
            return cad;
         }


        /// <summary>
        /// Import d'une adresse winnot dans une adresse perval
        /// </summary>
        /// <param name="adresseWinnot"></param>
        public static AdressePerval GetAdressePerval(Adresse adresseWinnot)
        {
            // A null input returns an empty AdressePerval, not null, so callers always get an
            // object back.
            AdressePerval ad = new AdressePerval();
            if (adresseWinnot == null)
            {
                return ad;
            }
            
            ad.Complement1 = adresseWinnot.Ligne1;
            ad.Complement2 = adresseWinnot.Ligne2;
            ad.NumeroVoie = adresseWinnot.VoieNumero;
            // The extension and the street type are WinNot strings matched against enum
            // descriptions.
            ad.ExtensionNumero = adresseWinnot.VoieExtension.GetCorrespondingEnumFromDescription<EnumComplementNumeroVoie>();
            ad.TypeVoie = adresseWinnot.VoieType.GetCorrespondingEnumFromDescription<EnumTypeVoie>();
            ad.Voie = adresseWinnot.VoieNom;
            ad.Localite = adresseWinnot.LibelleCommune;
            ad.CodePostal = adresseWinnot.CodePostal;
            ad.Pays = adresseWinnot.Pays;
            if (!String.IsNullOrEmpty(adresseWinnot.Pays))
                ad.CodePays = Pays.GetCodePays(adresseWinnot.Pays);

            // The department and commune codes come from the first ToPad entry for this postcode
            // and commune label. If there is no match, they stay unset.
            ToPadCollection cps = ToPadCollection.FromCPostToTopad(adresseWinnot.CodePostal, adresseWinnot.LibelleCommuneFromTopad);
            ToPad firstCp = cps.FirstOrDefault();
            if (firstCp != null)
            {
                ad.CodeDepartement = firstCp.CodeDepartement;
                ad.CodeCommune = firstCp.CodeCommune;
            }
            return ad;
        }
    }
}
