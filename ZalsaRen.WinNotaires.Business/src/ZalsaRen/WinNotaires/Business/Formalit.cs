/*
 * Maps one row of the FORMALIT table onto an object that the DatabaseItem base class can load and
 * save. DBExchange pairs each backing field with its column. DBTable picks either the plain table
 * or a join with DES_ACT or ACTES, depending on the criteria's fetch option. The constructor ties
 * every instance to the shared WinnotDB connection. GetFormalit opens a row by its number, Doublon
 * runs a direct scalar query on a number, and Save gives a new row a generated number before
 * handing off to the base class. Every public property wraps one field and raises a change
 * notification only when the stored value actually changes.
 */
using System;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Entity for a single formality record. The private fields below are reached only through
    /// DBExchange and the properties in this class. Adding a column therefore takes three matching
    /// pieces: a field, a DB_* call in DBExchange and a property that notifies under its own name.
    /// </summary>
    public class Formalit : DatabaseItem
    {
        /// <summary>Enregistrement N°</summary>
        private decimal    _for_num;
        /// <summary>Acte N°</summary>
        private decimal    _act_num;
        /// <summary>Document N°</summary>
        private decimal    _doc_num;
        /// <summary>Nom 1</summary>
        private string     _for_nom1;
        /// <summary>Date de signature</summary>
        private DateTime   _for_dats;
        /// <summary>Rédacteur E/P</summary>
        private string     _for_redac;
        /// <summary>Type d'acte</summary>
        private string     _for_type;
        /// <summary>Lieu de conservation</summary>
        private string     _for_conser;
        /// <summary>Etat d'enregistrement</summary>
        private decimal    _for_etat;
        /// <summary>Salaire dû</summary>
        private decimal    _for_salair;
        /// <summary>Emolument Hors Taxe</summary>
        private decimal    _for_droit;
        /// <summary>Emolument de TVA</summary>
        private decimal    _for_tva;
        /// <summary>Emolument de TPF</summary>
        private decimal    _for_tpf;
        /// <summary>Bordereau N°</summary>
        private string     _for_borde;
        /// <summary>Folio</summary>
        private string     _for_folio;
        /// <summary>Case</summary>
        private string     _for_case;
        /// <summary>Numéro interne</summary>
        private string     _for_numer;
        /// <summary>Référence au volume/fichier</summary>
        private string     _for_vol;
        /// <summary>Date de création de l'enregistrement</summary>
        private DateTime   _for_dmen;
        /// <summary>Date de prise en charge</summary>
        private DateTime   _for_datt;
        /// <summary>Date limite d'enregistrement</summary>
        private DateTime   _for_dech;
        /// <summary>Date de dépôt</summary>
        private DateTime   _for_ddepot;
        /// <summary>Qualité de la formalité</summary>
        private string     _for_titre;
        /// <summary>Notes</summary>
        private string     _for_notes;
        /// <summary>
        /// Flag bound to column FOR_DEF in DBExchange and exposed as Def. As a bool field it is
        /// false on a new instance until set or loaded.
        /// </summary>
        private Boolean    _for_def;
        /// <summary>Date de réception</summary>
        private DateTime   _for_drec;
        /// <summary>Acte dont la formalité doit être rectifié</summary>
        private string     _for_actrec;
        /// <summary>
        /// Flag bound to FOR_RENOUV and exposed as Renouv. It is false by default.
        /// </summary>
        private Boolean    _for_renouv;
        /// <summary>
        /// Flag bound to FOR_RADIE and exposed as Radie. It is false by default.
        /// </summary>
        private Boolean    _for_radie;
        /// <summary>Somme totale dûe</summary>
        private decimal    _for_totale;
        /// <summary>Négative/Completer</summary>
        private decimal    _for_nega;
        /// <summary>Numéro de l'action</summary>
        private string     _for_no;
        /// <summary>Date de l'imposition Provisoire</summary>
        private DateTime   _for_datepi;
        /// <summary>Identité du chef de file dans certains AAE</summary>
        private string     _for_chef;
        /// <summary>
        /// Text bound to FOR_BIEN with length 80 in DBExchange and exposed as Bien.
        /// </summary>
        private string     _for_bien;
        /// <summary>
        /// Decimal bound to FOR_REVPI and exposed as Revpi.
        /// </summary>
        private decimal    _for_revpi;
        /// <summary>Format du mémento (1-Demi Pg et 2-Pg Entière)</summary>
        private decimal    _men_format;
        /// <summary>
        /// Text bound to FOR_PREV and exposed as Prev. Like FOR_NOTES and FOR_IREV, it is passed -1
        /// instead of a length in DBExchange.
        /// </summary>
        private string     _for_prev;
        /// <summary>Informations sur la Redevance</summary>
        private string     _for_irev;
        /// <summary>Période sur laquelle porte la formalité</summary>
        private DateTime   _for_dper;
        /// <summary>Modèle de mémento</summary>
        private decimal    _pre_num;
        /// <summary>Nom 2</summary>
        private string     _for_nom2;
        /// <summary>Date d'envoi du rappel par le notaire</summary>
        private DateTime   _for_rtrans;
        /// <summary>Date d'envoi du rappel au Notaire</summary>
        private DateTime   _for_rret;
        /// <summary>Code de la référence</summary>
        private string     _for_refcod;
        /// <summary>
        /// Flag bound to FOR_DEMA and exposed as Dema. It is false by default.
        /// </summary>
        private Boolean    _for_dema;
        /// <summary>
        /// Flag bound to FOR_RECU and exposed as Recu. It is false by default.
        /// </summary>
        private Boolean    _for_recu;
        

        /// <summary>
        /// Declares the column mapping the base class uses for this entity. FOR_NUM is registered
        /// as the primary key first. Each DB_* call then pairs a column name with a field passed by
        /// ref, so the exchange can use or assign the field directly. The number given to DB_String
        /// is a per-column length, for example 50 for the names, 3 for FOR_TYPE and 2 for
        /// FOR_REFCOD. FOR_NOTES, FOR_PREV and FOR_IREV pass -1 instead.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // Marks FOR_NUM as the key column. The key value itself reaches _for_num through the
            // ordinary decimal binding on the next line.
            this.DB_PrimaryKey(fex, "FOR_NUM");
            
            this.DB_Decimal(fex, "FOR_NUM", ref _for_num);
            // Qualified with the table name and given an alias because DBTable can join DES_ACT or
            // ACTES, and both also have an ACT_NUM column (see their join conditions). An
            // unqualified ACT_NUM would be ambiguous in those joined queries, so the value comes
            // back under FOACNM instead.
            this.DB_Decimal(fex, "FORMALIT.ACT_NUM AS FOACNM", ref _act_num);
            this.DB_String(fex, "FOR_NOM1", ref _for_nom1, 50, true);
            this.DB_DateTime(fex, "FOR_DATS", ref _for_dats);
            this.DB_String(fex, "FOR_REDAC", ref _for_redac, 5, true);
            this.DB_String(fex, "FOR_TYPE", ref _for_type, 3, true);
            this.DB_String(fex, "FOR_CONSER", ref _for_conser, 80, true);
            this.DB_Decimal(fex, "FOR_ETAT", ref _for_etat);
            this.DB_Decimal(fex, "FOR_SALAIR", ref _for_salair);
            this.DB_Decimal(fex, "FOR_DROIT", ref _for_droit);
            this.DB_Decimal(fex, "FOR_TVA", ref _for_tva);
            this.DB_Decimal(fex, "FOR_TPF", ref _for_tpf);
            this.DB_String(fex, "FOR_BORDE", ref _for_borde, 10, true);
            this.DB_String(fex, "FOR_FOLIO", ref _for_folio, 6, true);
            this.DB_String(fex, "FOR_CASE", ref _for_case, 5, true);
            this.DB_String(fex, "FOR_NUMER", ref _for_numer, 12, true);
            this.DB_String(fex, "FOR_VOL", ref _for_vol, 10, true);
            this.DB_DateTime(fex, "FOR_DMEN", ref _for_dmen);
            this.DB_DateTime(fex, "FOR_DATT", ref _for_datt);
            this.DB_DateTime(fex, "FOR_DECH", ref _for_dech);
            this.DB_DateTime(fex, "FOR_DDEPOT", ref _for_ddepot);
            this.DB_String(fex, "FOR_TITRE", ref _for_titre, 50, true);
            // Passes -1 where the other string columns give a length. The same is done for
            // FOR_PREV and FOR_IREV below.
            this.DB_String(fex, "FOR_NOTES", ref _for_notes, -1, true);
            this.DB_Boolean(fex, "FOR_DEF", ref _for_def);
            this.DB_DateTime(fex, "FOR_DREC", ref _for_drec);
            this.DB_String(fex, "FOR_ACTREC", ref _for_actrec, 80, true);
            this.DB_Boolean(fex, "FOR_RENOUV", ref _for_renouv);
            this.DB_Boolean(fex, "FOR_RADIE", ref _for_radie);
            this.DB_Decimal(fex, "FOR_TOTALE", ref _for_totale);
            this.DB_Decimal(fex, "FOR_NEGA", ref _for_nega);
            this.DB_String(fex, "FOR_NO", ref _for_no, 15, true);
            this.DB_DateTime(fex, "FOR_DATEPI", ref _for_datepi);
            this.DB_String(fex, "FOR_CHEF", ref _for_chef, 80, true);
            this.DB_String(fex, "FOR_BIEN", ref _for_bien, 80, true);
            this.DB_Decimal(fex, "FOR_REVPI", ref _for_revpi);
            this.DB_String(fex, "FOR_PREV", ref _for_prev, -1, true);
            this.DB_String(fex, "FOR_IREV", ref _for_irev, -1, true);
            this.DB_DateTime(fex, "FOR_DPER", ref _for_dper);
            this.DB_Decimal(fex, "PRE_NUM", ref _pre_num);
            this.DB_String(fex, "FOR_NOM2", ref _for_nom2, 50, true);
            this.DB_DateTime(fex, "FOR_RTRANS", ref _for_rtrans);
            this.DB_DateTime(fex, "FOR_RRET", ref _for_rret);
            this.DB_String(fex, "FOR_REFCOD", ref _for_refcod, 2, true);
            this.DB_Boolean(fex, "FOR_DEMA", ref _for_dema);
            this.DB_Boolean(fex, "FOR_RECU", ref _for_recu);
            // DOC_NUM, like PRE_NUM and MEN_FORMAT, is named without a table prefix. It would need
            // qualifying like ACT_NUM if a table joined in DBTable also had a column of that name.
            this.DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            this.DB_Decimal(fex, "MEN_FORMAT", ref _men_format);
        }


        /// <summary>
        /// Gets the query used to represent a table or joined table.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // WithDetails and WithDetails2 give the same join with DES_ACT, WithDetails3 joins
            // ACTES, and any other option reads FORMALIT alone. These are inner joins, so a
            // formality whose ACT_NUM has no matching row in the joined table drops out of those
            // results. For example, a record with ACT_NUM 0 and no act numbered 0 appears only
            // under the plain fetch.
            if (criteria.FetchOptions == CriteriaFetchOptions.WithDetails || criteria.FetchOptions == CriteriaFetchOptions.WithDetails2)
                return "FORMALIT JOIN DES_ACT ON FORMALIT.ACT_NUM = DES_ACT.ACT_NUM";
            else if (criteria.FetchOptions == CriteriaFetchOptions.WithDetails3)
                return "FORMALIT JOIN ACTES ON FORMALIT.ACT_NUM = ACTES.ACT_NUM";
            else
                return "FORMALIT";
        }


        /// <summary>
        /// Every instance is bound to the static WinnotDB.Connection, so all formalities created
        /// here load and save through that one shared connection.
        /// </summary>
        public Formalit()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
        {
        }


        /// <summary>
        /// Retourne la formalité correspondant à num
        /// </summary>
        public static Formalit GetFormalit(Decimal num)
        {
            // Creates an empty entity and lets Open load the row for num, which is matched against
            // the FOR_NUM key declared in DBExchange.
            Formalit aae = new Formalit();
            if (aae.Open(num))
                return aae;
            // When Open returns false, callers receive null rather than a partly filled object, so
            // they must test the result before use.
            return null;
        }


        /// <summary>
        /// Doublon
        /// </summary>
        public static Int32 Doublon(Decimal cle)
        {
            // Builds the query text by appending the key's string form. For example, cle 1234
            // gives SELECT for_num FROM formalit WHERE for_num=1234.
            string sSql = "SELECT for_num FROM formalit WHERE for_num=" + cle.ToString();
            // Uses the static _connection field of WinnotDB, not the Connection member the
            // constructor uses. Because only for_num is selected, the scalar cast to Int32 is the
            // matched number itself, not a count of rows.
            return (Int32)Ralbenex.WinNotaires.Data.WinnotDB._connection.ExecuteScalarSQL(sSql);
        }


        /// <summary>
        /// Gives a new record its number before the base save runs. The result is exactly what
        /// base.Save reports.
        /// </summary>
        public override bool Save()
        {
            // Only records that are new and have no positive number get a generated one. A caller
            // may preset Num on a new record, for example 57, and keep it. A new record left at
            // the default 0 receives the next identifier from the RegistreDesFormalites counter.
            // Records that are not new keep their number even when it is 0 or negative.
            if (this.IsNew() && this.Num <= 0)
            {
                // GetID's result is cast to Decimal to fit the FOR_NUM field. Assigning through
                // Num rather than _for_num also raises a Num change notification.
                this.Num=(Decimal)Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.RegistreDesFormalites);
            }

            // The if/else passes base.Save's outcome through unchanged as true or false.
            if (base.Save())
            {
                return (true);
            }
            return (false);

        }

        #region Properties

            /// <summary>Enregistrement N°</summary>
            public decimal Num
            {
                // Reads the key that DBExchange binds to FOR_NUM. Until Save assigns a generated
                // value, a new instance holds 0.
                get { return (_for_num); }
                set 
                {
                    // Every setter in this class follows this pattern: compare, assign, then
                    // notify under the property's own name. Assigning the current value raises
                    // nothing, so setting Num to 12 twice notifies only once.
                    if (_for_num != value)
                    {
                        _for_num = value;
                        // The name passed must match the property name exactly, because that
                        // string is what listeners receive as the name of the changed property.
                        this.NotifyPropertyChanged("Num");
                    }
                }
            }


            /// <summary>Acte N°</summary>
            public decimal ActNum
            {
                // Holds the value read from FORMALIT.ACT_NUM through the FOACNM alias. This is the
                // key the joins in DBTable use to reach DES_ACT or ACTES.
                get { return (_act_num); }
                set 
                {
                    if (_act_num != value)
                    {
                        _act_num = value;
                        this.NotifyPropertyChanged("ActNum");
                    }
                }
            }


        /// <summary>
        /// Wraps _doc_num, which DBExchange binds to the DOC_NUM column.
        /// </summary>
        public decimal DocNum
        {
            get { return (_doc_num); }
            set 
            {
                if (_doc_num != value)
                {
                    _doc_num = value;
                    this.NotifyPropertyChanged("DocNum");
                }
            }
        }


            /// <summary>Nom 1</summary>
            public string Nom1
            {
                get { return (_for_nom1); }
                set 
                {
                    // For strings, != compares contents. Assigning an equal string from another
                    // source raises no notification, while null and an empty string count as
                    // different values.
                    if (_for_nom1 != value)
                    {
                        _for_nom1 = value;
                        this.NotifyPropertyChanged("Nom1");
                    }
                }
            }


            /// <summary>Date de signature</summary>
            public DateTime Dats
            {
                // DateTime is a value type, so this property and the other date properties here
                // have no null state.
                get { return (_for_dats); }
                set 
                {
                    if (_for_dats != value)
                    {
                        _for_dats = value;
                        this.NotifyPropertyChanged("Dats");
                    }
                }
            }


            /// <summary>Rédacteur E/P</summary>
            public string Redac
            {
                get { return (_for_redac); }
                set 
                {
                    if (_for_redac != value)
                    {
                        _for_redac = value;
                        this.NotifyPropertyChanged("Redac");
                    }
                }
            }


            /// <summary>Type d'acte</summary>
            public string Type
            {
                // Bound to FOR_TYPE, which DBExchange declares with length 3.
                get { return (_for_type); }
                set 
                {
                    if (_for_type != value)
                    {
                        _for_type = value;
                        this.NotifyPropertyChanged("Type");
                    }
                }
            }


            /// <summary>Lieu de conservation</summary>
            public string Conser
            {
                get { return (_for_conser); }
                set 
                {
                    if (_for_conser != value)
                    {
                        _for_conser = value;
                        this.NotifyPropertyChanged("Conser");
                    }
                }
            }


            /// <summary>Etat d'enregistrement</summary>
            public decimal Etat
            {
                get { return (_for_etat); }
                set 
                {
                    if (_for_etat != value)
                    {
                        // Kept as a decimal like every numeric column in this class, keys
                        // included.
                        _for_etat = value;
                        this.NotifyPropertyChanged("Etat");
                    }
                }
            }


            /// <summary>Salaire dû</summary>
            public decimal Salair
            {
                get { return (_for_salair); }
                set 
                {
                    if (_for_salair != value)
                    {
                        _for_salair = value;
                        this.NotifyPropertyChanged("Salair");
                    }
                }
            }


            /// <summary>Emolument Hors Taxe</summary>
            public decimal Droit
            {
                get { return (_for_droit); }
                set 
                {
                    if (_for_droit != value)
                    {
                        _for_droit = value;
                        this.NotifyPropertyChanged("Droit");
                    }
                }
            }


            /// <summary>Emolument de TVA</summary>
            public decimal Tva
            {
                get { return (_for_tva); }
                set 
                {
                    if (_for_tva != value)
                    {
                        _for_tva = value;
                        this.NotifyPropertyChanged("Tva");
                    }
                }
            }


            /// <summary>Emolument de TPF</summary>
            public decimal Tpf
            {
                get { return (_for_tpf); }
                set 
                {
                    if (_for_tpf != value)
                    {
                        _for_tpf = value;
                        this.NotifyPropertyChanged("Tpf");
                    }
                }
            }


            /// <summary>Bordereau N°</summary>
            public string Borde
            {
                get { return (_for_borde); }
                set 
                {
                    if (_for_borde != value)
                    {
                        _for_borde = value;
                        this.NotifyPropertyChanged("Borde");
                    }
                }
            }


            /// <summary>Folio</summary>
            public string Folio
            {
                get { return (_for_folio); }
                set 
                {
                    if (_for_folio != value)
                    {
                        _for_folio = value;
                        this.NotifyPropertyChanged("Folio");
                    }
                }
            }


            /// <summary>Case</summary>
            public string Case
            {
                // Bound to FOR_CASE, which DBExchange declares with length 5.
                get { return (_for_case); }
                set 
                {
                    if (_for_case != value)
                    {
                        _for_case = value;
                        this.NotifyPropertyChanged("Case");
                    }
                }
            }


            /// <summary>Numéro interne</summary>
            public string Numer
            {
                get { return (_for_numer); }
                set 
                {
                    if (_for_numer != value)
                    {
                        _for_numer = value;
                        this.NotifyPropertyChanged("Numer");
                    }
                }
            }


            /// <summary>Référence au volume/fichier</summary>
            public string Vol
            {
                get { return (_for_vol); }
                set 
                {
                    if (_for_vol != value)
                    {
                        _for_vol = value;
                        this.NotifyPropertyChanged("Vol");
                    }
                }
            }


            /// <summary>Date de création de l'enregistrement</summary>
            public DateTime Dmen
            {
                get { return (_for_dmen); }
                set 
                {
                    if (_for_dmen != value)
                    {
                        _for_dmen = value;
                        this.NotifyPropertyChanged("Dmen");
                    }
                }
            }


            /// <summary>Date de prise en charge</summary>
            public DateTime Datt
            {
                get { return (_for_datt); }
                set 
                {
                    if (_for_datt != value)
                    {
                        _for_datt = value;
                        this.NotifyPropertyChanged("Datt");
                    }
                }
            }


            /// <summary>Date limite d'enregistrement</summary>
            public DateTime Dech
            {
                get { return (_for_dech); }
                set 
                {
                    if (_for_dech != value)
                    {
                        _for_dech = value;
                        this.NotifyPropertyChanged("Dech");
                    }
                }
            }


            /// <summary>Date de dépôt</summary>
            public DateTime Ddepot
            {
                get { return (_for_ddepot); }
                set 
                {
                    if (_for_ddepot != value)
                    {
                        _for_ddepot = value;
                        this.NotifyPropertyChanged("Ddepot");
                    }
                }
            }


            /// <summary>Qualité de la formalité</summary>
            public string Titre
            {
                get { return (_for_titre); }
                set 
                {
                    if (_for_titre != value)
                    {
                        _for_titre = value;
                        this.NotifyPropertyChanged("Titre");
                    }
                }
            }


            /// <summary>Notes</summary>
            public string Notes
            {
                get { return (_for_notes); }
                set 
                {
                    if (_for_notes != value)
                    {
                        _for_notes = value;
                        this.NotifyPropertyChanged("Notes");
                    }
                }
            }


            /// <summary>
            /// Boolean wrapper for _for_def, bound to FOR_DEF.
            /// </summary>
            public Boolean Def
            {
                get { return (_for_def); }
                set 
                {
                    if (_for_def != value)
                    {
                        _for_def = value;
                        this.NotifyPropertyChanged("Def");
                    }
                }
            }


            /// <summary>Date de réception</summary>
            public DateTime Drec
            {
                get { return (_for_drec); }
                set 
                {
                    if (_for_drec != value)
                    {
                        _for_drec = value;
                        this.NotifyPropertyChanged("Drec");
                    }
                }
            }


            /// <summary>Acte dont la formalité doit être rectifié</summary>
            public string Actrec
            {
                get { return (_for_actrec); }
                set 
                {
                    if (_for_actrec != value)
                    {
                        _for_actrec = value;
                        this.NotifyPropertyChanged("Actrec");
                    }
                }
            }


            /// <summary>
            /// Boolean wrapper for _for_renouv, bound to FOR_RENOUV.
            /// </summary>
            public Boolean Renouv
            {
                get { return (_for_renouv); }
                set 
                {
                    if (_for_renouv != value)
                    {
                        _for_renouv = value;
                        this.NotifyPropertyChanged("Renouv");
                    }
                }
            }


            /// <summary>
            /// Boolean wrapper for _for_radie, bound to FOR_RADIE.
            /// </summary>
            public Boolean Radie
            {
                get { return (_for_radie); }
                set 
                {
                    if (_for_radie != value)
                    {
                        _for_radie = value;
                        this.NotifyPropertyChanged("Radie");
                    }
                }
            }


            /// <summary>Somme totale dûe</summary>
            public decimal Totale
            {
                // Stored as its own column. Nothing in this class derives it from Salair, Droit,
                // Tva or Tpf, so code that changes those amounts must keep Totale in step itself.
                get { return (_for_totale); }
                set 
                {
                    if (_for_totale != value)
                    {
                        _for_totale = value;
                        this.NotifyPropertyChanged("Totale");
                    }
                }
            }


            /// <summary>Négative/Completer</summary>
            public decimal Nega
            {
                get { return (_for_nega); }
                set 
                {
                    if (_for_nega != value)
                    {
                        _for_nega = value;
                        this.NotifyPropertyChanged("Nega");
                    }
                }
            }


            /// <summary>Numéro de l'action</summary>
            public string No
            {
                get { return (_for_no); }
                set 
                {
                    if (_for_no != value)
                    {
                        _for_no = value;
                        this.NotifyPropertyChanged("No");
                    }
                }
            }


            /// <summary>Date de l'imposition Provisoire</summary>
            public DateTime Datepi
            {
                get { return (_for_datepi); }
                set 
                {
                    if (_for_datepi != value)
                    {
                        _for_datepi = value;
                        this.NotifyPropertyChanged("Datepi");
                    }
                }
            }


            /// <summary>Identité du chef de file dans certains AAE</summary>
            public string Chef
            {
                get { return (_for_chef); }
                set 
                {
                    if (_for_chef != value)
                    {
                        _for_chef = value;
                        this.NotifyPropertyChanged("Chef");
                    }
                }
            }


            /// <summary>
            /// Wraps _for_bien, bound to FOR_BIEN with length 80.
            /// </summary>
            public string Bien
            {
                get { return (_for_bien); }
                set 
                {
                    if (_for_bien != value)
                    {
                        _for_bien = value;
                        this.NotifyPropertyChanged("Bien");
                    }
                }
            }


            /// <summary>
            /// Wraps _for_revpi, bound to FOR_REVPI.
            /// </summary>
            public decimal Revpi
            {
                get { return (_for_revpi); }
                set 
                {
                    if (_for_revpi != value)
                    {
                        _for_revpi = value;
                        this.NotifyPropertyChanged("Revpi");
                    }
                }
            }


            /// <summary>Format du mémento (1-Demi Pg et 2-Pg Entière)</summary>
            public decimal MenFormat
            {
                // Notifies under the property name MenFormat, not the column name MEN_FORMAT that
                // DBExchange uses.
                get { return (_men_format); }
                set 
                {
                    if (_men_format != value)
                    {
                        _men_format = value;
                        this.NotifyPropertyChanged("MenFormat");
                    }
                }
            }


            /// <summary>
            /// Wraps _for_prev, one of the three string columns bound with -1 in DBExchange.
            /// </summary>
            public string Prev
            {
                get { return (_for_prev); }
                set 
                {
                    if (_for_prev != value)
                    {
                        _for_prev = value;
                        this.NotifyPropertyChanged("Prev");
                    }
                }
            }


            /// <summary>Informations sur la Redevance</summary>
            public string Irev
            {
                get { return (_for_irev); }
                set 
                {
                    if (_for_irev != value)
                    {
                        _for_irev = value;
                        this.NotifyPropertyChanged("Irev");
                    }
                }
            }


            /// <summary>Période sur laquelle porte la formalité</summary>
            public DateTime Dper
            {
                get { return (_for_dper); }
                set 
                {
                    if (_for_dper != value)
                    {
                        _for_dper = value;
                        this.NotifyPropertyChanged("Dper");
                    }
                }
            }


            /// <summary>Modèle de mémento</summary>
            public decimal PreNum
            {
                // Bound to the unprefixed PRE_NUM column, alongside DOC_NUM and MEN_FORMAT.
                get { return (_pre_num); }
                set 
                {
                    if (_pre_num != value)
                    {
                        _pre_num = value;
                        this.NotifyPropertyChanged("PreNum");
                    }
                }
            }


            /// <summary>Nom 2</summary>
            public string Nom2
            {
                get { return (_for_nom2); }
                set 
                {
                    if (_for_nom2 != value)
                    {
                        _for_nom2 = value;
                        this.NotifyPropertyChanged("Nom2");
                    }
                }
            }


            /// <summary>Date d'envoi du rappel par le notaire</summary>
            public DateTime Rtrans
            {
                get { return (_for_rtrans); }
                set 
                {
                    if (_for_rtrans != value)
                    {
                        _for_rtrans = value;
                        this.NotifyPropertyChanged("Rtrans");
                    }
                }
            }


            /// <summary>Date d'envoi du rappel au Notaire</summary>
            public DateTime Rret
            {
                get { return (_for_rret); }
                set 
                {
                    if (_for_rret != value)
                    {
                        _for_rret = value;
                        this.NotifyPropertyChanged("Rret");
                    }
                }
            }


            /// <summary>Code de la référence</summary>
            public string Refcod
            {
                // Bound to FOR_REFCOD with length 2 in DBExchange.
                get { return (_for_refcod); }
                set 
                {
                    if (_for_refcod != value)
                    {
                        _for_refcod = value;
                        this.NotifyPropertyChanged("Refcod");
                    }
                }
            }


            /// <summary>
            /// Boolean wrapper for _for_dema, bound to FOR_DEMA. It reads false until set or
            /// loaded.
            /// </summary>
            public Boolean Dema
            {
                get { return (_for_dema); }
                set 
                {
                    if (_for_dema != value)
                    {
                        _for_dema = value;
                        this.NotifyPropertyChanged("Dema");
                    }
                }
            }


            /// <summary>
            /// Boolean wrapper for _for_recu, bound to FOR_RECU, which is the last boolean column
            /// in DBExchange.
            /// </summary>
            public Boolean Recu
            {
                get { return (_for_recu); }
                set 
                {
                    if (_for_recu != value)
                    {
                        _for_recu = value;
                        this.NotifyPropertyChanged("Recu");
                    }
                }
            }



        #endregion
   }
}
