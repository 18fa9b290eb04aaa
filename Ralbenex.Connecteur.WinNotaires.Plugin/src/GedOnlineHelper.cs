using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.GED.Metier;
using Ralbenex.WinNotaires.Business;

namespace Ralbenex.Connecteur.WinNotaires.Plugin
{
	internal static class GedOnlineHelper
	{
		public const string BIBLIOTHEQUE_MINUTES = "Minute";
		public const string BIBLIOTHEQUE_BRISTOL = "Bristol";
		public const string BIBLIOTHEQUE_DIVERS = "Divers";
		public const string BIBLIOTHEQUE_LIBERALITE = "Liberalite";
		public const string BIBLIOTHEQUE_IMMEUBLE = "Immeuble";
		public const string BIBLITHEQUE_COMPLEMENT_DOSSIER = "Complements_dossier";

		private const string INDEX_DOSSIER_INTITULE = "IntituleDossier";
		private const string INDEX_DOSSIER_ID = "IDDossier";
		private const string INDEX_CLIENT_NOMPRENOMS = "NomsPrenoms";
		private const string INDEX_CLIENT_DATENAISSANCE = "DateNaissance";
		private const string INDEX_ACTE_ID = "IDActe";
		private const string INDEX_ACTE_INTITULE = "IntituleActe";
		private const string INDEX_ACTE_DATESIGNATURE = "DateSignature";
		private const string INDEX_CLIENT_ID = "IDClient";
		private const string INDEX_INTITULE = "Intitule";
		private const string INDEX_DATECREATION = "DateCreation";
		private const string INDEX_IMMEUBLE_IDENTIFIANT = "IDImmeuble";
		private const string INDEX_IMMEUBLE_ADRESSE = "Adresse";




		public static bool InitGedConnection()
		{

			// With no GED Online configured the method returns false, but the callers ignore the
			// result and carry on with the previous connection settings.
			if (! Ralbenex.WinNotaires.Data.ParametresIni.HasGedOnline )
				return false;

            // Calcul du nom du serveur GEDONLINE via le paramètre du serveur GED
            string serverName = Ralbenex.WinNotaires.Data.ParametresIni.ServeurGedOnline;
            // Suppression de la partie après les deux points
            if (! string.IsNullOrEmpty(serverName))
            {
                // The host part is cut at the first ':', then at the first '/' and '\', so
                // "srv:1433", "srv/x" and "srv\INST" all give "srv".
                int slashIndex = serverName.IndexOf(":");
                if (slashIndex >= 0)
                    serverName = serverName.Substring(0, slashIndex);

                // Suppression des / et \
                slashIndex = serverName.IndexOf("/");
                if (slashIndex >= 0)
                    serverName = serverName.Substring(0, slashIndex);
                slashIndex = serverName.IndexOf(@"\");
                if (slashIndex >= 0)
                    serverName = serverName.Substring(0, slashIndex);

                // The instance name is always replaced by GEDONLINE, and the connection uses
                // Windows authentication.
                string connectionString = "Data Source=" + serverName + @"\GEDONLINE;Initial Catalog=GEDONLINE;Integrated security=True";
                ConnectionStringSettings cs = new ConnectionStringSettings("Ralbenex.GED", connectionString);

                //Parametrage du time out. Augmentation des temps d'attentes.
                // Changement pour 300 secondes (5 minutes)
                Ralbenex.Common.Data.DataManager.CommandTimeout = 300;
                // This sets static state shared by every later data call, so a change here affects
                // every library insert that follows.
                Ralbenex.Common.Data.DataManager.ApplicationDbConnectionString = cs;
            }
			// The method also returns true when the server name is empty, and in that case the
			// connection string is left unchanged.
			return true;
		}

		/// <summary>
		/// This returns silently when the file is missing. It throws ApplicationException when the
		/// library code is unknown.
		/// </summary>
		public static void InsertDocumentToDossier(IDossier dossier, string libelleDocument, string biblioGed, int nbPages, string cheminFichier)
		{
			if (!File.Exists(cheminFichier))
				return;

			InitGedConnection();

			// Création d'un nouveau document
			Document doc = CreateDocumentGed(libelleDocument, cheminFichier);

			// Récupération de la bibliotheque dont le code est passé en paramètre dans la ged
			Bibliotheque bibliotheque = GEDManager.ObtenirBibliothequeDeCode(biblioGed);
			// At this point the document has been created but not attached, so throwing here
			// leaves nothing in the library.
			if (bibliotheque == null)
				throw new ApplicationException(string.Format("GEDManager : Impossible de trouver la bibliotheque dont le code est '{0}'.", biblioGed));

			// Assignation du document a la bibliotheque
			bibliotheque.AjouterDocument(doc);

			// Chargement des metadonnées obligatoires sur le document
			bibliotheque.Champs = null;
			// Champs is set to null just before it is read, presumably so the field list comes
			// fresh from the library rather than from a cached copy.
			var metadataList = bibliotheque.Champs;
			if (metadataList != null)
			{
				// Assignation de l'id du dossier.
				AjouterIndex(doc, metadataList, INDEX_DOSSIER_ID, dossier.Identifiant);

				// Assignation du nom du dossier.
				AjouterIndex(doc, metadataList, INDEX_DOSSIER_INTITULE, dossier.Intitule);

				// Indne utilisé en double avec le suivant.
				AjouterIndex(doc, metadataList, INDEX_CLIENT_NOMPRENOMS, libelleDocument);

				// Assignation de l'intitule du doc.
				AjouterIndex(doc, metadataList, INDEX_INTITULE, libelleDocument);
			}

		}


		/// <summary>
		/// The dossier may be null, in which case only the deed, title and date indexes are set. A
		/// null acte throws on first use.
		/// </summary>
		public static void InsertDocumentToActe(IDossier dossier, IActe acte, string libelleDocument, string biblioGed, int nbPages, string cheminFichier)
		{
			if (!File.Exists(cheminFichier))
				return;

			InitGedConnection();

			// Création d'un nouveau document
			Document doc = CreateDocumentGed(libelleDocument, cheminFichier);

			// Récupération de la bibliotheque dont le code est passé en paramètre dans la ged
			Bibliotheque bibliotheque = GEDManager.ObtenirBibliothequeDeCode(biblioGed);
			if (bibliotheque == null)
				throw new ApplicationException(string.Format("GEDManager : Impossible de trouver la bibliotheque dont le code est '{0}'.", biblioGed));

			// Assignation du document a la bibliotheque
			bibliotheque.AjouterDocument(doc);

			// Chargement des metadonnées obligatoires sur le document
			bibliotheque.Champs = null;
			var metadataList = bibliotheque.Champs;
			if (metadataList != null)
			{
				if (dossier != null)
				{
					// Assignation de l'id du dossier.
					AjouterIndex(doc, metadataList, INDEX_DOSSIER_ID, dossier.Identifiant);

					// Assignation du nom du dossier.
					AjouterIndex(doc, metadataList, INDEX_DOSSIER_INTITULE, dossier.Intitule);

				}

				// Assignation de l'id de l'acte.
				AjouterIndex(doc, metadataList, INDEX_ACTE_ID, acte.Identifiant);

				// Assignation du nom de l'acte.
				AjouterIndex(doc, metadataList, INDEX_ACTE_INTITULE, acte.Intitule);

				// Assignation de l'intitule du doc.
				AjouterIndex(doc, metadataList, INDEX_INTITULE, libelleDocument);

				// Assignation de la date création du document.
				AjouterIndex(doc, metadataList, INDEX_DATECREATION, DateTime.Now.ToShortDateString());

				// Assignation de la date de signature de l'acte.
				if (acte.DateSignature.HasValue)
				{
					// The dates go through ToShortDateString, so their format follows the current
					// culture of the machine running the plugin.
					AjouterIndex(doc, metadataList, INDEX_ACTE_DATESIGNATURE, acte.DateSignature.Value.ToShortDateString());
				}
			}

		}

		public static void InsertDocumentToClient(IClient client, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
		{
			if (!File.Exists(cheminFichier))
				return;

			InitGedConnection();

			// Création d'un nouveau document
			Document doc = CreateDocumentGed(libelleDocument, cheminFichier);

			// Récupération de la bibliotheque dont le code est passé en paramètre dans la ged
			Bibliotheque bibliotheque = GEDManager.ObtenirBibliothequeDeCode(codeBibliotheque);
			if (bibliotheque == null)
				throw new ApplicationException(string.Format("GEDManager : Impossible de trouver la bibliotheque dont le code est '{0}'.", codeBibliotheque));

			// Assignation du document a la bibliotheque
			bibliotheque.AjouterDocument(doc);

			// Chargement des metadonnées obligatoires sur le document
			bibliotheque.Champs = null;
			var metadataList = bibliotheque.Champs;
			if (metadataList != null)
			{
				// Assignation de l'id du client (dans un nouvel index, IDDossier n'est pas remapable).
				AjouterIndex(doc, metadataList, INDEX_CLIENT_ID, client.Identifiant);

				// Assignation des noms et prénoms du client.
				AjouterIndex(doc, metadataList, INDEX_CLIENT_NOMPRENOMS, client.NomPrenoms);

				// Assignation date de naissance bristol
				if (client.DateDeNaissance.HasValue && codeBibliotheque.Equals(BIBLIOTHEQUE_BRISTOL, StringComparison.CurrentCultureIgnoreCase))
					AjouterIndex(doc, metadataList, INDEX_CLIENT_DATENAISSANCE, client.DateDeNaissance.Value.ToShortDateString());
			}

		}

		/// <summary>
		/// This overload has an immovable-property argument and only forwards to
		/// InsertDocumentToImmeuble. It does not touch any deed.
		/// </summary>
		internal static void InsertDocumentToActe(IImmeuble immeuble, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
		{
			InsertDocumentToImmeuble(immeuble, libelleDocument, codeBibliotheque, nbPagesDocument, cheminFichier);
		}


		internal static void InsertDocumentToImmeuble(IImmeuble immeuble, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
		{
			if (!File.Exists(cheminFichier))
				return;

			InitGedConnection();

			// Création d'un nouveau document
			Document doc = CreateDocumentGed(libelleDocument, cheminFichier);

			// Récupération de la bibliotheque dont le code est passé en paramètre dans la ged
			Bibliotheque bibliotheque = GEDManager.ObtenirBibliothequeDeCode(codeBibliotheque);
			if (bibliotheque == null)
				throw new ApplicationException(string.Format("GEDManager : Impossible de trouver la bibliotheque dont le code est '{0}'.", codeBibliotheque));

			// Assignation du document a la bibliotheque
			bibliotheque.AjouterDocument(doc);

			// Chargement des metadonnées obligatoires sur le document
			bibliotheque.Champs = null;
			var metadataList = bibliotheque.Champs;
			if (metadataList != null)
			{
				AjouterIndex(doc, metadataList, INDEX_IMMEUBLE_IDENTIFIANT, immeuble.Identifiant);
				// The address index holds whatever the immovable property's ToString() returns.
				AjouterIndex(doc, metadataList, INDEX_IMMEUBLE_ADRESSE, immeuble.ToString());

				// Assignation de l'intitule du doc.
				AjouterIndex(doc, metadataList, INDEX_INTITULE, libelleDocument);

				// Assignation de la date création du document.
				AjouterIndex(doc, metadataList, INDEX_DATECREATION, DateTime.Now.ToShortDateString());
			}

		}

		/// <summary>
		/// Création d'un nouveau document à archiver dans la GED.
		/// </summary>
		private static Document CreateDocumentGed(string libelleDocument, string cheminFichier)
		{
			// The whole file is read into memory in one go.
			Document doc = new Document
			{
				Contenu = File.ReadAllBytes(cheminFichier),
				DateCreation = DateTime.Now,
				DateDerniereModif = DateTime.Now,
				Type = Path.GetExtension(cheminFichier).Trim('.'),
				Nom = libelleDocument,
				Libelle = libelleDocument
			};

			var documentDonnee = doc;
			string extDonnee = Path.GetExtension(cheminFichier);
			// This appends the file extension to Nom when the label lacks it, e.g. "Acte" with
			// "c:\a.pdf" gives Nom "Acte.pdf" while Libelle stays "Acte". The EndsWith check is
			// case-sensitive and culture-sensitive.
			if (!libelleDocument.EndsWith(extDonnee))
				documentDonnee.Nom += extDonnee;

			return doc;
		}

		// Permet de rajouter un champ donnée
		private static void AjouterIndex(Document doc, IEnumerable<Champ> champs, string champ_code, string champ_value)
		{
			if (champs == null)
				return;

			// Recherche du metachamp par son code.
			Champ metadata = champs.FirstOrDefault(c => c.Code == champ_code);
			// A field code that the library does not define is only logged as a warning, and the
			// document is filed without that index.
			if (metadata != null)
			{
				DocIndex index = new DocIndex { Champ = metadata, ValeurAsString = champ_value };
				doc.AjouterIndex(index);
			}
			else
			{
				// The debug flag is true, so this warning is always written to the trace file.
				Trace.TraceData(TraceType.Warning, "Impossible de trouver l'index " + champ_code, true);
			}
		}



	}
}
