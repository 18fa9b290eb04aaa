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
                default:
                    Console.WriteLine("unknown job " + args[0]);
                    return 2;
            }
        }
    }
}
