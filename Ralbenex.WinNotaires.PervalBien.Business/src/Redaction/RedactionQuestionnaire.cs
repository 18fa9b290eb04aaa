/*
 * Fills Word questionnaire templates with property or client data and returns the path of a filled
 * copy. Each public WriteQuestionnaire overload gets a template path from an enum through
 * GetQuestionnairePath. It then opens the template in Word and saves it under a new .rtf name
 * through GetDocument, writes form fields, and finishes with EndWriting and wordApp.Quit. The
 * property overload first calls the shared address writer, then passes control to one
 * type-specific writer; several writers reuse WriteIConstruction, WriteLogement, WriteLots or
 * WriteCommunAgricole for field groups that more than one property type shares. A null return
 * means Word, a template path or the saved copy was not available, while a missing template file
 * or temporary folder raises ApplicationException.
 */
using System;
using System.Linq;
using System.IO;
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.PervalBien.Business.Redaction
{
    /// <summary>
    /// Classe pour la gestion de la rédaction des documents Perval Bien.
    /// </summary>
    public static class RedactionQuestionnaire
    {
        #region Méthodes statiques

        #region Accesseurs

        /// <summary>
        /// Retourne le chemin du document à aller chercher en fonction du type de redaction.
        /// </summary>
        /// <param name="typeRedaction">Le type de redaction.</param>
        /// <returns>Le chemin du document à aller chercher.</returns>
        public static string GetQuestionnairePath(NatureQuestionnairePerval typeRedaction)
        {
            // Maps a questionnaire nature to its template path. A value with no case here, such as
            // DescriptifBien, returns null, and WriteQuestionnaire then returns null without
            // opening a template.
            switch (typeRedaction)
            {
                case NatureQuestionnairePerval.Acquereur: return Helper.QuestionnaireAcquereur;
                case NatureQuestionnairePerval.VendeurAppartement: return Helper.QuestionnaireVendeurAppartement;
                case NatureQuestionnairePerval.VendeurMaison: return Helper.QuestionnaireVendeurMaison;
                default: return null;
            }
        }

        /// <summary>
        /// Retourne le chemin du document à aller chercher en fonction du type de bien.
        /// </summary>
        /// <param name="enumTypeBienPerval">Le type de bien.</param>
        /// <returns>Le chemin du document à aller chercher.</returns>
        public static string GetQuestionnairePath(EnumTypeBienPerval enumTypeBienPerval)
        {
            // Maps a property type to its descriptive form path. The eight cases match the eight
            // cases of the writer switch in WriteQuestionnaire, so any type that gets a path also
            // gets a type-specific writer. Any other value returns null and stops the write early.
            switch (enumTypeBienPerval)
            {
                case EnumTypeBienPerval.BienAgricole: return Helper.FormulaireDescriptifAgricole;
                case EnumTypeBienPerval.AppartementIndividuel: return Helper.FormulaireDescriptifAppartement;
                case EnumTypeBienPerval.GarageIndividuel: return Helper.FormulaireDescriptifGarage;
                case EnumTypeBienPerval.ImmeubleEntier: return Helper.FormulaireDescriptifImmeuble;
                case EnumTypeBienPerval.LocalActivite: return Helper.FormulaireDescriptifLocalActivite;
                case EnumTypeBienPerval.MaisonIndividuelle: return Helper.FormulaireDescriptifMaison;
                case EnumTypeBienPerval.BienViticole: return Helper.FormulaireDescriptifViticole;
                case EnumTypeBienPerval.TerrainNonAgricole: return Helper.FormulaireDescriptifTerrain;
                default: return null;
            }
        }

        #endregion

        #region Write

        /// <summary>
        /// Fills the descriptive form for one property and returns the path of the saved copy, or
        /// null when Word, the template path or the copy is missing. The order matters: open and
        /// copy, write the fields, then EndWriting (which saves and closes), and Quit only after
        /// that, so the document is saved before Word is shut down.
        /// </summary>
        public static string WriteQuestionnaire(IPervalObject iPervalObject)
        {
            // A null object is treated as an error and throws, unlike the null returns below,
            // which only mean the form could not be produced.
            if (iPervalObject == null) throw new ApplicationException("Aucun objet à rédiger.");

            var wordApp = WordApplication.GetApplication();

            // Without a Word instance nothing can be opened, so the method returns null before any
            // path lookup.
            if (wordApp == null) return null;

            // Récupération du chemin du document à aller chercher.
            var fileToGet = GetQuestionnairePath(iPervalObject.TypeBienPerval);

            if (fileToGet == null) return null;

            string tempPath;

            // Récupération du document.
            var doc = GetDocument(wordApp, fileToGet, out tempPath);

            // GetDocument sets tempPath before it tries the save, so a failed save gives a path
            // but a null document. Both values are checked so that the writers never receive a
            // null document.
            if (string.IsNullOrEmpty(tempPath) || doc == null) return null;

            #region Ecriture

            // On redige les éléments communs a tous les biens.
            WriteElementsCommunsBien(doc, iPervalObject);

            // Each case casts ActiveObject with as. If the active object is not the type that
            // TypeBienPerval announces, the cast yields null and the writer returns at its own
            // null check. The form then carries only the address fields written above.
            switch (iPervalObject.TypeBienPerval)
            {
                case EnumTypeBienPerval.AppartementIndividuel:
                    WriteAppartement(doc, iPervalObject.DetailsPerval.ActiveObject as Appartement);
                    break;
                case EnumTypeBienPerval.BienAgricole:
                    WriteAgricole(doc, iPervalObject.DetailsPerval.ActiveObject as BienAgricole);
                    break;
                case EnumTypeBienPerval.BienViticole:
                    WriteViticole(doc, iPervalObject.DetailsPerval.ActiveObject as BienViticole);
                    break;
                case EnumTypeBienPerval.GarageIndividuel:
                    WriteGarage(doc, iPervalObject.DetailsPerval.ActiveObject as Garage);
                    break;
                case EnumTypeBienPerval.ImmeubleEntier:
                    WriteImmeuble(doc, iPervalObject.DetailsPerval.ActiveObject as Immeuble);
                    break;
                case EnumTypeBienPerval.LocalActivite:
                    WriteLocal(doc, iPervalObject.DetailsPerval.ActiveObject as Local);
                    break;
                case EnumTypeBienPerval.MaisonIndividuelle:
                    WriteMaison(doc, iPervalObject.DetailsPerval.ActiveObject as Maison);
                    break;
                case EnumTypeBienPerval.TerrainNonAgricole:
                    WriteTerrain(doc, iPervalObject.DetailsPerval.ActiveObject as TerrainNonAgricole);
                    break;
            }

            #endregion

            // On termine l'ecriture.
            EndWriting(doc);

            // On quit.
            wordApp.Quit();

            // The caller receives the path of the filled copy rather than the template path.
            return tempPath;
        }

        /// <summary>
        /// Fills a client questionnaire for the given nature, writing the clients into two numbered
        /// field sets. The steps run in the same order as in the property overload. A null array
        /// throws, and an empty array still produces a saved form in which no client fields are
        /// filled.
        /// </summary>
        public static string WriteQuestionnaire(Client[] clients, NatureQuestionnairePerval typeRedaction)
        {
            if (clients == null) throw new ApplicationException("Aucun objet à rédiger.");

            var wordApp = WordApplication.GetApplication();

            if (wordApp == null) return null;

            // Récupération du chemin du document à aller chercher.
            var fileToGet = GetQuestionnairePath(typeRedaction);

            if (fileToGet == null) return null;

            string tempPath;

            // Récupération du document.
            var doc = GetDocument(wordApp, fileToGet, out tempPath);

            if (string.IsNullOrEmpty(tempPath) || doc == null) return null;

            // DescriptifBien has no client writer, so for that nature the method returns null
            // instead of writing clients.
            switch (typeRedaction)
            {
                case NatureQuestionnairePerval.DescriptifBien: return null;
            }

            WriteElementCommunsClients(doc, clients);

            // On termine l'ecriture.
            EndWriting(doc);

            // On quit.
            wordApp.Quit();

            return tempPath;
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="BienViticole"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteViticole(WordDocument doc, BienViticole viticole)
        {
            // Shared agricultural buildings, surfaces and woods are written first through
            // WriteCommunAgricole, then the vine-specific fields. Each yes/no question follows one
            // rule: Oui ticks the field ending in Oui, Non ticks the one ending in Non, and any
            // other value ticks neither, so the question stays unanswered.
            if (viticole == null) return;

            WriteCommunAgricole(doc, viticole);

            // The Helper lookup turns the enum into a checkbox field name, or null when the value
            // has no box, in which case nothing is ticked.
            var signet = Helper.Signets.Viticole.GetSignetFromEnumTypeBienViticole(viticole.TypeBienViticole);

            if (signet != null) doc.SetFormFieldCheckBoxValue(signet, true);

            if (viticole.VignesOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceVignesOui", true);
            else if (viticole.VignesOni == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceVignesNon", true);

            // For AOC, VDQS and VQPRD only an Oui box exists here, so a Non value leaves the form
            // unchanged.
            if (viticole.AocOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAocOui", true);

            if (viticole.VdqsOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceVdqsOui", true);

            if (viticole.VqprdOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceVqprdOui", true);

            // The UI strings are written only when non-empty, so a property with no appellation or
            // grape variety leaves these text fields alone.
            if (!string.IsNullOrEmpty(viticole.AppellationsUiString))
                doc.SetFormFieldText("Appellations", viticole.AppellationsUiString);

            if (viticole.MarqueOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceMarqueOui", true);
            else if (viticole.MarqueOni == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceMarqueNon", true);

            if (!string.IsNullOrEmpty(viticole.LibelleMarqueVendue))
                doc.SetFormFieldText("LibelleMarque", viticole.LibelleMarqueVendue);

            // Nullable numbers are written with ToString only when they hold a value; null skips
            // the field.
            if (viticole.SurfaceVignes != null) doc.SetFormFieldText("SurfaceVignes", viticole.SurfaceVignes.ToString());

            if (!string.IsNullOrEmpty(viticole.CepagesUiString))
                doc.SetFormFieldText("Cepages", viticole.CepagesUiString);

            if (viticole.AgeMoyenVignes != null) doc.SetFormFieldText("AgeMoyenVignes", viticole.AgeMoyenVignes.ToString());

            if (viticole.ArrachageImminent4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("ArrachageOui", true);
            else if (viticole.ArrachageImminent4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("ArrachageNon", true);

            if (viticole.TauxRaisinsRouges != null)
                doc.SetFormFieldText("TauxRaisinsRouges", viticole.TauxRaisinsRouges.ToString());

            if (viticole.TauxRaisinsBlancs != null)
                doc.SetFormFieldText("TauxRaisinsBlancs", viticole.TauxRaisinsBlancs.ToString());

            if (viticole.VinifiePropriete4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("VinifiePropOui", true);
            else if (viticole.VinifiePropriete4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("VinifiePropNon", true);

            if (viticole.TerresAVignesOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("TerresAVignesOui", true);
            else if (viticole.TerresAVignesOni == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("TerresAVignesNon", true);

            if (viticole.TerresZoneAppellationOni == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("TerresZoneAppelOui", true);
            else if (viticole.TerresZoneAppellationOni == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("TerresZoneAppelNon", true);

            if (viticole.SurfaceTerresAVigne != null)
                doc.SetFormFieldText("SurfaceTerresAVigne", viticole.SurfaceTerresAVigne.ToString());

            if (viticole.PresenceTerresAgricoles4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresTerresAgriOui", true);
            else if (viticole.PresenceTerresAgricoles4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresTerresAgriNon", true);

            if (viticole.SurfaceTotalBois != null)
                doc.SetFormFieldText("SurfaceTotalBois", viticole.SurfaceTotalBois.ToString());
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="TerrainNonAgricole"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteTerrain(WordDocument doc, TerrainNonAgricole terrain)
        {
            // Terrain writes no construction date, unlike the building writers, and fills only its
            // surfaces, its demolition question and two Helper-mapped choices.
            if (terrain == null) return;

            if (terrain.SurfaceHorsOeuvre != null)
                doc.SetFormFieldText("SurfaceHorsOeuvre", terrain.SurfaceHorsOeuvre.ToString());

            if (terrain.LargeurFacade != null) doc.SetFormFieldText("LargeurFacade", terrain.LargeurFacade.ToString());

            if (terrain.TauxCOS != null) doc.SetFormFieldText("TauxCOS", terrain.TauxCOS.ToString());

            if (terrain.BatimentADemolir == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("BatimentADemolirOui", true);
            else if (terrain.BatimentADemolir == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("BatimentADemolirNon", true);

            // The viability and land-use plan choices each go through a Helper lookup that returns
            // a field name or null; null ticks nothing.
            var viabilite = Helper.Signets.Terrain.Viabilite.GetSignetFromEnumViabilite(terrain.Viabilite);

            if (viabilite != null) doc.SetFormFieldCheckBoxValue(viabilite, true);

            var pos = Helper.Signets.Terrain.PlanOccupationSol.GetSignetFromEnumPOS(terrain.PlanOccupationSol);

            if (pos != null) doc.SetFormFieldCheckBoxValue(pos, true);
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="Local"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteLocal(WordDocument doc, Local local)
        {
            // Writes the construction date or period first through WriteIConstruction, then the
            // business-premises fields.
            if (local == null) return;

            WriteIConstruction(doc, local);

            if (local.EtageLocalPrincipal != null)
                doc.SetFormFieldText("EtageLocalPrincipal", local.EtageLocalPrincipal.ToString());

            // Cellar, storeroom, cellier and parking area are single boxes ticked only on Oui. The
            // lift and measurement questions below have separate Oui and Non boxes.
            if (local.PresenceCave4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceCave", true);

            if (local.PresenceReserve4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceReserve", true);

            if (local.PresenceCellier4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceCellier", true);

            if (local.PresenceAireStationnement == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAireStat", true);

            if (local.PresenceAscenseur4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAscenseurOui", true);
            else if (local.PresenceAscenseur4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceAscenseurNon", true);

            if (local.SurfaceLocalPrincipal != null)
                doc.SetFormFieldText("SurfaceLocalPrinc", local.SurfaceLocalPrincipal.ToString());

            if (local.MetreProfessionnel4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("MetreProfOui", true);
            else if (local.MetreProfessionnel4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("MetreProfNon", true);

            // SurfaceCadastraleTotale is a plain decimal with no null, so zero acts as "not set"
            // and skips the field; a true surface of 0 is therefore never written.
            if (local.SurfaceCadastraleTotale != decimal.Zero)
                doc.SetFormFieldText("SurfaceCadastrale", local.SurfaceCadastraleTotale.ToString());

            if (local.SurfaceTerrain != null) doc.SetFormFieldText("SurfaceTerrain", local.SurfaceTerrain.ToString());

            // The usage choice ticks at most one box, found through the Helper lookup.
            var usage = Helper.Signets.Local.Usage.GetSignetFromEnumUsageLocal(local.Usage);

            if (usage != null) doc.SetFormFieldCheckBoxValue(usage, true);
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="Immeuble"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteImmeuble(WordDocument doc, Immeuble immeuble)
        {
            // Writes the construction date or period first, then building counts and yes/no
            // answers.
            if (immeuble == null) return;

            WriteIConstruction(doc, immeuble);

            if (immeuble.Sdhop != null) doc.SetFormFieldText("Sdhop", immeuble.Sdhop.ToString());

            // The lift question uses the same PresenceAscenseurOui and PresenceAscenseurNon field
            // names as WriteLocal, since each template carries its own fields.
            if (immeuble.PresenceAscenseur == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAscenseurOui", true);
            else if (immeuble.PresenceAscenseur == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceAscenseurNon", true);

            if (immeuble.ChauffageCentral4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceChaufOui", true);
            else if (immeuble.ChauffageCentral4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceChaufNon", true);

            if (immeuble.AireStationnement4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAireStatOui", true);
            else if (immeuble.AireStationnement4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceAireStatNon", true);

            if (immeuble.NombreBatiments != null)
                doc.SetFormFieldText("NombreBatiments", immeuble.NombreBatiments.ToString());

            // NombreNiveauxSupp and NombreNiveauxInf go to the main-building level fields, and the
            // Secondaire pair below goes to the secondary-building ones.
            if (immeuble.NombreNiveauxSupp != null)
                doc.SetFormFieldText("NbrNivElevBatPrinc", immeuble.NombreNiveauxSupp.ToString());

            if (immeuble.NombreNiveauxInf != null)
                doc.SetFormFieldText("NbrNivSsBatPrinc", immeuble.NombreNiveauxInf.ToString());

            if (immeuble.NombreLogements != null)
                doc.SetFormFieldText("NombreLogements", immeuble.NombreLogements.ToString());

            if (immeuble.NombreLocauxActivite != null)
                doc.SetFormFieldText("NombreLocauxActivite", immeuble.NombreLocauxActivite.ToString());

            if (immeuble.NombreNiveauxSuppSecondaire != null)
                doc.SetFormFieldText("NbrNivElevBatSec", immeuble.NombreNiveauxSuppSecondaire.ToString());

            if (immeuble.NombreNiveauxInfSecondaire != null)
                doc.SetFormFieldText("NbrNivSsBatSec", immeuble.NombreNiveauxInfSecondaire.ToString());

            if (immeuble.NombreParking != null)
                doc.SetFormFieldText("NombreParking", immeuble.NombreParking.ToString());

            var usage = Helper.Signets.Immeuble.Usage.GetSignetFromEnumUsageImmeuble(immeuble.Usage);

            if (usage != null) doc.SetFormFieldCheckBoxValue(usage, true);

            if (immeuble.SurfaceBatieSol != null)
                doc.SetFormFieldText("SurfaceBatieSol", immeuble.SurfaceBatieSol.ToString());
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="Garage"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteGarage(WordDocument doc, Garage garage)
        {
            // A garage gets its first lot number through WriteLots and its construction date or
            // period through WriteIConstruction before its own fields.
            if (garage == null) return;

            WriteLots(doc, garage);
            WriteIConstruction(doc, garage);

            var typeGarage = Helper.Signets.Garage.TypeGarage.GetSignetFromEnumTypeGarage(garage.TypeGarage);

            if (typeGarage != null) doc.SetFormFieldCheckBoxValue(typeGarage, true);

            if (garage.NombrePlaces != null) doc.SetFormFieldText("NombrePlaces", garage.NombrePlaces.ToString());

            if (garage.SurfaceGarage != null) doc.SetFormFieldText("Surface", garage.SurfaceGarage.ToString());

            // Etage, NombrePlaces and Surface are written only when set.
            if (garage.Etage != null) doc.SetFormFieldText("Etage", garage.Etage.ToString());
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="BienAgricole"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteAgricole(WordDocument doc, BienAgricole agricole)
        {
            // Writes the agricultural fields shared with wine-growing properties first, then the
            // agricultural-only choices.
            if (agricole == null) return;

            WriteCommunAgricole(doc, agricole);

            var typeBienAgricole = Helper.Signets.Agricole.TypeBienAgricole.GetSignetFromEnumTypeBienAgricole(agricole.TypeBienAgricole);

            if (typeBienAgricole != null) doc.SetFormFieldCheckBoxValue(typeBienAgricole, true);

            if (agricole.PresenceTerresAgricoles == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceTerAgriOui", true);
            else if (agricole.PresenceTerresAgricoles == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceTerAgriNon", true);

            // Every checked land type ticks its own box, so several can be ticked at once;
            // unchecked entries are skipped.
            foreach (var typeTerres in agricole.TypeTerresUi.Where(o => o.IsChecked))
            {
                var signet = Helper.Signets.Agricole.TypeTerres.GetSignetFromEnumTypeTerres(typeTerres.EnumMember.Value);

                if (signet != null) doc.SetFormFieldCheckBoxValue(signet, true);
            }

            // Production rights are a single choice mapped to at most one box.
            var droitsAproduire = Helper.Signets.Agricole.DroitsAProduire.GetSignetFromEnumDroitProduire(agricole.DroitsAProduire);

            if (droitsAproduire != null) doc.SetFormFieldCheckBoxValue(droitsAproduire, true);

            // Wood types follow the same rule as land types: one box per checked entry.
            foreach (var typeBois in agricole.TypeBoisUi.Where(o => o.IsChecked))
            {
                var signet = Helper.Signets.Agricole.TypeBois.GetSignetFromEnumTypeBois(typeBois.EnumMember.Value);
                
                if (signet != null) doc.SetFormFieldCheckBoxValue(signet, true);
            }
        }

        /// <summary>
        /// Fills the fields shared by agricultural and wine-growing properties; both WriteAgricole
        /// and WriteViticole call it before their own fields. A null argument returns without
        /// writing.
        /// </summary>
        private static void WriteCommunAgricole(WordDocument doc, DetailBienAbstractAgricole abstractAgricole)
        {
            if (abstractAgricole == null) return;

            if (abstractAgricole.BatimentPourHabitation == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("BatPourHabitOui", true);
            else if (abstractAgricole.BatimentPourHabitation == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("BatPourHabitNon", true);

            if (abstractAgricole.BatimentPourExploitation == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("BatPourExploitOui", true);
            else if (abstractAgricole.BatimentPourExploitation == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("BatPourExploitNon", true);

            // Built-plot and farmland surfaces are written only when set, through ToString.
            if (abstractAgricole.SurfaceParcellesBaties != null) doc.SetFormFieldText("SurfParcellesBaties", abstractAgricole.SurfaceParcellesBaties.ToString());

            if (abstractAgricole.SurfaceTerresAgricoles != null)
                doc.SetFormFieldText("SurfaceTerresAgricol", abstractAgricole.SurfaceTerresAgricoles.ToString());

            if (abstractAgricole.PresenceBois == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceBoisOui", true);
            else if (abstractAgricole.PresenceBois == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceBoisNon", true);

            if (abstractAgricole.SurfaceTotalBois != null)
                doc.SetFormFieldText("SurfaceTotalBois", abstractAgricole.SurfaceTotalBois.ToString());
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="Appartement"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteAppartement(WordDocument doc, Appartement appartement)
        {
            // WriteIConstruction and WriteLogement fill the fields an apartment shares with a
            // house, then the apartment-specific fields follow.
            if (appartement == null) return;

            WriteIConstruction(doc, appartement);
            WriteLogement(doc, appartement);

            var typeAppartement = Helper.Signets.Appartement.TypeAppartement.GetSignetFromEnumTypeAppartement(appartement.TypeAppartement);

            if (typeAppartement != null) doc.SetFormFieldCheckBoxValue(typeAppartement, true);

            // The NombreNiveau field name is shared with WriteMaison, which fills it from
            // NombreNiveau4_1 instead.
            if (appartement.NombreNiveau != null) doc.SetFormFieldText("NombreNiveau", appartement.NombreNiveau.ToString());

            if (appartement.NombreChambreService != null)
                doc.SetFormFieldText("NombreChambreService", appartement.NombreChambreService.ToString());

            if (appartement.NombreCaves != null) doc.SetFormFieldText("NombreCaves", appartement.NombreCaves.ToString());

            if (appartement.PresenceLoggia4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceLoggiaOui", true);
            else if (appartement.PresenceLoggia4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceLoggiaNon", true);
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="Maison"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteMaison(WordDocument doc, Maison maison)
        {
            // Writes the construction date or period and the shared dwelling fields, then the
            // house-specific answers.
            if (maison == null) return;

            WriteIConstruction(doc, maison);
            WriteLogement(doc, maison);

            var typeMaison = Helper.Signets.Maison.TypeMaison.GetSignetFromEnumTypeMaison(maison.TypeMaison);

            if (typeMaison != null) doc.SetFormFieldCheckBoxValue(typeMaison, true);

            if (maison.NombreNiveau4_1 != null) doc.SetFormFieldText("NombreNiveau", maison.NombreNiveau4_1.ToString());

            // The outbuilding count is written only on Oui. With Non or no answer, NbDependance
            // stays unwritten even when NombreBatiments holds a value.
            if (maison.PresenceDependance4_1 == EnumOni.Oui)
            {
                doc.SetFormFieldCheckBoxValue("DependanceOui", true);

                if (maison.NombreBatiments != null) doc.SetFormFieldText("NbDependance", maison.NombreBatiments.ToString());
            }
            else if (maison.PresenceDependance4_1 == EnumOni.Non)
            {
                doc.SetFormFieldCheckBoxValue("DependanceNon", true);
            }

            if (maison.PresenceSousSol4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceSousSolOui", true);
            else if (maison.PresenceSousSol4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceSousSolNon", true);

            if (maison.PresenceCave4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceCaveOui", true);
            else if (maison.PresenceCave4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceCaveNon", true);

            if (maison.PresenceTennis4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceTennisOui", true);
            else if (maison.PresenceTennis4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceTennisNon", true);

            if (maison.PresenceEtang4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceEtangOui", true);
            else if (maison.PresenceEtang4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceEtangNon", true);

            if (maison.PresenceAnneau4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceAnneauOui", true);
            else if (maison.PresenceAnneau4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceAnneauNon", true);

            // EnumOrientation._ stands for no orientation and skips the field. Any other value is
            // written as the text returned by GetDescription, not as the enum name.
            if (maison.Orientation != EnumOrientation._)
                doc.SetFormFieldText("Orientation", maison.Orientation.GetDescription());

            if (maison.MetreProfessionnel4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("MetreProfOui", true);
            else if (maison.MetreProfessionnel4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("MetreProfNon", true);
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="DetailBienAbstractLogement"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteLogement(WordDocument doc, DetailBienAbstractLogement logement)
        {
            // Holds the dwelling fields shared by Appartement and Maison.
            if (logement == null) return;

            if (logement.SurfaceHabitable != null)
                doc.SetFormFieldText("SurfaceHabitable", logement.SurfaceHabitable.ToString());

            if (logement.NombrePiecesPrincipales != null)
                doc.SetFormFieldText("NbPiecesPrincipales", logement.NombrePiecesPrincipales.ToString());

            // The Inconnu flags take precedence over a stored count: when IsNombreSdbInconnu is
            // true the field is skipped even if NombreSdb has a value. The parking count below
            // follows the same rule.
            if (!logement.IsNombreSdbInconnu && logement.NombreSdb != null)
                doc.SetFormFieldText("NombreSdb", logement.NombreSdb.ToString());

            if (logement.NombreWc != null) doc.SetFormFieldText("NombreWc", logement.NombreWc.ToString());

            if (!logement.IsNombreParkingInconnu && logement.NombreParking != null)
                doc.SetFormFieldText("NombreParking", logement.NombreParking.ToString());

            if (logement.PresenceJardin4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceJardinOui", true);
            else if (logement.PresenceJardin4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceJardinNon", true);

            if (logement.PresenceTerrasse4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceTerrasseOui", true);
            else if (logement.PresenceTerrasse4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceTerrasseNon", true);

            if (logement.PresenceBalcon4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceBalconOui", true);
            else if (logement.PresenceBalcon4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceBalconNon", true);

            if (logement.PresenceCellier4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceCellierOui", true);
            else if (logement.PresenceCellier4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceCellierNon", true);

            if (logement.PresenceGrenier4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresenceGrenierOui", true);
            else if (logement.PresenceGrenier4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresenceGrenierNon", true);

            // Each Helper lookup in this method maps an enum to one checkbox name or to null, and
            // null ticks nothing.
            var typeEnergie = Helper.Signets.CommunLogement.TypeEnergiePrincipale.GetSignetFromEnumTypeEnergie(logement.TypeEnergie);

            if (typeEnergie != null) doc.SetFormFieldCheckBoxValue(typeEnergie, true);

            // Only the first checked renewable-energy entry is written. With solar and heat pump
            // both checked, only whichever comes first in the collection is ticked, unlike land
            // types in WriteAgricole. Any runs before First so that First is never called on a
            // collection with nothing checked.
            if (logement.EnergiesRenouvelables.Any(o => o.IsChecked))
            {
                var energieChecked = logement.EnergiesRenouvelables.First(o => o.IsChecked)
                    .EnumMember.Value;

                var signetEnergieRenouvelable = Helper.Signets.CommunLogement.TypeEnergieRenouvelable.GetSignetFromEnumEquipementEnergie(energieChecked);

                if (signetEnergieRenouvelable != null) doc.SetFormFieldCheckBoxValue(signetEnergieRenouvelable, true);
            }

            var typeMateriaux = Helper.Signets.CommunLogement.TypeMateriaux.GetSignetFromEnumTypeMateriaux(logement.TypeMateriaux);

            if (typeMateriaux != null) doc.SetFormFieldCheckBoxValue(typeMateriaux, true);

            var typeVitrage = Helper.Signets.CommunLogement.TypeVitrage.GetSignetFromEnumTypeVitrage(logement.TypeVitrage);

            if (typeVitrage != null) doc.SetFormFieldCheckBoxValue(typeVitrage, true);

            var etat = Helper.Signets.CommunLogement.Etat.GetSignetFromEnumEtat(logement.Etat);

            if (etat != null) doc.SetFormFieldCheckBoxValue(etat, true);

            var usage = Helper.Signets.CommunLogement.Usage.GetSignetFromUsage(logement.Usage);

            if (usage != null) doc.SetFormFieldCheckBoxValue(usage, true);

            if (logement.LabelBBC == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("LabelBBCOui", true);
            else if (logement.LabelBBC == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("LabelBBCNon", true);

            if (logement.PresencePiscine4_1 == EnumOni.Oui)
                doc.SetFormFieldCheckBoxValue("PresencePiscineOui", true);
            else if (logement.PresencePiscine4_1 == EnumOni.Non)
                doc.SetFormFieldCheckBoxValue("PresencePiscineNon", true);

            // The energy and climate labels each tick at most one box.
            var etiquetteEnergie = Helper.Signets.CommunLogement.EtiquetteEnergie.GetSignetFromEnumEtiquetteEnergie(logement.EtiquetteEnergie);

            if (etiquetteEnergie != null) doc.SetFormFieldCheckBoxValue(etiquetteEnergie, true);

            var etiquetteClimat = Helper.Signets.CommunLogement.EtiquetteClimat.GetSignetFromEnumEtiquetteClimat(logement.EtiquetteClimat);

            if (etiquetteClimat != null) doc.SetFormFieldCheckBoxValue(etiquetteClimat, true);
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="IConstruction"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteIConstruction(WordDocument doc, IConstruction iConstruction)
        {
            // A construction year wins over a period. For example, "1975" fills AnneeConstruction
            // and ticks no period box; a null or empty year falls back to the period checkbox, if
            // the period maps to one.
            if (iConstruction == null) return;

            if (!string.IsNullOrEmpty(iConstruction.AnneeConstruction))
            {
                doc.SetFormFieldText("AnneeConstruction", iConstruction.AnneeConstruction);
            }
            else
            {
                var signetEpoqueConstruction = Helper.Signets.IConstruction.EpoqueConstruction.GetSignetFromEpoqueConstruction(iConstruction.EpoqueConstruction);

                if (signetEpoqueConstruction != null) doc.SetFormFieldCheckBoxValue(signetEpoqueConstruction, true);
            }
        }

        /// <summary>
        /// Fonction permettant de renseigner les informations d'un objet de type <see cref="ZalsaRen.WinNotaires.Business.Perval.DetailBienAbstractLots"/> dans le fichier word correspondant.
        /// </summary>
        private static void WriteLots(WordDocument doc, DetailBienAbstractLots abstractLots)
        {
            // Only the first lot number is written to NumerosLot. Any guards First, which would
            // throw on an empty collection, so a garage with no lots leaves the field alone.
            if (abstractLots == null) return;

            if (abstractLots.Lots.Any())
                doc.SetFormFieldText("NumerosLot", abstractLots.Lots.First());
        }

        /// <summary>
        /// Fonction permettant de conclure la redaction du document.
        /// </summary>
        private static void EndWriting(WordDocument doc)
        {
            // Ends every successful write in this order: default values, protection, save, close.
            // Protection is applied before Save so the saved copy is stored protected, and Close
            // comes last because the document is not used afterwards.
            doc.LoadFormFieldsDefaultValues();
            doc.ProtectWithoutFormFields();
            doc.Save();
            doc.Close();
        }

        #region Elements communs à TOUS les biens

        /// <summary>
        /// Fonction permettant de renseigner les informations communes a tous les biens.
        /// </summary>
        private static void WriteElementsCommunsBien(WordDocument doc, IPervalObject iPervalObject)
        {
            // A null object writes nothing.
            if (iPervalObject == null) return;

            var adresseCollection = iPervalObject.Adresses;

            // A non-empty address collection wins, and its main address fills six fields. Without
            // addresses, a Bien falls back to its own postcode, address line and city; any other
            // object gets no address at all.
            if (adresseCollection != null && adresseCollection.Count > 0)
            {
                var adresseToUse = adresseCollection.GetAdressePrincipale();

                doc.SetFormFieldText("ImmAdrNum", adresseToUse.VoieNumero);
                doc.SetFormFieldText("ImmAdrCompNum", adresseToUse.VoieExtension);
                doc.SetFormFieldText("ImmAdr", string.Format("{0}  {1}", adresseToUse.VoieType, adresseToUse.VoieNom));
                doc.SetFormFieldText("ImmAdrComp", adresseToUse.Ligne1);
                doc.SetFormFieldText("ImmAdrCP", adresseToUse.CodePostal);
                doc.SetFormFieldText("ImmAdrVil", adresseToUse.LibelleCommune);
            }
            else if (iPervalObject is Bien)
            {
                var bien = iPervalObject as Bien;

                doc.SetFormFieldText("ImmAdrCP", bien.CodePostal);
                doc.SetFormFieldText("ImmAdr", bien.Adresse);
                doc.SetFormFieldText("ImmAdrVil", bien.Ville);
            }
        }

        /// <summary>
        /// Assigns each client to field set 1 or 2. Cell 0 of slotsUtilises is never used; cells 1
        /// and 2 record which numbered set is already filled.
        /// </summary>
        private static void WriteElementCommunsClients(WordDocument doc, Client[] clients)
        {
            var slotsUtilises = new bool[3];

            foreach (var client in clients)
            {
                // The field slot is chosen by sex: men fill the fields suffixed 1, women those
                // suffixed 2; when that slot is already taken, the other slot is used.
                var index = client.IsHomme ? 1 : 2;

                // Since 3 - index swaps 1 and 2, two men give: the first takes 1, the second finds
                // 1 used and moves to 2. A third client finds both used, the swap lands on a
                // filled slot, and that client's values replace the earlier ones.
                if (slotsUtilises[index]) index = 3 - index;

                slotsUtilises[index] = true;

                WriteClientFromIndex(doc, client, index);
            }
        }

        /// <summary>
        /// Field names end with the slot number; for example, slot 2 writes CliNom2 and CliPren2.
        /// CliAdr receives address, postcode and city in one string, while CliCPn and CliViln
        /// receive the postcode and city alone.
        /// </summary>
        private static void WriteClientFromIndex(WordDocument doc, Client client, int index)
        {
            doc.SetFormFieldText(string.Format("CliAdr{0}", index), string.Format("{0} {1} {2}", client.Adresse1, client.CodePostal, client.Ville));
            doc.SetFormFieldText(string.Format("CliCPn{0}", index), client.CodePostal);
            doc.SetFormFieldText(string.Format("CliViln{0}", index), client.Ville);
            // ToShortDateString uses the current culture, so the birth date format follows the
            // machine's settings.
            doc.SetFormFieldText(string.Format("CliDtn{0}", index), client.DateNaissance.ToShortDateString());
            doc.SetFormFieldText(string.Format("CliNom{0}", index), client.Nom);
            doc.SetFormFieldText(string.Format("CliPren{0}", index), client.Prenom);
        }

        #endregion

        #region Autres

        /// <summary>
        /// Fonction permettant de récupérer le document et le copier dans le répertoire temporaire.
        /// </summary>
        /// <param name="wordApp">L'application word.</param>
        /// <param name="originalFile">Le fichier à copier.</param>
        /// <param name="tempPath">Le nom temporaire du fichier qui sera utilisé pour les saves.</param>
        private static WordDocument GetDocument(WordApplication wordApp, string originalFile, out string tempPath)
        {
            try
            {
                #region Vérification de l'existance du fichier

                // The template must exist before Word is asked to open it; a missing file raises
                // ApplicationException naming the path.
                if (!File.Exists(originalFile))
                {
                    throw new ApplicationException(string.Format("Le fichier {0} n'existe pas.", originalFile));
                }

                #endregion

                #region Ouverture du doc avec word

                var doc = wordApp.OpenDocument(originalFile, false, true, true);

                if (doc == null)
                {
                    // A null document from Word is turned into an exception, so a null result from
                    // this method only ever means a failed save.
                    throw new ApplicationException(string.Format("Le document {0} n'a pas pu être ouvert.", originalFile));
                }

                #endregion

                #region Copie dans le répertoire temporaire

                // On vérifit que le répertoire existe bien.
                if (!Directory.Exists(ParametresIni.RepertoireTemporaire))
                {
                    // The temporary folder from ParametresIni is checked before any file name is
                    // built; a missing folder raises ApplicationException.
                    throw new ApplicationException(string.Format("Le répertoire temporaire {0} n'existe pas.", ParametresIni.RepertoireTemporaire));
                }

                // Path.GetTempFileName creates an empty .tmp file and returns its name.
                // ChangeExtension then swaps the extension to rtf, so the save targets that .rtf
                // name rather than the .tmp file.
                tempPath = Path.ChangeExtension(Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetTempFileName()), "rtf");

                // A false save result returns null with tempPath already set; both
                // WriteQuestionnaire overloads check for both cases.
                return doc.SaveDocumentAs(tempPath) ? doc : null;

                #endregion
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
