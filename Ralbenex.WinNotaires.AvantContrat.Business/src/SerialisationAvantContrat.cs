/*
 * Turns the pre-contract data held by the controller's AvantContratBusiness into an XML string in
 * which every element name is in one fixed namespace. SerializeToString builds each section as its
 * own element, then adds them under an avantContrat root in a fixed order. Private iterator
 * helpers supply the repeated or optional children: lots, cadastral volumes, construction, housing
 * and annex amounts. They run when XElement.Add enumerates them. Optional values are left out when
 * their string is empty or their enum holds the _ value, and unknown counts are written as 99.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Data.BusinessCommon;
using Ralbenex.WinNotaires.PervalBien.Common;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Planete;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    public class SerialisationAvantContrat
    {
        /// <summary>
        /// Every element created in this class is qualified with this namespace, so changing it
        /// renames every element in the output.
        /// </summary>
        public static XNamespace ns = "http://perval-bien.org/acte";

        /// <summary>
        /// Dereferences Identifiant, Designation, Nature, Adresse, Finance and Origine without null
        /// checks, so each must be set before calling, or a NullReferenceException is thrown.
        /// </summary>
        public static string SerializeToString(AvantContratController ac)
        {
            XElement xelIdentifiant = new XElement(ns + "identifiant",
                                                   new XElement(ns + "crpcen", ac.AvantContratBusiness.Identifiant.Crpcen),
                                                   new XElement(ns + "numero", ac.AvantContratBusiness.Identifiant.Numero));
            // The explicit format writes only the year-month-day part and drops any time of day.
            XElement xelDateSignature = new XElement(ns + "date", XmlConvert.ToString(ac.AvantContratBusiness.DateSignature, "yyyy-MM-dd"));
            // Built unconditionally, but added to the root further down only when Origine differs
            // from its enum default.
            XElement xelOrigine = new XElement(ns + "origine", ac.AvantContratBusiness.Origine.GetXmlLibelle());
            // moinsDe5Ans is read from the apartment when one is present, otherwise from the
            // house, without regard to TypeBien, so at least one of the two must be non-null.
            XElement xelNature = new XElement(ns + "nature",
                                              new XElement(ns + "moinsDe5Ans", ac.AvantContratBusiness.Designation.Appartement != null ? ac.AvantContratBusiness.Designation.Appartement.Construction.MoinsDe5Ans.GetXmlLibelle()
                                                                                   : ac.AvantContratBusiness.Designation.Maison.Construction.MoinsDe5Ans.GetXmlLibelle()),
                                              new XElement(ns + "propriete",
                                                           new XElement(ns + "type", ac.AvantContratBusiness.Nature.Propriete.TypePropriete4_1.GetXmlLibelle()),
                                                           new XElement(ns + "denominateur", ac.AvantContratBusiness.Nature.Propriete.DenominateurTypePropriete),
                                                           new XElement(ns + "numerateur", ac.AvantContratBusiness.Nature.Propriete.NumerateurTypePropriete)),
                                              new XElement(ns + "jouissance",
                                                           new XElement(ns + "occupation", ac.AvantContratBusiness.Nature.Jouissance.Occupation.GetXmlLibelle()),
                                                           new XElement(ns + "occupationAcquereur", ac.AvantContratBusiness.Nature.Jouissance.OccupationAcquereur)));

            // Select is deferred: the acquereur elements are only created when the sequence is
            // added to the root, and an empty buyer list yields no element at all.
            IEnumerable<XElement> xelsAcquereurs = ac.AvantContratBusiness.Acquereurs.Select(
                                                        a =>
                                                            new XElement(ns + "acquereur",
                                                                         new XElement(ns + "qualite", a.Qualite.GetXmlLibelle()))
                                                    );

            // Address children are appended in the order the output needs, so new fields must be
            // inserted at their matching position.
            XElement xelAdresse = new XElement(ns + "adresse");
            if (!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.Numero))
                xelAdresse.Add(new XElement(ns + "numero", ac.AvantContratBusiness.Adresse.Numero));
            if (!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.ExtensionNumero))
            {
                // The stored extension text is mapped back to the enum by its description; when
                // the lookup gives the _ value, Q is written instead, so a non-empty extension
                // never produces the placeholder code.
                var ce = (EnumComplementNumeroVoie)EnumTools.GetEnumFromDescription(typeof(EnumComplementNumeroVoie),
                                                                                    ac.AvantContratBusiness.Adresse.ExtensionNumero);
                if (ce == EnumComplementNumeroVoie._)
                    ce = EnumComplementNumeroVoie.Q;

                xelAdresse.Add(new XElement(ns + "extensionNumero", ce.GetXmlLibelle()));
            }
            // The _ value means no street type was chosen, so the element is omitted.
            if (ac.AvantContratBusiness.Adresse.TypeVoie != EnumTypeVoie._)
                xelAdresse.Add(new XElement(ns + "typeVoie", ac.AvantContratBusiness.Adresse.TypeVoie.GetXmlLibelle()));
            if(!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.Voie))
                xelAdresse.Add(new XElement(ns + "voie", ac.AvantContratBusiness.Adresse.Voie));
            if(!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.Lieu_dit))
                xelAdresse.Add(new XElement(ns + "lieu-dit", ac.AvantContratBusiness.Adresse.Lieu_dit));

            // Postal code, INSEE code and locality are always written; a null value gives an empty
            // element, because XElement ignores null content.
            xelAdresse.Add(new XElement(ns + "codePostal", ac.AvantContratBusiness.Adresse.CodePostal));
            xelAdresse.Add(new XElement(ns + "codeInsee", ac.AvantContratBusiness.Adresse.CodeInsee));
            xelAdresse.Add(new XElement(ns + "localite", ac.AvantContratBusiness.Adresse.Localite));
            if (!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.ComplementAdresse1))
                xelAdresse.Add(new XElement(ns + "complementAdresse1", ac.AvantContratBusiness.Adresse.ComplementAdresse1));
            if (!string.IsNullOrEmpty(ac.AvantContratBusiness.Adresse.ComplementAdresse2))
                xelAdresse.Add(new XElement(ns + "complementAdresse2", ac.AvantContratBusiness.Adresse.ComplementAdresse2));

            // typeBien is always written; the switch then adds the appartement or maison block
            // matching it, and for _ or any unlisted value only typeBien appears.
            XElement xelDesignation = new XElement(ns + "designation");
            xelDesignation.Add(new XElement(ns + "typeBien", ac.AvantContratBusiness.Designation.TypeBien.GetXmlLibelle()));

            switch (ac.AvantContratBusiness.Designation.TypeBien)
            {
                case EnumTypeLogement.AP:
                    XElement xelAppartement = new XElement(ns + "appartement");
                    xelAppartement.Add(new XElement(ns + "type", ac.AvantContratBusiness.Designation.Appartement.TypeAppartement.GetXmlLibelle()));
                    xelAppartement.Add(GetConstructionElement(ac.AvantContratBusiness.Designation.Appartement.Construction));
                    xelAppartement.Add(GetLogementElement(ac.AvantContratBusiness.Designation.Appartement.Logement));
                    // Si l'étage est inconnu, ne nous intéresse plus. On envoi 99.
                    xelAppartement.Add(new XElement(ns + "etage", ac.AvantContratBusiness.Designation.Appartement.IsEtageInconnu ? 99 : ac.AvantContratBusiness.Designation.Appartement.Etage));
                    xelAppartement.Add(new XElement(ns + "ascenceur", ac.AvantContratBusiness.Designation.Appartement.Ascenceur.GetXmlLibelle()));
                    xelAppartement.Add(new XElement(ns + "nombreCaves", ac.AvantContratBusiness.Designation.Appartement.NombreCaves));
                    xelAppartement.Add(new XElement(ns + "balcon", ac.AvantContratBusiness.Designation.Appartement.Balcon.GetXmlLibelle()));
                    xelAppartement.Add(new XElement(ns + "terrasse", ac.AvantContratBusiness.Designation.Appartement.Terrasse.GetXmlLibelle()));
                    xelDesignation.Add(xelAppartement);
                    break;

                case EnumTypeLogement.MA:
                    XElement xelMaison = new XElement(ns + "maison");
                    xelMaison.Add(new XElement(ns + "type", ac.AvantContratBusiness.Designation.Maison.TypeMaison.GetXmlLibelle()));
                    xelMaison.Add(GetConstructionElement(ac.AvantContratBusiness.Designation.Maison.Construction));
                    xelMaison.Add(GetLogementElement(ac.AvantContratBusiness.Designation.Maison.Logement));
                    // House-only fields; unlike the apartment branch, no floor, lift or cellar
                    // information is sent.
                    xelMaison.Add(new XElement(ns + "surfaceTerrain", ac.AvantContratBusiness.Designation.Maison.SurfaceTerrain));
                    xelMaison.Add(new XElement(ns + "nombreNiveau", ac.AvantContratBusiness.Designation.Maison.NombreNiveau));
                    xelMaison.Add(new XElement(ns + "sousSol", ac.AvantContratBusiness.Designation.Maison.SousSol.GetXmlLibelle()));
                    xelMaison.Add(new XElement(ns + "copropriete", ac.AvantContratBusiness.Designation.Maison.Copropriete.GetXmlLibelle()));
                    xelDesignation.Add(xelMaison);
                    break;

                case EnumTypeLogement._:
                    break;
            }

            // The price is always present; furniture and agency amounts are added only when their
            // PresenceMontantAnnexe flag is true.
            XElement xelFinance = new XElement(ns + "finance",
                                                   new XElement(ns + "prix", ac.AvantContratBusiness.Finance.PrixForSerializationOnly));

            if (ac.AvantContratBusiness.Finance.MontantMeubles.PresenceMontantAnnexe)
                xelFinance.Add(new XElement(ns + "montantMeubles", GetMontantAnnexeSubElements(ac.AvantContratBusiness.Finance.MontantMeubles)));
            if (ac.AvantContratBusiness.Finance.CommissionAgence.PresenceMontantAnnexe)
                xelFinance.Add(new XElement(ns + "commissionAgence", GetMontantAnnexeSubElements(ac.AvantContratBusiness.Finance.CommissionAgence)));


            ///////////////////////////
            // Assemblage des éléments
            ///////////////////////////
            XElement xelFinal = new XElement(ns + "avantContrat",
                                                 new XElement[] { xelIdentifiant, xelDateSignature }
                                            );

            // Appending order fixes element order: identifiant, date, optional origine, nature,
            // acquereurs, adresse, volumes, lots, designation, finance, optional commentaire.
            if (ac.AvantContratBusiness.Origine != default(ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat))
                xelFinal.Add(xelOrigine);
            xelFinal.Add(xelNature);
            // Adding an IEnumerable appends each element it yields, so the deferred Select above
            // runs here.
            xelFinal.Add(xelsAcquereurs);
            xelFinal.Add(xelAdresse);
            // GetVolumes and GetLots are iterators; their bodies, including the Lots and
            // CadastresCollection reads, execute during these Add calls.
            xelFinal.Add(GetVolumes(ac.AvantContratBusiness));
            xelFinal.Add(GetLots(ac.AvantContratBusiness));
            xelFinal.Add(new XElement[] { xelDesignation, xelFinance });

            if (!ac.AvantContratBusiness.Commentaire.IsNullOrEmptyOrZero())
                xelFinal.Add(new XElement(ns + "commentaire", ac.AvantContratBusiness.Commentaire));

            // XElement.ToString returns indented XML with no XML declaration.
            return xelFinal.ToString();
        }

        /// <summary>
        /// Yields one lot element per stored number only for apartments or for houses in
        /// co-ownership (Copropriete Oui); for any other case it yields nothing, and duplicate
        /// numbers are written as they are.
        /// </summary>
        private static IEnumerable<XElement> GetLots(AvantContratBusiness avantContratBusiness)
        {
            if (
                (avantContratBusiness.Designation.TypeBien == EnumTypeLogement.MA
                 && avantContratBusiness.Designation.Maison.Copropriete == EnumOni.Oui)
                || avantContratBusiness.Designation.TypeBien == EnumTypeLogement.AP)
            {
                foreach (string numero in avantContratBusiness.Lots)
                {
                    XElement x = new XElement(ns + "lot", numero);
                    yield return x;
                }
            }
        }

        /// <summary>
        /// Groups cadastral entries by NumeroVolume, giving one volume element per distinct key, in
        /// order of first appearance. Example: keys "1", null, "1" give two volumes, the first
        /// numbered 1 with two cadastres and the second with no numero and one cadastre. Null and
        /// empty keys count as separate groups, so each gives its own unnumbered volume.
        /// </summary>
        private static IEnumerable<object> GetVolumes(AvantContratBusiness avantContratBusiness)
        {
            IEnumerable<IGrouping<string, CadastrePerval>> group = avantContratBusiness.CadastresCollection.GroupBy(o => o.NumeroVolume);

            foreach (IGrouping<string, CadastrePerval> cadastrePervals in group)
            {
                XElement xelVolume = new XElement(ns + "volume");

                if (!string.IsNullOrEmpty(cadastrePervals.Key)) // clé = numéro de volume
                    xelVolume.Add(new XElement(ns + "numero", cadastrePervals.Key));

                foreach (CadastrePerval cadastrePerval in cadastrePervals)
                {
                    XElement xelCadastre = new XElement(ns + "cadastre");
                    XElement xelCommune;
                    // The outer commune element wraps the department code and a nested commune
                    // element that holds the commune code.
                    xelCadastre.Add(xelCommune = new XElement(ns + "commune",
                                                              new XElement(ns + "departement", cadastrePerval.CodeDepartement),
                                                              new XElement(ns + "commune", cadastrePerval.CodeCommune)));

                    xelCadastre.Add(new XElement(ns + "localite", cadastrePerval.Localite));
                    if (!string.IsNullOrEmpty(cadastrePerval.Quartier))
                        xelCadastre.Add(new XElement(ns + "quartier", cadastrePerval.Quartier));
                    // Prefix and quartier are optional and skipped when empty; section and plan
                    // number are always written.
                    if(!string.IsNullOrEmpty(cadastrePerval.Prefixe))
                        xelCadastre.Add(new XElement(ns + "prefixeSection", cadastrePerval.Prefixe));
                    xelCadastre.Add(new XElement(ns + "section", cadastrePerval.Section));
                    xelCadastre.Add(new XElement(ns + "numeroPlan", cadastrePerval.Numero));
                    // Surface is written only when it holds a value, so a zero surface is still
                    // sent and a missing one is not.
                    if (cadastrePerval.SurfaceSection.HasValue)
                        xelCadastre.Add(new XElement(ns + "surfaceSection", cadastrePerval.SurfaceSection));

                    xelVolume.Add(xelCadastre);
                }
                // Résultat
                yield return xelVolume;
            }

        }

        private static XElement GetLogementElement(Logement logement)
        {
            return new XElement(ns + "logement", GetLogementSubElements(logement));
        }

        private static XElement GetConstructionElement(Construction construction)
        {
            return new XElement(ns + "construction", GetConstructionSubElements(construction));
        }

        /// <summary>
        /// The year is omitted when empty, but the epoch is always written.
        /// </summary>
        private static IEnumerable<XElement> GetConstructionSubElements(Construction construction)
        {
            if (!string.IsNullOrEmpty(construction.Annee))
                yield return new XElement(ns + "annee", construction.Annee);
            yield return new XElement(ns + "epoque", construction.Epoque.GetXmlLibelle());
        }

        /// <summary>
        /// Yields housing fields in a fixed order; room count and living area are always sent,
        /// while bathroom and parking counts fall back to 99 when flagged unknown.
        /// </summary>
        private static IEnumerable<XElement> GetLogementSubElements(Logement logement)
        {
            yield return new XElement(ns + "nombrePieces", logement.NombrePieces);
            yield return new XElement(ns + "surfaceHabitable", logement.SurfaceHabitable);
            yield return new XElement(ns + "nombreSalleDeBains", logement.IsNbSalleDeBainInconnu ? 99 : logement.NombreSalleDeBainsInt); // On met 99 si inconnu
            yield return new XElement(ns + "nombreParkings", logement.IsNbParkingsInconnu ? 99 : logement.NombreParkingsInt); // On met 99 si inconnu
            yield return new XElement(ns + "usage", logement.Usage.GetXmlLibelle());

            // Both _ and EtatInconnu mean no usable condition, so etat is left out in either case.
            if (logement.Etat != EnumEtat._ &&
                logement.Etat != EnumEtat.EtatInconnu)
                yield return new XElement(ns + "etat", logement.Etat.GetXmlLibelle());

            // Energy and climate labels are each left out independently when they hold _.
            if (logement.EtiquetteEnergie != EnumEtiquetteEnergie._)
                yield return new XElement(ns + "etiquetteEnergie", logement.EtiquetteEnergie.GetXmlLibelle());

            if (logement.EtiquetteClimat != EnumEtiquetteClimat._)
                yield return new XElement(ns + "etiquetteClimat", logement.EtiquetteClimat.GetXmlLibelle());
        }

        private static IEnumerable<XElement> GetMontantAnnexeSubElements(MontantAnnexe montantAnnexe)
        {
            // Result
            yield return new XElement(ns + "montant", montantAnnexe.MontantForSerializationOnly);
            // XElement writes the boolean as true or false; only Oui gives true, so any other
            // value of InclusDansPrix is sent as false.
            yield return new XElement(ns + "inclusDansPrix", montantAnnexe.InclusDansPrix == EnumOuiNonVide.Oui);
        }
    }
}
