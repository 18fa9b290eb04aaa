/*
 * Builds one open-the-file request from the command line, runs the checks on its software, its
 * deposit arguments and its user parameters, then round-trips the request. It goes once through
 * JSON, written by JavaScriptSerializerHelper and read by DataContractJsonSerializer, and once
 * through DataContractSerializer XML, printing a summary of each copy read back. Only the
 * parametre job exists; any other first argument prints usage and returns 2. The exit code comes
 * from the three checks alone, so a value lost in either round trip shows only in the printed
 * summaries.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Ralbenex.GALRONEX.Common.WebRequest;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Examples
{
    // The data contracts between the drafting software (LRA) and the signing service (OSF): an
    // "open the file" request is built and checked as the OSF checks it, then sent as the REST/JSON
    // transport sends it and read back as the service reads it, in JSON and as a SOAP data contract.
    public static class Part010
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "parametre": // parametre <chronoOffice> <chronoMicen> <codeSSII> <codeLRA> <versionLRA> [baseAddressLRA]
                {
                    // Arguments 3 to 6 fill the software's codes and version, and any that are
                    // missing become null through Arg; the base address passed is the fixed local
                    // one.
                    var logiciel = new Logiciel(LRA.WinNot, Arg(args, 3), Arg(args, 4), Arg(args, 5), Arg(args, 6), "http://127.0.0.1:9002/", true);
                    var key = new DossierMicenKeyParametres();
                    // The key is set up for a simple copy, with the office number taken from
                    // argument 1.
                    key.InitialiseAutresProjets(TypeProjetSignature.CopieSimple, Arg(args, 1));
                    var dossier = new DossierMicenParametres
                    {
                        Key = key,
                        Environnement = Environnement.Production,
                        ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = Arg(args, 2) },
                    };
                    var parameter = new OuvrirDossierContractParameter(key, dossier, new UserParametres(logiciel, DateTime.Now), false);

                    // the checks the service makes before opening the file
                    logiciel.Validate();
                    // Validate fills RulesValidated, which is read next; it is compared with ==
                    // true, so a null result counts as failed.
                    dossier.ActeDeposeArgs.Validate();
                    // Check returns null when the LRA parameters pass; that null prints as OK and
                    // counts as valid in the exit code.
                    string check = parameter.UserParametres.Check();
                    Console.WriteLine("Logiciel valide        : " + logiciel.RulesValidated);
                    Console.WriteLine("Arguments depot valides: " + dossier.ActeDeposeArgs.RulesValidated);
                    Console.WriteLine("Parametres LRA         : " + (check ?? "OK"));
                    if (logiciel.RulesValidated != true) Console.Write(logiciel.ToTrace());
                    if (dossier.ActeDeposeArgs.RulesValidated != true) Console.Write(dossier.ActeDeposeArgs.ToTrace());

                    // REST/JSON: the client writes with JavaScriptSerializer, the service reads with DataContractJsonSerializer
                    string json = JavaScriptSerializerHelper.Serialize(parameter);
                    Console.WriteLine("JSON envoye            : " + json.Length + " caracteres");
                    // The JSON text is read back from its UTF-8 bytes, as the service would
                    // receive it.
                    var recuJson = (OuvrirDossierContractParameter)new DataContractJsonSerializer(typeof(OuvrirDossierContractParameter))
                        .ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
                    Console.WriteLine("Recu en JSON           : " + Resume(recuJson));

                    // SOAP: data contract
                    var dcs = new DataContractSerializer(typeof(OuvrirDossierContractParameter));
                    var xml = new MemoryStream();
                    dcs.WriteObject(xml, parameter);
                    // The stream is rewound after writing, or ReadObject would start at its end.
                    xml.Position = 0;
                    var recuXml = (OuvrirDossierContractParameter)dcs.ReadObject(xml);
                    // The length is the size of the XML written and does not change after reading.
                    Console.WriteLine("Contrat de donnees     : " + xml.Length + " octets");
                    Console.WriteLine("Recu en contrat        : " + Resume(recuXml));
                    Console.Write(recuXml.ToString());
                    bool valide = logiciel.RulesValidated == true && dossier.ActeDeposeArgs.RulesValidated == true && check == null;
                    return valide ? 0 : 1;
                }
                default:
                    Console.WriteLine("jobs: parametre");
                    return 2;
            }
        }

        /// <summary>
        /// Null-conditional access lets a member missing after deserialization print as empty
        /// instead of throwing; the update date prints its date part only.
        /// </summary>
        private static string Resume(OuvrirDossierContractParameter p) =>
            "office " + p.ChronoOffice + ", micen " + p.DossierMicenParametres?.ChronoMicen + ", projet " + p.DossierMicenKeyParametres?.TypeProjet
            + ", LRA " + p.UserParametres?.Logiciel?.CodeLRA + " " + p.UserParametres?.Logiciel?.VersionLRA
            + ", MAJ droits " + p.UserParametres?.DateDerniereMAJDroitsMicen?.Date + ", poste " + p.MachineName;

        /// <summary>
        /// A missing position yields null rather than throwing.
        /// </summary>
        private static string Arg(string[] args, int i) => args.Length > i ? args[i] : null;
    }
}
