// The host's part shared by the examples of the interop connectors 057, 058, 060 and 063: result printing, the INSEE table
// and the console logger that the host hands to a connector.
using System;
using System.Linq;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging;

namespace Examples
{
    internal static class InteropHost
    {
        /// <summary>
        /// Prints a page header, then one tab-separated line per record: id, identifiantMetier,
        /// intitule and the comment values joined by spaces. A null comment list leaves that column
        /// empty.
        /// </summary>
        internal static void Print(ListePaginee<FicheType> list)
        {
            Console.WriteLine($"page {list.Pagination.NumeroPage} ({list.Pagination.TaillePage} per page), {list.Pagination.NombreTotal} found");
            foreach (var f in list.Resultats)
                Console.WriteLine($"  {f.id}\t{f.identifiantMetier}\t{f.intitule}\t{string.Join(" ", (f.commentaires ?? new System.Collections.Generic.List<FicheTypeCommentaires>()).Select(c => c.Value))}");
        }

        /// <summary>
        /// A null record prints "not found"; otherwise the record is written to the console as XML
        /// with XmlSerializer.
        /// </summary>
        internal static void Xml(FicheType fiche)
        {
            if (fiche == null)
            {
                Console.WriteLine("not found");
                return;
            }
            new XmlSerializer(typeof(FicheType)).Serialize(Console.Out, fiche);
            Console.WriteLine();
        }

        // The host's INSEE table (COG), reduced to the communes and countries of the examples.
        internal sealed class Insee : IInseeProvider
        {
            /// <summary>
            /// From the lookups below, a commune row holds the INSEE code, postal code, full name
            /// and plain name, and a country row holds the INSEE code and name.
            /// </summary>
            private static readonly string[][] Communes = { new[] { "69382", "69002", "Lyon 2e Arrondissement", "LYON" }, new[] { "69381", "69001", "Lyon 1er Arrondissement", "LYON" }, new[] { "75056", "75001", "Paris", "PARIS" } };
            private static readonly string[][] Pays = { new[] { "99100", "FRANCE" }, new[] { "99109", "ALLEMAGNE" } };
            /// <summary>
            /// Tries the postal code plus a case-insensitive name match first, then treats the
            /// postal code argument as an INSEE code. For example, ("lyon", "69002") finds the
            /// 69382 row, and ("x", "75056") falls back to Paris.
            /// </summary>
            private static string[] Find(string nom, string cp) => Communes.FirstOrDefault(c => c[1] == cp && string.Equals(c[3], nom, StringComparison.OrdinalIgnoreCase)) ?? Communes.FirstOrDefault(c => c[0] == cp);
            public string CommuneCodeInsee(string nom, string codePostal) => Find(nom, codePostal)?[0];
            /// <summary>
            /// When no row matches, the given name is returned, whereas CommuneCodeInsee returns
            /// null.
            /// </summary>
            public string CommuneNomOfficiel(string nom, string codePostal) => Find(nom, codePostal)?[2] ?? nom;
            public string CodePostalFromCodeInsee(string codeInsee) => Communes.FirstOrDefault(c => c[0] == codeInsee)?[1];
            public IInseeCommune CommuneFromCode(string codeInsee) => Communes.Where(c => c[0] == codeInsee).Select(c => new Commune { CodeInsee = c[0], CodePostal = c[1], NomComplet = c[2] }).FirstOrDefault();
            public string PaysCodeInseeFromName(string nom) => Pays.FirstOrDefault(p => string.Equals(p[1], nom, StringComparison.OrdinalIgnoreCase))?[0];
            public string PaysFromCodeInsee(string codeInsee) => Pays.FirstOrDefault(p => p[0] == codeInsee)?[1];
        }

        internal sealed class Commune : IInseeCommune
        {
            public string CodeInsee { get; set; }
            public string CodePostal { get; set; }
            public string NomComplet { get; set; }
        }

        internal sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            /// <summary>
            /// Every category gets this same instance, which has no state to dispose.
            /// </summary>
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            /// <summary>
            /// Only Information and higher are enabled. Each entry goes to standard error with its
            /// level, its formatted message and any exception message.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Information;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}
