/*
 * Handles three commands. `depot-signer` and `depot` are handed on to their own methods. `flux`
 * builds a one-person land-registry requisition in memory, wraps it with a label into a single
 * flux, and writes that same flux through each of the four schema-version serialisers. Each output
 * is parsed back so that its root element, namespace and element count can be reported before the
 * XML itself. `Depot` validates an empty sale-deed filing and then prints its unsigned 2009 flux.
 */
using System;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Examples
{
    public static partial class Part048
    {
        /// <summary>
        /// One formality written as Télé@ctes XML for each schema version: a requisition on one person, built as the
        /// requisition screen builds it, turned into its flux and written by Serialisation2005, 2007, 2008 and 2009:
        ///   flux &lt;code SPF&gt; &lt;nom&gt; [odbc]
        /// </summary>
        private static bool RunFlux(string[] args, out int code)
        {
            code = 0;
            if (args.Length >= 2 && args[0] == "depot-signer")
            {
                code = DepotSigner(args); // Part048Signature.cs
                return true;
            }
            if (args.Length >= 3 && args[0] == "depot")
            {
                code = Depot(args);
                return true;
            }
            // Returning false when the first argument names none of these commands lets the caller
            // try its other handlers; each command also requires its own minimum argument count.
            if (args.Length < 3 || args[0] != "flux")
                return false;
            // Index 3 is the optional odbc argument, which follows the SPF code and the name.
            Bureau(args, 3);
            var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF(48, 0)
            {
                CodeSages = args[1], Titre = "REQUIS " + args[2], ReferenceRequisition = "REQUIS " + args[2]
            };
            // The requester's name, town and CRPCEN are read from the office settings, not from
            // the command line.
            requisition.Demandeur.Nom = Ralbenex.WinNotaires.Data.ParametresEtude.Current.NomEtude;
            requisition.Demandeur.Commune = Ralbenex.WinNotaires.Data.ParametresEtude.Current.VilleEtude;
            requisition.Demandeur.Crpcen = Ralbenex.WinNotaires.Data.ParametresEtude.Current.Crpcen;
            requisition.Cout.Total = 12;
            // Only the surname comes from the arguments; the first name, birth date, birth town
            // and country are fixed.
            var personne = new PersonnePhysiqueType();
            personne.Etat_civil.Nom = args[2];
            personne.Etat_civil.PrenomCollection.Add(new PrenomEtatCivilType { Prenom = "Jean" });
            personne.Etat_civil.Date_naissance = "12/03/1960";
            personne.Etat_civil.Commune_naissance = "PARIS";
            personne.Etat_civil.Libelle_pays_naissance = "FRANCE";
            requisition.PersonneCollection.Add(new PersonneType { Personne_physique = personne });
            // The label repeats the SPF code and stamps the current time, so two runs never print
            // identical output.
            var label = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType
            {
                Code_sages = args[1], Reference_externe_usager = "1", Reference_externe_dossier = "48", Reference_dossier_systeme = "1", Horodatage = DateTime.Now
            };
            FluxRequisition flux = FluxRequisition.CreateFlux(label, requisition);

            // All four entries serialise the same flux object, so the outputs differ only by
            // schema version.
            var versions = new (string, Action<XmlWriter>)[]
            {
                ("2005", w => Serialisation2005.XmlWriteFluxRequisition2005(flux, w)),
                ("2007", w => Serialisation2007.XmlWriteFluxRequisition2007(flux, w)),
                ("2008", w => Serialisation2008.XmlWriteFluxRequisition2008(flux, w)),
                ("2009", w => Serialisation2009.XmlWriteFluxRequisition2009(flux, w)),
            };
            foreach (var (version, ecrire) in versions)
            {
                var xml = new StringBuilder();
                // Disposing the writer flushes it into the StringBuilder; reading the text before
                // then could give truncated XML.
                using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
                    ecrire(writer);
                var document = new XmlDocument();
                // Parsing back throws XmlException if a serialiser produced XML that is not
                // well-formed.
                document.LoadXml(xml.ToString());
                // The "*" query counts every element in the document, including the root.
                Console.WriteLine("---- Télé@ctes " + version + " : <" + document.DocumentElement.Name + " xmlns=\"" + document.DocumentElement.NamespaceURI + "\">, "
                    + document.GetElementsByTagName("*").Count + " éléments");
                Console.WriteLine(xml);
            }
            return true;
        }

        /// <summary>
        /// A sale-deed filing made in memory (office, title, 2009 version), checked against its business rules (a filing
        /// with no deed text, parties or properties fails them: the failed rules are listed), then its unsigned 2009 flux:
        ///   depot &lt;code SPF&gt; &lt;titre&gt; [odbc]
        /// </summary>
        private static int Depot(string[] args)
        {
            // Index 3 is again the optional odbc argument, here after the SPF code and the title.
            Bureau(args, 3);
            var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
            {
                CodeSages = args[1], Titre = args[2], VersionCH = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009
            };
            string erreurs = string.Empty;
            // A failed check does not stop the flux from being written; it only sets the exit code
            // to 1.
            bool valide = ZalsaRen.Common.Validation.ValidItem.IsValidObject(depot, depot.Ruleset, ref erreurs);
            Console.WriteLine(valide ? "Dépôt valide" : "Règles non respectées :" + Environment.NewLine + erreurs);
            string flux = Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotSend.GetUnsignedFlux(depot, true);
            Console.WriteLine(flux);
            return valide ? 0 : 1;
        }
    }
}
