using System;
using System.Collections.ObjectModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.RmnNG;
using Annuaire = Ralbenex.GALRONEX.Modele.CommonModel.Annuaire.Annuaire;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    /// <summary>
    /// Contient les extensions pour la classe Annuaire.
    /// </summary>
    public static class AnnuaireOfficesConverter
    {
        /// <summary>
        /// Convertit un objet AnnuaireDTO en objet Annuaire
        /// </summary>
        /// <param name="annuaire">Objet à convertir</param>
        /// <returns>L'objet Annuaire</returns>
        public static Annuaire ToAnnuaireOffices(this Services.DTO.APIRestDTO.RmnNG.Annuaire annuaire)
        {
            // A null directory or a null office list gives null, while an empty list gives an
            // empty Annuaire; callers rely on telling the two apart.
            if (annuaire == null || annuaire == null || annuaire.Offices == null)
                return null;

            // The collection is created before the loop, so even an empty result has a non-null
            // Liste.
            var result = new Annuaire()
            {
                Liste = new ObservableCollection<OfficeNotariale>()
            };
            
            if (annuaire.Offices.Length == 0)
                return result;
            
            // The offices are converted one by one, keeping the order in which the service sent
            // them.
            foreach (Office _office in annuaire.Offices)
            {
                // Any exception while converting one office is caught, so that office is left out
                // and the rest of the directory still loads.
                try
                {
                    var officeNotariale = new OfficeNotariale
                    {
                        OfficeDescription = new OfficeDescription
                        {
                            Adresse1 = _office.Adresse1,
                            Adresse2 = _office.Adresse2,
                            Adresse3 = _office.Adresse3,
                            Cp = _office.Cp,
                            Crpcen = _office.Crpcen,
                            Fax = _office.Fax,
                            Latitude = _office.Latitude,
                            Longitude = _office.Longitude,
                            Mail = _office.Mail,
                            Nom = _office.Nom,
                            Tel = _office.Tel,
                            Ville = _office.Ville,
                            Web = _office.Web
                        },
                        Annexes = _office.Annexes.ToAnnuaireOffices(),
                        Cartes = _office.Cartes.ToAnnuaireOffices(),
                        Notaires = _office.Notaires.ToAnnuaireOffices()
                    };

                    // An office is added only once its whole conversion has succeeded, so no
                    // partial entry ends up in the list.
                    result.Liste.Add(officeNotariale);
                }
                catch (Exception)
                {
                    string ngNom = _office.Nom;
                }
            }

            return result;
        }

        /// <summary>
        /// Convertit un tableau de Carte en objet CartesDescription
        /// </summary>
        /// <param name="cartes">Objet à convertir</param>
        /// <returns>L'objet CartesDescription</returns>
        public static CartesDescription ToAnnuaireOffices(this Services.DTO.APIRestDTO.RmnNG.Carte[] cartes)
        {
            // Same rule as for offices: a null array gives null and an empty array gives an empty
            // list.
            if (cartes == null)
                return null;

            // On va mettre toutes les cartes ici
            var result = new CartesDescription
            {
                Liste = new ObservableCollection<CarteDescription>()
            };

            if (cartes.Length == 0)
                return result;

            // pour chaque carte dans le tableau on l'ajoute à la liste
            foreach (Services.DTO.APIRestDTO.RmnNG.Carte _carte in cartes)
            {
                // Each card is copied field by field, and the DTO field CarteNotaire becomes
                // IsCarteNotaire.
                result.Liste.Add(new CarteDescription
                {
                    IsCarteNotaire = _carte.CarteNotaire,
                    IdSacre = _carte.IdSacre,
                    Mail = _carte.Mail,
                    Nom = _carte.Nom,
                    Prenom = _carte.Prenom
                });
            }
            return result;
        }

        /// <summary>
        /// Convertit un tableau de Notaire en objet NotairesDescription
        /// </summary>
        /// <param name="notaires">Objet à convertir</param>
        /// <returns>L'objet NotairesDescription</returns>
        public static NotairesDescription ToAnnuaireOffices(this Services.DTO.APIRestDTO.RmnNG.Notaire[] notaires)
        {
            // Same rule: a null array gives null and an empty array gives an empty list.
            if (notaires == null)
                return null;

            // On va mettre tous les notaires ici
            var result = new NotairesDescription
            {
                Liste = new ObservableCollection<NotaireDescription>()
            };

            if (notaires.Length == 0)
                return result;

            // pour chaque notaire dans le tableau on l'ajoute à la liste
            foreach (Services.DTO.APIRestDTO.RmnNG.Notaire _notaire in notaires)
            {
                // Only the fax, mail, first name and phone of each notary are copied.
                result.Liste.Add(new NotaireDescription
                {
                    Fax = _notaire.Fax,
                    Mail = _notaire.Mail,
                    Prenom = _notaire.Prenom,
                    Tel = _notaire.Tel
                });
            }
            return result;
        }

        /// <summary>
        /// Convertit un tableau de Annexes en objet AnnexesDescription
        /// </summary>
        /// <param name="annexes">Objet à convertir</param>
        /// <returns>L'objet AnnexesDescription</returns>
        public static AnnexesDescription ToAnnuaireOffices(this Services.DTO.APIRestDTO.RmnNG.Annexe[] annexes)
        {
            // Same rule: a null array gives null and an empty array gives an empty list.
            if (annexes == null)
                return null;

            // On va mettre tout les items annexes office ici
            var result = new AnnexesDescription();
            result.Liste = new ObservableCollection<AnnexeDescription>();

            if (annexes.Length == 0)
                return result;

            // pour chaque annexe dans le tableau on l'ajoute à la liste
            foreach (Services.DTO.APIRestDTO.RmnNG.Annexe _annexe in annexes)
            {
                // Each annexe is copied with its address, postcode, coordinates, name and town.
                result.Liste.Add(new AnnexeDescription
                {
                    Adresse1 = _annexe.Adresse1,
                    Adresse2 = _annexe.Adresse2,
                    Adresse3 = _annexe.Adresse3,
                    Cp = _annexe.Cp,
                    Latitude = _annexe.Latitude,
                    Longitude = _annexe.Longitude,
                    Nom = _annexe.Nom,
                    Ville = _annexe.Ville
                });
            }

            return result;
        }
    }
}
