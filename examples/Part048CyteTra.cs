using System;
using System.IO;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Examples
{
    /// <summary>
    /// Part 048, the CyteTra side (helper file of Part048.cs): a deed file exported by the drafting software (Q@Ultima)
    /// imported into a filing by the first commit's importer, as the filing screen's "create from Q@Ultima" does
    /// (CyteTrateDepotImporter: Initialiser reads the file with LoadFluxRoot, then builds the DepotActeVente), and the
    /// filing shown: its header, drafter, parties, properties with their rights, dispositions and price. The import looks
    /// each property's registry office (SAGES code) up in the town reference table (TOPAD) of the office database
    /// (043's MariaDB copy, `E 043 schema`); a town it lacks gives none.
    ///   cytetra &lt;flux.xml&gt; [odbc]
    /// </summary>
    public static partial class Part048
    {
        private static bool RunCyteTra(string[] args, out int code)
        {
            code = 0;
            if (args.Length < 2 || args[0] != "cytetra")
                return false;
            code = CyteTra(args);
            return true;
        }

        private static int CyteTra(string[] args)
        {
            string path = args[1];
            if (!File.Exists(path))
            {
                Console.WriteLine("Fichier introuvable : " + path);
                return 1;
            }
            Bureau(args, 2);
            var importer = new CyteTrateDepotImporter(1, path, TypeDepot.DepotActe);
            importer.Initialiser();
            DepotActeVente depot = importer.DepotActeVente;
            if (importer.FluxRoot.ActeVente == null)
            {
                Console.WriteLine("Flux sans acte de vente : " + depot.TypeDeDepot);
                return 1;
            }
            var formalite = depot.DepotActeDeVente.Formalite;
            Console.WriteLine("Dépôt {0} : action {1} {2}, nature {3}, acte du {4:d}, multidisposition {5}", depot.TypeDeDepot,
                formalite.ActionCH.Type_action, formalite.ActionCH.Numero_action, formalite.NatureFormalite, formalite.DateActe, formalite.Multidisposition);
            Console.WriteLine("Rédacteur : {0} ({1})", depot.Redacteur.Nom, depot.Redacteur.LieuResidence);
            foreach (var partie in depot.Vendeurs.Concat(depot.Acquereurs))
                Console.WriteLine("{0} {1} : {2}", partie.Qualite == ZalsaRen.WinNotaires.Common.Teleactes.Enum_Qualite_intervention.B ? "Acquéreur" : "Vendeur",
                    partie.Identifiant, Partie(partie));
            foreach (var immeuble in depot.ImmeubleActeCollection)
            {
                ImmeubleType i = immeuble.Immeuble;
                Console.WriteLine("Immeuble {0} ({1}) : {2}, {3} ; cadastre {4}", i.Identifiant, i.NatureImmeubleAvecSansEdd, i.Description, Adresse(i.Adresse),
                    string.Join(", ", i.VolumeCollection.SelectMany(v => v.CadastreCollection).Select(c => c.Code_departement + c.Code_commune + " " + c.Section + " " + c.Numero + (string.IsNullOrEmpty(c.CodeSages) ? "" : " (SAGES " + c.CodeSages + ")"))));
                Console.WriteLine("  vendeurs {0} ; droits {1}", string.Join(", ", immeuble.VendeurCollection),
                    string.Join(", ", immeuble.DroitAcquereurCollection.Select(d => d.TypeDroit + " " + d.Acquereur.Identifiant + " " + d.Acquereur.NomPrenom.Trim())));
            }
            foreach (var disposition in depot.Dispositions)
                Console.WriteLine("Disposition {0} ({1}) : immeubles {2}", disposition.Identifiant, disposition.TypeDisposition,
                    string.Join(", ", disposition.Immeubles.Select(i => i.Immeuble.Identifiant)));
            Console.WriteLine("Prix : {0:N2} EUR, modalités {1}", depot.PrixVente.PrixTransaction, string.Join(", ", depot.PrixVente.ModalitePaiementCollection));
            return 0;
        }

        private static string Partie(Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe partie)
        {
            if (partie.ClientPersonneMorale != null)
                return partie.ClientPersonneMorale.Raison_sociale + ", " + Adresse(partie.ClientPersonneMorale.Adresse);
            var pp = partie.ClientPersonnePhysique;
            return pp.Etat_civil.Civilite + " " + pp.Etat_civil.Nom + " " + string.Join(" ", pp.Etat_civil.PrenomCollection.Select(p => p.Prenom))
                + ", né(e) le " + pp.Etat_civil.Date_naissance + " à " + pp.Etat_civil.Commune_naissance + ", " + string.Join(" / ", pp.AdresseCollection.Select(Adresse));
        }

        private static string Adresse(AdresseType a)
        {
            return a == null ? "sans adresse" : (a.Voie_numero + " " + a.Voie_type + " " + a.Voie + ", " + a.Code_postal + " " + a.Localite).Trim();
        }
    }
}
