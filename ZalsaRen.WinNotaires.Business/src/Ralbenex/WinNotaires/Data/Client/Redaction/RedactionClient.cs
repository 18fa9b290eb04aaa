/*
 * Builds the French appearance clause of a notarial deed from one client record, with wording
 * chosen by the kind of client: natural person, legal entity or contact. RedigerComparution
 * dispatches on the client type. The legal-entity path then branches on the Qualite text to one
 * writer per kind of body. The natural-person path joins name, profession and a marital-situation
 * clause, which may name a spouse or PACS partner returned by RechercherConjointPP. Every writer
 * appends to a WinnotTextBuilder and inserts client values as form fields, keyed by a table
 * prefix, a field suffix and the client Id. Shared helpers handle addresses, dates, amounts,
 * elision of "de" and gender or plural agreement, and some wording depends on global Parametres
 * flags read at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Text;

namespace Ralbenex.WinNotaires.Data.Client.Redaction {
    using Client = ZalsaRen.WinNotaires.Business.Client;

    /// <summary>
    /// Classe RedactionClient
    /// </summary>
    public static class RedactionClient {

        /// <summary>
        /// Placeholder written into the text wherever a needed value is blank, through Vide or
        /// directly, so the missing data stays visible in the drafted deed.
        /// </summary>
        public const string ChaineVide = "++++";
        public const string ChaineFrance = "FRANCE";
        /// <summary>
        /// Table prefixes that start a form-field name. They are joined to the suffixes below, so
        /// "clientpm" plus ".cliville" gives the field name "clientpm.cliville".
        /// </summary>
        public const string FieldClientPP = "client";
        public const string FieldClientPM = "clientpm";
        public const string FieldContactPP = "contactpp";
        public const string FieldContactPM = "contactpm";
        /// <summary>
        /// Field-name suffixes. Each begins with a dot so it can be appended directly to one of the
        /// table prefixes above.
        /// </summary>
        public const string FieldCliVille = ".cliville";
        public const string FieldCliCodePostal = ".clicodepos";
        public const string FieldCliPays = ".clipays";
        public const string FieldCliAdresse1 = ".cliadres1";
        public const string FieldCliAdresse2 = ".cliadres2";
        /// <summary>
        /// Sentence added on its own line after the address when Parametres.IsMentionPacs is set,
        /// for situations where the client has no PACS.
        /// </summary>
        public const string ChainePasConcluDePacteCivilDeSolidarite = "N'ayant pas conclu de pacte civil de solidarité";
        public const string ChaineDemeurantA = ", demeurant à ";
        public const string ChaineDepartement = ", département ";
        /// <summary>
        /// Feminine form of the SIREN clause, for the region, the foundation and the communes. The
        /// M variant below is the masculine form, for the syndicate, the CCAS, public
        /// establishments and departments.
        /// </summary>
        public const string ChaineNumeroSiren = ", identifiée sous le numéro SIREN ";
        public const string ChaineNumeroSirenM = ", identifié sous le numéro SIREN ";
        public const string ChaineSiegeA = ", dont le siège est à ";
        public const string ChaineSiegeSocialA = ", dont le siège social est à ";
        public const string ChaineEuro = "EUR";
        public const string ChaineFranc = "FRF";
        /// <summary>
        /// First letters that turn "de" into "d'" in AccordArticleSeul. They are matched after
        /// lowercasing, so accented vowels such as 'é' are not in the set.
        /// </summary>
        public static readonly char[] LettresApostrophe = new[] {'a','e','i','o','u','y'};        
        #region COMPARUTION
        /// <summary>
        /// Méthode RedigerComparution
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static String RedigerComparution(ZalsaRen.WinNotaires.Business.Client client) {

            // A null client produces an empty string rather than a clause, so callers can
            // concatenate the result without checking.
            if (client == null) return String.Empty;

            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();

            // A client type not listed here leaves the builder empty, so the method returns only
            // the trailing line break added below.
            switch (client.Type) {
                case TypeClientWinnot.PersonnePhysique:
                    tb.Append(RedigerComparutionPP(client));
                    break;

                case TypeClientWinnot.PersonneMorale:
                    tb.Append(RedigerComparutionPM(client));
                    break;

                case TypeClientWinnot.Contact:
                    tb.Append(RedigerComparutionContact(client));
                    break;
            }
            // Trimming before AppendLine makes sure the clause ends with exactly one line break,
            // whatever spacing the sub-writers left at the end.
            tb.Trim();
            tb.AppendLine();
            return tb.ToString();
        }
        /// <summary>
        /// Méthode RedigerComparutionPM
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static String RedigerComparutionPM(ZalsaRen.WinNotaires.Business.Client client) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();

            string debutStyle = string.Empty;
            string finStyle = string.Empty;

            // When Parametres.Pacncg is set, the writers wrap the entity's name between these two
            // marker strings. Otherwise both stay empty and add nothing.
            if (Parametres.Pacncg) {
                debutStyle = "@DG";
                finStyle = "@FG";
            }

            string titreFormeInFichier = string.Empty;
            // Looks up the configured legal form for this Qualite. Its title is used by the
            // commune, EPIC and company writers, and stays empty when no form is found.
            var pm = Pms.FindPm(client.Qualite);
            if (pm != null) titreFormeInFichier = pm.Titre;

            string qualite = client.Qualite;

            // The comparisons run in order and the first match wins. Any Qualite not listed,
            // including ordinary company forms, falls through to the company writer at the end.
            if (qualite.EqualsIgnoreCase(("ETAT")))
                RedigerComparutionPmEtat(client, tb);

            else if (qualite.EqualsIgnoreCase("COMMUNE")) {
                RedigerComparutionPmCommune(client, tb, titreFormeInFichier, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("COMMUNAUTÉ DE COMMUNES")) {
                RedigerComparutionPmCommunauteCommune(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("RÉGION")) {
                RedigerComparutionPmRegion(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("DÉPARTEMENT")) {
                RedigerComparutionPmDepartement(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("CCAS")) {
                RedigerComparutionPmCcas(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("ASSOCIATION")) {
                RedigerComparutionPmAssociation(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("ETS PUB. DE SANTÉ") || qualite.EqualsIgnoreCase("EPCI") || qualite.EqualsIgnoreCase("ETS PUB. LOC. ADMIN.")) {
                // Three distinct Qualite values share the same public-establishment wording.
                RedigerComparutionEtsPub(client, tb, debutStyle, finStyle);
            }
            else if (qualite.EqualsIgnoreCase("EPIC")) {
                RedigerComparutionPmEpic(client, tb, titreFormeInFichier, debutStyle, finStyle);
            }      
            else if (qualite.EqualsIgnoreCase("FONDATION")) {
                RedigerComparutionPmFondation(client, tb, debutStyle, finStyle);
            }      
            else if (qualite.EqualsIgnoreCase("syndicat de copropriété")) {
                RedigerComparutionSyndicCopro(client, tb, debutStyle, finStyle);
            }      
            else {
                // Default branch: any other Qualite is drafted as a company, with its legal form
                // and its RCS registration.
                RedigerComparutionPmSociete(client, tb, titreFormeInFichier, debutStyle, finStyle);
            }        
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Writes the syndicate's name, its head office address and its SIREN number with the
        /// masculine agreement, then closes the sentence with a full stop.
        /// </summary>
        private static void RedigerComparutionSyndicCopro(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            tb.Append("Le syndicat de copropriété dénommé ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);            
            tb.Append(finStyle);
            tb.Append(ChaineSiegeSocialA);
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(ChaineNumeroSirenM);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(".");
        }

        /// <summary>
        /// Foundation clause: name, head office, SIREN, then the prefecture (from LieuStatuts) and
        /// date of declaration (from DateStatuts, through RedigerDate).
        /// </summary>
        private static void RedigerComparutionPmFondation(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            tb.Append("La fondation dénommée ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            tb.Append(ChaineSiegeSocialA);
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(ChaineNumeroSiren);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(", déclarée à la préfecture de ");
            tb.AppendFormField<Client>(client, (c) => c.LieuStatuts);            
            tb.Append(", le ");
            tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
            // The public-utility clause is written when either date is set, meaning later than
            // DateTime.MinValue. The decree date is read from DateTestament and the publication
            // date from DateDonation, so an unset one of the two still prints through RedigerDate.
            if (client.DateTestament > DateTime.MinValue || client.DateDonation > DateTime.MinValue) {
                tb.Append(", et déclarée d'utilité publique par décret en Conseil d'Etat en date du ");
                tb.AppendCustomFormField(FieldClientPM + ".clidtesta", RedigerDate(client.DateTestament), client.Id, 0, 0, "D");
                tb.Append(", publié au Journal Officiel le ");
                tb.AppendCustomFormField(FieldClientPM + ".cliddona", RedigerDate(client.DateDonation), client.Id, 0, 0, "D");
            }
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmEpic
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="titreFormeInFichier"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmEpic(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string titreFormeInFichier, string debutStyle, string finStyle) {            
            // EPIC clause: the same structure as the company writer but without "La société
            // dénommée" in front, and with masculine agreement ("H" for the duration, "M" for the
            // RCS text, "non immatriculé").
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            if (!string.IsNullOrWhiteSpace(client.Prenom)) {
                tb.Append(", ");
                tb.AppendCustomFormField(FieldClientPM + ".clipren1", client.Prenom, client.Id);
            }
            tb.Append(finStyle);
            tb.Append(", ");
            // The legal form shown is ChaineVide when Qualite is blank, otherwise the lowercased
            // configured title when one exists, otherwise the raw Qualite.
            if (string.IsNullOrWhiteSpace(client.Qualite)) tb.AppendCustomFormField(FieldClientPM + ".cliqualite", Vide(client.Qualite), client.Id, "U");
            else if (!string.IsNullOrWhiteSpace(titreFormeInFichier)) tb.AppendCustomFormField(FieldClientPM + ".cliqualite", titreFormeInFichier.ToLower(), client.Id, "U");
            else tb.AppendCustomFormField(FieldClientPM + ".cliqualite", client.Qualite, client.Id, "U");
            // SituationRCS.C stands for an entity still being formed. It adds ", en formation"
            // here and selects the pending-registration wording below.
            if (client.SituationRcs == SituationRCS.C) tb.Append(", en formation");

            RedigerCapital(ref client, ref tb);

            tb.Append(ChaineSiegeSocialA);
            tb.Append(RedigerAdresse(client, FieldClientPM));

            // Three registration cases: C writes the duration, the intended RCS city and the
            // statutes date; Dispense writes the duration, the statutes date and "non
            // immatriculé"; any other value is left to GetRcs.
            if (client.SituationRcs == SituationRCS.C) {
                RedigerDureeConstitutionPM(ref client, ref tb, "H");
                tb.Append(" à compter de son immatriculation au Registre du Commerce et des Sociétés (RCS) ");
                // Gives "de " or "d'" according to the first letter of the RCS city held in Pref.
                tb.Append(AccordArticleSeul("de", client.Pref));
                tb.AppendCustomFormField(FieldClientPM + ".clipref", Vide(client.Pref), client.Id);
                tb.Append(", suivant acte en date du ");
                tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
                tb.Append(", actuellement en cours d'immatriculation au dit RCS");
            }
            else if (client.SituationRcs == SituationRCS.Dispense) {
                RedigerDureeConstitutionPM(ref client, ref tb, "H");
                tb.Append(", suivant acte en date du ");
                tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
                tb.Append(", non immatriculé");
            }
            else {
                // The "M" genre makes GetRcs write the masculine forms "identifié" and
                // "immatriculé".
                GetRcs(ref client, ref tb, "M");
            }
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmSociete
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="titreFormeInFichier"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmSociete(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string titreFormeInFichier, string debutStyle, string finStyle) {
            // Company clause: name with an optional second name from Prenom, legal form, capital,
            // head office, then the registration status with feminine agreement.
            tb.Append("La société dénommée ");
            tb.Append(debutStyle);            
            tb.AppendFormField<Client>(client,(c) => c.Nom);
            if (!string.IsNullOrWhiteSpace(client.Prenom)) {
                tb.Append(", ");
                tb.AppendCustomFormField(FieldClientPM + ".clipren1", client.Prenom, client.Id);
            }
            tb.Append(finStyle);
            tb.Append(", ");
            if (string.IsNullOrWhiteSpace(client.Qualite)) tb.AppendCustomFormField(FieldClientPM + ".cliqualite", Vide(client.Qualite), client.Id, "U");
            else if (!string.IsNullOrWhiteSpace(titreFormeInFichier)) tb.AppendCustomFormField(FieldClientPM + ".cliqualite", titreFormeInFichier.ToLower(), client.Id, "U");
            else tb.AppendCustomFormField(FieldClientPM + ".cliqualite", client.Qualite, client.Id, "U");
            if (client.SituationRcs == SituationRCS.C) tb.Append(", en formation");

            RedigerCapital(ref client, ref tb);

            tb.Append(ChaineSiegeSocialA);
            tb.Append(RedigerAdresse(client, FieldClientPM));

            if (client.SituationRcs == SituationRCS.C) {
                // The "F" genre makes the duration read "constituée pour une durée de …".
                RedigerDureeConstitutionPM(ref client, ref tb, "F");
                tb.Append(" à compter de son immatriculation au Registre du Commerce et des Sociétés (RCS) ");
                tb.Append(AccordArticleSeul("de",client.Pref));
                tb.AppendCustomFormField(FieldClientPM + ".clipref", Vide(client.Pref), client.Id);
                tb.Append(", suivant acte en date du ");
                tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
                tb.Append(", actuellement en cours d'immatriculation au dit RCS");
            }
            else if (client.SituationRcs == SituationRCS.Dispense) {
                RedigerDureeConstitutionPM(ref client, ref tb, "F");
                tb.Append(", suivant acte en date du ");
                tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
                tb.Append(", non immatriculée");
            }
            else {
                GetRcs(ref client, ref tb, "F");
            }
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmAssociation
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmAssociation(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            // Association clause: name, seat, then a fixed reference to the 1901 law followed by
            // the statutes date and place.
            tb.Append("L'association dénommée ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            tb.Append(ChaineSiegeA);
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(" ; ladite association formée sous le régime de la loi du 1er juillet 1901");
            tb.Append(", aux termes de ses statuts établis suivant acte en date du ");
            tb.AppendCustomFormField(FieldClientPM + ".clidstatut", RedigerDate(client.DateStatuts), client.Id, 0, 0, "D");
            tb.Append(", à ");
            tb.AppendFormField<Client>(client, (c) => c.LieuStatuts);
            // The registration, prefecture and Journal Officiel details are written as literal
            // "++++" placeholders; none of them is read from the client.
            tb.Append(", enregistré ++++, déclarée à la préfecture de ++++, le ++++, et publiée au Journal Officiel du ++++");
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmCcas
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmCcas(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            // CCAS clause: "de" or "d'" chosen from the first letter of the client's city, then
            // the address and the masculine SIREN clause. The client's name is not written.
            tb.Append("Le centre communal d'action sociale ");
            tb.Append(AccordArticleSeul("de",client.Ville));
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(ChaineNumeroSirenM);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionEtsPub
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionEtsPub(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            // Shared clause for the three public-establishment qualities: name, "domicilié à" and
            // address, then the masculine SIREN clause.
            tb.Append("L'établissement public, dénommé ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            tb.Append(" domicilié à ");
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(ChaineNumeroSirenM);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmDepartement
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmDepartement(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            // Department clause. The name comes from Nom and is preceded by the agreement prefix
            // found through GetNomDepartementPM.
            tb.Append("Le département ");
            string depart = client.Nom;
            string prefixe= string.Empty;
            // Only the prefix is used afterwards; the name written below is the Nom field itself,
            // so its text is bound to the client record.
            GetNomDepartementPM(ref depart, ref prefixe);
            tb.Append(prefixe);
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            tb.Append(ChaineNumeroSirenM);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmRegion
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmRegion(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            // Region clause: "La région", the name and the feminine SIREN clause, with no address.
            tb.Append("La région ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            tb.Append(ChaineNumeroSiren);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmCommunauteCommune
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmCommunauteCommune(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string debutStyle, string finStyle) {
            //Dans les tous cas on ecris "La comunauté de commune" SAUF si "communauté de commune" ou "communaute de commune" est inclus dans le nom de la communauté
            string form1 = "communauté de communes";
            string form2 = "communaute de communes";
            // If the name already contains the phrase, only "La" is written, which avoids
            // repeating it. String.Contains is case-sensitive, so a capitalised "Communauté de
            // communes" still gets the full prefix.
            if (client.Nom.Contains(form1) || client.Nom.Contains(form2)) 
                tb.Append("La");
            else 
                tb.Append("La communauté de communes");            
            tb.Append(" ");
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            // For this kind of client the Prenom field holds the department name. Its prefix and
            // its normalised name both come from GetNomDepartementPM, and a blank value becomes
            // "de ++++".
            string depart = client.Prenom;
            string prefixe = string.Empty;
            GetNomDepartementPM(ref depart, ref prefixe);
            tb.Append(ChaineDepartement);
            tb.Append(prefixe);
            tb.AppendCustomFormField(FieldClientPM + ".clipren1", Vide(depart), client.Id);
            tb.Append(ChaineSiegeA);
            tb.Append(RedigerAdresse(client, FieldClientPM));
            tb.Append(ChaineNumeroSiren);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);            
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmCommune
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="titreFormeInFichier"></param>
        /// <param name="debutStyle"></param>
        /// <param name="finStyle"></param>
        private static void RedigerComparutionPmCommune(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb, string titreFormeInFichier, string debutStyle, string finStyle) {
            // Commune clause: "La", the configured title (empty when no legal form was found),
            // "de" or "d'" from the commune name, the name, then its department read from Prenom.
            tb.Append("La ");
            tb.Append(titreFormeInFichier);
            tb.Append(" ");
            tb.Append(AccordArticleSeul("de",client.Nom));
            tb.Append(debutStyle);
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.Append(finStyle);
            // As for communities of communes, Prenom supplies the department name. The normalised
            // name is written as a custom field so it is not bound to Nom.
            string depart = client.Prenom;
            string prefixe = string.Empty;
            GetNomDepartementPM(ref depart, ref prefixe);
            tb.Append(ChaineDepartement);
            tb.Append(prefixe);
            tb.AppendCustomFormField(FieldClientPM + ".clipren1", Vide(depart), client.Id);
            tb.Append(ChaineNumeroSiren);
            tb.AppendFormField<Client>(client, (c) => c.NationaliteOuNumeroSIREN);            
            tb.Append(".");
        }

        /// <summary>
        /// Méthode RedigerComparutionPmEtat
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        private static void RedigerComparutionPmEtat(ZalsaRen.WinNotaires.Business.Client client, WinnotTextBuilder tb) {
            // Writes the State's name, then a fixed paragraph on the line below explaining why no
            // SIREN number is given.
            tb.AppendFormField<Client>(client, (c) => c.Nom);
            tb.AppendLine();
            tb.Append(
                "Conformément aux dispositions de l'article 6 du décret du 4 janvier 1955, il est mentionné que l'ETAT n'est pas inscrit au répertoire des entreprises prévu par le Décret 73-314 du 14 mars 1973 modifié (SIREN).");
        }

        /// <summary>
        /// Méthode RedigerCapital
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        private static void RedigerCapital(ref Client client, ref WinnotTextBuilder tb) {
            // Variable capital wins when either flag is set. A fixed capital is written only when
            // TypeCapacite is 0; any other TypeCapacite value writes no capital clause.
            if (client.PermettreSaisieEspacesPrenomsOuCapitalVariable || client.TypeCapacite == 2) tb.Append(", à capital variable");
            else if (client.TypeCapacite == 0) {
                tb.Append(", au capital de ");
                // The amount goes through RedigerSomme, is followed by a space and the client's
                // Monnaie code, and is passed to the builder with its own numeric format string.
                tb.AppendCustomFormField(FieldClientPM + ".clicapital", RedigerSomme(client.Capital), client.Id, 0, 0, "N:# ##0,00");
                tb.Append(" " + client.Monnaie);
            }
        }

        /// <summary>
        /// Méthode RedigerDate
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static String RedigerDate(DateTime date) {
            // Day 1 becomes "1er" and any other day keeps its number, so the 1st and the 15th
            // become "1er …" and "15 …".
            Int32 jour = date.Day;
            String strDate = (jour == 1 ? "1er" : jour.ToString());      
            // Month name and year come from the current thread culture. RedigerSomme switches that
            // culture to fr-FR, so on a thread where it has already run the month is written in
            // French.
            strDate += date.ToString(" MMMM yyyy");
            return strDate;
        }

        /// <summary>
        /// Méthode RedigerSomme
        /// </summary>
        /// <param name="somme"></param>
        /// <returns></returns>
        private static string RedigerSomme(decimal somme) {            
            // Sets the culture of the whole current thread, not only this call, and the setting
            // stays in place after the method returns. Later formatting on the same thread,
            // RedigerDate included, then uses fr-FR.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR", false);
            // Formats as fr-FR currency, then removes the euro sign. For example, 1500 becomes "1
            // 500,00 €" with non-breaking spaces, and the result is "1 500,00" followed by the
            // spacing that came before the sign.
            return somme.ToString("C").Replace("€","");
        }

        /// <summary>
        /// Méthode RedigerDureeConstitutionPM
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="genre"></param>
        private static void RedigerDureeConstitutionPM(ref Client client, ref WinnotTextBuilder tb, String genre) {
            // Only "F" adds the feminine ending. "H", "M" or any other value gives "constitué".
            String strGenre = (genre == "F" ? "e" : "");
            tb.Append(", constitué" + strGenre);
            tb.Append(" pour une durée de ");
            // A duration of zero or less writes the placeholder. Otherwise the spelled-out number
            // is lowercased and made feminine to agree with "année", so "vingt et un" becomes
            // "vingt et une".
            if (client.DureeStatutaire <= 0) tb.Append(ChaineVide);
            else tb.Append(AccordNombreGenre(client.DureeStatutaireEnToutesLettres.ToLower(), "F"));
            // The plural "s" is added only above 1, so 99 gives "années" while 1, and the
            // placeholder case, give "année".
            tb.Append(" année" + AccordPluriel(client.DureeStatutaire));
        }
        #endregion

        #region COMPARUTION_PP
        /// <summary>
        /// Méthode RedigerComparutionPP
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static String RedigerComparutionPP(ZalsaRen.WinNotaires.Business.Client client) {

            // Natural-person clause. A partner is looked up only when Ca_Conjoint is 3; otherwise
            // conjoint stays null and isPacse stays false, and the situation clause falls back to
            // its own placeholders.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            bool isPacse = false;
            ZalsaRen.WinNotaires.Business.Client conjoint = null;

            if (client.Ca_Conjoint == 3) {                
                conjoint = RechercherConjointPP(client, out isPacse);
            }

            // Result order: title, first name and name as fields, a comma, the profession, then
            // the situation-and-address text, which supplies its own leading comma.
            tb.Append(RedigerNomPrenomPP(client,false));
            tb.Append(", ");
            tb.Append(RedigerProfessionPP(client));
            tb.Append(" ");
            tb.Append(RedigerSituationAdressePP(client, conjoint, isPacse));
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerNomPrenomPP
        /// </summary>
        /// <param name="client">Client dont on veut rédiger le Nom-Prenom</param>
        /// <param name="deactivateFields">True or False</param>
        /// <returns></returns>
        public static String RedigerNomPrenomPP(ZalsaRen.WinNotaires.Business.Client client,bool deactivateFields) {
            // With deactivateFields true the values are written as plain text, not fields. The
            // situation writers use this form when they name the other party after "époux de" and
            // similar labels.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            if (deactivateFields) {
                tb.Append(client.Qualite);
                tb.Append(" ");
                tb.Append(client.Prenom);
                tb.Append(" ");
                tb.Append(client.Nom);
            }
            else {
                // Each part is inserted as a form field bound to the client's Qualite, Prenom and
                // Nom, so the text stays linked to the record.
                tb.AppendFormField<Client>(client, (c) => c.Qualite);
                tb.Append(" ");
                tb.AppendFormField<Client>(client, (c) => c.Prenom);
                tb.Append(" ");
                tb.AppendFormField<Client>(client, (c) => c.Nom);
            }
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerProfessionPP
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static String RedigerProfessionPP(ZalsaRen.WinNotaires.Business.Client client) {
            // Returns only the profession field, trimmed. An empty profession leaves the clause
            // with a bare comma and space between name and situation.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            tb.AppendFormField<Client>(client,(c) => c.Profession);
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerSituationAdressePP
        /// </summary>
        /// <param name="client"></param>
        /// <param name="conjoint"></param>
        /// <param name="isPacse"></param>
        /// <returns></returns>
        public static String RedigerSituationAdressePP(ZalsaRen.WinNotaires.Business.Client client, ZalsaRen.WinNotaires.Business.Client conjoint, Boolean isPacse) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            bool isSituationMarquant = false;
            String strSituation;

            // An active PACS found by RechercherConjointPP takes precedence over the recorded
            // Situation. Then the enum value picks the writer: single, one of the six listed
            // partnered states, or none of these.
            if (isPacse)
                strSituation = RedigerSituationCouplePacse(client, conjoint);
            
            else if (client.Situation == SituationMatrimonialeClient.CelibataireMajeur || client.Situation == SituationMatrimonialeClient.CelibataireMineur)
                strSituation = RedigerSituationClientCelibataire(client);
            
            else if (client.Situation == SituationMatrimonialeClient.Marie)
                strSituation = RedigerSituationClientNonCelibataire(client, conjoint);

            else if (client.Situation == SituationMatrimonialeClient.Veuf || client.Situation == SituationMatrimonialeClient.VieMaritale || 
                     client.Situation == SituationMatrimonialeClient.PACS)
                strSituation = RedigerSituationClientNonCelibataire(client, conjoint);

            else if (client.Situation == SituationMatrimonialeClient.Divorce)
                strSituation = RedigerSituationClientNonCelibataire(client, conjoint);

            else if (client.Situation == SituationMatrimonialeClient.Separe)
                strSituation = RedigerSituationClientNonCelibataire(client, conjoint);

            else {
                // The no-situation text already starts with ", demeurant à", so it is flagged to
                // skip the separating comma added below and avoid writing two commas.
                isSituationMarquant = true;
                strSituation = RedigerSituationClientSansSituation(client);
            }
            if(!isSituationMarquant) tb.Append(", ");
            tb.Append(strSituation);
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerSituationCouplePacse
        /// </summary>
        /// <param name="client"></param>
        /// <param name="conjoint"></param>
        /// <returns></returns>
        private static String RedigerSituationCouplePacse(ZalsaRen.WinNotaires.Business.Client client, ZalsaRen.WinNotaires.Business.Client conjoint) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            // The client's own label comes first. Labels for partnered states end in "de " or
            // "avec ", so a name is expected right after them.
            tb.Append(RecupererLibelleSituation(client));

            // Without a conjoint the client's own situation label is followed by the "++++"
            // placeholder, the client's address and a closing full stop.
            if(conjoint == null) {
                tb.Append(ChaineVide);
                tb.Append(ChaineDemeurantA);
                tb.Append(RedigerAdresse(client, FieldClientPP));
                tb.Append(".");
                tb.AppendLine();
                tb.Trim();
                return tb.ToString();
            }

            // For a widowed or divorced client, the partner's name is added in plain text after
            // the label. A client recorded as PACS writes nothing here, because the closing PACS
            // phrase names the link.
            if (client.Situation != SituationMatrimonialeClient.PACS) {
                if (client.Situation == SituationMatrimonialeClient.Veuf || client.Situation == SituationMatrimonialeClient.Divorce) {
                    if (conjoint == null) tb.Append(" " + ChaineVide);
                    else tb.Append(RedigerNomPrenomPP(conjoint,true));
                }
            }

            // When both addresses match, the separate "demeurant à" clauses are left out and a
            // single "demeurant ensemble" clause that uses the conjoint's address is written.
            // When they differ, each party's address is written.
            bool adresseIdentique = IsAdresseIdentique(client, conjoint);
            if (!adresseIdentique) {
                tb.Append(ChaineDemeurantA);            
                tb.Append(RedigerAdresse(client, FieldClientPP));
            }
            // The partner is then introduced with linked fields for name and profession, so both
            // parties appear in one sentence.
            tb.Append(", et ");
            tb.Append(RedigerNomPrenomPP(conjoint,false));
            tb.Append(", ");
            tb.AppendFormField<Client>(conjoint, (co) => co.Profession);
            tb.Append(" ");
            
            // The partner's own label is written unless the partner is recorded as PACS. For a
            // widowed or divorced client, the partner's own spouse is then looked up and named, or
            // the placeholder is written when none is found.
            if (conjoint.Situation != SituationMatrimonialeClient.PACS) {
                tb.Append(RecupererLibelleSituation(conjoint));
                if (client.Situation == SituationMatrimonialeClient.Veuf || client.Situation == SituationMatrimonialeClient.Divorce) {
                    bool isPacsConj;
                    var clConj = RechercherConjointPP(conjoint, out isPacsConj);
                    if (clConj == null) tb.Append(" " + ChaineVide);
                    else tb.Append(RedigerNomPrenomPP(clConj,true));
                }
            }
            if (!adresseIdentique) {
                tb.Append(ChaineDemeurantA);
                tb.Append(RedigerAdresse(conjoint, FieldClientPP));
            }
            
            // Example with identical addresses: "<client label>, et <partner>, <profession> …,
            // ayant conclu ensemble un pacte civil de solidarité, et demeurant ensemble à
            // <address>." With different addresses, each party's address follows its own
            // description instead.
            tb.Append(", ayant conclu ensemble un pacte civil de solidarité");

            if (adresseIdentique) {
                tb.Append(", et demeurant ensemble à ");
                tb.Append(RedigerAdresse(conjoint, FieldClientPP));
            }
            tb.Append(".");
            tb.AppendLine();
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerSituationClientNonCelibataire
        /// </summary>
        /// <param name="client"></param>
        /// <param name="conjoint"></param>
        /// <returns></returns>
        private static string RedigerSituationClientNonCelibataire(ZalsaRen.WinNotaires.Business.Client client, ZalsaRen.WinNotaires.Business.Client conjoint) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            // Joint appearance: with Ca_Conjoint 3, a positive Ca_NumConjoint and a partner found,
            // the partner is written as a second appearing party with linked fields, and no
            // situation label is written.
            if(client != null && client.Ca_Conjoint == 3 && client.Ca_NumConjoint > 0 && conjoint != null) {
                tb.Append(" et ");
                tb.Append(RedigerNomPrenomPP(conjoint,false));
                tb.Append(", ");
                tb.AppendFormField<Client>(conjoint, (co) => co.Profession);
                tb.Append(" ");
            }
            else {
                // Otherwise the label is followed by the partner's plain-text name, or by "++++"
                // when no partner was found.
                tb.Append(RecupererLibelleSituation(client));
                if (conjoint != null) {
                    tb.Append(RedigerNomPrenomPP(conjoint,true));
                    // The partner's profession is added only for VieMaritale, PACS and Separe,
                    // because Marie, Veuf and Divorce are excluded here.
                    if (!string.IsNullOrWhiteSpace(conjoint.Profession) && client.Situation != SituationMatrimonialeClient.Divorce &&
                        client.Situation != SituationMatrimonialeClient.Marie
                        && client.Situation != SituationMatrimonialeClient.Veuf) {
                        tb.Append(", ");
                        tb.Append(conjoint.Profession);
                    }
                }
                else tb.Append(ChaineVide);
            }
            tb.Append(ChaineDemeurantA);
            tb.Append(RedigerAdresse(client, FieldClientPP));
            // Of the situations routed here, the PACS mention is added only for Veuf, VieMaritale
            // and Divorce, and only when the global setting is on. It forms its own sentence: ".",
            // a line break, the mention, then the final ".".
            if (IsMentionPacs() && client.Situation != SituationMatrimonialeClient.Separe && client.Situation!= SituationMatrimonialeClient.Marie && client.Situation != SituationMatrimonialeClient.PACS) {
                tb.Append(".");
                tb.AppendLine();
                tb.Append(ChainePasConcluDePacteCivilDeSolidarite);
            }
            tb.Append(".");
            tb.AppendLine();
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerSituationClientSansSituation
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        private static string RedigerSituationClientSansSituation(ZalsaRen.WinNotaires.Business.Client client) {
            // Used when no known situation is recorded: only the address is written, with the
            // optional PACS mention as a separate sentence.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            tb.Append(ChaineDemeurantA);
            tb.Append(RedigerAdresse(client, FieldClientPP));
            // The mention depends only on the global setting here, since the client has no
            // recorded partnered state.
            if (IsMentionPacs()) {
                tb.Append(".");
                tb.AppendLine();
                tb.Append(ChainePasConcluDePacteCivilDeSolidarite);
            }
            tb.Append(".");
            tb.AppendLine();
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerSituationClientCelibataire
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        private static string RedigerSituationClientCelibataire(ZalsaRen.WinNotaires.Business.Client client) {
            // Single client: the gendered label ("célibataire majeur", "célibataire majeure" and
            // so on), then the address and the optional PACS mention.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            tb.Append(RecupererLibelleSituation(client));
            tb.Append(ChaineDemeurantA);
            tb.Append(RedigerAdresse(client,FieldClientPP));
            if (IsMentionPacs()) {
                tb.Append(".");
                tb.AppendLine();
                tb.Append(ChainePasConcluDePacteCivilDeSolidarite);
            }
            tb.Append(".");
            tb.AppendLine();
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerComparutionContact
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static String RedigerComparutionContact(ZalsaRen.WinNotaires.Business.Client client) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            string str;
            // Tcon selects the contact's field prefix: false writes a person's title, first name,
            // name and optional other first names, and true writes a legal entity's name and
            // optional second name.
            if (!client.Tcon) { //Personne Physique
                str = FieldContactPP;
                tb.AppendCustomFormField(str + ".cliqualite", Vide(client.Qualite), client.Id, "U");
                tb.Append(" ");
                tb.AppendCustomFormField(str + ".clipren1", Vide(client.Prenom), client.Id);
                tb.Append(" ");
                tb.AppendCustomFormField(str + ".clinom", Vide(client.Nom), client.Id);
                // Without Prenoms2 a single space separates the name from the address. With it,
                // the extra first names are set off by commas on both sides.
                if (string.IsNullOrWhiteSpace(client.Prenoms2)) tb.Append(" "); // fin de nom sans Prenoms2
                else {
                    tb.Append(", ");
                    tb.AppendCustomFormField(str + ".clipren2", Vide(client.Prenoms2), client.Id);
                    tb.Append(", ");
                }
            }
            else { //Personne Morale
                str = FieldContactPM;
                tb.AppendCustomFormField(str + ".clinom", Vide(client.Nom), client.Id);
                tb.Append(" ");
                if (!string.IsNullOrWhiteSpace(client.Prenom)) {
                    tb.AppendCustomFormField(str + ".clipren1", client.Prenom, client.Id);
                    tb.Append(" ");
                }
            }
            // Unlike RedigerAdresse, the street lines come before the city, and blank lines are
            // written as "++++" through Vide.
            tb.AppendCustomFormField(str + FieldCliAdresse1, Vide(client.Adresse1), client.Id); 
            tb.Append(" ");
            if (!string.IsNullOrWhiteSpace(client.Adresse2)) { 
                tb.AppendCustomFormField(str + FieldCliAdresse2, Vide(client.Adresse2), client.Id);
                tb.Append(" ");
            }
            // A blank country or FRANCE counts as French: the city is written with its postal code
            // in brackets. Foreign addresses write the city, a comma and the country in upper
            // case.
            if (IsAdresseFrancaise(client.Pays)) {
                tb.Append(RedigerVillePostPP(client.Ville, str + FieldCliVille, str + FieldCliCodePostal, client));
                if (!string.IsNullOrWhiteSpace(client.CodePostal)) 
                    tb.Append(RedigerCodePostPP(client.CodePostal, str + FieldCliCodePostal, str + FieldCliVille, client));
            }
            else {
                tb.AppendCustomFormField(str + FieldCliVille, Vide(client.Ville), client.Id);
                tb.Append(", ");
                // Pays is never blank here, because IsAdresseFrancaise returns true for a blank
                // value, so Trim always has text to work on.
                tb.AppendCustomFormField(str + FieldCliPays, client.Pays.Trim().ToUpper(), client.Id);
            }
            tb.Append(".");
            tb.AppendLine();
            tb.Trim();
            return tb.ToString();
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Méthode GetRcs
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tb"></param>
        /// <param name="genre"></param>
        private static void GetRcs(ref Client client, ref WinnotTextBuilder tb, String genre) {
            // Writes ", " then the registration wording. "F" adds the feminine "e" to "identifié",
            // "immatriculé" and "non immatriculé"; any other genre leaves them masculine.
            String strGenre = (genre == "F" ? "e" : "");
            tb.Append(", ");

            if (client.SituationRcs == SituationRCS.C) {
                tb.Append("actuellement en cours d'immatriculation");
            }
            else if (client.SituationRcs == SituationRCS.I) {
                // A registered entity gets its SIREN number and its RCS city, with "de" or "d'"
                // chosen from the city held in Pref.
                tb.Append("identifié" + strGenre + " sous le numéro SIREN ");
                tb.AppendFormField<Client>(client,(c) => c.NationaliteOuNumeroSIREN);
                tb.Append(" et immatriculé" + strGenre + " au Registre du Commerce et des Sociétés de la ville ");
                tb.Append(AccordArticleSeul("de", client.Pref));
                tb.AppendFormField<Client>(client,(c) => c.Pref);
            }
            else {
                // Any state other than C or I, including Dispense, is written as not registered.
                tb.Append("non immatriculé" + strGenre );
            }
        }

        /// <summary>
        /// Méthode GetNomDepartementPM
        /// </summary>
        /// <param name="depart"></param>
        /// <param name="prefixe"></param>
        private static void GetNomDepartementPM(ref string depart,ref string prefixe) {
            // A blank name becomes the placeholder with the default prefix "de ", which the lookup
            // below then keeps because the placeholder matches no department.
            if (string.IsNullOrWhiteSpace(depart)) {
                depart = ChaineVide;
                prefixe = "de ";
            }
            string strDepart = depart.Trim().ToUpper();
            // The lookup is tried first with the uppercased name, then with every É replaced by E,
            // so both accented and plain spellings can match.
            string byPassStrDepart = strDepart.Replace("É", "E");// by-pass
            Tauxe tau = Tauxe.GetTauxeFromNomDep(strDepart) ?? Tauxe.GetTauxeFromNomDep(byPassStrDepart);
            if (tau != null) {
                prefixe = tau.TxAccord;
                // The agreement prefix gets a trailing space unless it ends with an apostrophe, so
                // an elided prefix sits directly against the name and a full prefix is followed by
                // a space.
                if (prefixe.Last() != '\'') prefixe += " ";
                depart = tau.NomDepartement?.Trim();                
            }
        }

        /// <summary>
        /// Méthode RechercherConjointPP
        /// </summary>
        /// <param name="client"></param>
        /// <param name="isPacse"></param>
        /// <returns></returns>
        private static ZalsaRen.WinNotaires.Business.Client RechercherConjointPP(ZalsaRen.WinNotaires.Business.Client client, out Boolean isPacse) {
            // isPacse becomes true only when the numeric value of client.Situation is in the
            // listed set, a civil-status record exists, that record's numeric situation equals the
            // PACS value minus three, and IsPaxRompuPP returns false for it.
            isPacse = false;
            Int32 situation;
            ZalsaRen.WinNotaires.Business.EvenementEtatCivil evenEtatCivil = client.FicheSituationMatrimoniale;
            var situationPacBis = new List<Int32> { 2, 3, 5, 6, 9 };
            // In that case the local situation value is replaced by the PACS enum value before the
            // comparison below.
            if (situationPacBis.Contains((Int32) client.Situation)) {
                situation = (Int32) SituationMatrimonialeClient.PACS;

                // The PACS value minus three is compared with the civil-status event type through
                // their numeric values.
                if (evenEtatCivil != null && (Int32) evenEtatCivil.Situation == situation - 3 && !IsPaxRompuPP(evenEtatCivil)) {
                    isPacse = true;
                }
            }
            else situation = (Int32) client.Situation;
            // The partner is returned only when both the civil-status record and client.Conjoint
            // exist. Otherwise null is returned, while isPacse keeps the value computed above.
            if (evenEtatCivil == null || client.Conjoint == null) return null;
            return client.Conjoint;
        }

        /// <summary>
        /// Méthode IsPaxRompuPP
        /// </summary>
        /// <param name="conjoint"></param>
        /// <returns></returns>
        private static Boolean IsPaxRompuPP(ZalsaRen.WinNotaires.Business.EvenementEtatCivil conjoint) {
            // True only when the event is a PACS and its CO_PETAT value equals 1.
            return conjoint.Situation == TypeEvenementEtatCivil.PACS && conjoint.CO_PETAT == 1;
        }

        /// <summary>
        /// Méthode RecupererLibelleSituation
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        private static string RecupererLibelleSituation(ZalsaRen.WinNotaires.Business.Client client) {
            // Maps the situation to a gendered French label through IsHomme. Any situation not
            // listed returns an empty string.
            string strSituation = string.Empty;
            bool isHomme = client.IsHomme;
            switch (client.Situation) {
                case SituationMatrimonialeClient.CelibataireMajeur:
                    strSituation = isHomme ? "célibataire majeur" : "célibataire majeure";
                    break;
                case SituationMatrimonialeClient.CelibataireMineur:
                    strSituation = isHomme ? "célibataire mineur" : "célibataire mineure";
                    break;
                case SituationMatrimonialeClient.Marie:
                    // Labels for partnered states end with "de " or "avec " so the partner's name
                    // can be appended directly.
                    strSituation = isHomme ? "époux de " : "épouse de ";
                    break;
                case SituationMatrimonialeClient.Veuf:
                    strSituation = isHomme ? "veuf de " : "veuve de ";
                    break;
                case SituationMatrimonialeClient.Divorce:
                    strSituation = isHomme ? "divorcé de " : "divorcée de ";
                    break;
                case SituationMatrimonialeClient.Separe:
                    strSituation = isHomme ? "séparé de corps de " : "séparée de corps de ";
                    break;
                case SituationMatrimonialeClient.VieMaritale:
                    strSituation = "vivant maritalement avec ";
                    break;
                case SituationMatrimonialeClient.PACS:
                    strSituation = "ayant conclu un pacte civil de solidarité avec ";
                    break;
            }
            return strSituation;
        }

        /// <summary>
        /// Méthode IsAdresseIdentique
        /// </summary>
        /// <param name="client1"></param>
        /// <param name="client2"></param>
        /// <returns></returns>
        private static bool IsAdresseIdentique(ZalsaRen.WinNotaires.Business.Client client1, ZalsaRen.WinNotaires.Business.Client client2) {
            // All five address parts must match under strings.CaseInsensitiveComparer; a single
            // difference, such as in Adresse2, makes the addresses count as different.
            return strings.CaseInsensitiveComparer(client1.Adresse1, client2.Adresse1) &&
                   strings.CaseInsensitiveComparer(client1.Adresse2, client2.Adresse2) &&
                   strings.CaseInsensitiveComparer(client1.Pays, client2.Pays) && strings.CaseInsensitiveComparer(client1.CodePostal, client2.CodePostal) &&
                   strings.CaseInsensitiveComparer(client1.Ville, client2.Ville);
        }

        /// <summary>
        /// Méthode IsAdresseFrancaise
        /// </summary>
        /// <param name="pays"></param>
        /// <returns></returns>
        private static bool IsAdresseFrancaise(string pays) {
            // A blank country counts as French, so records with no country use the French
            // city-and-postal-code layout.
            if (string.IsNullOrWhiteSpace(pays)) return true;
            if (strings.CaseInsensitiveComparer(pays, ChaineFrance)) return true;
            return false;
        }

        /// <summary>
        /// Méthode Vide
        /// </summary>
        /// <param name="chaine"></param>
        /// <returns></returns>
        private static String Vide(String chaine) {
            // A null, empty or whitespace-only value becomes "++++"; any other value is returned
            // unchanged, without trimming.
            if (string.IsNullOrWhiteSpace(chaine)) return ChaineVide;
            return chaine;
        }

        /// <summary>
        /// Méthode isMentionPacs
        /// </summary>
        /// <returns></returns>
        private static Boolean IsMentionPacs() {
            // Reads the global setting each time it is called, so a change takes effect on the
            // next clause drafted.
            return Parametres.IsMentionPacs;
        }

        /// <summary>
        /// Méthode AccordArticleSeul
        /// </summary>
        /// <param name="article"></param>
        /// <param name="nom"></param>
        /// <returns></returns>
        private static String AccordArticleSeul(String article, String nom) {
            // Blank names keep the standard form, so an empty city gives "de " rather than "d'".
            String patternRetour = article + " "; //pattern standard
            if (string.IsNullOrWhiteSpace(nom)) return patternRetour;
            char premCharNom = char.ToLower(nom.First());
            // Only the article "de" is elided. For example "de" with "Orléans" returns "d'" with
            // no space, while "de" with "Paris" returns "de ".
            if (article == "de" && LettresApostrophe.Contains(premCharNom)) return "d'";
            return patternRetour;
        }

        /// <summary>
        /// Méthode AccordPluriel
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns></returns>
        private static String AccordPluriel(decimal nombre) {
            // Strictly greater than 1, so 0 and 1 both stay singular and 2 gives "s".
            return (nombre > 1 ? "s" : "");
        }

        /// <summary>
        /// Méthode AccordNombreGenre
        /// </summary>
        /// <param name="nombreEnLettre"></param>
        /// <param name="genre"></param>
        /// <returns></returns>
        private static String AccordNombreGenre(String nombreEnLettre, String genre) {
            // For "F", a word ending in "un" gets an "e", so "vingt et un" becomes "vingt et une".
            // The length check keeps Substring from running on strings shorter than two
            // characters.
            if (genre == "F" && nombreEnLettre.Length >= 2 && nombreEnLettre.Substring(nombreEnLettre.Length - 2) == "un")
                return nombreEnLettre + "e";
            return nombreEnLettre;
        }

        /// <summary>
        /// Méthode RedigerAdresse
        /// </summary>
        /// <param name="client"></param>
        /// <param name="nomTable"></param>
        /// <returns></returns>
        public static String RedigerAdresse(ZalsaRen.WinNotaires.Business.Client client, String nomTable) {
            // French layout: city field, then the postal code in brackets unless it is blank or
            // the setting hides it. Foreign layout: city field followed by the country in
            // brackets.
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            if (IsAdresseFrancaise(client.Pays)) {
                tb.Append(RedigerVillePostPP(client.Ville, nomTable + FieldCliVille, nomTable + FieldCliCodePostal, client));
                if (!string.IsNullOrWhiteSpace(client.CodePostal)) tb.Append(RedigerCodePostPP(client.CodePostal, nomTable + FieldCliCodePostal, nomTable + FieldCliVille, client));
            }
            else {
                // Foreign values are passed unchanged without Vide, so a blank foreign city leaves
                // an empty field rather than "++++".
                tb.AppendCustomFormField(nomTable + FieldCliVille, client.Ville, client.Id);
                tb.Append(" (");
                tb.AppendCustomFormField(nomTable + FieldCliPays, client.Pays, client.Id);
                tb.Append(")");
            }

            // The street lines always follow a comma, with Adresse2 added after a space only when
            // it is not blank.
            tb.Append(", ");
            tb.AppendCustomFormField(nomTable + FieldCliAdresse1, client.Adresse1, client.Id);
            if (!string.IsNullOrWhiteSpace(client.Adresse2)) {
                tb.Append(" ");
                tb.AppendCustomFormField(nomTable + FieldCliAdresse2, client.Adresse2, client.Id);
            }
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerVillePostPP
        /// </summary>
        /// <param name="ville"></param>
        /// <param name="fieldVille"></param>
        /// <param name="fieldCodePostal"></param>
        /// <param name="client"></param>
        /// <returns></returns>
        private static String RedigerVillePostPP(string ville, string fieldVille, string fieldCodePostal, ZalsaRen.WinNotaires.Business.Client client) {
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            // With no field name the city is written as plain text. Otherwise it becomes a field,
            // and when a postal-code field name exists the builder also receives a "CP:" code
            // built by RtfTools.XmlFieldCode from that field and the client Id.
            if (string.IsNullOrWhiteSpace(fieldVille)) tb.Append(Vide(ville));
            else {
                //Acte CLI et PM : CLI.COMMUNE , Client.CodePostal
                if (!string.IsNullOrWhiteSpace(fieldCodePostal)) tb.AppendCustomFormField(fieldVille, Vide(ville), client.Id, 0, 0, "CP:" + RtfTools.XmlFieldCode(fieldCodePostal, client.Id));
                else tb.AppendCustomFormField(fieldVille, Vide(ville), client.Id);
            }
            tb.Trim();
            return tb.ToString();
        }

        /// <summary>
        /// Méthode RedigerCodePostPP
        /// </summary>
        /// <param name="codePostal"></param>
        /// <param name="fieldCodePostal"></param>
        /// <param name="fieldVille"></param>
        /// <param name="client"></param>
        /// <returns></returns>
        private static String RedigerCodePostPP(string codePostal, string fieldCodePostal, string fieldVille, ZalsaRen.WinNotaires.Business.Client client) {
            // When Parametres.CodePostauxNonPrecise is set, no postal code is written at all, not
            // even the brackets.
            if (ZalsaRen.WinNotaires.Business.Parametres.CodePostauxNonPrecise) return string.Empty;
            var tb = new ZalsaRen.Common.Text.WinnotTextBuilder();
            // The bracketed code either stands as plain text or is a field. In the field case a
            // "V:" code from RtfTools.XmlFieldCode points back to the city field, mirroring the
            // "CP:" code in RedigerVillePostPP.
            tb.Append(" (");
            if (string.IsNullOrWhiteSpace(fieldCodePostal)) tb.Append(Vide(codePostal));
            else {
                if (!string.IsNullOrWhiteSpace(fieldVille)) tb.AppendCustomFormField(fieldCodePostal, Vide(codePostal), client.Id, 0, 0, "V:" + RtfTools.XmlFieldCode(fieldVille, client.Id));
                else tb.AppendCustomFormField(fieldCodePostal, Vide(codePostal), client.Id);
            }
            tb.Append(")");

            return tb.ToString();
        }
        #endregion
    }
}
