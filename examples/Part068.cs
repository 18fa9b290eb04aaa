using System;
using Microsoft.Extensions.Logging.Abstractions;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.Domain.Auto;

namespace Examples
{
    // 068: the office database layer's mapping of stored records to business objects, without the
    // SQL Server database. Usage:
    //   068 type BOID                    the business object type that a stored objBOId maps to
    //   068 relances "STORED VALUE"      a document's relaunch list read from its stored extension value,
    //                                    e.g. "|A2024-03-01|B2024-03-15|§|A2024-04-02|§"
    //   068 fulltext "TEXT"              the full-text condition a search sends for the text
    //   068 dossiers|actes|personnes|immeubles|utilisateurs [TEXT] [demo]
    //                                    the office's searches: on the iNot server found by Autoconfigure
    //                                    (registry / Constants.Properties.Etude), or on the demo samples
    //   068 draveza-courrier "TITLE" "RECIPIENT" YYYY-MM-DD
    //                                    a letter of the second (Draveza) model mapped to the columns
    //                                    and SQL values of its tDocument record
    public static class Part068
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: 068 type BOID | relances VALUE");
                return 2;
            }
            switch (args[0])
            {
                case "type":
                    Console.WriteLine(AutoMapperHelper.CacheType.TryGetValue(args[1], out var type) ? type.FullName : "unknown BOID");
                    return 0;
                case "relances":
                    var document = new eDocument();
                    new AutoMapperHelper(NullLoggerFactory.Instance).DoMapExtension(document.Relances_Liste, 1, args[1], 1);
                    foreach (var relance in document.Relances_Liste.Value)
                        Console.WriteLine($"relance a faire {relance.Relance_a_faire_EXT:yyyy-MM-dd} relance {relance.Relance_EXT:yyyy-MM-dd}");
                    return 0;
                case "draveza-courrier":
                    var courrier = new VelveRel.Draveza.Domain.Documents.DocumentCourrier
                    {
                        Intitule = args[1],
                        Destinataire = args.Length > 2 ? args[2] : null,
                        DateRelance = args.Length > 3 ? DateTime.Parse(args[3]) : DateTime.Today,
                        Etat = VelveRel.Draveza.DravezaConfiguration.Values.EtatObjet.ENVOYE
                    };
                    var mapper = new VelveRel.Draveza.DataMapping.Documents.DocumentCourrierDatabaseMapper<VelveRel.Draveza.Domain.Documents.DocumentCourrier>();
                    foreach (var field in mapper.GetSqlFieldsNamesAndValues(courrier))
                        Console.WriteLine($"{field.Key} = {field.Value}");
                    return 0;
                case "fulltext":
                    Console.WriteLine(VelveRel.Inot.dbINOTHelper.ExplodeSearchForFullText(args[1]));
                    return 0;
                case "dossiers":
                case "actes":
                case "personnes":
                case "immeubles":
                case "utilisateurs":
                    return Search(args[0], args[1], args.Length > 2 && args[2] == "demo");
                default:
                    Console.WriteLine("unknown job " + args[0]);
                    return 2;
            }
        }

        private static int Search(string job, string text, bool demo)
        {
            VelveRel.Inot.dbINOTHelper.IsDemo = demo;
            var helper = new VelveRel.Inot.dbINOTHelper(NullLoggerFactory.Instance);
            if (!demo && !helper.Autoconfigure(true))
            {
                Console.WriteLine("no iNot server found (add demo to search the samples)");
                return 1;
            }
            switch (job)
            {
                case "dossiers":
                    var folders = helper.GetFoldersData(text, out var total);
                    Console.WriteLine($"{total} files");
                    foreach (var f in folders ?? new System.Collections.Generic.List<VelveRel.Inot.BusinessEntities.FolderElement>())
                        Console.WriteLine($"  {f.Numero} {f.Nom} ({f.Nature}) notaire {f.Notaire} clerc {f.Clerc}");
                    break;
                case "actes":
                    foreach (var d in helper.GetDeedsData(text))
                        Console.WriteLine($"  {d.Numero} {d.Nom} ({d.Nature})");
                    break;
                case "personnes":
                    foreach (var p in helper.GetPersonData(null, text, null, out var count))
                        Console.WriteLine($"  {p.OBJID} {p.Nom}");
                    break;
                case "immeubles":
                    foreach (var b in helper.GetBuildingsData(text))
                        Console.WriteLine($"  {b.Numero} {b.Nom}");
                    break;
                default:
                    foreach (var u in helper.GetUsersData(text == "" ? null : text))
                        Console.WriteLine($"  {u.Numero} {u.Nom}{(u.Notaire ? " (notaire)" : "")}");
                    break;
            }
            return 0;
        }
    }
}
