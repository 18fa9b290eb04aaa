/*
 * Maps each column of the tDocument table to a constant and gives a SQL type for a subset of those
 * columns, for the 'Documents' sync type. The nested Documents class supplies the table name and
 * the key, object-link and business-object-type column names as overrides of
 * DbTableInot<Document>. It also hands back a static dictionary of column types that is built on
 * first access and then shared. GetFieldsType and the FieldsNameSqlType override both read that
 * dictionary through the Fields getter, so either may be called first, and whichever runs first
 * builds it. Most constants only name a column and carry no SQL type.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using static VelveRel.Inot.Configuration.BOProperties.BO;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tDocument. Correspond au type de synchro 'Documents'.
    /// </summary>
    internal partial class DbTables
    {
        /// <summary>
        /// Describes tDocument, the table for the 'Documents' sync type. Most column names are the
        /// prefix "doc" followed by a four-letter code. A few codes mix upper and lower case, such
        /// as docUOdd, docXDRa and docXDRe, and GetFieldsType matches those without regard to case.
        /// A trailing digit marks a second column for the same code, as in docDFRC and docDFRC1.
        /// </summary>
        internal class Documents : DbTableInot<Document>
        {
            /// <summary>
            /// TableName returns this constant, so the table name is written once in this class and
            /// the override cannot drift from direct uses of _TABLE_NAME.
            /// </summary>
            public const string _TABLE_NAME = "tDocument";
            private const string COLUMN_PREFIX = "doc";

            /// <summary>
            /// docId is the row key. UniqueIdColumnName returns it, and Fields types it as
            /// Identity.
            /// </summary>
            public const string ID = "docId";
            /// <summary>
            /// ID, OBJID and BOID are the three columns returned by the column-name overrides
            /// below. They are also the first three entries in Fields, typed Identity, Int and
            /// nvarchar(4).
            /// </summary>
            public const string OBJID = "docObjId";
            public const string BOID = "docBOId";
            public const string AGENCE = "docAGE1";
            public const string COMPLEMENT = "docAGE2";
            public const string NATURE = "docARAD";
            public const string BIEN_GREVE_D_INSCRIPTION_COCHE = "docBGIN";
            public const string GREFFE = "docBGRF";
            public const string NOM_DE_BIBLE = "docBIBI";
            public const string REF_BORDEREAU = "docBORD";
            public const string BASE_TAXABLE = "docBTAX";
            public const string SERVICE_DE_LA_PUBLICITE_FONCIERE = "docBURH";
            public const string CASE = "docCASE";
            public const string CSN = "docCCSN";
            public const string LIBELLE = "docCLIB";
            public const string N_CHRONO_MICEN = "docCMIC";
            /// <summary>
            /// Several names contain accented letters such as Ô, Î and Ç, which C# accepts in
            /// identifiers. Code that refers to these constants must use those exact characters.
            /// </summary>
            public const string MONTANT_DEPÔT = "docCMNT";
            public const string PAYS = "docCOUN";
            public const string SIGNATURE = "docDATS";
            public const string BOÎTE_AUX_LETTRES = "docDBAL";
            public const string DATE_CESSION_ANTE = "docDCAN";
            public const string DECLARATION = "docDCLA";
            public const string ID_CLERC = "docDCLE";
            public const string DECES = "docDDDE";
            public const string DEPÔT_DE_RECETTE = "docDDDR";
            public const string DATE_DEMANDE = "docDDEM";
            public const string DEPÔT = "docDDEP";
            public const string DESTINATAIRE = "docDDES";
            public const string DATE_D_ECHEC_DU_DEPÔT = "docDDND";
            public const string DATE_D_ECHEC_DE_LA_LIVRAISON = "docDDNL";
            public const string SIGNATURE_PREVISIONNELLE = "docDDSP";
            public const string DATE_D_EXPIRATION_DU_DELAI_D_ENREGISTREMENT = "docDEDE";
            public const string DEPENSE_DEPÔT = "docDEDP";
            /// <summary>
            /// A _2 suffix on a name only keeps two constants from clashing and does not follow the
            /// column code. This one holds docDEDR, a code different from docDEDE. N_DOSSIER_2
            /// further down holds docNDOS1, the digit-suffixed twin of docNDOS.
            /// </summary>
            public const string DATE_D_EXPIRATION_DU_DELAI_D_ENREGISTREMENT_2 = "docDEDR";
            public const string DATE_D_ENVOI_PLANETE = "docDENP";
            public const string ENREGISTREMENT = "docDENR";
            public const string DEPENSE_RETOUR = "docDEPR";
            public const string PRENOM_DU_DEFUNT = "docDFNA";
            /// <summary>
            /// This constant is named after its code and so are DFRC1, TDC2 and TDC3. Use the names
            /// as they stand.
            /// </summary>
            public const string DFRC = "docDFRC";
            public const string DFRC1 = "docDFRC1";
            public const string GREFFE_2 = "docDGRF";
            public const string PUBLICITE_FONCIERE = "docDHYP";
            public const string DATE_AO = "docDIAO";
            public const string PREEMPTE = "docDIAP";
            public const string ARBORESCENCE_AFFICHAGE_DOSSIER = "docDIRC";
            public const string DATE_D_INTEGRATION_DANS_LE_SYSTEME_DE_LA_COLLECTIVITE = "docDISC";
            public const string LIVRE_FONCIER = "docDLIF";
            public const string DROIT_SUR_ETAT = "docDMND";
            public const string NOM_DU_DEFUNT = "docDNAM";
            public const string N_INTERNE = "docDNAR";
            public const string ID_NOTAIRE = "docDNOT";
            public const string N_ARCHIVAGE = "docDNUA";
            public const string DATE_SUITE = "docDOLS";
            public const string ORDONNANCE_INTERMEDIAIRE = "docDORI";
            public const string DIA_PAPIER = "docDPAP";
            public const string DATE_DE_PRISE_EN_COMPTE_PAR_LA_COLLECTIVITE = "docDPCC";
            public const string DATE_PERCEPTION = "docDPCP";
            public const string DATE_PLUS_EN_COURS = "docDPEC";
            public const string DATE_PEREMPTION = "docDPER";
            public const string PROROGATION = "docDPRO";
            public const string PAIEMENT_SUR_ETAT = "docDPSE";
            public const string DATE_DE_POINTAGE = "docDPTD";
            public const string DATE_RADIATION = "docDRAD";
            public const string DATE_DU_REFUS_DE_LA_COLLECTIVITE = "docDRCO";
            public const string DATE_RECEPTION = "docDREC";
            public const string DATE_REGULARISATION = "docDREG";
            public const string DATE_RELANCE = "docDREL";
            public const string DATE_RETOUR = "docDRET";
            public const string DROIT_PERÇU = "docDRPE";
            public const string DATE_REFUS_PLANETE = "docDRPL";
            public const string ID_SECRETAIRE = "docDSEC";
            public const string DISPENSE_COURRIER = "docDSPC";
            public const string SUBROGATION = "docDSUB";
            public const string DATE_TRANSFERT_COMPTA = "docDTCP";
            public const string DATE_VALIDITE = "docDVAL";
            public const string DATE_DE_VISA = "docDVIS";
            public const string BIENS_VENDUS = "docEBIV";
            public const string CHEF = "docECHF";
            public const string DELIVRANCE = "docEDAT";
            public const string DESTINATAIRE_S = "docEDES";
            public const string EXPEDITEUR_S = "docEEXP";
            public const string FICHIER_JOINT_S = "docEFIC";
            public const string MONTANT_PREVISIONNEL = "docEMOL";
            public const string NUMERO = "docENUM";
            public const string RESULTAT_AO = "docEOPE";
            public const string ETAT_REPONSE = "docESTA";
            public const string VOLUME = "docEVOL";
            public const string EXONERE__NEANT = "docEXNE";
            public const string NOM_DU_FICHIER = "docFINA";
            public const string TAILLE_DU_FICHIER = "docFLEN";
            public const string FOLIO = "docFOLI";
            public const string FORCE_STANDARD_PATH = "docFSTP";
            public const string ANNEXE = "docGANN";
            public const string REQUETE_FAITE_LE = "docGDAT";
            public const string REGULARISATION_BUTOIRE = "docGDBR";
            public const string CERTIFICATION = "docGDCT";
            public const string RETOUR_DE_LA_COPIE_LF = "docGDLF";
            public const string GENERATION_D_UN_CHEQUE = "docGENC";
            public const string GENERATION_D_UN_REÇU = "docGENR";
            public const string FEUILLET_N = "docGFEU";
            public const string ID_PLANETE = "docGNUM";
            public const string PROLONGE_JUSQU_AU = "docGPRO";
            public const string SAISIE_DU_RETOUR = "docGRNU";
            public const string TRIBUNAL_D_INSTANCE = "docGTRI";
            public const string INCLURE_AU_BORDEREAU = "docIBDX";
            public const string IDA = "docIDA";
            public const string ID_LIEN_COMPTA = "docIDCP";
            public const string TRAÇABILITE = "docIDTC";
            public const string TRANSMISSION = "docIDTR";
            public const string MONTANT = "docIMNT";
            public const string TYPE = "docINAU";
            public const string DATES_ACTES = "docINDA";
            public const string INDEX = "docINDX";
            public const string DETAILS_DES_MONTANTS = "docIPNT";
            public const string RADIATION__MAINLEVEE = "docIRDM";
            public const string LETTRE_DE_RENOUVELLEMENT = "docLETR";
            public const string CODE_TRAME = "docMDSW";
            public const string INDEX_MENTION_COURANT = "docMIDX";
            public const string B_M = "docMINU";
            public const string MONTANT_PERÇU = "docMNTP";
            public const string MONTANT_2 = "docMNTR";
            public const string DONT_TVA_ET_PLUS_VALUE = "docMNTV";
            public const string NOM_MODELE_BIBLE = "docMODI";
            public const string MODE_PRODUCTION = "docMODP";
            public const string MOTIF = "docMOTF";
            public const string MOTIF_2 = "docMOTR";
            public const string MONTANT_PROVISION = "docMPRO";
            public const string MONTANT_TRANSACTION = "docMTRL";
            public const string NATURE_2 = "docNATU";
            public const string N_DE_BORDEREAU = "docNBDX";
            public const string DEPÔT_ENREG = "docNBEN";
            public const string DEPÔT_GREFFE = "docNBGR";
            public const string DEPÔT_PUB = "docNBHY";
            public const string DEPÔT_L_FONC = "docNBLF";
            public const string CHEF_DU_SPF = "docNCON";
            public const string N_CPTE_DU_SERVICE_DE_LA_PUBLICITE_FONCIERE = "docNCPB";
            public const string N_CPTE_PRINCIPAL = "docNCPP";
            public const string N_CPTE_SECONDAIRE = "docNCPS";
            public const string NUMERO_DE_COMPTE = "docNCPT";
            public const string NOM_CREANCIER = "docNCRA";
            public const string N_DOSSIER = "docNDOS";
            /// <summary>
            /// Of the names ending in _2, this is the one whose value is a digit-suffixed twin,
            /// docNDOS1 beside docNDOS. The others, such as MONTANT_2 (docMNTR) or VISA_2
            /// (docTVIS), point to unrelated codes, so check the value and not the name.
            /// </summary>
            public const string N_DOSSIER_2 = "docNDOS1";
            public const string NOM_DES_PARTIES = "docNDPA";
            public const string NOTAIRE_EN_CONCOURS = "docNENC";
            public const string NUMERO_DE_CHRONO_MICEN = "docNMCN";
            public const string NUMERO_DE_DOSSIER = "docNODO";
            public const string N_ACTE = "docNOLD";
            public const string N_ACTE_SUITE = "docNOLS";
            public const string COMMENTAIRE = "docNOTD";
            public const string NOTAIRE_DE_L_ETUDE = "docNOTR";
            public const string N_RADIATION = "docNRAD";
            public const string N_DE_RECETTE = "docNREC";
            public const string N_SUBROGATION = "docNSUB";
            public const string NUMERO_2 = "docNUMA";
            public const string N_DOSSIER_ERIN = "docNUME";
            public const string NUMEROTATION_QUOTIDIENNE = "docNUMQ";
            public const string NUMERO_3 = "docNUMT";
            public const string OPERATION_DIVERS_DEPÔT = "docOPDD";
            public const string OPERATION_DIVERS_RETOUR = "docOPDR";
            public const string FICHIER = "docPNAM";
            public const string TRANSFERT_RADAR = "docPRDR";
            public const string PRESENCE_AU_REP_OFFICIEL = "docPREP";
            /// <summary>
            /// The six provision constants keep their code digit in their name, running from
            /// docPRO1 to docPRO6. The total uses its own code, docPRTO, and not a seventh digit.
            /// </summary>
            public const string PROVISION_N_1 = "docPRO1";
            public const string PROVISION_N_2 = "docPRO2";
            public const string PROVISION_N_3 = "docPRO3";
            public const string PROVISION_N_4 = "docPRO4";
            public const string PROVISION_N_5 = "docPRO5";
            public const string PROVISION_N_6 = "docPRO6";
            public const string PROVISION_TOTALE = "docPRTO";
            public const string TYPE_D_ACTE = "docPTYP";
            public const string SOLDE = "docQTSO";
            public const string CHARGE_REPARATION = "docRCGR";
            public const string CODE_MOYEN = "docRCOD";
            public const string EFFET = "docRDAE";
            public const string RAPPEL = "docRDAR";
            public const string REFUS__REJETS = "docRDAT";
            public const string ENREGISTREMENT_2 = "docRDEN";
            public const string REJET_DEFINITIF = "docRDJD";
            public const string RECEPTION_2 = "docRDRC";
            public const string REGULARISATION = "docRDRG";
            public const string RECETTE_RETOUR = "docRECR";
            public const string REP_OFFICIEL = "docRENO";
            public const string VISA = "docREVF";
            public const string ATTESTATION = "docRJAT";
            public const string REJET = "docRJDA";
            public const string MAINLEVEE = "docRMLE";
            public const string NOMBRE_DE_PAGES = "docRPTP";
            public const string BOUILLON_OFFICIEL = "docRRBO";
            public const string DATE_DEBUT_SELECTION = "docRRDF";
            public const string DATE_FIN_SELECTION = "docRRDT";
            public const string DERNIER_N_DE_PAGE = "docRRNP";
            public const string DERNIER_N_DE_REP = "docRRNR";
            public const string SERVICE = "docRSER";
            public const string INDEX_SOUS_PRODUIT_COURANT = "docSIDX";
            public const string ETAT_COPIE_EXECUTOIRE = "docSTAC";
            public const string ETAT = "docSTAD";
            public const string SUIVI_RENOUVELLEMENT = "docSUVR";
            public const string TELEACTES = "docTACT";
            public const string CP__VILLE_NAISSANCE = "docTCAI";
            public const string CLERC_2 = "docTCLE";
            public const string CODE = "docTCOD";
            public const string CAUSE_RETRAIT = "docTCRE";
            public const string RETOUR_ADSN = "docTDAD";
            public const string RETRAIT = "docTDAR";
            public const string DISPOSITION = "docTDAT";
            /// <summary>
            /// Only the first of the three docTDC columns has a descriptive name. The next two
            /// follow their code, so search by value to find all three.
            /// </summary>
            public const string CODICILLES = "docTDC1";
            public const string TDC2 = "docTDC2";
            public const string TDC3 = "docTDC3";
            public const string DECES_2 = "docTDEC";
            public const string N_INSCRIPTION_ADSN = "docTIAD";
            public const string INSCRIPTION_MINITEL = "docTINM";
            public const string INSCRIPTION = "docTINS";
            public const string INTITULE = "docTITL";
            public const string MOYEN_DISPOSITION = "docTMDP";
            public const string N_ACTE_2 = "docTNAC";
            public const string NAISSANCE = "docTNAI";
            public const string NOM_DU_DISPOSANT = "docTNAM";
            public const string NATURE_3 = "docTNAT";
            public const string N_COMPTE = "docTNCP";
            public const string NATURE_DISPOSITION = "docTNDP";
            public const string NOM_DU_CONJOINT = "docTPCN";
            public const string PRENOM_DU_DISPOSANT = "docTPNA";
            public const string RADIATION_2 = "docTRAD";
            public const string TYPE_REFUS_REJET = "docTRFS";
            public const string SEXE = "docTSEX";
            public const string VISA_2 = "docTVIS";
            public const string TEXTE_ANOMALIES_TELEACTES = "docTXAC";
            public const string TYPE_2 = "docTYPD";
            /// <summary>
            /// The column name has a lowercase suffix. The case-insensitive lookup finds it whether
            /// it is written docUOdd or docUODD.
            /// </summary>
            public const string FAMILLE_D_ACTE = "docUOdd";
            public const string DATE_DE_VALIDATION = "docVALD";
            public const string ADRESSE = "docXADR";
            public const string CAUTION = "docXCAU";
            public const string CREDIRENTIER = "docXCDI";
            public const string CREANCIER = "docXCRE";
            /// <summary>
            /// TORELAUNCHDATE and RELAUNCHDATE differ only in the last letter of their codes,
            /// docXDRa and docXDRe. Take care not to swap them.
            /// </summary>
            public const string TORELAUNCHDATE = "docXDRa";
            public const string RELAUNCHDATE = "docXDRe";
            public const string VERROUILLAGE = "docXLCK";
            public const string MONTANTS_PERÇUS = "docXMNP";
            public const string PROVISIONS_DETAILLEES = "docXMNT";
            public const string DEBITEUR = "docXPER";
            public const string PRET = "docXPRT";
            public const string RELANCE_2 = "docXREL";
            public const string REFERENCE_MODELE_1 = "docXRM1";
            public const string REFERENCE = "docXVOL";

            /// <summary>
            /// Static, so every Documents instance and every static caller share one dictionary. It
            /// stays null until the Fields getter first runs, and only that getter assigns it.
            /// </summary>
            private static FieldsSqlTypesDictionnary _fields;
            /// <summary>
            /// The lookup ignores case. Only the twenty-one columns typed in Fields resolve, and
            /// every other document constant throws InvalidOperationException when passed here.
            /// </summary>
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Worked example: GetFieldsType("DOCSTAD") compares each key without regard to
                // case, matches docSTAD (ETAT) and returns SqlDataType.Int.
                // GetFieldsType(FAMILLE_D_ACTE) finds no entry because docUOdd is not in Fields,
                // so First throws. A null name also matches nothing, since string.Compare ranks
                // null below every string, and it throws the same way. Each call is a linear scan
                // of the entries rather than a keyed lookup.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                // Returns the shared constant rather than a literal, so the override and the
                // public constant always agree.
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // Returns the ID constant. The Identity entry in Fields also uses ID, so a rename
                // of the key column only has to change that one constant.
                get { return ID; }
            }

            /// <summary>
            /// docObjId links the document row to its tObject row. docId is the row key.
            /// </summary>
            public override string ObjIdColumnName
            {
                get { return OBJID; }
            }
            /// <summary>
            /// Returns docBOId, the column Fields types as nvarchar(4).
            /// </summary>
            public override string BOIdColumnName
            {
                get { return BOID; }
            }

            public override FieldsSqlTypesDictionnary FieldsNameSqlType
            {
                get
                {
                    // Returns the same static object as Fields. Reading it through an instance
                    // therefore also triggers the one-time build and never produces a separate
                    // dictionary.
                    return Fields;
                }
            }

            /// <summary>
            /// Static so that GetFieldsType, which has no instance, can read it. The keys are the
            /// column constants above, so a caller that passes the same constant gets an exact
            /// match.
            /// </summary>
            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    // Built once and cached without locking. A race on the first read can build it
                    // twice, and the result is the same either way.
                    if (_fields == null)
                    {
                        // Four-character codes, such as the bible name, the CODE_TRAME code, the
                        // bible model name and the folder display tree, are stored as nvarchar(4).
                        // A longer value does not fit the declared type.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity},
                            {OBJID, SqlDataType.Int },
                            {BOID, SqlDataType.Nvarchar(4) },
                            {NOM_DE_BIBLE, SqlDataType.Nvarchar(4) },
                            {CODE_TRAME, SqlDataType.Nvarchar(4) },
                            {NOM_MODELE_BIBLE, SqlDataType.Nvarchar(4) },
                            {ARBORESCENCE_AFFICHAGE_DOSSIER, SqlDataType.Nvarchar(4) },
                            {NOM_DU_FICHIER, SqlDataType.Nvarchar(255) },
                            {INTITULE, SqlDataType.Nvarchar(255) },
                            {ETAT, SqlDataType.Int },
                            {COMMENTAIRE, SqlDataType.NvarcharMax },
                            {DATE_RELANCE, SqlDataType.SmallDatetime },
                            {DESTINATAIRE, SqlDataType.Nvarchar(255) },
                            {DATE_DEMANDE, SqlDataType.SmallDatetime },
                            {DATE_PEREMPTION, SqlDataType.SmallDatetime },
                            {DATE_RECEPTION, SqlDataType.SmallDatetime },
                            {DATE_VALIDITE, SqlDataType.SmallDatetime },
                            {ID_CLERC, SqlDataType.Int },
                            {ID_NOTAIRE, SqlDataType.Int },
                            {ID_SECRETAIRE, SqlDataType.Int },
                            {FORCE_STANDARD_PATH, SqlDataType.Nvarchar(255) }
                        };
                    }
                    // Every call after the first returns the object built on that first call.
                    return _fields;
                }
            }
        }
    }
}
