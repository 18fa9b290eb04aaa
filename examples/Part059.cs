/*
 * Exercises two domain types without any connector. ListePaginee is built over a slice of the
 * command-line items. An XmlSerializer round trip reads a List<DossierType> file, prints one
 * summary line per case, then writes the list back as XML. Exit code 2 means usage, 0 means
 * success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.norm02;

namespace Examples
{
    // 059: the interop domain. "page N SIZE ITEM..." pages a list; "xml FILE" reads a norm02 case
    // file (List of DossierType, as the Demo connector's files) and writes it back to the console.
    public static class Part059
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "page":
                    // The items are every argument after N and SIZE; their count becomes the total
                    // reported.
                    var items = args.Skip(3).ToList();
                    var request = new RequetePaginee { NumeroPage = int.Parse(args[1]), TaillePage = int.Parse(args[2]) };
                    // Takes one page of items by skipping earlier pages. Example: page 2 2 a b c d
                    // e skips 2 and takes 2, giving c, d of 5. N of 0 or less gives a negative
                    // Skip, which Enumerable.Skip treats as skipping nothing.
                    var page = new ListePaginee<string>(items.Skip((request.NumeroPage - 1) * request.TaillePage).Take(request.TaillePage), request, items.Count);
                    Console.WriteLine($"page {page.Pagination.NumeroPage} ({page.Pagination.TaillePage} per page) of {page.Pagination.NombreTotal}: {string.Join(", ", page.Resultats)}");
                    return 0;
                case "xml":
                    var serializer = new XmlSerializer(typeof(List<DossierType>));
                    List<DossierType> dossiers;
                    using (var file = File.OpenRead(args[1]))
                        dossiers = (List<DossierType>)serializer.Deserialize(file);
                    foreach (var d in dossiers)
                        Console.WriteLine($"{d.id} {d.identifiantMetier} {d.intitule} [{string.Join(",", d.type ?? new List<EnumTypeDossier>())}] parties: {string.Join(", ", d.parties.Select(p => p.type + "=" + p.personne?.@ref))}");
                    // Serialize ends without a newline, so WriteLine closes the output.
                    serializer.Serialize(Console.Out, dossiers);
                    Console.WriteLine();
                    return 0;
                default:
                    Console.WriteLine("usage: 059 page N SIZE ITEM... | 059 xml FILE");
                    return 2;
            }
        }
    }
}
