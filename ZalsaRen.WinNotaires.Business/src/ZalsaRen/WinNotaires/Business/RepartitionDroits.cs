/*
 * Parses a semicolon-separated rights string into one RepartitionDroit per entry, each of the form
 * id=shares,flags, with the client loaded lazily from its id. The constructor then looks for
 * married couples who both appear as Comparant on the deed and whose marital-status record links
 * them under an accepted regime code. For each such couple it merges the second spouse's entry
 * into the first and removes the second. Indivision then reports whether any remaining entry holds
 * a share strictly between 0 and 1 or carries the indivision flag.
 */
using System.Collections.Generic;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// The constructor does two passes, parsing and then merging spouses, so the list can end
    /// shorter than the number of entries in the string.
    /// </summary>
    public class RepartitionDroits : List<RepartitionDroit>
    {
        public RepartitionDroits(string repart, decimal actnum, CodesVariableActe type)
        {
            // Deed records for this act number and type are fetched once, so each client's
            // appearance on the deed can be looked up in the merge pass.
            CliaactCollection fiches = CliaactCollection.FromActe(actnum, type);
            // For example, "12=...;15=..." gives two entries. A trailing ';' gives an empty
            // segment, whose entry keeps ClientID -1 and has a null Client.
            string[] repartit = repart.Split(';');
            foreach (string repartition in repartit)
                Add(new RepartitionDroit(repartition));
            // Every ordered pair is tried, so either spouse may be met first, and the entry at
            // index i absorbs the one at j. Count is read again on each pass, so the loops shrink
            // after a removal.
            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < Count; j++)
                {
                    if (i != j)
                    {
                        RepartitionDroit r1 = this[i];
                        RepartitionDroit r2 = this[j];
                        Client c1 = r1.Client;
                        Client c2 = r2.Client;
                        // Entries whose client can't be loaded, with an id of 0 or less or
                        // GetClient returning null, are never merged.
                        if (c1 != null && c2 != null)
                        {
                            //Est-ce que le client 1 est marie avant le 01/08/2004
                            // Et le client 2 est son épouse
                            // règle 219
                            if (c1.Situation == SituationMatrimonialeClient.Marie
                                && c2.Situation == SituationMatrimonialeClient.Marie)
                            {
                                // o1 stays false unless every check below passes.
                                bool o1 = false;
                                Cliaact fiche = fiches.FindClient(c1.Num);
                                Cliaact ficheConjoint = fiches.FindClient(c2.Num);
                                // Both deed records are looked up. The merge needs both to be
                                // Comparant, with a ConjointNum pointing at the other client, in
                                // either direction.
                                bool estComparant = fiche != null && ficheConjoint != null
                                    && fiche.TypeComparution == TypeComparution.Comparant
                                    && ficheConjoint.TypeComparution == TypeComparution.Comparant
                                    && (fiche.ConjointNum == c2.Num || ficheConjoint.ConjointNum == c1.Num);
                                if (estComparant)
                                {
                                    //Ils doivent être comparants tous les 2 pour prendre en charge la règle 219
                                    EvenementEtatCivil fsm1 = c1.FicheSituationMatrimoniale;
                                    // Only c1's marital record is read, and it must name c1 and c2
                                    // as the couple, in either role.
                                    if (fsm1 != null)
                                    {
                                        if ((fsm1.NumFemme == c1.Num && fsm1.NumHomme == c2.Num)
                                            || (fsm1.NumHomme == c1.Num && fsm1.NumFemme == c2.Num))
                                        {
                                            // The regime code in Co_nregc is accepted if it is in
                                            // the listed set. When Co_nregc is 0, Coregc is
                                            // checked against the same set instead.
                                            if ((fsm1.Co_nregc == 1 || fsm1.Co_nregc == 2 || fsm1.Co_nregc == 4) || fsm1.Co_nregc == 5)
                                            {
                                                o1 = true;
                                            }
                                            else
                                            {
                                                if (fsm1.Co_nregc == 0 &&
                                                    (fsm1.Coregc == 1 || fsm1.Coregc == 2 || fsm1.Coregc == 4 || fsm1.Coregc == 5))
                                                {
                                                    // Marié avant le 01/08/2004
                                                    o1 = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // r1 keeps its own client, records r2's client as Conjoint, adds
                                // r2's three shares into its own through QuotePart.Add and ORs
                                // both flags. r2 is then removed so its rights are not counted
                                // twice.
                                if (o1)
                                {
                                    r1.Conjoint = r2.Client;
                                    r1.PleinePropriete.Add(r2.PleinePropriete);
                                    r1.NuePropriete.Add(r2.NuePropriete);
                                    r1.Usufruit.Add(r2.Usufruit);
                                    r1.Invidision |= r2.Invidision;
                                    r1.DroitUsageHabitation |= r2.DroitUsageHabitation;
                                    this.Remove(r2);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when rights are split between holders or an entry is flagged as indivision.
        /// </summary>
        public bool Indivision
        {
            get
            {
                bool indivision = false;
                // The fractional check runs only with more than one entry. For example, two
                // entries where one has a PleinePropriete of 0.5 give true at once, but a single
                // entry at 0.5 relies on the flag loop alone.
                if (Count > 1)
                {
                    foreach (RepartitionDroit r in this)
                    {
                        if (r.PleinePropriete.ToDecimal() > 0 && r.PleinePropriete.ToDecimal() < 1)
                        {
                            indivision = true;
                            break;
                        }
                        if (r.NuePropriete.ToDecimal() > 0 && r.NuePropriete.ToDecimal() < 1)
                        {
                            indivision = true;
                            break;
                        }
                        if (r.Usufruit.ToDecimal() > 0 && r.Usufruit.ToDecimal() < 1)
                        {
                            indivision = true;
                            break;
                        }
                    }
                }
                // Falls back to the explicit flags, so any one flagged entry makes the result
                // true.
                if (!indivision)
                {
                    foreach (RepartitionDroit r in this)
                        indivision |= r.Invidision;
                }
                return indivision;
            }
        }
    }

    public class RepartitionDroit
    {
        private Client _client;
        private Client _conjoint;
        /// <summary>
        /// -1 means no id was parsed, and the Client getter loads nothing for ids of 0 or less.
        /// </summary>
        private decimal _clientID = -1;
        /// <summary>
        /// Shares default to "0", so fields missing from the entry mean no share of that kind.
        /// </summary>
        private QuotePart _pleinePropriete = new QuotePart("0");
        private QuotePart _nuePropriete = new QuotePart("0");
        private QuotePart _usufruit = new QuotePart("0");
        private bool _invidision = false;
        /// <summary>
        /// Stored as "1" or "0" and exposed as a bool by DroitUsageHabitation.
        /// </summary>
        private string _droitUsageHabitation = "0";

        public RepartitionDroit(string repartition)
        {
            // The text before '=' is the client id. An entry with no '=' leaves every field at its
            // default.
            int pos = repartition.IndexOf("=");
            if (pos >= 0)
            {
                ClientID = repartition.Substring(0, pos).ToDecimal();
                repartition = repartition.Substring(pos + 1);
                // Fields are read by position: full ownership, bare ownership, usufruct,
                // indivision flag, habitation-right flag. A flag is true only for exactly "1", and
                // absent trailing fields keep their defaults.
                string[] repart = repartition.Split(',');
                if(repart.Length > 0)
                    PleinePropriete.Value = repart[0];
                if(repart.Length > 1)
                    NuePropriete.Value = repart[1];
                if(repart.Length > 2)
                    Usufruit.Value = repart[2];
                if (repart.Length > 3)
                    Invidision = repart[3] == "1";
                if (repart.Length > 4)
                    DroitUsageHabitation = repart[4] == "1";
            }
        }

        public override string ToString()
        {
            // When no client can be loaded, the raw id is shown instead, for example "-1".
            if(this.Client != null)
                return this.Client.ToString();
            return _clientID.ToString();
        }

        public Client Client
        {
            get
            {
                // Loads on first access and caches the result. If GetClient gives null, the next
                // access tries again.
                if (_client == null && _clientID > 0)
                    _client = Client.GetClient(_clientID);
                return _client;
            }
        }

        public Client Conjoint
        {
            get { return _conjoint; }
            // Set only by the spouse merge in RepartitionDroits, and null for entries that
            // absorbed no spouse.
            internal set { _conjoint = value; }
        }

        internal decimal ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        public QuotePart PleinePropriete
        {
            get { return _pleinePropriete; }
        }
        public QuotePart NuePropriete
        {
            get { return _nuePropriete; }
        }
        public QuotePart Usufruit
        {
            get { return _usufruit; }
        }
        public bool Invidision
        {
            get { return _invidision; }
            set { _invidision = value; }
        }
        public bool DroitUsageHabitation
        {
            get { return _droitUsageHabitation == "1"; }
            set { _droitUsageHabitation = value ? "1" : "0"; }
        }
    }
}
