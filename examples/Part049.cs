/*
 * Runs one job named by the first argument, mostly by turning a Télé@ctes model into an object,
 * checking it, and printing the result. Most jobs read XML from a file, or from a built-in example
 * when no file is given. The text models parse it with their own FromString, and the other models
 * go through the generic Read helper. Report then validates the object against the chosen ruleset,
 * prints each message and the XML, and returns 0 or 2. The exit codes are 1 for usage errors or a
 * missing file, 2 for validation or key or schema errors, and 3 when the postcode list cannot be
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using CommonsObjects = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.Common.Validation;

namespace Examples
{
    /// <summary>
    /// Ralbenex.WinNotaires.Teleactes.Common: the Télé@ctes flux models, read from XML, validated per
    /// ruleset and written back; the reference key; address normalisation; schema validation and
    /// HTML rendering of a flux.
    /// </summary>
    public static class Part049
    {
        /// <summary>A null reference thrown by the reader of 051's postcode list (DataCP): that list, absent, is the cause.</summary>
        private static bool ListeCodesPostauxAbsente(Exception ex)
        {
            // The check only matches a NullReferenceException raised inside DataCP itself. A null
            // InnerException fails the type test, and an exception with no TargetSite gives a null
            // name, so both return false.
            return ex is NullReferenceException && ex.TargetSite?.DeclaringType?.FullName == "ZalsaRen.Common.Adresse.DataCP";
        }

        public static int Run(string[] args)
        {
            // With no arguments the job is empty, which falls through to the usage line in the
            // default branch.
            string job = args.Length > 0 ? args[0] : "";
            // A "-" in the file position keeps the built-in example while still letting a ruleset
            // follow. For example, "radiation - Ruleset2007" validates the example release filing
            // under Ruleset2007.
            string file = args.Length > 1 && args[1] != "-" ? args[1] : null;
            // This default only applies to jobs that pass ruleset as is. The virement and
            // etatcivil jobs choose their own default unless a third argument is actually present.
            string ruleset = args.Length > 2 ? args[2] : "Ruleset2009";
            // The existence check covers only jobs whose second argument is a file. For casier,
            // adresse and cle the second argument is data, so they skip it.
            if (file != null && !File.Exists(file) && new[] { "acte", "inscription", "radiation", "requisition", "pvi", "virement", "etatcivil", "schema", "html" }.Contains(job))
            {
                Console.WriteLine("fichier introuvable : " + file);
                return 1;
            }
            switch (job)
            {
                case "acte":
                {
                    // args: [FICHIER.xml [RULESET]] - a deed text (texte-acte); without a file, the example text.
                    var texte = TexteActe.FromString(file != null ? File.ReadAllText(file) : ExempleTexteActe);
                    // The XML printed is the model's own ToString output, not XmlSerializer
                    // output.
                    return Report(texte, ruleset, texte.ToString());
                }
                case "inscription":
                {
                    // args: [FICHIER.xml [RULESET]] - a mortgage registration text (texte-inscription).
                    var texte = TexteInscription.FromString(file != null ? File.ReadAllText(file) : ExempleTexteInscription);
                    return Report(texte, ruleset, texte.ToString());
                }
                case "radiation":
                {
                    // args: [FICHIER.xml [RULESET]] - a release filing (Formalite_Radiation_Type).
                    var formalite = Read<FormaliteRadiation>(file != null ? File.ReadAllText(file) : ExempleRadiation);
                    return Report(formalite, ruleset, Write(formalite));
                }
                case "requisition":
                {
                    // args: [FICHIER.xml [RULESET]] - a list of requisitions (ArrayOfRequisitionHF).
                    var requisitions = Read<RequisitionHFCollection>(file != null ? File.ReadAllText(file) : ExempleRequisitions);
                    int erreurs = 0;
                    // Each requisition is validated on its own, and Report adds 2 for each invalid
                    // one. Two invalid items give erreurs = 4, which is only compared with zero,
                    // so the exit code stays 2.
                    foreach (var requisition in requisitions)
                        erreurs += Report(requisition, ruleset, null);
                    // The whole collection is printed once after all the individual reports, with
                    // no XML per item.
                    Console.WriteLine(Write(requisitions));
                    return erreurs == 0 ? 0 : 2;
                }
                case "pvi":
                {
                    // args: [FICHIER.xml [RULESET]] - a capital-gains form 2048 (Formulaire2048).
                    try
                    {
                        // XmlSerializer wraps failures raised while reading or writing in an
                        // InvalidOperationException. The filter below looks at the wrapped cause,
                        // so any other serializer error still propagates.
                        var formulaire = Read<Formulaire2048>(file != null ? File.ReadAllText(file) : ExempleFormulaire2048);
                        return Report(formulaire, ruleset, Write(formulaire));
                    }
                    catch (InvalidOperationException ex) when (ListeCodesPostauxAbsente(ex.InnerException))
                    {
                        // Its drafter section takes the office's address from the office settings and checks their
                        // town and postcode against 051's postcode list, absent from the sources (as the adresse job).
                        Console.WriteLine("liste des codes postaux absente : ville et code postal de l'office non vérifiés (les laisser vides dans les paramètres de l'office)");
                        return 3;
                    }
                }
                case "virement":
                {
                    // args: [FICHIER.xml [RULESET]] - a transfer request (Virement) and its accounting-exchange message.
                    var demande = Read<DemandeDeVirement>(file != null ? File.ReadAllText(file) : ExempleVirement);
                    // The ruleset variable always holds a value, so the argument count tells
                    // whether the user named one. Without it, Ruleset2007 applies here.
                    int retour = Report(demande, args.Length > 2 ? ruleset : "Ruleset2007", Write(demande));
                    // This message carries only today's dates and the currency. It is printed
                    // after the report and has no effect on the returned code.
                    var message = new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.VIREMENT
                    {
                        DTCREAT = DateTime.Today,
                        DTEFFET = DateTime.Today,
                        DEVISE = "EUR"
                    };
                    Console.WriteLine(Write(message));
                    return retour;
                }
                case "etatcivil":
                {
                    // args: [FICHIER.xml [RULESET]] - the routing criteria of a civil-status request.
                    var criteres = Read<CriteresRoutageDemande>(file != null ? File.ReadAllText(file) : ExempleCriteresRoutage);
                    // V1 applies here unless a ruleset is given as the third argument.
                    return Report(criteres, args.Length > 2 ? ruleset : "V1", Write(criteres));
                }
                case "casier":
                {
                    // args: NOM PRENOMS ANNEE MOIS JOUR [RULESET] - a criminal-record request (bulletin n°2).
                    var demande = new DemandeCasier
                    {
                        Nom = args[1], Prenoms = args[2], DateNaissanceAnnee = args[3], DateNaissanceMois = args[4],
                        DateNaissanceJour = args[5], Crpcen = "75001", Service = "NOT", MotifDemande = "VENTE",
                        DateDemande = DateTime.Today
                    };
                    // Passing null as the XML makes Report print only the validation lines.
                    return Report(demande, args.Length > 6 ? args[6] : "V1", null);
                }
                case "adresse":
                {
                    // args: LIGNE1 LIGNE2 VILLE CODE_POSTAL [PAYS]
                    var adresse = new CommonsObjects.AdresseType();
                    try
                    {
                        // NormalizeAdresse fills the empty AdresseType in place, which is then
                        // serialized. Four values after the job name are read by position, and the
                        // country defaults to FRANCE.
                        CommonsObjects.AdresseType.NormalizeAdresse(adresse, args[1], args[2], args[3], args[4], args.Length > 5 ? args[5] : "FRANCE");
                    }
                    catch (NullReferenceException ex) when (ListeCodesPostauxAbsente(ex))
                    {
                        // The town and postcode check reads 051's postcode list, absent from the sources.
                        Console.WriteLine("liste des codes postaux absente : ville et code postal non vérifiés (laisser VILLE et CODE_POSTAL vides)");
                        // Exit code 3 keeps this case apart from usage errors (1) and validation
                        // errors (2).
                        return 3;
                    }
                    Console.WriteLine(Write(adresse));
                    return 0;
                }
                case "cle":
                {
                    // args: LETTRE ANNEE NUMERO [CLE] - the mod 97 key of a reference, checked when given.
                    string cle = TeleactesCommon.CalculateKey(args[1], args[2], args[3]);
                    Console.WriteLine("clé : " + cle);
                    if (args.Length > 4)
                    {
                        // ValidKey gets the same three parts plus the given key, and an invalid
                        // key returns 2.
                        bool valide = TeleactesCommon.ValidKey(args[1], args[2], args[3], args[4]);
                        Console.WriteLine(valide ? "clé valide" : "clé invalide");
                        return valide ? 0 : 2;
                    }
                    return 0;
                }
                case "schema":
                {
                    // args: [FICHIER.xml] - a 2009 flux checked against the Télé@ctes 2009 schemas.
                    var doc = new XmlDocument();
                    // Without a file: the example deed text, in the 2009 namespace.
                    doc.LoadXml(file != null ? File.ReadAllText(file)
                        : TexteActe.FromString(ExempleTexteActe).ToString().Replace("<texte-acte ", "<texte-acte xmlns=\"http://teleactes.real.not/v2009\" "));
                    // An empty list means the flux conforms, and each entry is one message that is
                    // trimmed before printing.
                    List<string> erreurs = XMLHelper.ValidateWithSchema2009(doc);
                    foreach (var erreur in erreurs)
                        Console.WriteLine(erreur.Trim());
                    Console.WriteLine(erreurs.Count == 0 ? "flux conforme au schéma" : erreurs.Count + " erreur(s)");
                    return erreurs.Count == 0 ? 0 : 2;
                }
                case "html":
                {
                    // args: [FICHIER.xml [SORTIE.html]] - a deed text rendered with the library's XSLT.
                    string xml = file != null ? File.ReadAllText(file) : TexteActe.FromString(ExempleTexteActe).ToString();
                    // A file's XML goes straight to the transform without being parsed into a
                    // TexteActe. Only the example passes through the model.
                    string html = XsltTransform.TransformXmlWithXslt(xml, FeuilleDeStyleTexteActe());
                    // A third argument is the output path; without it the HTML goes to the
                    // console.
                    if (args.Length > 2)
                    {
                        File.WriteAllText(args[2], html);
                        Console.WriteLine("écrit : " + args[2]);
                    }
                    else
                        Console.WriteLine(html);
                    return 0;
                }
                default:
                    Console.WriteLine("jobs : acte, inscription, radiation, requisition, pvi, virement, etatcivil, casier, adresse, cle, schema, html");
                    return 1;
            }
        }

        /// <summary>A criminal-record request as the office files it (the library's base holds all its data).</summary>
        private class DemandeCasier : CjnDemande
        {
        }

        /// <summary>The XSLT that renders a deed text, shipped in the library.</summary>
        private static string FeuilleDeStyleTexteActe()
        {
            // The stylesheet is read from the resources of the assembly that defines TexteActe. If
            // that name is not there, GetManifestResourceStream returns null and building the
            // StreamReader throws.
            using (var stream = typeof(TexteActe).Assembly.GetManifestResourceStream("Ralbenex.WinNotaires.Teleactes.Common.Data.texte-acte.xslt"))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// This is shared by the model jobs. It builds a validator from the validation attributes
        /// of the model's runtime type for one ruleset, prints each result prefixed with that
        /// ruleset, then prints the XML if one was given. It returns 0 when valid and 2 otherwise,
        /// a value the requisition job adds up.
        /// </summary>
        private static int Report(object model, string ruleset, string xml)
        {
            // Using GetType() means that for DemandeCasier the attributes inherited from
            // CjnDemande are the ones checked.
            ValidationResults results = ValidationFactory.CreateValidatorFromAttributes(model.GetType(), ruleset).Validate(model);
            foreach (var result in results)
                Console.WriteLine("[" + ruleset + "] " + result.Key + " : " + result.Message);
            Console.WriteLine(results.IsValid ? "valide (" + ruleset + ")" : results.Count + " erreur(s) (" + ruleset + ")");
            if (xml != null)
                Console.WriteLine(xml);
            return results.IsValid ? 0 : 2;
        }

        /// <summary>
        /// A new XmlSerializer for T is built on each call, and the root element must match what T
        /// is mapped to, or Deserialize throws InvalidOperationException.
        /// </summary>
        private static T Read<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// Serializing by the runtime type lets one helper write every model, each under its own
        /// root element.
        /// </summary>
        private static string Write(object value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        private const string ExempleTexteActe =
            "<texte-acte Id=\"texteActe\"><presentation format-page=\"A4\"><style niveau=\"corps\" police=\"Times New Roman\" taille=\"12\" /></presentation>" +
            "<partie-normalisee><date-redacteur><par page=\"1\">L'AN DEUX MILLE NEUF,<br/>Maître Jean DUPONT, notaire à PARIS</par></date-redacteur>" +
            "<designation-immeuble><par page=\"1\">Une maison sise à PARIS, 12 rue de la Paix</par></designation-immeuble></partie-normalisee>" +
            "<deuxieme-partie><par page=\"2\">Le prix est payé comptant.</par></deuxieme-partie></texte-acte>";

        private const string ExempleTexteInscription =
            "<texte-inscription Id=\"texteInscription\"><partie-normalisee><objet-inscription><par page=\"1\">Privilège de prêteur de deniers</par></objet-inscription>" +
            "<creancier><par page=\"1\">BANQUE DE FRANCE</par></creancier></partie-normalisee></texte-inscription>";

        private const string ExempleRadiation =
            "<Formalite_Radiation_Type><redacteur><nom>Maître Jean DUPONT</nom><lieu-residence>PARIS</lieu-residence></redacteur></Formalite_Radiation_Type>";

        /// <summary>
        /// Two requisitions, the second with fewer elements than the first, so the requisition job
        /// prints a separate report for each before the collection.
        /// </summary>
        private const string ExempleRequisitions =
            "<ArrayOfRequisitionHF><RequisitionHF numero-dossier=\"12\" numero-acte=\"345\"><code-sages>7504P01</code-sages><titre>Vente DUPONT</titre>" +
            "<demandeur><nom>Maître Jean DUPONT</nom><commune>PARIS</commune><crpcen>75001</crpcen></demandeur><cout><total>12.00</total><frais-correspondance>false</frais-correspondance></cout>" +
            "<personne><personne-physique identifiant=\"1\"><etat-civil nom=\"MARTIN\" /></personne-physique></personne></RequisitionHF>" +
            "<RequisitionHF numero-dossier=\"13\" numero-acte=\"346\"><code-sages>75P</code-sages><demandeur><nom>Maître Jean DUPONT</nom><crpcen>75001</crpcen></demandeur></RequisitionHF></ArrayOfRequisitionHF>";

        /// <summary>
        /// These three examples are bare root elements, so they produce objects whose properties
        /// keep their default values.
        /// </summary>
        private const string ExempleFormulaire2048 = "<Formulaire2048 />";

        private const string ExempleVirement = "<Virement />";

        private const string ExempleCriteresRoutage = "<CriteresRoutageDemande />";
    }
}
