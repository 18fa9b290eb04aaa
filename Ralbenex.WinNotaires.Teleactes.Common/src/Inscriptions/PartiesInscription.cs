/*
 * Models one party to an inscription: an identifier, a Qualite, and a client held either as a
 * PersonnePhysiqueType or as a PersonneMoraleType. The setters keep at most one of the two client
 * references non-null. Setters raise PropertyChanged only when the value actually changes. The
 * IPersonne methods forward to whichever client IsPersonnePhysique selects, so one client must be
 * set before they are called. Equals compares both clients, then Identifiant and Qualite, while
 * GetHashCode uses Identifiant alone, and Clone rebuilds a party through the same setters.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    [Serializable()]
    [XmlType(TypeName = "Parties_Inscription")]
    public partial class PartiesInscription : ComparableType<PartiesInscription>, INotifyPropertyChanged, IPersonneContainer, IPersonne
    {
        /// <summary>
        /// Starts as string.Empty, and the getter maps a null or empty field back to string.Empty,
        /// so Identifiant and GetHashCode never see null.
        /// </summary>
        private string _identifiant = string.Empty;
        private QualiteInterventionInscription _qualite;
        /// <summary>
        /// After any setter call, at most one of this field and _clientPersonneMorale is non-null;
        /// IsPersonnePhysique tests this field alone.
        /// </summary>
        private PersonnePhysiqueType _clientPersonnePhysique;
        private PersonneMoraleType _clientPersonneMorale;

        public PartiesInscription()
        {
        }

        /// <summary>
        /// NotNull and the 1-to-10 length check apply only under Ruleset2007. Ruleset2008 has only
        /// its regex. Both regexes allow one optional leading space, then one allowed non-space
        /// character, then allowed characters or spaces, so " AB" passes and "  AB" fails. The 2008
        /// pattern drops ÿ and Ÿ. Inside the character class ",-/" is a range, which also admits
        /// '.', '-' and '/'.
        /// </summary>
        [
        NotNullValidator(Ruleset = "Ruleset2007"),
            StringLengthValidator(1, 10, Ruleset = "Ruleset2007"),
            RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ"),
            RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ"),
            XmlAttribute("identifiant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"),
            ]
        public string Identifiant
        {
            get
            {
                string getter;
                if (string.IsNullOrEmpty(this._identifiant)) getter = string.Empty; else getter = _identifiant;
                return getter;
            }
            set
            {
                string setter;
                // Assigning an equal string stores nothing and raises no notification; the same
                // guard applies to the other setters.
                if (this._identifiant != value)
                {
                    setter = value;
                    this._identifiant = setter;
                    NotifyPropertyChanged("Identifiant");
                }
            }
        }

        [
        XmlAttribute("qualite", Form = System.Xml.Schema.XmlSchemaForm.Unqualified),
            ]
        public QualiteInterventionInscription Qualite
        {
            get { return _qualite; }
            set
            {
                if (this._qualite != value)
                {
                    this._qualite = value;
                    NotifyPropertyChanged("Qualite");
                }
            }
        }

        [
        XmlElement(typeof(PersonnePhysiqueType), ElementName = "client-personne-physique", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified),
            ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"),
            ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"),
            ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009"),
            ]
        public PersonnePhysiqueType ClientPersonnePhysique
        {
            get { return _clientPersonnePhysique; }
            set
            {
                // Only a changed reference is stored. A non-null person clears the other client
                // through the ClientPersonneMorale setter. If that client was set, a
                // ClientPersonneMorale notification fires before this property's own.
                if (_clientPersonnePhysique != value)
                {
                    _clientPersonnePhysique = value;
                    if (value != null)
                        ClientPersonneMorale = null;
                    NotifyPropertyChanged("ClientPersonnePhysique");
                }
            }
        }

        [
        XmlElement(typeof(PersonneMoraleType), ElementName = "client-personne-morale", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified),
            ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"),
            ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"),
            ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008"),
            ObjectValidator("http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009"),
            ]
        public PersonneMoraleType ClientPersonneMorale
        {
            get { return _clientPersonneMorale; }
            set
            {
                // Here the physique client is cleared through the field itself, so no
                // ClientPersonnePhysique notification is raised for that change.
                if (_clientPersonneMorale != value)
                {
                    _clientPersonneMorale = value;
                    if (value != null)
                        _clientPersonnePhysique = null;
                    NotifyPropertyChanged("ClientPersonneMorale");
                }
            }
        }

        /// <summary>
        /// The same reference gives true, and a null or non-PartiesInscription argument gives
        /// false. Each client pair must pass Fonctions.AreComparable, and when this side's client
        /// is non-null it must also equal the other's. After that, Identifiant and Qualite must
        /// match. The first mismatch returns false at once.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnval;
            if (this == obj) returnval = true; else
            {
                PartiesInscription other = obj as PartiesInscription;
                if (other == null) returnval = false; else
                {
                    if (Fonctions.AreComparable(ClientPersonneMorale, other.ClientPersonneMorale))
                    {
                        // The cast to object makes this call the virtual Equals(object) rather
                        // than any typed overload on PersonneMoraleType.
                        if ((ClientPersonneMorale != null) && (!((object)ClientPersonneMorale).Equals(other.ClientPersonneMorale)))
                        {
                            returnval = false; return returnval;
                        }
                    }
                    else { returnval = false; return returnval; }

                    if (Fonctions.AreComparable(ClientPersonnePhysique, other.ClientPersonnePhysique))
                    {
                        if ((ClientPersonnePhysique != null) && (!ClientPersonnePhysique.Equals(other.ClientPersonnePhysique)))
                        {
                            returnval = false; return returnval;
                        }
                    }
                    else { returnval = false; return returnval; }

                    if (!Identifiant.Equals(other._identifiant))
                        return false;
                    if (!(Qualite.Equals(other._qualite)))
                        return false;
                    returnval = true;
                }
            }
            return returnval;
        }

        /// <summary>
        /// Hashes Identifiant only, which Equals also requires to match, so equal parties get equal
        /// hashes; the getter never returns null, so this call cannot throw.
        /// </summary>
        public override int GetHashCode()
        {
            return Identifiant.GetHashCode();
        }


        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion



        /// <summary>
        /// Returns the physique client when set, otherwise the morale client. That is null when
        /// neither was assigned, so callers must set one client before using the forwarding methods
        /// below.
        /// </summary>
        private IPersonne personneActive
        {
            get
            {
                if (this.IsPersonnePhysique())
                    return ClientPersonnePhysique;
                else
                    return ClientPersonneMorale;
            }
        }

        #region IPersonne Members

        public string GetNom()
        {
            return personneActive.GetNom();
        }

        public string GetQualite(string ruleset)
        {
            return personneActive.GetQualite(ruleset);
        }

        public string GetQualite()
        {
            return personneActive.GetQualite();
        }

        public string GetPrenom()
        {
            return personneActive.GetPrenom();
        }

        #endregion

        /// <summary>
        /// True exactly when the physique client is set; because the setters keep the clients
        /// exclusive, false means the morale client or no client.
        /// </summary>
        public bool IsPersonnePhysique()
        {
            return _clientPersonnePhysique != null;
        }

        /// <summary>
        /// Copies Identifiant and Qualite, then clones whichever client is set. Each clone result
        /// is cast with as, so a result of another type leaves that client null. The new instance
        /// starts with no PropertyChanged subscribers.
        /// </summary>
        public PartiesInscription Clone()
        {
            PartiesInscription clone = new PartiesInscription();
            clone.Identifiant = Identifiant;
            clone.Qualite = Qualite;
            if (ClientPersonneMorale != null)
                clone.ClientPersonneMorale = ClientPersonneMorale.Clone() as PersonneMoraleType;
            if (ClientPersonnePhysique != null)
                clone.ClientPersonnePhysique = ClientPersonnePhysique.Clone() as PersonnePhysiqueType;
            return clone;
        }

    }
}
