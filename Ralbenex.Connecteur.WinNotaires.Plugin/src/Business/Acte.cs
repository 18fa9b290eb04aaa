/*
 * Wraps acte records from the WinNotaires business layer into Acte objects exposed as IActe. The
 * static lookups search by title, dossier, reference, client or identifier, and each parses its
 * numeric key with decimal.TryParse before querying. Records are converted either directly or
 * through CreateActe, and the lookups that take an EnumSigned pass the result through
 * ReturnSelection to keep signed actes, unsigned actes or both. A null or empty key returns null,
 * while a key that does not parse or finds nothing returns an empty list.
 */
using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IActe.
    /// </summary>
    public class Acte : IBaseObject, IActe
    {

        /// <summary>
        /// Identifiant de l’acte.
        /// </summary>
        public string Identifiant { get; private set; }

        /// <summary>
        /// Intitulé de l’acte.
        /// </summary>
        public string Intitule { get; private set; }

        /// <summary>
        /// Indique si l’acte est signé.
        /// </summary>
        public bool IsSigned { get; private set; }

        /// <summary>
        /// Indique la date de signature de l’acte.
        /// </summary>
        public DateTime? DateSignature { get; private set; }

        /// <summary>
        /// Indique si l’acte est traité en tant qu’AAE.
        /// </summary>
        public bool IsAAE { get; private set; }

        /// <summary>
        /// Private, so instances only come from the static lookups below; the private setters mean
        /// every property is fixed here.
        /// </summary>
        private Acte(string identifiant, string intitule, bool signed, DateTime? dateSignature, bool isAAE)
        {
            Identifiant = identifiant;
            Intitule = intitule;
            IsSigned = signed;
            DateSignature = dateSignature;
            IsAAE = isAAE;
        }

        /// <summary>
        /// Renvoit l’intitulé de l’acte.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, Identifiant "12" and Intitule "Vente" give "12 Vente".
            return string.Format("{0} {1}", Identifiant, Intitule);
        }


        /// <summary>
        /// The hash depends only on Identifiant, so two actes with the same identifier hash alike
        /// whatever their other fields.
        /// </summary>
        public override int GetHashCode()
        {
            return Identifiant.GetHashCode();
        }

        /// <summary>
        /// Retourne une liste d’actes 
        /// </summary>
        /// <param name="titre">Titre de l’acte dans le système WINnotaires.</param> 
        /// <returns></returns>
        public static IEnumerable<IActe> GetActeByTitre(string titre,EnumSigned signed, bool isAAE)
        {
            // A null or empty title gives null, not an empty list, so callers must handle both
            // results.
            if (String.IsNullOrEmpty(titre))
            {
                return null;
            }

            var wActes = Actes.ByTitle(titre);

            // A null collection counts as no match and ends in an empty list below.
            if (wActes != null)
            {

                // Count is only an upper bound for the capacity, because in AAE mode CreateActe
                // may skip records.
                var actes = new List<IActe>(wActes.Count);
                CreateActe(wActes, actes, isAAE);

                return ReturnSelection(signed, actes);
            }

            return new List<IActe>();
        }

        /// <summary>
        /// In AAE mode, actes are found through the AAE records of the dossier, and any record
        /// whose acte no longer resolves is skipped. In the other mode, the dossier's acte
        /// collection is loaded and converted by CreateActe.
        /// </summary>
        public static IEnumerable<IActe> GetActeByDossier(IDossier dossier, EnumSigned signed, bool isAAE)
        {
            if (dossier == null)
            {
                return null;
            }

            decimal dossierNum;
            if (decimal.TryParse(dossier.Identifiant, out dossierNum))
            {
                Actes wActes = null;
                var actes = new List<IActe>();
                if (isAAE)
                {
                    decimal idDossier;
                    if (decimal.TryParse(dossier.Identifiant, out idDossier))
                    {
                        foreach (var aase in AaseBaseCollection.FromDosNum(idDossier))
                        {
                            var acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(aase.NumeroActe);
                            if (acte != null)
                            {
                                // Actes found this way are always flagged as AAE.
                                var action = new Acte(acte.Num.ToString(), acte.Nom1, acte.IsSigne, acte.Dats, true);
                                actes.Add(action);
                            }
                        }
                    }
                }
                else
                {
                    wActes = Actes.FromDossier(dossierNum, true);
                }

                // Still null in AAE mode, so only the non-AAE branch goes through CreateActe.
                if (wActes != null)
                {
                    // Passing false converts every record without the AAE lookup that CreateActe
                    // otherwise does.
                    CreateActe(wActes, actes, false);
                }

                return ReturnSelection(signed, actes);
            }


            return new List<IActe>();

        }

        /// <summary>
        /// The reference is parsed as an acte number, giving at most one acte. If the signature
        /// filter rejects it, the result is an empty list.
        /// </summary>
        public static IEnumerable<IActe> GetActeByReference(string reference, EnumSigned signed, bool isAAE)
        {
            if (String.IsNullOrEmpty(reference))
            {
                return null;
            }

            decimal numDos;
            if (decimal.TryParse(reference, out numDos))
            {
                var actes = new List<IActe>();
                var acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(numDos);

                if (acte != null)
                {
                    // Built with IsAAE set to true.
                    var wActe = new Acte(acte.Num.ToString(), acte.Nom1, acte.IsSigne, acte.Dats, true);
                    actes.Add(wActe);

                    return ReturnSelection(signed, actes);
                }
            }

            return new List<IActe>();
        }


        /// <summary>
        /// Follows the client-to-acte links from CliaactCollection and resolves each linked acte by
        /// number. Links whose acte is not found are dropped, and the others take the caller's
        /// isAAE flag.
        /// </summary>
        private static List<IActe> GetActeByClient(IClient client, EnumSigned signed, bool isAAE)
        {
            if (client == null)
            {
                return null;
            }

            decimal clientNum;
            if (decimal.TryParse(client.Identifiant, out clientNum))
            {
                var cliActs = CliaactCollection.GetActFromClinum(clientNum);

                if (cliActs != null)
                {
                    List<IActe> acts = new List<IActe>(cliActs.Count);
                    foreach (var cliact in cliActs)
                    {
                        var wActe = ZalsaRen.WinNotaires.Business.Acte.GetActe(cliact.ActeNum);
                        if (wActe != null)
                        {
                            var act = new Acte(wActe.Num.ToString(), wActe.Nom1, wActe.IsSigne, wActe.Dats, isAAE);
                            acts.Add(act);
                        }
                    }

                    return ReturnSelection(signed, acts);
                }
            }

            return new List<IActe>();
        }


        /// <summary>
        /// Appends to the caller's list instead of returning a new one. In AAE mode, a record is
        /// kept only if it has an AAE entry whose acte still resolves.
        /// </summary>
        private static void CreateActe(Actes wActes, List<IActe> actes, bool isAAE)
        {
            if (isAAE)
            {
                foreach (var wActe in wActes)
                {
                    var aase = AaseBase.GetAaseFromActeNum(wActe.Num);
                    if (aase != null && ZalsaRen.WinNotaires.Business.Acte.GetActe(aase.NumeroActe) != null)
                    {
                        var action = new Acte(wActe.Num.ToString(), wActe.Nom1, wActe.IsSigne, wActe.Dats, true);
                        actes.Add(action);
                    }
                }
            }
            else
            {
                // In non-AAE mode every record is converted, one Acte per record.
                actes.AddRange(wActes.Select(act => new Acte(act.Num.ToString(), act.Nom1, act.IsSigne, act.Dats, isAAE)).Cast<IActe>());
            }
        }


        /// <summary>
        /// Tous and any value not listed return the same list instance; the filtered cases
        /// return new lists.
        /// </summary>
        private static List<IActe> ReturnSelection(EnumSigned signed, List<IActe> actes)
        {
            // Example: three actes, two of them signed, filtered with Signes give a new
            // two-element list, and with NonSignes a one-element list.
            switch (signed)
            {
                case EnumSigned.Tous:
                    return actes;
                case EnumSigned.Signes:
                    return actes.Where(acte => acte.IsSigned).ToList();
                case EnumSigned.NonSignes:
                    return actes.Where(acte => !acte.IsSigned).ToList();
            }

            return actes;
        }


        /// <summary>
        /// Unlike the other lookups, this one applies no signature filter and returns at most one
        /// acte, flagged as AAE.
        /// </summary>
        internal static IEnumerable<IActe> GetActeByIdentifiant(string identifiant)
        {
            if (String.IsNullOrEmpty(identifiant))
            {
                return null;
            }

            decimal wActeNum;
            if (decimal.TryParse(identifiant, out wActeNum))
            {
                var actes = new List<IActe>();
                var acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(wActeNum);

                if (acte != null)
                {
                    var wActe = new Acte(acte.Num.ToString(), acte.Nom1, acte.IsSigne, acte.Dats, true);
                    actes.Add(wActe);

                    return actes;
                }
            }

            return new List<IActe>();
        }
    }
}
