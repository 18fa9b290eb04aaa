/*
 * Prints, for every value of five AAE enums, what each of its extension conversions returns. Map
 * runs each conversion inside a try, so a value with no counterpart prints "refusé" instead of
 * ending the listing. Only the "enums" job exists; any other first argument prints the usage and
 * returns 2.
 */
using System;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.AAE.Enumerations.Extension;

namespace Examples
{
    // Part 036 (the AAE enums). Job:
    //   enums   each AAE value with the OSF V3/V4 or ECAASE V4 value it maps to ("refusé" when it has none)
    public static class Part036
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "enums":
                    // Each conversion is wrapped in a lambda so that Map, not this loop, calls it
                    // and can catch its ArgumentOutOfRangeException.
                    foreach (EnvironnementType e in Enum.GetValues(typeof(EnvironnementType)))
                        Console.WriteLine("Environnement {0}: V3 {1}, V4 {2}", e, Map(() => e.ToOSFValueV3()), Map(() => e.ToOSFValueV4()));
                    foreach (LieuStockageType l in Enum.GetValues(typeof(LieuStockageType)))
                        Console.WriteLine("LieuStockage {0}: V3 {1}, V4 {2}", l, Map(() => l.ToOSFValueV3()), Map(() => l.ToOSFValueV4()));
                    foreach (NatureActeType n in Enum.GetValues(typeof(NatureActeType)))
                        Console.WriteLine("NatureActe {0}: ECAASE V4 {1}", n, Map(() => n.ToEcaaseV4()));
                    foreach (RoleNotaireType r in Enum.GetValues(typeof(RoleNotaireType)))
                        Console.WriteLine("RoleNotaire {0}: ECAASE V4 {1}", r, Map(() => r.ToEcaaseV4()));
                    // This conversion is called directly, without Map, so an exception from it
                    // ends Run.
                    foreach (SchemaVersionEcaase s in Enum.GetValues(typeof(SchemaVersionEcaase)))
                        Console.WriteLine("Schema {0}: V4 {1}", s, s.ToOSFValueV4());
                    return 0;
                default:
                    Console.WriteLine("usage: 036 enums");
                    return 2;
            }
        }

        private static string Map(Func<object> map)
        {
            // Only ArgumentOutOfRangeException becomes "refusé"; any other exception passes on to
            // the caller.
            try { return map().ToString(); }
            catch (ArgumentOutOfRangeException) { return "refusé"; }
        }
    }
}
