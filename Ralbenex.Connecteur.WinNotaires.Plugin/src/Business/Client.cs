/*
 * Turns WinNotaires client records into Client objects that carry a name, an array of first names
 * and a birth date. GetClients trims the inputs and loads candidates through GetPersonnes, chosen
 * by person type. It then keeps the clients whose name, and first name if one is given, start with
 * the input, ignoring case. GetClient looks up one client by its numeric identifier. In both
 * lookups the first names list is the main first name followed by the other first names, and an
 * unmatched search returns an empty list.
 */
using Ralbenex.Common.Data;
using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    public class Client : IBaseObject, IClient
    {
        public string Nom
        {
            get;
            private set;
        }

        public string[] Prenoms
        {
            get;
            private set;
        }

        /// <summary>
        /// The name followed by every first name, each after a space. For example, Nom "NOM" with
        /// Prenoms {"A","B"} gives "NOM A B".
        /// </summary>
        public string NomPrenoms
        {
            get
            {
                var sb = new StringBuilder(Nom);

                foreach (var prenom in Prenoms)
                {
                    sb.Append(" " + prenom);
                }

                return sb.ToString();
            }
        }

        public string Identifiant
        {
            get;
            private set;
        }

        public DateTime? DateDeNaissance
        {
            get; 
            private set;
        }

        /// <summary>
        /// Private, so instances only come from GetClients and GetClient.
        /// </summary>
        private Client(string identifiant, string nom, string[] prenoms, DateTime dateDeNaissance)
        {
            Identifiant = identifiant;
            Nom = nom;
            Prenoms = prenoms;
            DateDeNaissance = dateDeNaissance;
        }

        /// <summary>
        /// Renvoit le nom, le premier prénom et la date de naissance du client.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {

            // Uses only the first of the first names and falls back to the name alone when there
            // is none. The date follows the current culture's short date format.
            if (Prenoms != null && Prenoms.Length > 0)
            {

                if (DateDeNaissance.HasValue)
                {
                    return string.Format("{0} {1} {2}", Nom, Prenoms[0], DateDeNaissance.Value.ToShortDateString());
                }

                return string.Format("{0} {1}", Nom, Prenoms[0]);

            }
            else
            {
                return Nom;
            }
        }


        public static IEnumerable<IClient> GetClients(string nom, string prenom, EnumPersonnes enumPersonnes)
        {
            var result = new List<IClient>();

            //Retourner une liste vide si les chaines sont vides.
            if (enumPersonnes == EnumPersonnes.PersonnePhysique && String.IsNullOrEmpty(nom) && String.IsNullOrEmpty(prenom))
            {
                return result;
            }

            // A legal person needs a name, whereas a natural person may be searched with only a
            // first name.
            if (enumPersonnes == EnumPersonnes.PersonneMorale && String.IsNullOrEmpty(nom))
            {
                return result;
            }

            // Trims both ends and turns null into empty. With an empty name, StartsWith below
            // matches every candidate.
            nom = (nom ?? string.Empty).TrimEnd().TrimStart();
            prenom = (prenom ?? string.Empty).TrimEnd().TrimStart();

            // The search type follows the person type, so the same name can give different
            // candidates.
            ClientCollection wNotcliCollec = GetPersonnes(nom, enumPersonnes);

            if (wNotcliCollec.Count > 0)
            {
                // A case-insensitive prefix match, so "dur" matches "DURAND". It runs on the
                // collection from GetPersonnes.
                var clients = wNotcliCollec.Where(c => c.Nom.StartsWith(nom, StringComparison.OrdinalIgnoreCase));

                if (!String.IsNullOrEmpty(prenom))
                {
                    // An empty first name skips this filter, so a search on the name alone keeps
                    // every first name.
                    clients = clients.Where(c => c.Prenom.StartsWith(prenom, StringComparison.OrdinalIgnoreCase));
                }

                if (clients.Any())
                {
                    foreach (var wNotcli in clients)
                    {
                        // The main first name always comes first, so Prenoms[0] in ToString is
                        // that name.
                        var prenoms = new List<string>() { wNotcli.Prenom };
                        prenoms.AddRange(wNotcli.AutresPrenoms);

                        var client = new Client(wNotcli.Num.ToString(), wNotcli.Nom, prenoms.ToArray(), wNotcli.DateNaissance);
                        result.Add(client);
                    }
                    return result;
                }

            }

            // No candidate, or none left after the filters, gives an empty list, never null.
            return new List<IClient>();
        }

        /// <summary>
        /// Natural and legal persons are searched with a criteria object. Any other person type
        /// uses the plain search by name.
        /// </summary>
        private static ClientCollection GetPersonnes(string nom, EnumPersonnes enumPersonnes)
        {
            var databaseCriteria = new DatabaseCriteria(CriteriaOptimizeMode.ORA_DoubleArrondi);

            switch (enumPersonnes)
            {
                case EnumPersonnes.PersonnePhysique:
                    return ClientCollection.FindClient(nom, TypeClientWinnot.Personne, databaseCriteria);
                case EnumPersonnes.PersonneMorale:
                    return ClientCollection.FindClient(nom, TypeClientWinnot.Malade, databaseCriteria);
                default:
                    return ClientCollection.FindClient(nom);
            }
        }

        /// <summary>
        /// An identifier that does not parse as a decimal, or is not found, gives an empty list.
        /// Otherwise the list holds exactly one client.
        /// </summary>
        public static IEnumerable<IClient> GetClient(string identifiant)
        {
            var result = new List<IClient>();
            decimal clientNum;
            if (decimal.TryParse(identifiant, out clientNum))
            {
                var wNotClis = ZalsaRen.WinNotaires.Business.Client.GetClient(clientNum);
                if (wNotClis != null)
                {
                    var prenoms = new List<string>() { wNotClis.Prenom };
                    prenoms.AddRange(wNotClis.AutresPrenoms);

                    var client = new Client(wNotClis.Num.ToString(), wNotClis.Nom, prenoms.ToArray(), wNotClis.DateNaissance);
                    result.Add(client);
                }
            }

            return result;
        }
    }
}
