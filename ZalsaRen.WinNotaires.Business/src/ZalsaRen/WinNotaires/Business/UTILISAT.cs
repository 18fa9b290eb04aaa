/*
 * Holds one user's settings in four containers: preferences (with a nested colour container),
 * access rights, last-used items and saved search strings. Each container keeps its values in
 * internal fields that code in this assembly can fill directly, and filling them that way raises
 * no event. Public properties read those fields, and setters write them and raise PropertyChanged
 * with the property's name, most of them only when the value differs. The preferences object
 * relays its colour container's notifications under a "CouleursDossiers." prefix, so one
 * subscriber sees both. Colours are kept as one comma-separated string of decimal ARGB integers
 * with red and blue swapped, and the string is decoded again on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Conteneur f8_utilisateurs_prefs_user
    /// </summary>
    public class PreferencesUtilisateur : INotifyPropertyChanged
    {

        /// <summary>
        /// Internal backing fields. Loading them directly sets values without notifying
        /// subscribers; only the public setters raise PropertyChanged.
        /// </summary>
        internal bool _ut_pdemar;
        internal string _ut_chemin;
        internal string _ut_mod_suf;
        internal string _ut_mod_num;
        internal bool _ut_actdep;
        internal bool _ut_moddep;
        internal bool _ut_redmod;
        internal bool _crefap;
        internal string _ut_entete;
        internal bool _ut_previsu;
        internal bool _ut_initred;
        internal bool _ut_prbien;
        internal bool _ut_maildep;
        internal bool _ut_courdep;
        internal bool _ut_docdep;
        internal bool _ut_alerdep;
        internal bool _ut_actcdep;
        internal bool _ut_actsdep;
        internal bool _ut_activit;
        internal bool _accueil;
        internal bool _ut_onedoss;
        /// <summary>
        /// Backs the private Ut_Agcolor property.
        /// </summary>
        internal string _ut_agcolor;
        /// <summary>
        /// Created together with the object, so CouleursDossiers never returns null and the
        /// constructor can subscribe to it before any caller sees this instance.
        /// </summary>
        internal CouleursUtilisateur _ut_couleurs = new CouleursUtilisateur();

        /// <summary>
        /// Internal, so only code in this assembly creates preferences. The subscription is made
        /// once here; if assembly code later assigns another CouleursUtilisateur to _ut_couleurs,
        /// the new instance is not subscribed and its changes are no longer relayed.
        /// </summary>
        internal PreferencesUtilisateur()
        {
            // Hooks the colour container so its changes reach this object's own listeners.
            _ut_couleurs.PropertyChanged += new PropertyChangedEventHandler(_ut_couleurs_PropertyChanged);
        }


        /// <summary>
        /// Re-raises a colour change as a change of this container, with this object as sender. For
        /// example, setting CouleursDossiers.UserBackColor makes this object raise PropertyChanged
        /// with "CouleursDossiers.UserBackColor".
        /// </summary>
        void _ut_couleurs_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("CouleursDossiers." + e.PropertyName);
        }

        /// <summary>
        /// Affichage des alertes au démarrage
        /// </summary>
        [Description("Affichage des alertes au démarrage")]
        [Category("")]
        [DefaultValue(false)]
        public bool AlertesAuDemarrage
        {
            // Returns the stored flag, which is false until loaded or set. That matches
            // DefaultValue(false), which a property grid uses to decide whether to show the value
            // as changed.
            get
            {
                return this._ut_pdemar;
            }

            // Most preference setters follow this pattern: write and notify only when the new
            // value differs, so assigning the current value again raises nothing.
            set
            {
                if (this._ut_pdemar != value)
                {
                    this._ut_pdemar = value;
                    this.NotifyPropertyChanged("AlertesAuDemarrage");
                }
            }
        }

        /// <summary>
        /// Chemin des documents libres
        /// </summary>
        [Description("Chemin des documents libres")]
        public string CheminDocumentsLibre
        {
            get
            {
                return this._ut_chemin;
            }

            set
            {
                // String != compares contents, so assigning an equal string raises nothing. Null
                // and "" count as different, so going from null to "" does notify.
                if (this._ut_chemin != value)
                {
                    this._ut_chemin = value;
                    this.NotifyPropertyChanged("CheminDocumentsLibre");
                }
            }
        }

        public string DerniereBible
        {
            get
            {
                // Backed by _ut_mod_suf; the property and field names differ.
                return this._ut_mod_suf;
            }

            set
            {
                if (this._ut_mod_suf != value)
                {
                    this._ut_mod_suf = value;
                    // Listeners receive the property name, not the field name, so code that maps
                    // notifications back to stored columns has to translate.
                    this.NotifyPropertyChanged("DerniereBible");
                }
            }
        }

        public string DernierModule
        {
            get
            {
                // Backed by _ut_mod_num.
                return this._ut_mod_num;
            }

            set
            {
                if (this._ut_mod_num != value)
                {
                    this._ut_mod_num = value;
                    this.NotifyPropertyChanged("DernierModule");
                }
            }
        }

        /// <summary>
        /// Private, so only this class can use the property, yet its "Suivopt" notification still
        /// reaches public subscribers of PropertyChanged.
        /// </summary>
        private string Suivopt
        {
            get
            {
                return this._suivopt;
            }

            set
            {
                if (this._suivopt != value)
                {
                    this._suivopt = value;
                    this.NotifyPropertyChanged("Suivopt");
                }
            }
        }
        /// <summary>
        /// Starts as an empty string, while the other string fields here start as null. Suivopt
        /// therefore reads "" until something assigns it.
        /// </summary>
        internal string _suivopt = string.Empty;

        /// <summary>
        /// Ceci définit pour l'utilisateur son affichage des actes déployés ou des actes repliés par défaut dans l'onglet "Activité" de son tableau de bord.
        /// </summary>
        public bool ActesDeployesDansActivite
        {
            get
            {
                // Backed by _ut_actdep.
                return this._ut_actdep;
            }

            set
            {
                if (this._ut_actdep != value)
                {
                    this._ut_actdep = value;
                    this.NotifyPropertyChanged("ActesDeployesDansActivite");
                }
            }
        }

        /// <summary>
        /// Par défaut quand on entre dans l'application "Rédaction de clauses", les titres de chapitres doivent être, soit déployés (case cochée), soit repliés (case non cochée). Ceci définit pour l'utilisateur son affichage ("Clauses" > Informer le chapitre > onglet "Chapitre" ou "Bibliothèque").
        /// </summary>
        public bool ClausesDeployees
        {
            get
            {
                // Backed by _ut_moddep; true means chapters start expanded.
                return this._ut_moddep;
            }

            set
            {
                if (this._ut_moddep != value)
                {
                    this._ut_moddep = value;
                    this.NotifyPropertyChanged("ClausesDeployees");
                }
            }
        }

        /// <summary>
        /// Ceci définit pour l'utilisateur son choix de choix de rédaction de clauses :
        /// - Informer les clauses une par une ;
        /// - Ou par le biais des chapitres avec cases à cocher.
        /// </summary>
        public bool RedactionParClauses
        {
            get
            {
                return this._ut_redmod;
            }

            set
            {
                if (this._ut_redmod != value)
                {
                    this._ut_redmod = value;
                    this.NotifyPropertyChanged("RedactionParClauses");
                }
            }
        }

        /// <summary>
        /// Affichage de la fiche client lors de la réception d'un appel CTI, s'il y a une incertitude parmis les prétendants dossier.
        /// </summary>
        public bool AfficherClientApresAppelCTI
        {
            get
            {
                // Backed by _crefap.
                return this._crefap;
            }

            set
            {
                if (this._crefap != value)
                {
                    this._crefap = value;
                    this.NotifyPropertyChanged("AfficherClientApresAppelCTI");
                }
            }
        }

        /// <summary>
        /// Numéro de la prestation à utiliser pour le téléchargement d'enveloppes dans EDI immobilier. <br />
        /// Ce paramètre ne doit pas être utilisé.
        /// </summary>
        public string Entete
        {
            get
            {
                // Backed by _ut_entete.
                return this._ut_entete;
            }

            set
            {
                if (this._ut_entete != value)
                {
                    this._ut_entete = value;
                    this.NotifyPropertyChanged("Entete");
                }
            }
        }

        /// <summary>
        /// Pour l'édition des actes par traitement de texte : avec ou sans prévisualisation. <br />
        /// Lorsque l'utilisateur va éditer un acte dans WinNotaires, le logiciel regarde s'il doit activer la prévisualisation de l'acte dans le editor de l'acte ou juste l'éditer.
        /// </summary>
        public bool Previsualisation
        {
            get
            {
                // Backed by _ut_previsu.
                return this._ut_previsu;
            }

            set
            {
                if (this._ut_previsu != value)
                {
                    this._ut_previsu = value;
                    this.NotifyPropertyChanged("Previsualisation");
                }
            }
        }

        /// <summary>
        /// L'intégration des paramètres utilisateur "InserationInitialesRedacteurParActe" et "InsererInitialesRedacteurDansActe" ont été mergés en un seul paramètre utilisateur "InsererInitialesRedacteurDansActe". <br />
        /// <br />
        /// Dans tous les cas, les mots-clefs "NomRedacteur" et "NomRedacteurMin" sont remplacés par les initiales de l'utilisateur.
        /// </summary>
        public bool InsererInitialesRedacteurDansActe
        {
            get
            {
                // Backed by _ut_initred.
                return this._ut_initred;
            }

            set
            {
                if (this._ut_initred != value)
                {
                    this._ut_initred = value;
                    this.NotifyPropertyChanged("InsererInitialesRedacteurDansActe");
                }
            }
        }

        /// <summary>
        /// Insérer la pré-désignation dans les biens
        /// </summary>
        public bool InsererPredesignationBien
        {
            get
            {
                // Backed by _ut_prbien.
                return this._ut_prbien;
            }

            set
            {
                if (this._ut_prbien != value)
                {
                    this._ut_prbien = value;
                    this.NotifyPropertyChanged("InsererPredesignationBien");
                }
            }
        }

        /// <summary>
        /// No description attributes; it uses the same change-only notification as the properties
        /// above, and the notification name keeps the exact casing "Ut_Maildep".
        /// </summary>
        public bool Ut_Maildep
        {
            get
            {
                return this._ut_maildep;
            }

            set
            {
                if (this._ut_maildep != value)
                {
                    this._ut_maildep = value;
                    this.NotifyPropertyChanged("Ut_Maildep");
                }
            }
        }

        /// <summary>
        /// Backed by _ut_courdep; same change-only notification.
        /// </summary>
        public bool Ut_Courdep
        {
            get
            {
                return this._ut_courdep;
            }

            set
            {
                if (this._ut_courdep != value)
                {
                    this._ut_courdep = value;
                    this.NotifyPropertyChanged("Ut_Courdep");
                }
            }
        }

        /// <summary>
        /// Backed by _ut_docdep; same change-only notification.
        /// </summary>
        public bool Ut_Docdep
        {
            get
            {
                return this._ut_docdep;
            }

            set
            {
                if (this._ut_docdep != value)
                {
                    this._ut_docdep = value;
                    this.NotifyPropertyChanged("Ut_Docdep");
                }
            }
        }

        /// <summary>
        /// Backed by _ut_alerdep; same change-only notification.
        /// </summary>
        public bool Ut_Alerdep
        {
            get
            {
                return this._ut_alerdep;
            }

            set
            {
                if (this._ut_alerdep != value)
                {
                    this._ut_alerdep = value;
                    this.NotifyPropertyChanged("Ut_Alerdep");
                }
            }
        }

        /// <summary>
        /// Ceci serait un paramètre dépendant de l'utilisateur qui définit aussi l'affichage des alertes du tableau de bord. <br />
        /// C'est à dire, s'il faut dérouler le bloc des alertes "Consultation" par défaut ou pas. Dans ce bloc de consultation, on a les alertes liées aux actes-clients, aux actes-certificats immobiliers et aux actes-SIGNAtaires.
        /// </summary>
        public bool Ut_Actcdep
        {
            get
            {
                // Backed by _ut_actcdep.
                return this._ut_actcdep;
            }

            set
            {
                if (this._ut_actcdep != value)
                {
                    this._ut_actcdep = value;
                    this.NotifyPropertyChanged("Ut_Actcdep");
                }
            }
        }

        /// <summary>
        /// Deployer Actes
        /// </summary>
        public bool Ut_Actsdep
        {
            get
            {
                // Backed by _ut_actsdep.
                return this._ut_actsdep;
            }

            set
            {
                if (this._ut_actsdep != value)
                {
                    this._ut_actsdep = value;
                    this.NotifyPropertyChanged("Ut_Actsdep");
                }
            }
        }

        /// <summary>
        /// Deployer l'activité
        /// </summary>
        public bool Ut_Activit
        {
            get
            {
                // Backed by _ut_activit.
                return this._ut_activit;
            }

            set
            {
                if (this._ut_activit != value)
                {
                    this._ut_activit = value;
                    this.NotifyPropertyChanged("Ut_Activit");
                }
            }
        }

        /// <summary>
        /// Accueil
        /// </summary>
        public bool Accueil
        {
            get
            {
                // Backed by _accueil.
                return this._accueil;
            }

            set
            {
                if (this._accueil != value)
                {
                    this._accueil = value;
                    this.NotifyPropertyChanged("Accueil");
                }
            }
        }

        /// <summary>
        /// (Oui/Non) ouvrir sur un seul dossier comme dans Saisie8
		/// cf FFI n?70187
        /// </summary>
        public bool Ut_onedoss
        {
            // Backed by _ut_onedoss. Listeners that compare names must match the notification text
            // "Ut_onedoss" exactly, including the lowercase letters.
            get
            {
                return this._ut_onedoss;
            }

            set
            {
                if (this._ut_onedoss != value)
                {
                    this._ut_onedoss = value;
                    this.NotifyPropertyChanged("Ut_onedoss");
                }
            }
        }

        /// <summary>
        /// Indique la couleur en fond du champ agenda,rvp,rdv de WN
        /// </summary>
        private string Ut_Agcolor
        {
            get
            {
                return this._ut_agcolor;
            }

            // This setter stores a changed value but raises no PropertyChanged, unlike the other
            // setters in this class, so subscribers are not told when it changes.
            set
            {
                if (this._ut_agcolor != value)
                {
                    this._ut_agcolor = value;
                }
            }
        }

        /// <summary>
        /// Read-only: callers change colours through the properties of the returned object rather
        /// than replacing it, which keeps the constructor's event relay attached.
        /// </summary>
        public CouleursUtilisateur CouleursDossiers { get { return _ut_couleurs; } }


        /// <summary>
        /// Raised with a plain property name, or with a "CouleursDossiers."-prefixed name for
        /// colour changes relayed from the nested container.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifie de tout changement de valeur dans ce conteneur.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscriber the event field is null and the notification is simply dropped.
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        /// <summary>
        /// Conteneur f8_utilisateurs_prefs_user
        /// </summary>
        public class CouleursUtilisateur : INotifyPropertyChanged
        {

            /// <summary>
            /// Comma-separated decimal integers, one slot per colour: 0 user background, 1 user
            /// text, 2 study background, 3 study text. It must be non-null before any colour
            /// property is read or set, because GetColor splits it. Strings written by the setters
            /// end with a trailing comma.
            /// </summary>
            internal string _ut_couleur;

            /// <summary>
            /// Invert Color
            /// </summary>
            /// <param name="clr">Color to format</param>
            /// <returns>Formated color => formated Color</returns>
            private Color InvertColor(Color clr)
            {
                // Uses the three-argument FromArgb, so alpha is forced to 255 and red and blue
                // trade places. For example, red (255,0,0) becomes blue (0,0,255). Applying it
                // twice restores the red, green and blue of the original.
                return Color.FromArgb(clr.B, clr.G, clr.R);
            }

            /// <summary>
            /// Decodes one slot from the stored string on every call; nothing is cached, so a
            /// direct reload of _ut_couleur shows up on the next read.
            /// </summary>
            private Color GetColor(int index)
            {
                // -1 is the "no value" marker and stays -1 when the index is outside 0..4 or the
                // string has fewer than five fields.
                int color = -1;
                // Splitting a null string throws, so the field must be loaded before the first
                // colour access.
                string[] sColors = _ut_couleur.Split(',');
                // Needs at least five fields. A string written by MakeColorCodes has four numbers
                // and a trailing comma, which Split turns into five fields with an empty last one.
                if (index >= 0 && index <= 4 && sColors.Length > 4)
                    int.TryParse(sColors[index], out color);
                // Fallback: slots 0 and 2 (backgrounds) return SystemColors.Window, and slots 1
                // and 3 (text) return SystemColors.WindowText. A stored value of exactly -1 also
                // ends up here.
                if (color == -1)
                    if (index == 0 || index == 2)
                        return SystemColors.Window;
                    else
                        return SystemColors.WindowText;
                else
                    return InvertColor(Color.FromArgb(color));
            }

            /// <summary>
            /// Builds the complete replacement string for a change to one slot. The index must be
            /// 0..3, or the array assignment throws.
            /// </summary>
            private string MakeColorCodes(int index, Color value)
            {
                // Exactly four slots are written, even though GetColor accepts index 4.
                Color[] colors = new Color[4];

                // Every slot is taken from GetColor as it reads now, so a slot that was on the
                // system fallback is written out as that system colour's concrete ARGB value.
                colors[0] = GetColor(0);
                colors[1] = GetColor(1);
                colors[2] = GetColor(2);
                colors[3] = GetColor(3);

                // Only the target slot gets the new colour, passed through InvertColor; the other
                // three are written exactly as GetColor returned them.
                colors[index] = InvertColor(value);

                // Each slot is written as its decimal ToArgb value followed by a comma, which
                // gives GetColor the fifth, empty field it checks for. Setting slot 0 to red puts
                // "-16776961," first.
                return colors[0].ToArgb().ToString() + ","
                    + colors[1].ToArgb().ToString() + ","
                    + colors[2].ToArgb().ToString() + ","
                    + colors[3].ToArgb().ToString() + ",";
            }


            /// <summary>
            /// Couleur de fond de l'utilisateur
            /// </summary>
            public Color UserBackColor
            {
                get
                {
                    // Slot 0 of the stored string.
                    return GetColor(0);
                }

                // Rebuilds the whole string and compares it with the stored one. It notifies only
                // under this property's name, even when the rebuild also changed other slots'
                // text, for example when fallback slots are written out for the first time.
                set
                {
                    string tmp = MakeColorCodes(0, value);
                    if (tmp != this._ut_couleur)
                    {
                        this._ut_couleur = tmp;
                        this.NotifyPropertyChanged("UserBackColor");
                    }
                }
            }

            /// <summary>
            /// Couleur de police de l'utilisateur
            /// </summary>
            public Color UserForeColor
            {
                get
                {
                    // Slot 1 of the stored string.
                    return GetColor(1);
                }

                set
                {
                    // Same rebuild-and-compare as UserBackColor, for slot 1.
                    string tmp = MakeColorCodes(1, value);
                    if (tmp != this._ut_couleur)
                    {

                        this._ut_couleur = tmp;
                        this.NotifyPropertyChanged("UserForeColor");
                    }
                }
            }

            /// <summary>
            /// Couleur de fond de l'étude
            /// </summary>
            public Color EtudeBackColor
            {
                get
                {
                    // Slot 2 of the stored string.
                    return GetColor(2);
                }

                set
                {
                    // Same rebuild-and-compare as UserBackColor, for slot 2.
                    string tmp = MakeColorCodes(2, value);
                    if (tmp != this._ut_couleur)
                    {
                        this._ut_couleur = tmp;
                        this.NotifyPropertyChanged("EtudeBackColor");
                    }
                }
            }

            /// <summary>
            /// Couleur de police de l'étude
            /// </summary>
            public Color EtudeForeColor
            {
                get
                {
                    // Slot 3 of the stored string.
                    return GetColor(3);
                }

                set
                {
                    // Same rebuild-and-compare as UserBackColor, for slot 3.
                    string tmp = MakeColorCodes(3, value);
                    if (tmp != this._ut_couleur)
                    {

                        this._ut_couleur = tmp;
                        this.NotifyPropertyChanged("EtudeForeColor");
                    }
                }
            }




            /// <summary>
            /// The enclosing preferences object subscribes here in its constructor to relay these
            /// changes.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Notifie de tout changement de valeur dans ce conteneur.
            /// </summary>
            private void NotifyPropertyChanged(String propertyName)
            {
                // Does nothing when no one has subscribed.
                if (null != PropertyChanged)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        }
    }

    /// <summary>
    /// Conteneur f8_utilisateurs_droits_user
    /// </summary>
    public class DroitsUtilisateur : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal, so rights containers are created only inside this assembly, with their fields
        /// loaded directly.
        /// </summary>
        internal DroitsUtilisateur() { }

        /// <summary>
        /// Every right is false until loaded or set.
        /// </summary>
        internal bool _ut_dstat;
        internal bool _ut_dtm;
        internal bool _ut_dps;
        internal bool _ut_requis;
        internal bool _ut_requiss;
        internal bool _ut_depot;
        internal bool _ut_depots;
        internal bool _ut_drep;
        internal bool _ut_rorep;
        internal bool _ut_dreg;
        internal bool _ut_rofor;
        internal bool _ut_form;
        internal bool _ut_dbible;
        internal bool _ut_dalert;
        internal bool _ut_dutilis;
        internal bool _ut_dpe;
        internal bool _ut_djtr;
        internal bool _ut_dactif;

        /// <summary>
        /// Description, Category and DefaultValue are read by designers such as a property grid:
        /// the help text, the grouping, and whether a value shows as changed from false.
        /// </summary>
        [Description("Accès aux statistiques")]
        [Category("Droits d'accès")]
        [DefaultValue(false)]
        public bool Statistiques
        {
            get
            {
                return this._ut_dstat;
            }

            // The rights setters assign and notify every time, unlike the preference setters, so
            // assigning the value the property already has still raises PropertyChanged.
            set
            {
                this._ut_dstat = value;
                this.NotifyPropertyChanged("Statistiques");
            }
        }

        [Description("Peut effectuer le traitement hebdomadaire")]
        [Category("Traitements")]
        [DefaultValue(false)]
        public bool TraitementHebdomadaire
        {
            get
            {
                return this._ut_dtm;
            }

            set
            {
                this._ut_dtm = value;
                this.NotifyPropertyChanged("TraitementHebdomadaire");
            }
        }

        [Description("Réparation des bases")]
        [Category("Traitements")]
        [DefaultValue(false)]
        public bool ReparationDesBases
        {
            get
            {
                return this._ut_dps;
            }

            set
            {
                this._ut_dps = value;
                this.NotifyPropertyChanged("ReparationDesBases");
            }
        }

        /// <summary>
        /// A property grid groups properties by the exact Category text, so this property and the
        /// neighbouring ones with accented spellings of the category appear under separate
        /// headings.
        /// </summary>
        [Description("Permet la creation de réquisitions")]
        [Category("Teleactes")]
        [DefaultValue(false)]
        public bool AccesRequisCreation
        {
            get
            {
                return this._ut_requis;
            }

            set
            {
                this._ut_requis = value;
                this.NotifyPropertyChanged("AccesRequisCreation");
            }
        }

        [Description("Permet le suivi des réquisitions")]
        [Category("Téléactes")]
        [DefaultValue(false)]
        public bool AccesRequisSuivi
        {
            get
            {
                return this._ut_requiss;
            }

            set
            {
                this._ut_requiss = value;
                this.NotifyPropertyChanged("AccesRequisSuivi");
            }
        }

        [Description("Permet la création de dépôts")]
        [Category("Téléactes")]
        [DefaultValue(false)]
        public bool AccesDepotCreation
        {
            get
            {
                return this._ut_depot;
            }

            set
            {
                this._ut_depot = value;
                this.NotifyPropertyChanged("AccesDepotCreation");
            }
        }

        [Description("Permet le suivi des dépôts")]
        [Category("Teléactes")]
        [DefaultValue(false)]
        public bool AccesDepotSuivi
        {
            get
            {
                return this._ut_depots;
            }

            set
            {
                this._ut_depots = value;
                this.NotifyPropertyChanged("AccesDepotSuivi");
            }
        }

        [Description("Accès au répertoire des actes notariés")]
        [Category("Formalités")]
        [DefaultValue(false)]
        public bool AccesRepertoireActesNotaries
        {
            get
            {
                return this._ut_drep;
            }

            set
            {
                this._ut_drep = value;
                this.NotifyPropertyChanged("AccesRepertoireActesNotaries");
            }
        }

        /// <summary>
        /// Has no attributes, so a property grid shows it in its default group, with no help text
        /// and no default to compare against.
        /// </summary>
        public bool AccesRepertoireActesNotariesReadOnly
        {
            get
            {
                return this._ut_rorep;
            }

            set
            {
                this._ut_rorep = value;
                this.NotifyPropertyChanged("AccesRepertoireActesNotariesReadOnly");
            }
        }

        [Description("Accès au registre des formalités")]
        [Category("Formalités")]
        [DefaultValue(false)]
        public bool AccesRegistreFormalites
        {
            get
            {
                return this._ut_dreg;
            }

            set
            {
                this._ut_dreg = value;
                this.NotifyPropertyChanged("AccesRegistreFormalites");
            }
        }

        public bool AccesRegistreFormalitesReadOnly
        {
            get
            {
                return this._ut_rofor;
            }

            set
            {
                this._ut_rofor = value;
                this.NotifyPropertyChanged("AccesRegistreFormalitesReadOnly");
            }
        }

        public bool Formaliste
        {
            get
            {
                return this._ut_form;
            }

            set
            {
                this._ut_form = value;
                this.NotifyPropertyChanged("Formaliste");
            }
        }

        /// <summary>
        /// The empty Description and Category give a property grid no help text and an empty group
        /// name for this property.
        /// </summary>
        [Description("")]
        [Category("")]
        [DefaultValue(false)]
        public bool Bibles
        {
            get
            {
                return this._ut_dbible;
            }

            set
            {
                this._ut_dbible = value;
                this.NotifyPropertyChanged("Bibles");
            }
        }

        [Description("Accès aux alertes de toute l'étude")]
        [Category("")]
        [DefaultValue(false)]
        public bool AlertesEtude
        {
            get
            {
                return this._ut_dalert;
            }

            set
            {
                this._ut_dalert = value;
                this.NotifyPropertyChanged("AlertesEtude");
            }
        }

        /// <summary>
        /// Backed by _ut_dutilis; notifies on every assignment, like the other rights.
        /// </summary>
        public bool Utilisateurs
        {
            get
            {
                return this._ut_dutilis;
            }

            set
            {
                this._ut_dutilis = value;
                this.NotifyPropertyChanged("Utilisateurs");
            }
        }

        public bool ParametresEtude
        {
            get
            {
                return this._ut_dpe;
            }

            set
            {
                this._ut_dpe = value;
                this.NotifyPropertyChanged("ParametresEtude");
            }
        }

        public bool Transactions
        {
            get
            {
                return this._ut_djtr;
            }

            set
            {
                this._ut_djtr = value;
                this.NotifyPropertyChanged("Transactions");
            }
        }

        /// <summary>
        /// Backed by _ut_dactif; notifies on every assignment, like the other rights.
        /// </summary>
        public bool InterdictionAccesDossiersEtude
        {
            get
            {
                return this._ut_dactif;
            }

            set
            {
                this._ut_dactif = value;
                this.NotifyPropertyChanged("InterdictionAccesDossiersEtude");
            }
        }

        /// <summary>
        /// Raised with the property name on every assignment to a rights property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifie de tout changement de valeur dans ce conteneur.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            // Does nothing when no one has subscribed.
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// Conteneur f8_utilisateurs_historique_user
    /// </summary>
    public class HistoriqueUtilisateur : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal, so history containers are created only in this assembly.
        /// </summary>
        internal HistoriqueUtilisateur() { }

        /// <summary>
        /// Numeric identifiers; 0, the default, counts as "none" when DerniersDossiers builds its
        /// list.
        /// </summary>
        internal decimal _ut_dos_num;
        internal decimal _ut_clinum;
        internal decimal _ut_da_num;

        /// <summary>
        /// Computed on each read, so it follows the current _ut_dos_num without needing a
        /// notification of its own.
        /// </summary>
        public ReadOnlyCollection<Dossier> DerniersDossiers
        {
            get
            {
                // Collects identifiers to look up; here that is at most one.
                List<decimal> action = new List<decimal>();
                // The list is new and empty, so Contains is false and only the > 0 test decides.
                // Zero or a negative number leaves the array empty; 42 gives {42}.
                if (!action.Contains(_ut_dos_num) && _ut_dos_num > 0)
                    action.Add(_ut_dos_num);
                // Hands the identifiers to Dossiers.GetDossiers and copies whatever it returns
                // into a new list.
                List<Dossier> clients = new List<Dossier>(Dossiers.GetDossiers(action.ToArray()));

                // Callers get a read-only view they cannot add to or remove from, and each read
                // returns a separate collection.
                return clients.AsReadOnly();
            }
        }

        public decimal DernierDossier
        {
            get
            {
                return this._ut_dos_num;
            }

            set
            {
                // Decimal != compares values, not scale. Setting 5.0 over a stored 5 raises
                // nothing and keeps 5 as stored.
                if (this._ut_dos_num != value)
                {
                    this._ut_dos_num = value;
                    this.NotifyPropertyChanged("DernierDossier");
                }
            }
        }

        public decimal DernierClient
        {
            get
            {
                return this._ut_clinum;
            }

            set
            {
                // Same value comparison as DernierDossier: equal numbers with different scale
                // count as unchanged.
                if (this._ut_clinum != value)
                {
                    this._ut_clinum = value;
                    this.NotifyPropertyChanged("DernierClient");
                }
            }
        }


        public decimal DernierBien
        {
            get
            {
                return this._ut_da_num;
            }

            set
            {
                // Same value comparison as DernierDossier: equal numbers with different scale
                // count as unchanged.
                if (this._ut_da_num != value)
                {
                    this._ut_da_num = value;
                    this.NotifyPropertyChanged("DernierBien");
                }
            }
        }


        /// <summary>
        /// Raised only for history values that actually changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifie de tout changement de valeur dans ce conteneur.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            // Does nothing when no one has subscribed.
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Conteneur f8_utilisateurs_rech_user
    /// </summary>
    public class RecherchesUtilisateur : INotifyPropertyChanged
    {
        /// <summary>
        /// Internal, so search containers are created only in this assembly, with their fields
        /// loaded directly.
        /// </summary>
        internal RecherchesUtilisateur()
        {
        }

        /// <summary>
        /// Saved search texts, null until loaded or set.
        /// </summary>
        internal string _ut_dos_sau;
        internal string _ut_clientp;
        internal string _ut_clientm;
        internal string _ut_clientc;
        internal string _ut_mod_sau;
        internal string _ut_clip;
        internal string _ut_clim;
        internal string _ut_clic;
        internal string _ut_bien_sa;
        internal string _ut_fil_sau;
        /// <summary>
        /// Numeric search type; it starts at 0.
        /// </summary>
        internal decimal _ut_f8doss;

        /// <summary>
        /// Inside this class the simple name Dossiers refers to this string property, not to the
        /// Dossiers type that HistoriqueUtilisateur calls.
        /// </summary>
        public string Dossiers
        {
            get
            {
                return this._ut_dos_sau;
            }

            set
            {
                // Ordinal content comparison: null and "" count as different and trigger a
                // notification.
                if (this._ut_dos_sau != value)
                {
                    this._ut_dos_sau = value;
                    this.NotifyPropertyChanged("Dossiers");
                }
            }
        }

        public string DossierClientPP
        {
            get
            {
                return this._ut_clientp;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clientp != value)
                {
                    this._ut_clientp = value;
                    this.NotifyPropertyChanged("DossierClientPP");
                }
            }
        }

        public string DossierClientPM
        {
            get
            {
                return this._ut_clientm;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clientm != value)
                {
                    this._ut_clientm = value;
                    this.NotifyPropertyChanged("DossierClientPM");
                }
            }
        }

        public string DossierContact
        {
            get
            {
                return this._ut_clientc;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clientc != value)
                {
                    this._ut_clientc = value;
                    this.NotifyPropertyChanged("DossierContact");
                }
            }
        }

        public string Modules
        {
            get
            {
                return this._ut_mod_sau;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_mod_sau != value)
                {
                    this._ut_mod_sau = value;
                    this.NotifyPropertyChanged("Modules");
                }
            }
        }

        public string ClientPP
        {
            get
            {
                return this._ut_clip;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clip != value)
                {
                    this._ut_clip = value;
                    this.NotifyPropertyChanged("ClientPP");
                }
            }
        }

        public string ClientPM
        {
            get
            {
                return this._ut_clim;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clim != value)
                {
                    this._ut_clim = value;
                    this.NotifyPropertyChanged("ClientPM");
                }
            }
        }

        public string ClientContact
        {
            get
            {
                return this._ut_clic;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_clic != value)
                {
                    this._ut_clic = value;
                    this.NotifyPropertyChanged("ClientContact");
                }
            }
        }

        public string Biens
        {
            get
            {
                return this._ut_bien_sa;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_bien_sa != value)
                {
                    this._ut_bien_sa = value;
                    this.NotifyPropertyChanged("Biens");
                }
            }
        }

        public string Filieres
        {
            get
            {
                return this._ut_fil_sau;
            }

            set
            {
                // Same change-only notification as Dossiers.
                if (this._ut_fil_sau != value)
                {
                    this._ut_fil_sau = value;
                    this.NotifyPropertyChanged("Filieres");
                }
            }
        }

        public decimal TypeRechercheDossier
        {
            get
            {
                return this._ut_f8doss;
            }

            set
            {
                // Decimal value comparison, so 1 and 1.0 count as equal and raise nothing.
                if (this._ut_f8doss != value)
                {
                    this._ut_f8doss = value;
                    this.NotifyPropertyChanged("TypeRechercheDossier");
                }
            }
        }

        /// <summary>
        /// Raised only for search values that actually changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifie de tout changement de valeur dans ce conteneur.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            // Does nothing when no one has subscribed.
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
