/*
 * Fills a before-contract record from notarial data: sale price and furniture amount, occupancy,
 * buyers, and the first apartment or house of a deed with its cadastres and address.
 * DonneesVenteFromActe reads the sale figures and then calls JouissanceFromActe, which matches the
 * deed's XML clauses against a mapping file. ClientsFromActe rebuilds the buyer list from the
 * deed's purchasing parties. BiensFromActe picks a property and hands it to FromBien, which
 * records whether it is a whole property or a lot and copies its Perval details through private
 * helpers. Any missing input makes a method return early and leaves the record partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Data;
using System.IO;
using Ralbenex.WinNotaires.PervalBien.Common;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Business;
using Ralbenex.WinNotaires.PervalBien.Common.ActBiens;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    public class ImportFromWinNot
    {
        public static void DonneesVenteFromActe(AvantContratController acc, Acte acte)
        {
            // Price and furniture amount are taken only when the deed has exactly one designation;
            // with none or several the finance fields stay unchanged.
            DesignationsActe listeDesignations = DesignationsActe.GetDesignations(acte.Num);

            if (listeDesignations != null && listeDesignations.Count == 1)
            {

                acc.AvantContratBusiness.Finance.Prix = listeDesignations[0].PrixVente;
                // The furniture amount is flagged present only for a strictly positive value, so
                // zero or a negative value leaves the previous flag and amount as they were.
                if (listeDesignations[0].Prxm > 0)
                {
                    acc.AvantContratBusiness.Finance.MontantMeubles.PresenceMontantAnnexe = true;
                    acc.AvantContratBusiness.Finance.MontantMeubles.Montant = listeDesignations[0].Prxm;
                }
            }

            // Occupancy is imported even when the price block was skipped.
            JouissanceFromActe(acc.AvantContratBusiness.Nature.Jouissance, acte);
        }

        public static void JouissanceFromActe(Jouissance jouissance, Acte acte)
        {
            XNamespace xnsActeVente = XNamespace.Get("http://schemas.quavodex.fr/acte-vente-simple");

            // The deed description must be non-empty XML; a parse failure ends the import
            // silently.
            if (string.IsNullOrEmpty(acte.Desc))
                return;

            XDocument modActe = null;
            try
            {
                modActe = XDocument.Parse(acte.Desc);
            }
            catch (Exception)
            {
                return;
            }

            // The mapping file is read from the configured data directory, and a missing directory
            // or unreadable file also ends the import silently.
            string repertoireFichiersDonnees = ParametresIni.RepertoireDesDonnees;
            if (string.IsNullOrEmpty(repertoireFichiersDonnees))
                return;

            string cheminLiensAct2Yellow =
                Path.Combine(repertoireFichiersDonnees, "LiensMod_IActToTacPervalBien.xml");
            
            XDocument liensActe2Yellow = null;
            try
            {
                liensActe2Yellow = XDocument.Load(cheminLiensAct2Yellow);
            }
            catch (Exception)
            {
                return;
            }

            if (modActe == null || liensActe2Yellow == null)
                return;

            // Inner join on the "id" attribute: every clause of the deed's namespace is paired
            // with each mapping clause that has the same id, and the mapping clause is kept. The
            // query is lazy, so every Any, Count or Single below runs the join again.
            var jointure = from caa in modActe.Descendants(xnsActeVente + "clause")
                           where caa.Attribute("id") != null
                           join cla in liensActe2Yellow.Descendants("clause").Where(o => o.Attribute("id") != null)
                           on 
                               caa.Attribute("id").Value
                               equals
                               cla.Attribute("id").Value
                           select cla;

            if (!jointure.Any())
                return;

            // One match sets both occupancy fields straight from that mapping clause.
            if (jointure.Count() == 1)
            {
                var clause = jointure.Single();
                jouissance.OccupationAcquereur = bool.Parse(
                    clause.Attribute("ConfusionQualiteLocataireEtProprietaire").Value);

                jouissance.Occupation = (EnumOccupation)EnumTools.TryParse(typeof(EnumOccupation),
                    clause.Attribute("CodeOccupation").Value);
            }

            // With several matches each field is set only when all matched clauses agree on it.
            // For example, values "true", "true" and "false" form two groups, so
            // OccupationAcquereur keeps its previous value.
            if (jointure.Count() > 1)
            {
                var confuQualiteLocataireEtProprietaire = from o in jointure
                           group o by o.Attribute("ConfusionQualiteLocataireEtProprietaire").Value
                           into g
                           select g;

                if (confuQualiteLocataireEtProprietaire.Count() == 1)
                {
                    jouissance.OccupationAcquereur = bool.Parse(confuQualiteLocataireEtProprietaire.Single().Key);
                }

                var codeOccupation = from o in jointure
                        group o by o.Attribute("CodeOccupation").Value
                          into g
                          select g;

                if (codeOccupation.Count() == 1)
                {
                    jouissance.Occupation = (EnumOccupation)EnumTools.TryParse(typeof(EnumOccupation), 
                        codeOccupation.Single().Key);
                }
             }
        }

        public static void ClientsFromActe(AvantContratController acc, Acte acte)
        {
            // A deed without variables has no parties to read.
            if (acte.Variables == null)
                return;

            // Distinct party numbers avoid adding the same client twice; GetClient runs lazily
            // each time the sequence is enumerated.
            var clients = from o in acte.GetPartiesActe(CodesVariableActe.Acquereurs).Select(o => o.Num).Distinct()
                          select Client.GetClient(o);


            if (!clients.Any())
                return;

            AcquereursFromClientsWinnot(acc, clients);
        }

        private static void AcquereursFromClientsWinnot(AvantContratController acc, IEnumerable<Client> clients)
        {
            // Every EnumQualite value is listed so that a legal entity's text code can be matched
            // against enum names.
            List<EnumQualite> listQualite = new List<EnumQualite>();
            foreach (EnumQualite qual in Enum.GetValues(typeof(EnumQualite)))
                listQualite.Add(qual);

            // The existing buyers are replaced rather than merged.
            acc.AvantContratBusiness.Acquereurs.Clear();
            // OrderBy on a bool puts false first, so legal entities come before natural persons in
            // the rebuilt list.
            foreach (Client clientWinnot in clients.OrderBy(o=>o.IsPP()))
            {
                Acquereur acqTac = new Acquereur();

                if (clientWinnot.IsPP())
                {
                    acqTac.Qualite = EnumQualite.PA;
                }
                else
                {
                    Pm pm = clientWinnot.GetPersonneMorale();
                    if (pm == null)
                    {
                        // A legal entity without a record is skipped, so the list can end up
                        // shorter than the client sequence.
                        continue;
                    }
                    else
                    {
                        // A code with no matching enum name keeps the Qualite that a new Acquereur
                        // starts with.
                        if (listQualite.Exists(o => o.ToString() == pm.QualTac))
                            acqTac.Qualite = listQualite.Where(o => o.ToString() == pm.QualTac).First();
                    }
                }

                acc.AvantContratBusiness.Acquereurs.Add(acqTac);
            }
        }

        public static List<IPervalObject> GetBiensTacFromNumActe(decimal actenum)
        {
            // Only apartments and houses are kept, as these are the only types FromBien maps to a
            // designation.
            var biensPervalDansActeTransfert = BienCollection.GetPervalObjectsFromActe(actenum, null);
            return biensPervalDansActeTransfert.Where(o=> (o.TypeBienPerval == EnumTypeBienPerval.AppartementIndividuel
              || o.TypeBienPerval == EnumTypeBienPerval.MaisonIndividuelle)).ToList();
        }

        public static void BiensFromActe(AvantContratController acc, Acte acte)
        {
            List<IPervalObject> biensTac = GetBiensTacFromNumActe(acte.Num);

            if (!biensTac.Any())
                return;

            // When the deed holds several such properties, only the first is imported.
            IPervalObject bienTac = biensTac.First();

            FromBien(acc, bienTac);
            // The ownership type is derived from the share split of that same property within the
            // deed.
            ImportHelper.ImporterTypeProprieteFromRepartition(acc.AvantContratBusiness.Nature.Propriete,
                ImportHelper.GetRepartition(bienTac, acte));
        }

        public static void FromBien(AvantContratController acc, IPervalObject p)
        {
            // NumeroBien and LotId are exclusive: the one that is set gets the key and the other
            // is reset to 0. Any other object type leaves both unchanged.
            if (p.TypePervalObject == TypePervalObject.Bien)
            {
                acc.NumeroBien = p.PrimaryKey;
                acc.LotId = 0;
            }
            else if (p.TypePervalObject == TypePervalObject.Lot)
            {
                acc.LotId = p.PrimaryKey;
                acc.NumeroBien = 0;
            }

            // The Perval details are loaded before they are read below.
            if (p.HasDescriptifPerval)
                p.ImporterDetailsBien();
            switch (p.TypeBienPerval)
            {
                case EnumTypeBienPerval.AppartementIndividuel:
                    acc.AvantContratBusiness.Designation.TypeBien = EnumTypeLogement.AP;
                    // These early returns also skip the cadastre and address import at the end of
                    // the method.
                    if (p.DetailsPerval.Appartement == null)
                        return;
                    FromEtiquetteIPervalObject(acc.AvantContratBusiness.Designation.Appartement.Logement, p);
                    ZalsaRen.WinNotaires.Business.Perval.Appartement appar = p.DetailsPerval.ActiveObject as ZalsaRen.WinNotaires.Business.Perval.Appartement;
                    if (appar == null)
                        return;
                    acc.AvantContratBusiness.Designation.Appartement.TypeAppartement = appar.TypeAppartement;
                    FromIConstructionPerval(acc.AvantContratBusiness.Designation.Appartement.Construction, appar);
                    // Flags the building as newer than five years by strict comparison: with
                    // current year Y, a build year of Y-4 gives Oui and Y-5 gives Non.
                    acc.AvantContratBusiness.Designation.Appartement.Construction.MoinsDe5Ans =
                        (acc.AvantContratBusiness.Designation.Appartement.Construction.AnneeInt > DateTime.Now.Year - 5) ? EnumOni.Oui : EnumOni.Non;
                    FromILogementPerval(acc.AvantContratBusiness.Designation.Appartement.Logement, appar);
                    acc.AvantContratBusiness.Designation.Appartement.Logement.Usage = AvantContratEnumTools.GetEnumUsageLogementFromPervalEnumUsageAppartement(appar.UsageAppartement);

                    // An unknown floor is stored as 99; otherwise the decimal level count is used.
                    acc.AvantContratBusiness.Designation.Appartement.Etage = appar.IsEtageInconnu ? 99 : appar.NombreNiveauDecimal;
                    acc.AvantContratBusiness.Designation.Appartement.Ascenceur = appar.PresenceAscenseur;
                    // Type DU forces the room count to 99, overriding the value set by
                    // FromILogementPerval just above; ExportToWinNot does not send 99 back.
                    if (acc.AvantContratBusiness.Designation.Appartement.TypeAppartement == EnumTypeAppartement.DU)
                        acc.AvantContratBusiness.Designation.Appartement.Logement.NombrePieces = 99;
                    // A missing cellar count becomes 0.
                    acc.AvantContratBusiness.Designation.Appartement.NombreCaves = appar.NombreCaves.HasValue ? appar.NombreCaves.Value : 0;

                    acc.AvantContratBusiness.Designation.Appartement.Balcon = appar.PresenceBalcon4_1;
                    acc.AvantContratBusiness.Designation.Appartement.Terrasse = appar.PresenceTerrasse4_1;
                    break;
                    
                case EnumTypeBienPerval.MaisonIndividuelle:
                        acc.AvantContratBusiness.Designation.TypeBien = EnumTypeLogement.MA;
                        if (p.DetailsPerval.Maison == null)
                            return;
                        FromEtiquetteIPervalObject(acc.AvantContratBusiness.Designation.Maison.Logement, p);
                        
                        ZalsaRen.WinNotaires.Business.Perval.Maison maison = p.DetailsPerval.ActiveObject as ZalsaRen.WinNotaires.Business.Perval.Maison;
                        if (maison == null)
                            return;
                        acc.AvantContratBusiness.Designation.Maison.TypeMaison = maison.TypeMaison;
                        FromILogementPerval(acc.AvantContratBusiness.Designation.Maison.Logement, maison);
                        acc.AvantContratBusiness.Designation.Maison.Logement.Usage = AvantContratEnumTools.GetEnumUsageLogementFromPervalEnumUsageLogement(maison.Usage);

                        FromIConstructionPerval(acc.AvantContratBusiness.Designation.Maison.Construction, maison);
                        acc.AvantContratBusiness.Designation.Maison.Construction.MoinsDe5Ans =
                        (acc.AvantContratBusiness.Designation.Maison.Construction.AnneeInt > DateTime.Now.Year - 5) ? EnumOni.Oui : EnumOni.Non;
                        // The cast truncates any decimal part; for a whole property the surface is
                        // replaced below by the property's own surface.
                        acc.AvantContratBusiness.Designation.Maison.SurfaceTerrain = (int)maison.SurfaceCadastraleTotale;
                        // Perval 4.1 and its EDDA variant store the level count in a decimal
                        // field, which is truncated to an int here.
                        if (ParametresEtude.Current.PervalVersion == VersionPerval.Version4_1
                        ||ParametresEtude.Current.PervalVersion == VersionPerval.Version4_1EDDA)
                            acc.AvantContratBusiness.Designation.Maison.NombreNiveau = (int)maison.NombreNiveau4_1Decimal;
                        else
                            acc.AvantContratBusiness.Designation.Maison.NombreNiveau = maison.NombreNiveau;
                            

                        acc.AvantContratBusiness.Designation.Maison.SousSol = maison.PresenceSousSol4_1;
                        // A house counts as co-owned exactly when the imported object is a lot.
                        acc.AvantContratBusiness.Designation.Maison.Copropriete = p is Lot ? EnumOni.Oui : EnumOni.Non;
                    break;
            }

            // Cadastres are replaced, not merged, with those of the imported object.
            acc.AvantContratBusiness.CadastresCollection.Clear();
            ImportCadastresFromWinnot.GetBienCadastresPerval(acc.AvantContratBusiness.CadastresCollection, p);

                // A lot has no address of its own, so the principal address of its parent property
                // is used.
                Lot lot = p as Lot;
                if (lot != null)
                {
                    Bien bien = lot.Bien;
                    if (bien != null)
                    {
                        ZalsaRen.WinNotaires.Business.Adresse adr = bien.Adresses.GetAdressePrincipale();
                        if (adr != null)
                            FromAdresse(acc.AvantContratBusiness.Adresse, adr);
                    }
                }

                Bien bow = p as Bien;
                if (bow != null)
                {
                    ZalsaRen.WinNotaires.Business.Adresse adr = bow.Adresses.GetAdressePrincipale();
                    if (adr != null)
                        FromAdresse(acc.AvantContratBusiness.Adresse, adr);

                    // Overwrites the cadastral surface set in the house branch; this only happens
                    // for a whole property whose designation has a house.
                    if (acc.AvantContratBusiness.Designation.Maison != null)
                        acc.AvantContratBusiness.Designation.Maison.SurfaceTerrain = (int)bow.Surface;

                }
        }

        private static void FromILogementPerval(Logement logement, ILogement ilog)
        {
            // Counts are read through integer accessors, while bathrooms and parkings are stored
            // as strings.
            logement.NombrePieces = ilog.NombrePiecesPrincipalesInteger;
            logement.SurfaceHabitable = ilog.SurfaceHabitableInteger;

            logement.IsNbSalleDeBainInconnu = ilog.IsNombreSdbInconnu;
            // A known count is copied only when not flagged unknown, so an unknown count keeps
            // whatever string the record already held.
            if (!logement.IsNbSalleDeBainInconnu)
                logement.NombreSalleDeBains = ilog.NombreSdbInteger.ToString();

            logement.IsNbParkingsInconnu = ilog.IsNombreParkingInconnu;
            if (!logement.IsNbParkingsInconnu)
                logement.NombreParkings = ilog.NombreParkingInteger.ToString();

            logement.Etat = ilog.Etat;
        }

        private static void FromIConstructionPerval(Construction construction, IConstruction cons)
        {
            construction.Annee = cons.AnneeConstruction;
            construction.Epoque = cons.EpoqueConstruction;
        }

        private static void FromEtiquetteIPervalObject(Logement logement, IPervalObject p)
        {
            // Does nothing unless the details object is an ILogement, which is the fallback source
            // for both labels.
            if (p != null && p.DetailsPerval != null && p.DetailsPerval.ActiveObject is ILogement)
            {
                ILogement apOrMaison = p.DetailsPerval.ActiveObject as ILogement;
                // The object-level label wins unless it is the "_" placeholder, in which case the
                // details object's label is used.
                logement.EtiquetteClimat = p.EtiquetteClimat != EnumEtiquetteClimat._ ? p.EtiquetteClimat : apOrMaison.EtiquetteClimat;
                logement.EtiquetteEnergie = p.EtiquetteEnergie != EnumEtiquetteEnergie._ ? p.EtiquetteEnergie : apOrMaison.EtiquetteEnergie;
            }
        }

        private static void FromAdresse(Adresse adresse, ZalsaRen.WinNotaires.Business.Adresse adresseWinnot)
        {
            adresse.Numero = adresseWinnot.VoieNumero;
            adresse.ExtensionNumero = adresseWinnot.VoieExtension;

            // The street type is matched by enum description rather than by name.
            adresse.TypeVoie = ZalsaRen.Common.EnumTools.GetCorrespondingEnumFromDescription<EnumTypeVoie>(adresseWinnot.VoieType);
            adresse.Voie = adresseWinnot.VoieNom;
            adresse.CodePostal = adresseWinnot.CodePostal;
            adresse.Localite = adresseWinnot.LibelleCommune;

            adresse.ComplementAdresse1 = adresseWinnot.Ligne1;
            adresse.ComplementAdresse2 = adresseWinnot.Ligne2;
            adresse.Lieu_dit = adresseWinnot.Ligne3;

            // The INSEE code is built from the first two characters of the postal code and the
            // commune code; postal code 12345 with commune code 678 gives 12678. Otherwise
            // CodeInsee keeps its previous value.
            if (!string.IsNullOrEmpty(adresseWinnot.CodePostal) && adresseWinnot.CodePostal.Length >= 2
                && !string.IsNullOrEmpty(adresseWinnot.CodeCommune))
            {
                string departement = adresseWinnot.CodePostal.Substring(0, 2);
                adresse.CodeInsee = departement + adresseWinnot.CodeCommune;
            }
        }
    }
}
