/*
 * Describes GED document libraries by code and display name, for the plugin. The static
 * constructor sets up the GED connection before any static member is used. Four properties each
 * read the full list of libraries, sort it by name and keep those with an index field of a given
 * code: IDDossier, IDClient, IDLot or IDActe. The AAE property returns a fixed single entry
 * without querying. Every access builds a new list, so callers may change it freely.
 */
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.GED.Metier;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    public class BibliothequesGedOnline : IBaseObject, IBibliothequesGedOnline
    {
        public string Identifiant
        {
            get;
            set;
        }

        public string Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Runs once, before the first static property access, so each query below works on an open
        /// GED connection.
        /// </summary>
        static BibliothequesGedOnline()
        {
            GedOnlineHelper.InitGedConnection();
        }


        /// <summary>
        /// Libraries that have an IDDossier index field, sorted by name.
        /// </summary>
        public static List<IBibliothequesGedOnline> BibliothequesPourDossier
        {
            get
            {
                const string codeBibliothequeDossier = "Complements_dossier";
                const string requiredIndex = "IDDossier";

                Bibliotheque bibliothequeDossier = GEDManager.ObtenirBibliothequeDeCode(codeBibliothequeDossier);

                var result = new List<IBibliothequesGedOnline>();

                // Libraries come out sorted by Nom, so the lists are ordered by display name, not
                // by code.
                foreach (Bibliotheque bibliotheque in GEDManager.ObtenirListeBibliotheques().OrderBy(b => b.Nom))
                {
                    // A library qualifies as soon as any of its fields has this code. A library
                    // without such a field is left out, even the one fetched by code above.
                    if (bibliotheque.Champs.Any(c => c.Code == requiredIndex))
                    {
                        var bibliothequeGedOnline = new BibliothequesGedOnline
                        {
                            Identifiant = bibliotheque.Code,
                            Libelle = bibliotheque.Nom
                        };
                        result.Add(bibliothequeGedOnline);
                    }
                }
                
                return result;
            }
        }

        /// <summary>
        /// Same selection as above, with the IDClient index field.
        /// </summary>
        public static List<IBibliothequesGedOnline> BibliothequesPourClient
        {
            get
            {
                const string codeBibliothequeClient = "Minute";
                const string requiredIndex = "IDClient";

                Bibliotheque bibliothequeDossier = GEDManager.ObtenirBibliothequeDeCode(codeBibliothequeClient);

                var result = new List<IBibliothequesGedOnline>();

                foreach (Bibliotheque bibliotheque in GEDManager.ObtenirListeBibliotheques().OrderBy(b => b.Nom))
                {
                    if (bibliotheque.Champs.Any(c => c.Code == requiredIndex))
                    {
                        var bibliothequeGedOnline = new BibliothequesGedOnline
                        {
                            Identifiant = bibliotheque.Code,
                            Libelle = bibliotheque.Nom
                        };
                        result.Add(bibliothequeGedOnline);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Same selection as above, with the IDLot index field.
        /// </summary>
        public static List<IBibliothequesGedOnline> BibliothequePourImmeuble
        {
            get
            {
                const string codeBibliothequeClient = "Immeuble";
                const string requiredIndex = "IDLot";

                Bibliotheque bibliothequeDossier = GEDManager.ObtenirBibliothequeDeCode(codeBibliothequeClient);

                var result = new List<IBibliothequesGedOnline>();

                foreach (Bibliotheque bibliotheque in GEDManager.ObtenirListeBibliotheques().OrderBy(b => b.Nom))
                {
                    if (bibliotheque.Champs.Any(c => c.Code == requiredIndex))
                    {
                        var bibliothequeGedOnline = new BibliothequesGedOnline
                        {
                            Identifiant = bibliotheque.Code,
                            Libelle = bibliotheque.Nom
                        };
                        result.Add(bibliothequeGedOnline);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Same selection as above, with the IDActe index field.
        /// </summary>
        public static List<IBibliothequesGedOnline> BibliothequePourActe
        {
            get
            {
                const string codeBibliothequeDossier = "Complements_dossier";
                const string requiredIndex = "IDActe";

                Bibliotheque bibliothequeDossier = GEDManager.ObtenirBibliothequeDeCode(codeBibliothequeDossier);

                var result = new List<IBibliothequesGedOnline>();

                foreach (Bibliotheque bibliotheque in GEDManager.ObtenirListeBibliotheques().OrderBy(b => b.Nom))
                {
                    if (bibliotheque.Champs.Any(c => c.Code == requiredIndex))
                    {
                        var bibliothequeGedOnline = new BibliothequesGedOnline
                        {
                            Identifiant = bibliotheque.Code,
                            Libelle = bibliotheque.Nom
                        };
                        result.Add(bibliothequeGedOnline);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Returns a one-entry list built in memory, without reading the libraries from GED.
        /// </summary>
        public static List<IBibliothequesGedOnline> BibliothequePourAAE
        {
            get
            {
                return new List<IBibliothequesGedOnline>()
                {
                    new BibliothequesGedOnline() { Identifiant="Complements_dossier", Libelle="Complément dossiers"}
                };
            }
        }



    }
}
