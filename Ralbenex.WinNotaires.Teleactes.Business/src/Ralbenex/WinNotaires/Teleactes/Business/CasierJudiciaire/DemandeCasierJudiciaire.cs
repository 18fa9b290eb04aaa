/*
 * Represents a criminal-record (CJN) request that is serialized to XML and kept in two database
 * rows. A Casierjudiciaire row holds its state, dates and numbers, and a DocaAct document row
 * mirrors its number, date, title, dossier and act. Create fills a new request from a dossier, the
 * client's civil status and parents, validates it against schemas and V1 rules and, unless
 * simulating, saves it. The Load methods rebuild a request by deserializing the stored document
 * and reattaching the rows. Most setters write through to the Casierjudiciaire row and raise
 * PropertyChanged, which marks the object dirty until Save succeeds. SignerFlux and
 * EnvoyerDemandeCasierJudiciaire move Etat forward, and CanSignFluxComplet, CanEnvoyer and
 * CanValider report which steps the state and CGU status allow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;

using Ralbenex.Common.Data;
using Ralbenex.Common.LogWinnot;
using Ralbenex.Common.Tools;

using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Infac;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Common.Teleactes.EtatCivil;

using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete;
using ZalsaRen.WinNotaires.Planete.Services;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
	#region DemandeCasierJudiciaire

	[XmlRoot(ElementName = "Cjn-Demande")]
	[HasSelfValidationAttribute]
	public class DemandeCasierJudiciaire : CjnDemande
	{
		#region Members

		/// <summary>
		/// Path of the response PDF. It is a plain field: its setter raises no PropertyChanged, so
		/// changing it leaves IsDirty as it was.
		/// </summary>
		private string _cheminDuPdfReponse = string.Empty; 
		private string _numeroActeReponse = string.Empty;
		private string _anneeActeReponse = string.Empty;
		/// <summary>
		/// Ruleset name. Create writes it into Version, and IsDemandeValide passes it to the rule
		/// validation. "V1" matches the SelfValidation and StringLengthValidator rulesets.
		/// </summary>
		private string _ruleset = "V1";
		/// <summary>
		/// Holds the signed flux in Base64 form. FluxSigne decodes it and Base64FluxSigne exposes
		/// it raw; only Base64FluxSigne is serialized, since FluxSigne is XmlIgnore.
		/// </summary>
		private string _fluxSigne = string.Empty;

		/// <summary>
		/// Database row behind most properties. The constructors create it and
		/// LoadFromCasierJudiciaire replaces it with the stored row, so property access assumes it
		/// is not null.
		/// </summary>
		private Casierjudiciaire _casierjBDD = null;
		/// <summary>
		/// Document row kept in step with the request. The setters of DateCreation, NumeroDocument,
		/// NumeroDossier and NumeroActe also write here, and Save copies number, date, title and
		/// dossier across before saving.
		/// </summary>
		private DocaAct _docaactBDD = null;
		/// <summary>
		/// Set through MarkDirty by every notifying setter, and cleared by a successful Save and by
		/// the load path.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Create fills this with the client's birth postal code, place and country joined by
		/// hyphens. It is not part of the database row.
		/// </summary>
		private string _codepostalVillePaysClient = string.Empty;

		#endregion

		#region proprietes supplementaires

		/// <summary>
		/// Chemin du pdf des retour casier judiciaire pour être sauvegardé dans la table procanx
		/// </summary>
		public string CheminDuPdfReponse
		{			
			get { return _cheminDuPdfReponse; }
			set
			{
				if (_cheminDuPdfReponse != value)
				{
					_cheminDuPdfReponse = value;
				}
			}
		}
		/// <summary>
		/// Version de l'exchange RGDCJ
		/// </summary>
		public string Version
		{
			get { return _casierjBDD.Version; }
			set
			{
				if (_casierjBDD.Version != value)
				{
					_casierjBDD.Version = value;
					NotifyPropertyChanged("Version");
				}
			}
		}
		/// <summary>
		/// Date de création de la demande
		/// </summary>
		[XmlIgnore]
		public System.DateTime DateCreation
		{
			get { return _casierjBDD.DateCreation; }
			set
			{
				// The document row's date is updated even when the request's own date is
				// unchanged, so both rows carry the creation date.
				if (_docaactBDD.Date != value)
					_docaactBDD.Date = value;
				if (_casierjBDD.DateCreation != value)
				{
					_casierjBDD.DateCreation = value;
					NotifyPropertyChanged("DateCreation");
				}
			}
		}
		/// <summary>
		/// Date de l'envoi par XNot
		/// </summary>
		[XmlIgnore]
		public DateTime DateEnvoi
		{
			get { return _casierjBDD.DateEnvoiFlux; }
			set
			{
				if (_casierjBDD.DateEnvoiFlux != value)
				{
					_casierjBDD.DateEnvoiFlux = value;
					NotifyPropertyChanged("DateEnvoi");
				}
			}
		}
		/// <summary>
		/// Numéro du document
		/// </summary>
		public decimal NumeroDocument
		{
			get { return _casierjBDD.NumeroDocument; }
			set
			{
				if (_casierjBDD.NumeroDocument != value)
				{
					// The document number goes to both rows at once. Save later forces the
					// document row's number back to the request's value if they differ.
					_docaactBDD.Num = value;
					_casierjBDD.NumeroDocument = value;
					NotifyPropertyChanged("NumeroDocument");
				}
			}
		}
		/// <summary>
		/// Date de la signature de la demande
		/// </summary>
		[ZalsaRen.Common.Validation.LibelleAttribute("Date de signature")]
		public DateTime DateSignature
		{
			get { return _casierjBDD.DateSignatureFlux; }
			set
			{
				if (_casierjBDD.DateSignatureFlux != value)
				{
					_casierjBDD.DateSignatureFlux = value;
					NotifyPropertyChanged("DateSignature");
				}
			}
		}
		/// <summary>
		/// Date de la reception de la reponse
		/// </summary>
		[XmlIgnore]
		[ZalsaRen.Common.Validation.LibelleAttribute("Date de retour")]
		public DateTime DateRetour
		{
			get
			{
				return _casierjBDD.DateRetourFlux;
			}
			set
			{
				if (_casierjBDD.DateRetourFlux != value)
				{
					_casierjBDD.DateRetourFlux = value;
					// The document row (DOCAACT) keeps one date, its creation date: the return date
					// stays on the request's own record.
					NotifyPropertyChanged("DateRetour");
				}
			}
		}
		/// <summary>
		///  Référence de la réponse
		/// </summary>
		[XmlIgnore]
		[ZalsaRen.Common.Validation.LibelleAttribute("Reference Réponse")]
		public string ReferenceReponse
		{
			get
			{
				return _casierjBDD.ReferenceReponse;
			}
			set
			{
				if (_casierjBDD.ReferenceReponse != value)
				{
					_casierjBDD.ReferenceReponse = value;
					NotifyPropertyChanged("ReferenceReponse");
				}
			}
		}
		/// <summary>
		///  Code de la réponse
		/// </summary>
		[XmlIgnore]
		[ZalsaRen.Common.Validation.LibelleAttribute("Code de la Réponse")]
		public string Coderetour
		{
			get
			{
				return _casierjBDD.CodeRetour;
			}
			set
			{
				if (_casierjBDD.CodeRetour != value)
				{
					_casierjBDD.CodeRetour = value;
					NotifyPropertyChanged("CodeRetour");
				}
			}
		}
		/// <summary>
		///  Libele du code de la reponse
		/// </summary>
		[XmlIgnore]
		[ZalsaRen.Common.Validation.LibelleAttribute("Motif")]
		public string MotifRejet
		{
			get
			{
				return _casierjBDD.MotifRejet;
			}
			set
			{
				if (_casierjBDD.MotifRejet != value)
				{
					_casierjBDD.MotifRejet = value;
					NotifyPropertyChanged("MotifRejet");
				}
			}
		}
		/// <summary>
		///  Date de purge des documents de la réponse
		/// </summary>
		[XmlIgnore]
		[ZalsaRen.Common.Validation.LibelleAttribute("Date de purge")]
		public DateTime DatePurge
		{
			get
			{
				return _casierjBDD.DatePurge;
			}
			set
			{
				if (_casierjBDD.DatePurge != value)
				{
					_casierjBDD.DatePurge = value;
					NotifyPropertyChanged("DatePurge");
				}
			}
		}
		/// <summary>
		/// Numéro de l'acte de la réponse
		/// </summary>
		public string NumeroActeReponse
		{			
			get { return _numeroActeReponse; }
			set
			{
				if (_numeroActeReponse != value)
				{
					_numeroActeReponse = value;
				}
			}
		}
		/// <summary>
		/// Annee de l'acte de la réponse
		/// </summary>
		public string AnneeActeReponse
		{			
			get { return _anneeActeReponse; }
			set
			{
				if (_anneeActeReponse != value)
				{
					_anneeActeReponse = value;
				}
			}
		}
		/// <summary>
		/// Indicateur pour savoir s'il faut affiché la demande dans le suivi des demandes RGD CJN
		/// </summary>
		[XmlIgnore]
		public Boolean HideInSuivi
		{
			get { return _casierjBDD.HideInSuivi; }
			set
			{
				if (_casierjBDD.HideInSuivi != value)
				{
					_casierjBDD.HideInSuivi = value;
					NotifyPropertyChanged("HideInSuivi");
				}
			}
		}
		/// <summary>
		/// Numéro du dossier WinNot ouvert lors de l'enregistrement de la demande
		/// </summary>
		public Decimal NumeroDossier
		{
			get { return _casierjBDD.NumeroDossier; }
			set
			{
				// The document row's dossier is synchronized before the change check, so it
				// follows even when the request already holds that value.
				if (_docaactBDD.DosNum != value)
					_docaactBDD.DosNum = value;
				if (_casierjBDD.NumeroDossier != value)
				{
					_casierjBDD.NumeroDossier = value;
					NotifyPropertyChanged("NumeroDossier");
				}
			}
		}
		/// <summary>
		/// Numéro d&apos;acte de la demande
		/// </summary>
		public Decimal NumeroActe
		{
			get { return _casierjBDD.NumeroActe; }
			set
			{
				// As with the dossier, the document row's act number is updated before the change
				// test on the request row.
				if (_docaactBDD.ActNum != value)
					_docaactBDD.ActNum = value;
				if (_casierjBDD.NumeroActe != value)
				{
					_casierjBDD.NumeroActe = value;
					NotifyPropertyChanged("NumeroActe");
				}
			}
		}
		/// <summary>
		/// Numéro du client qui a été utilisé pour compléter la fiche casier judiciaire
		/// </summary>
		public Decimal NumeroClient
		{
			get { return _casierjBDD.NumeroClient; }
			set
			{
				if (_casierjBDD.NumeroClient != value)
				{
					_casierjBDD.NumeroClient = value;
					NotifyPropertyChanged("NumeroClient");
				}
			}
		}
		/// <summary>
		/// Numéro WinNot de la demande
		/// </summary>
		public Decimal Numero
		{
			get { return _casierjBDD.Numero; }
			set
			{
				if (_casierjBDD.Numero != value)
				{
					_casierjBDD.Numero = value;
					NotifyPropertyChanged("Numero");
				}
			}
		}
		/// <summary>
		/// Etat de la demande
		/// </summary>
		[XmlIgnore]
		public EtatCasierJudiciaire Etat
		{
			// Etat is stored as a decimal in the row and cast to and from the enum. Comparisons
			// such as the one in CanValider rely on the enum's numeric order.
			get { return (EtatCasierJudiciaire)_casierjBDD.Etat; }
			set
			{
				if (_casierjBDD.Etat != (decimal)value)
				{
					_casierjBDD.Etat = (decimal)value;
					NotifyPropertyChanged("Etat");
				}
			}
		}
		/// <summary>
		/// Titre de la demande en caractere winnot
		/// </summary>
		[ZalsaRen.Common.Validation.Validators.StringLengthValidator(1, 30, Ruleset = "V1")]
		[ZalsaRen.Common.Validation.LibelleAttribute("Titre de la demande de casier judiciaire")]
		public string Titre
		{
			get
			{
				return _casierjBDD.Titre;
			}
			set
			{
				// Titles are cut to 30 characters to fit the V1 length rule of 1 to 30. For
				// example, "CJN - " followed by a 40-character name keeps the prefix and the first
				// 24 characters of the name.
				if (value != null && value.Length > 30)
					value = value.Substring(0, 30);
				if (_casierjBDD.Titre != value)
				{
					_casierjBDD.Titre = value;
					NotifyPropertyChanged("Titre");
				}
			}
		}	
		/// <summary>
		/// ObjectId du flux
		/// </summary>
		[XmlIgnore]
		public string Conversid
		{
			get
			{
				// A null or empty stored id is returned as an empty string, so callers never
				// receive null from this getter.
				if (string.IsNullOrEmpty(_casierjBDD.Conversid))
					return string.Empty;
				else
					return _casierjBDD.Conversid;
			}
			set
			{
				if (_casierjBDD.Conversid != value)
				{
					_casierjBDD.Conversid = value;
					NotifyPropertyChanged("Conversid");
				}
			}
		}
		/// <summary>
		/// Version de l'exchange RGDCJN
		/// </summary>
		public string Ruleset
		{
			get
			{
				return _ruleset;
			}
			set
			{
				_ruleset = value;
			}
		}
		/// <summary>
		/// Flux signé du document
		/// </summary>
		[XmlIgnore]
		[DefaultValue("")]
		public string FluxSigne
		{
			get
			{
				// Decodes Base64 and then UTF-8. For example, a stored "PGEvPg==" reads back as
				// "<a/>".
				if (string.IsNullOrEmpty(_fluxSigne))
					return string.Empty;
				else
					return Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
			}
			set
			{
				// Encodes to UTF-8 and then Base64, and stores only when the encoded text differs.
				// It does not mark the object dirty.
				string coder = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
				if (coder != _fluxSigne)
					_fluxSigne = coder;
			}
		}

		/// <summary>
		/// This is the form the XML carries: the Base64 text of the signed flux, which FluxSigne
		/// decodes on read.
		/// </summary>
		[DefaultValue("")]
		public string Base64FluxSigne
		{
			get
			{
				if (string.IsNullOrEmpty(_fluxSigne))
					return string.Empty;
				else
					return _fluxSigne;
			}
			set
			{
				if (_fluxSigne != value)
					_fluxSigne = value;
			}
		}
		/// <summary>
		/// Numéro du dossier sur le serveur central de Planete
		/// </summary>
		[XmlIgnore]
		public string ReferencePlanete
		{
			get
			{
				// As with Conversid, a missing reference reads as an empty string.
				if (string.IsNullOrEmpty(_casierjBDD.ReferencePlanete))
					return "";
				else
					return _casierjBDD.ReferencePlanete;
			}
			set
			{
				if (_casierjBDD.ReferencePlanete != value)
				{
					_casierjBDD.ReferencePlanete = value;
					NotifyPropertyChanged("ReferencePlanete");
				}
			}
		}
		/// <summary>
		/// Indiqu si des avis de facturations doivent etre automatiquement générés 
		/// </summary>
		[XmlIgnore]
		public Boolean TraitementAutomatiqueSendNotificationEtatDemandeAF
		{
			get { return _casierjBDD.TraitementAutomatiqueSendNotificationEtatDemandeAF; }
			set
			{
				if (_casierjBDD.TraitementAutomatiqueSendNotificationEtatDemandeAF != value)
				{
					_casierjBDD.TraitementAutomatiqueSendNotificationEtatDemandeAF = value;
					NotifyPropertyChanged("TraitementAutomatiqueSendNotificationEtatDemandeAF");
				}
			}
		}
		
		public string CodePostalVillePaysClientWinnot
		{
			get
			{
				return _codepostalVillePaysClient;
			}
			set
			{
				if (_codepostalVillePaysClient != value)
				{
					_codepostalVillePaysClient = value;
				}
			}
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Called by NotifyPropertyChanged, so every notifying setter flags the request for saving.
		/// </summary>
		public void MarkDirty()
		{
			IsDirty = true;
		}
		/// <summary>
		/// Indiq si l'objet a ete modifie 
		/// Si c le cas il doit etre serialise et sauvegarde dans la DB
		/// </summary>
		public void MarkClean()
		{
			IsDirty = false;
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Request event
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Send the name of the property changed
		/// </summary>
		private void NotifyPropertyChanged(String propertyName)
		{
			// The object is marked dirty before listeners run, so a handler already sees IsDirty
			// true.
			MarkDirty();
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion		

		#region proprietes

		/// <summary>
		/// XmlIgnore keeps the dirty flag out of the stored document.
		/// </summary>
		[XmlIgnore]
		public virtual bool IsDirty
		{
			get
			{
				return _isDirty;
			}
			set
			{
				_isDirty = value;
			}

		}

		#endregion

		#region Create/Save/Load

		public delegate void StateDelegate(string text);

		public delegate void UpdateStateDelegate(string text);

		/// <summary>
		/// Builds a request for a dossier, act and client. With simulation true nothing is written
		/// to the database and the document number is fixed at 1. Otherwise the document row is
		/// saved first to obtain its number, and the finished request is validated and saved at the
		/// end.
		/// </summary>
		public static DemandeCasierJudiciaire Create(decimal numeroDossier, decimal numeroActe, decimal identifiantClient,
			StateDelegate updatestate, bool simulation)
		{
			// A zero dossier number is rejected before any object or row is created.
			if (numeroDossier == 0)
				throw new ApplicationException("Le numéro de dossier ne doit pas être zéro");
			// A missing callback becomes a no-op, so callers may pass null.
			if(updatestate == null)
				updatestate = delegate(string text) { };			

			DemandeCasierJudiciaire ret = new DemandeCasierJudiciaire(numeroDossier, numeroActe);
			if (!simulation)
			{
				// These values are written straight to the rows, bypassing the setters, before the
				// first document save, so the saved document row carries the act number.
				ret._casierjBDD.NumeroActe = numeroActe;
				ret._docaactBDD.ActNum = numeroActe;
				ret._docaactBDD.Save();
				// The number assigned by the document save becomes the request's document number
				// through the setter, which also marks the request dirty.
				ret.NumeroDocument = ret._docaactBDD.Num;
			}
			else
			{
				ret.NumeroDocument = 1;
			}
			ret.NumeroClient = identifiantClient;

			// Version takes the ruleset name, which is "V1" unless Ruleset was changed.
			ret.Version = ret.Ruleset;
			ret.RefDemandeLigne1 = ret.Numero.ToString();
			ret.Service = "FICHIERS CENTRAUX";
			// The CRPCEN is left-padded with zeros to six characters; for example, "1234" becomes
			// "001234".
			ret.Crpcen = Parametres.CrpcenEtudePourTeleacte.PadLeft(6, '0');

			ret.DateDemande = System.DateTime.Now;
			// Placeholder requester id and single-space names, replaced just below by the clerk's
			// or the notary's name.
			ret.DemandeurIdSacre = "0000000000";
			ret.DemandeurNom = " ";
			ret.DemandeurPrenom = " ";

			// A clerk requests in his own name. Any other category uses the dossier's notary, and
			// falls back to the current user when either notary name is blank.
			if (Utilisateur.Current.Categorie == TypeUtilisateur.Clerc)
			{
				ret.DemandeurNom = Utilisateur.Current.Nom;
				ret.DemandeurPrenom = Utilisateur.Current.Prenom;
			}
			else
			{
				string nomNotaire = string.Empty;
				string prenomNotaire = string.Empty;
				ImportNotaireFromDossierForCasierJ(numeroDossier, ref nomNotaire, ref prenomNotaire);
				ret.DemandeurNom = nomNotaire;
				ret.DemandeurPrenom = prenomNotaire;
				if ((String.IsNullOrEmpty(ret.DemandeurNom.Trim())) ||
					(String.IsNullOrEmpty(ret.DemandeurPrenom.Trim())))
				{
					ret.DemandeurNom = Utilisateur.Current.Nom;
					ret.DemandeurPrenom = Utilisateur.Current.Prenom;
				}
			}

			// Accents are removed and then ligatures transformed, as for every name copied into
			// the request.
			ret.DemandeurNom = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(ret.DemandeurNom));
			ret.DemandeurPrenom = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(ret.DemandeurPrenom));

			ret.CodePostalVillePaysClientWinnot = "";
			// When no client is found, no civil-status, birthplace or filiation field is filled;
			// only the dossier name and the motif follow.
			Client client = Client.GetClient(identifiantClient);
			if (client!=null)
			{
				if (client.IsPP())
				{
					// For example, postal code "75001", place "Paris" and country "France" give
					// "75001-Paris-France", each part trimmed.
					ret.CodePostalVillePaysClientWinnot = client.CodePostalNaissance.Trim() + "-" + client.LieuNaissance.Trim() + "-" + client.PaysNaissance.Trim();

					string titre = string.Empty;
					bool hasville = false;
					#region Renseignements etat civil
					titre = "CJN - " + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.NomComplet));
					ret.Titre = titre;

					ret.Nom = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.NomAvecParticule));
					// Spaces become commas and doubled commas collapse, so "Jean Paul" gives
					// "Jean,Paul".
					ret.Prenoms = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.Prenom).Replace(" ", ",").Replace(",,", ","));
					// Second first names are appended after a comma. When spaces are allowed in
					// first names they become hyphens instead, so "Marie Louise" stays one name,
					// "Marie-Louise".
					if (!string.IsNullOrEmpty(client.Prenoms2))
					{
						if (!client.PermettreSaisieEspacesPrenomsOuCapitalVariable)
							ret.Prenoms = ret.Prenoms + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.Prenoms2).Replace(" ", ",").Replace(",,", ","));
						else
							ret.Prenoms = ret.Prenoms + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.Prenoms2).Replace(" ", "-").Replace(",-", ","));
					}
					// Keeps three first names at most; for example, "Jean,Paul,Marie,Louise" is
					// cut to "Jean,Paul,Marie".
					ret.Prenoms = GardeTroisPrenomsUniquement(ret.Prenoms);

					// DateTime.MinValue means there is no known birth date, and the three parts
					// are then left unset. The parts are not zero-padded: the fifth of March gives
					// month "3" and day "5".
					if (client.DateNaissance != DateTime.MinValue)
					{
						ret.DateNaissanceAnnee = client.DateNaissance.Year.ToString();
						ret.DateNaissanceMois = client.DateNaissance.Month.ToString();
						ret.DateNaissanceJour = client.DateNaissance.Day.ToString();
					}					

					if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")                   
                    {
                        hasville = false;
                    }
					else
					{                     
						hasville = true;
					}
					// The raw birthplace is kept as the foreign city label. The France branch
					// below clears it and may refill it from the commune table.
					ret.LibelleVilleEtrangere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.LieuNaissance));

					// An empty country counts as France here.
					if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
					{
						//FR
						ret.LibelleVilleEtrangere = "";
						ret.CodeCommuneNaissance = "";
						ret.CodeDeptCommuneNaissance = "";
						ret.LibelleVille = "";
						ret.LibelleVilleEtrangere = "";
						// The birth commune is looked up from postal code and place name. Codes
						// and labels are filled only when the match is unambiguous.
						List<CommuneCasier> coms = CollectionCommuneCasier.FromCpostToCasJud(client.CodePostalNaissance, client.LieuNaissance);
						if (coms != null)
                        {
							// When there is exactly one match, its codes and name are used.
							if (coms.Count == 1)
							{
								ret.CodeCommuneNaissance = coms[0].rcCodeCom;
								ret.CodeDeptCommuneNaissance = coms[0].rcCodeDep;
								ret.LibelleVille = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(coms[0].rcNom));
								ret.LibelleVilleEtrangere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(coms[0].rcNom));
							}
							else
							{
								// Several matches count as one only when every entry has the same
								// name, commune code and department code; any difference leaves
								// all fields blank. An empty list also leaves them blank, because
								// the final test needs more than one entry.
								bool isunique = true;
								string nomref = string.Empty;
								string codecomref = string.Empty;
								string codedepref = string.Empty;
								foreach (CommuneCasier com in coms)
								{
									if (string.IsNullOrEmpty(nomref))
									{
										nomref = com.rcNom;
										codecomref = com.rcCodeCom;
										codedepref = com.rcCodeDep;
									}
									else
									{
										if ((nomref != com.rcNom) ||
											(codecomref != com.rcCodeCom) ||
											(codedepref != com.rcCodeDep))
										{
											isunique = false;
										}
									}
								}
								if (isunique && coms.Count > 1)
								{
									ret.CodeCommuneNaissance = coms[0].rcCodeCom;
									ret.CodeDeptCommuneNaissance = coms[0].rcCodeDep;
									ret.LibelleVille = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(coms[0].rcNom));
									ret.LibelleVilleEtrangere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(coms[0].rcNom));
								}
							}
						}

					}

					// The country label is upper-cased without accents, and an empty country
					// becomes "FRANCE".
					string libelleprojurn = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(client.PaysNaissance).ToUpper());
					if (string.IsNullOrEmpty(libelleprojurn))
						libelleprojurn = "FRANCE";
					// The code comes from Pays first. Anything other than "250" is looked up again
					// by label in the casier country table, taking the first entry's numeric code,
					// or empty when nothing is found. "250" is the code the validation rules below
					// treat as born in France.
					string codenum3pays = Pays.GetCodePays(libelleprojurn);
					if (string.IsNullOrEmpty(codenum3pays))
						codenum3pays = "";
                    if (codenum3pays != "250")
                    {
                        List<PaysCasier> libpays = CollectionPaysCasier.GetPaysFromLibelle(libelleprojurn);
                        if (libpays != null && libpays.Count >= 1)
                        {
                            codenum3pays = libpays[0].rpCodeNum3;
                            if (string.IsNullOrEmpty(codenum3pays))
                                codenum3pays = "";                            
                        }
                        else
                            codenum3pays = "";
                    }
					ret.CodeISOPaysNaissance = codenum3pays;
					ret.PaysNaissance = libelleprojurn;

                    // Only a Qualite of "MONSIEUR" (any case, trimmed) gives M. Any other value,
                    // including empty, gives F.
                    if (client.Qualite.ToUpper().Trim() == "MONSIEUR")
                    {
                        ret.Sexe = typeCjnSexe.M;
                    }
                    else
                    {
                        ret.Sexe = typeCjnSexe.F;
                    }
                    



					#region Filiation
					// Each parent is routed to father or mother by the same Qualite test. If two
					// parents share one Qualite, the later one in the list overwrites the earlier.
					Famliens lspar = Famliens.GetParentsFromClient(client.Num);
					if (lspar != null && lspar.Count > 0)
					{
						int i = 0;
						foreach (Famlien parent in lspar)
						{
							i++;
							Client parentClient = Client.GetClient(parent.Clinum2);
							if (parentClient != null)
							{
                                if(parentClient.Qualite.ToUpper().Trim() == "MONSIEUR"){
									ret.NomPere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.NomAvecParticule));
									ret.PrenomsPere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenom).Replace(" ", ",").Replace(",,", ","));
									if (!string.IsNullOrEmpty(parentClient.Prenoms2))
									{
										if (!parentClient.PermettreSaisieEspacesPrenomsOuCapitalVariable)
											ret.PrenomsPere = ret.PrenomsPere + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenoms2).Replace(" ", ",").Replace(",,", ","));
										else
											ret.PrenomsPere = ret.PrenomsPere + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenoms2).Replace(" ", "-").Replace(",-", ","));
									}
								}
                                else {
									ret.NomMere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.NomAvecParticule));
									ret.PrenomsMere = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenom).Replace(" ", ",").Replace(",,", ","));
									if (!string.IsNullOrEmpty(parentClient.Prenoms2))
									{
										if (!parentClient.PermettreSaisieEspacesPrenomsOuCapitalVariable)
											ret.PrenomsMere = ret.PrenomsMere + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenoms2).Replace(" ", ",").Replace(",,", ","));
										else
											ret.PrenomsMere = ret.PrenomsMere + "," + StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(parentClient.Prenoms2).Replace(" ", "-").Replace(",-", ","));
									}
								}
							}
							parentClient = null;
						}
					}
					lspar = null;
					#endregion
					#endregion
				}
			}

			// The dossier's trimmed name is stored on the row directly, without change
			// notification.
			Dossier dos = Dossier.GetDossier(numeroDossier);
			if (dos != null)
			{
				ret._casierjBDD.NomDossier = dos.Nom.Trim();
			}

			// The motif comes from the civil-status settings. When empty it falls back to "ASPRO",
			// the value RgWarningMotifDemande expects.
			ret.MotifDemande = StringExtensions.TransformerCaracteresLigatures(StringExtensions.SupprimerAccents(EtatcivilParam.Current.MotifCasierJudiciaire));
			if (string.IsNullOrEmpty(ret.MotifDemande))
				ret.MotifDemande = "ASPRO";

			//renseigner les éléments de facturation
			if (!simulation)
			{
				ret.TraitementAutomatiqueSendNotificationEtatDemandeAF = false;
				string listeerreur = string.Empty;
				// Schema and rule validation decide the starting state. A valid request becomes
				// EnCoursValide; otherwise Etat keeps whatever the new row held. The error list is
				// not kept.
				bool valid = IsDemandeValide(ret, out listeerreur);
				if (valid)
				{					
					ret.Etat = EtatCasierJudiciaire.EnCoursValide;
				}

				//anciennement dans signerflux, mais je pense qu'il faut inserer le doc pour recuperer le num
				ret._docaactBDD.Save();
				ret.RefDemandeLigne1 = ret._docaactBDD.Num.ToString();
				ret.Save();
			}
			return ret;
		}
		/// <summary>
		/// on renseigne le numéro du notaire dossier depuis le dossier
		/// </summary>
		/// <param name="numeroDossier"></param>
		/// <param name="nomNotaire"></param>
		/// <param name="prenomNotaire"></param>
		public static void ImportNotaireFromDossierForCasierJ(decimal numeroDossier, ref string nomNotaire, ref string prenomNotaire)
		{
			// The ref arguments are left untouched when the dossier number is zero, the dossier is
			// missing or its notary has no user record.
			if (numeroDossier == 0) return;

			// récupération des infos du dossier
			Dossier d = Dossier.GetDossier(numeroDossier);
			if (d == null) return;

			Utilisateur u = Utilisateur.GetUtilisateur(d.Notaire);
			if (u != null)
			{
				nomNotaire = u.Nom;
				prenomNotaire = u.Prenom;
			}
		}
		/// <summary>
		/// Keeps the first three comma-separated names. The split drops empty entries, so
		/// "A,,B,C,D" gives "A,B,C", and null or empty input gives an empty string.
		/// </summary>
		public static string GardeTroisPrenomsUniquement(string prenoms)
		{
			if (String.IsNullOrEmpty(prenoms))
				return string.Empty;
			else
			{
				string newprenoms = string.Empty;
				
				string[] pre = prenoms.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				int i = 0;
				foreach (string pren in pre)
				{
					i++;
					if (i > 3)
					{
						break;
					}
					else
					{
						if (i == 1)
							newprenoms = pren;
						else
							newprenoms = newprenoms + "," + pren;
					}
				}
				return newprenoms;
			}
		}
		/// <summary>
		/// The three loaders share LoadFromCasierJudiciaire and differ only in how they find the
		/// row: by request number, document number or conversation id.
		/// </summary>
		public static DemandeCasierJudiciaire Load(decimal numeroCasierJudiciaire)
		{
			return LoadFromCasierJudiciaire(Casierjudiciaire.GetCasierjudiciaire(numeroCasierJudiciaire));
		}

		public static DemandeCasierJudiciaire LoadByDocnum(decimal numeroDocument)
		{
			return LoadFromCasierJudiciaire(Casierjudiciaire.GetCasierJudiciaireByDocNum(numeroDocument));
		}

		public static DemandeCasierJudiciaire LoadByConversationId(string conversationID)
		{
			return LoadFromCasierJudiciaire(Casierjudiciaire.GetCasierJudiciaireByConvers_id(conversationID));
		}

		/// <summary>
		/// Throws when the row is missing, when the document cannot be extracted or when
		/// deserialization fails.
		/// </summary>
		public static DemandeCasierJudiciaire LoadFromCasierJudiciaire(Casierjudiciaire dbCasierJ)
		{
			if (dbCasierJ == null)
				throw new ApplicationException("Impossible de trouver la fiche casier judiciaire (Table CasierJ).");

			// A missing document row is tolerated: the one built by the default constructor is
			// then kept.
			DocaAct dbDoc = DocaAct.GetDocaAct(dbCasierJ.NumeroDocument);

			string documentfilename = dbCasierJ.ExtractDocument();
			if (string.IsNullOrEmpty(documentfilename))
				throw new ApplicationException("Impossible d'extraire le document (Docaact).");
			DemandeCasierJudiciaire ret = XmlSerialization.LoadFromFile<DemandeCasierJudiciaire>(documentfilename, true);
			if (ret == null)
				throw new ApplicationException("Impossible d'ouvrir la demande de casier judiciaire (XmlSerialize).");

			// The temporary extracted file is deleted once the request is deserialized.
			dbCasierJ.DeleteExtractedDocument();

			// Deserialization ran the property setters against the rows made by the default
			// constructor. Replacing them here makes the database values win for every row-backed
			// property and discards those writes. Data only the XML holds, such as the base-class
			// fields and the Base64 flux, comes from the file.
			ret._casierjBDD = dbCasierJ;
			if (dbDoc != null)
				ret._docaactBDD = dbDoc;

			// Setters called during deserialization marked the object dirty, so a freshly loaded
			// request is reset to clean.
			ret.IsDirty = false;

			return ret;
		}

		/// <summary>
		/// Returns true only when the XML file, the stored document and the row all save. An empty
		/// DocumentFilename, a failed step or an exception (which is logged) gives false and leaves
		/// IsDirty as it was.
		/// </summary>
		public bool Save()
		{
			if (_casierjBDD != null)
			{
				// A new row gets its numbers here: a document number only if none was set, and
				// always a fresh request number.
				if (_casierjBDD.IsNew())
				{
					if (_casierjBDD.NumeroDocument == 0)
						_casierjBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
					_casierjBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.CasierJudiciaire);
				}

				if (_docaactBDD.IsNew())
					_docaactBDD.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DemandeCasierJudiciaire);
				// The document row is made to mirror the request's number, date, title and dossier
				// before anything is saved.
				if (_docaactBDD.Num != _casierjBDD.NumeroDocument)
					_docaactBDD.Num = _casierjBDD.NumeroDocument;
				if (_docaactBDD.Date != _casierjBDD.DateCreation)
					_docaactBDD.Date = _casierjBDD.DateCreation;
				if (_docaactBDD.Titre != _casierjBDD.Titre)
					_docaactBDD.Titre = _casierjBDD.Titre;
				if (_docaactBDD.DosNum != _casierjBDD.NumeroDossier)
					_docaactBDD.DosNum = _casierjBDD.NumeroDossier;


				string filedoc = _casierjBDD.DocumentFilename;
				if (!string.IsNullOrEmpty(filedoc))
				{
					try
					{
						XmlSerializer xmls = new XmlSerializer(typeof(DemandeCasierJudiciaire));
						// The request is serialized into the temporary directory under the row's
						// document file name. SaveDocument(null) then stores it, and the row is
						// saved only after that succeeds.
						using (StreamWriter sw = new StreamWriter(Path.Combine(ParametresIni.RepertoireTemporaire, filedoc)))
						{
							xmls.Serialize(sw, this);
						}
						if (_casierjBDD.SaveDocument(null))
						{
							if (_casierjBDD.Save())
							{
								// The document row is saved only when it reports changes.
								if (_docaactBDD.IsDirty())
									_docaactBDD.Save();

								IsDirty = false;
								return true;
							}
						}
					}
					catch (Exception ex)
					{
						Log.ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire erreur lors du Save: ", ex);
					}
				}
			}
			return false;
		}

		#endregion

		#region sauvegarde debug

		/// <summary>
		/// sauvegarder le flux en mode debug sur le poste
		/// </summary>
		/// <param name="ret"></param>
		public static void SauveDebugFlux(DemandeCasierJudiciaire ret, string partieNomFichier)
		{
			// For example, dossier 120, client 45 and part "avant" give "DemandeCJN..120 45
			// avant.xml"; an empty part gives "DemandeCJN..120 45.xml". FileMode.Create overwrites
			// an earlier file of the same name.
			if (!string.IsNullOrEmpty(partieNomFichier))
				partieNomFichier = " " + partieNomFichier;
			else
				partieNomFichier = string.Empty;

			string fluxdemandecanonise = DemandeCasierJudiciaireSend.GetUnsignedFlux(ret);
			string filename = "";
			// Nommage du fichier
			filename = "DemandeCJN.." + ret.NumeroDossier.ToString().Trim() + " " +
				ret.NumeroClient.ToString().Trim() + partieNomFichier + ".xml";

			// Creation du fichier
			string filepath = Path.Combine(ParametresBDD.RepertoireTemporaire, filename);
			FileStream os = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			StreamWriter stream = new StreamWriter(os);
			stream.WriteLine(fluxdemandecanonise);
			stream.Flush();
			stream.Close();
		}

		#endregion

		#region DemandeCasierJudiciaire Create

		/// <summary>
		/// Parameterless constructor, which XmlSerializer needs. It creates empty rows stamped with
		/// the current time and the request's document code.
		/// </summary>
		public DemandeCasierJudiciaire()
		{
			_casierjBDD = new Casierjudiciaire();
			_casierjBDD.DateCreation = System.DateTime.Now;
			_docaactBDD = new DocaAct();
			_docaactBDD.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DemandeCasierJudiciaire);
		}

		public DemandeCasierJudiciaire(decimal numeroDossier, decimal numeroActe)
		{
			_casierjBDD = new Casierjudiciaire();
			_casierjBDD.DateCreation = System.DateTime.Now;
			_docaactBDD = new DocaAct();
			_docaactBDD.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DemandeCasierJudiciaire);
			_docaactBDD.DosNum = numeroDossier;
			_docaactBDD.ActNum = numeroActe;
			// Going through the setters also mirrors these values on the document row and marks
			// the new request dirty.
			NumeroActe = numeroActe;
			NumeroDossier = numeroDossier;
		}

		#endregion

		#region Functions

		/// <summary>
		/// Retourne l&apos;icone associee a la derniere modification
		/// </summary>
		public int GetStateIcon()
		{
			return EnumTools.GetIconIndexOfEnum(typeof(EtatEtatCivil), (int)this.Etat);
		}

		/// <summary>
		/// Indique si il ne faut pas permettre la modification de cette demande
		/// True = verrouillee, False = modification possible
		/// </summary>
		public bool IsLocked
		{
			get
			{
				// The request is editable only while in preparation or valid. Every other state,
				// including ready to send and sent, locks it.
				return Etat != EtatCasierJudiciaire.EnCoursDePreparation && Etat != EtatCasierJudiciaire.EnCoursValide;
			}
		}

        public Boolean CanSignFluxComplet
        {
            get
            {
				// Each Can property returns false and writes a log line unless the study's CGU
				// status is BETA.
				if (EtatcivilParam.Current.StatutCguCasier == EnumStatutCgu.BETA)
					return Etat == EtatCasierJudiciaire.EnCoursValide;
				else
				{
					Log.GlobalLogger.Info("Les statuts des CGU de l'étude ne permettent pas la validation complète et l'envoi de la demande d'interrogation du CJN n° " + this.Numero.ToString());
					return false;
				}
            }
        }

        public Boolean CanEnvoyer
        {
            get
            {
				if (EtatcivilParam.Current.StatutCguCasier == EnumStatutCgu.BETA)
					return Etat == EtatCasierJudiciaire.EnCoursPretAEnvoyer;
				else
				{
					Log.GlobalLogger.Info("Les statuts des CGU de l'étude ne permettent pas l'envoi de la demande d'interrogation du CJN n° " + this.Numero.ToString());
					return false;
				}
			}
        }

        public Boolean CanValider
        {

            get
            {
				// Both bounds are excluded: only states strictly between
				// EnvoyeeEnCoursDeTraitement and DemandeExpiree in enum order qualify.
				if (EtatcivilParam.Current.StatutCguCasier == EnumStatutCgu.BETA)
					return (Etat > EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement && Etat < EtatCasierJudiciaire.DemandeExpiree);
				else
				{
					Log.GlobalLogger.Info("Les statuts des CGU de l'étude ne permettent pas l'envoi de la notification de la demande d'interrogation du CJN n° " + this.Numero.ToString());
					return false;
				}
            }

        }

		/// <summary>
		/// Schema validation of the unsigned flux comes first. The ruleset validation runs only
		/// when the schemas report nothing, so listeerreur carries either the schema errors or one
		/// "Erreur validation" message. LoadXml throws if the flux is not well-formed XML.
		/// </summary>
		public static Boolean IsDemandeValide(DemandeCasierJudiciaire dem, out string listeerreur)
		{
			Boolean valid = false;
			listeerreur = string.Empty;

			string flux = DemandeCasierJudiciaireSend.GetUnsignedFlux(dem);
			XmlDocument xdoc = new XmlDocument();
			xdoc.LoadXml(flux);
			listeerreur = DemandeCasierJudiciaireSend.iSValidateWithSchemas(dem, xdoc);
			if (string.IsNullOrEmpty(listeerreur))
			{
				string errorValidation = string.Empty;
				ValidItem.IsValidObject(dem, dem.Ruleset, ref errorValidation);
				if (!string.IsNullOrEmpty(errorValidation))
					listeerreur ="Erreur validation : " + errorValidation;
			}

			if (string.IsNullOrEmpty(listeerreur))
			{
				valid = true;
			}

			return valid;
		}

        /// <summary>
        /// When signing succeeds, the state moves to EnCoursPretAEnvoyer and the request is saved.
        /// The returned value reflects the signature only, not the save.
        /// </summary>
        public Boolean SignerFlux()
        {
			Boolean ret = DemandeCasierJudiciaireSend.SignerDemande(this);
			if (ret)
			{
				Etat = EtatCasierJudiciaire.EnCoursPretAEnvoyer;
				Save();
			}

            return ret;
        }

		public Boolean EnvoyerDemandeCasierJudiciaire()
		{
			Boolean ret = false;
			// Authorization is checked before anything is sent; an unauthorized user gets a
			// SecurityException.
			if (!Helper.IsAuthorisedUser())
				throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
			
			// A non-empty result from Send means the request was sent. The state then changes, and
			// the returned value is Save's result. On failure only the row is saved, without
			// rewriting the XML document.
			if (!String.IsNullOrEmpty(DemandeCasierJudiciaireSend.Send(this)))
			{
				ret = true;
				// Modification de l'etat de la demande
				// L'etat sent signifie que la demande a ete envoyee mais qu'il n'y a pas de reponse officiele de Teleactes
				Etat = EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement;

				ret = Save();
			}
			else
			{
				_casierjBDD.Save();
			}

			return ret;
		}
		#endregion

		#region Validation

		[SelfValidation(Ruleset = "V1")]
		public override void ValidateV1(ValidationResults results)
		{
			// The base V1 checks run first, then the birth-date, age, place and first-name rules
			// add their results to the same collection.
			base.ValidateV1(results);
			ValidateCommon(results);
		}

		private void ValidateCommon(ValidationResults results)
		{
			if (!rgJour())
				results.AddResult(new ValidationResult("Le jour d'une date doit etre compris entre 1 et 31", this
				, "Jour", null, null));

			if (!rgMois())
				results.AddResult(new ValidationResult("La valeur mois doit etre comprise entre 1 et 12", this
				, "Mois", null, null));

			if (!rgAnnee())
				results.AddResult(new ValidationResult("La valeur année doit etre comprise entre 1000 et l'année en cours", this
				, "Année", null, null));

			if (!rgDifferentDateDuJour())
				results.AddResult(new ValidationResult("La date de naissance doit être antérieure à la date du jour", this
				, "Date du jour", null, null));

			if (!rgAgeSuperieur120())
				results.AddResult(new ValidationResult("Impossible de faire une demande d'une personne de 120 ans et plus.", this
				, "Age", null, null));

			if (!rgVilleEtrangere())
				results.AddResult(new ValidationResult("Le libellé de la commune de naissance n'est pas valide.", this
				, "Ville", null, null));

			if (!rgPrenomsObligatoireFrance())
				results.AddResult(new ValidationResult("Pour une personne née en france, la saisie des prénoms est obligatoire.", this
				, "prénom", null, null));			
		}

		private string RgWarningService()
		{
			string ret = string.Empty;
			// Compared trimmed and case-insensitively to "FICHIERS CENTRAUX", the value Create
			// sets.
			if (base.Service.Trim().ToUpper() != "FICHIERS CENTRAUX")
			{
				ret = "Le nom du service devrait être FICHIERS CENTRAUX.";
			}
			return ret;
		}

		private string RgWarningMotifDemande()
		{
			string ret = string.Empty;
			if (base.MotifDemande.Trim().ToUpper() != "ASPRO")
			{
				ret = "Le motif de la demande devrait être ASPRO.";
			}
			return ret;
		}

		/// <summary>
		/// Age is the number of days since birth divided by 365. A date that does not parse under
		/// the current culture leaves DateTime.MinValue, which gives a very large age and no
		/// warning.
		/// </summary>
		private string RgWarningMineur()
		{
			string ret = string.Empty;
			DateTime datenow = System.DateTime.Now;
			DateTime datenaiss;
			string strdatenaiss = base.DateNaissanceJour.Trim() + "/" + base.DateNaissanceMois.Trim() + "/" +
						base.DateNaissanceAnnee.Trim();
			System.DateTime.TryParse(strdatenaiss, out datenaiss);
			TimeSpan difftemp = System.DateTime.Now.Subtract(datenaiss);
			int nbjours = difftemp.Days;
			int nbannees = nbjours / 365;
			if (nbannees < 18)
				ret = "La personne est mineure.";

			return ret;
		}

		private string RgWarningParentsEtranger()
		{
			string ret = string.Empty;
			// Warns only for a birth outside code 250 when both the father's and the mother's
			// names are blank.
			if (base.CodeISOPaysNaissance != "250")
			{
				if ((string.IsNullOrEmpty(base.NomMere.Trim())) && (string.IsNullOrEmpty(base.NomPere.Trim())))
					ret = "Les éléments de filiation renseignés pour une personne née hors de France facilitent la recherche de son casier judiciaire.";

			}
			return ret;
		}

		/// <summary>
		/// Missing parts default to 01/01/1870, so an empty year already fails this rule. For
		/// example, 43,800 days since birth gives 43,800/365 = 120 years and fails, while 43,799
		/// days gives 119 and passes. An unparsable date falls back to MinValue and also fails.
		/// </summary>
		private bool rgAgeSuperieur120()
		{
			bool ret = true;
			DateTime datenow = System.DateTime.Now;
			DateTime datenaiss;
			string jour = base.DateNaissanceJour.Trim();
			string mois = base.DateNaissanceMois.Trim();
			string annee = base.DateNaissanceAnnee.Trim();
			if (string.IsNullOrEmpty(jour))
				jour = "01";
			if (string.IsNullOrEmpty(mois))
				mois = "01";
			if (string.IsNullOrEmpty(annee))
				annee = "1870";
			string strdatenaiss = jour.Trim() + "/" + mois.Trim() + "/" + annee.Trim();

			System.DateTime.TryParse(strdatenaiss, out datenaiss);
			TimeSpan difftemp = System.DateTime.Now.Subtract(datenaiss);
			int nbjours = difftemp.Days;
			int nbannees = nbjours / 365;
			if (nbannees >= 120)
				ret = false;
			return ret;
		}

		/// <summary>
		/// For a birth outside code 250, the foreign city label must be words of letters (accents
		/// allowed) joined by a single space, hyphen or apostrophe. "Saint-Louis" and "L'Aquila"
		/// pass; "Paris 15", a trailing hyphen or an empty label fail. Births under code 250 always
		/// pass.
		/// </summary>
		private bool rgVilleEtrangere()
		{
			bool ret = false;
			if (base.CodeISOPaysNaissance != "250")
			{
				string modeleRegle = @"^[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\s\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*$";
				Regex Rgx = new Regex(modeleRegle);
				Match MyMatch = Rgx.Match(base.LibelleVilleEtrangere);
				if (MyMatch.Success)
				{
					ret = true;
				}
			}
			else
				ret = true;
			return ret;
		}

		private bool rgPrenomsObligatoireFrance()
		{
			bool ret = false;
			// First names are required only for code 250; every other country passes.
			if (base.CodeISOPaysNaissance == "250")
			{
				if (!string.IsNullOrEmpty(base.Prenoms.Trim()))
				{
					ret = true;
				}
			}
			else
				ret = true;
			return ret;
		}

		/// <summary>
		/// Fails only when the built date parses and falls on or after today. An unparsable date
		/// passes here and is left to the day, month and year rules.
		/// </summary>
		private bool rgDifferentDateDuJour()
		{
			bool ret = true;
			DateTime datenow = System.DateTime.Now;
			DateTime datenaiss;
			string jour = base.DateNaissanceJour.Trim();
			string mois = base.DateNaissanceMois.Trim();
			string annee = base.DateNaissanceAnnee.Trim();
			if (string.IsNullOrEmpty(jour))
				jour = "01";
			if (string.IsNullOrEmpty(mois))
				mois = "01";
			if (string.IsNullOrEmpty(annee))
				annee = "1870";
			string strdatenaiss = jour.Trim() + "/" + mois.Trim() + "/" +annee.Trim();
			if (System.DateTime.TryParse(strdatenaiss, out datenaiss))
			{
				if (datenaiss.Date >= datenow.Date)
					ret = false;
			}
			return ret;
		}

		private bool rgAnnee()
		{
			bool ret = false;
			ret = anneeOk(base.DateNaissanceAnnee);
			return ret;
		}
		private bool rgMois()
		{
			bool ret = false;
			ret = moisOk(base.DateNaissanceMois);
			return ret;
		}
		private bool rgJour()
		{
			bool ret = false;
			ret = jourOk(base.DateNaissanceJour);
			return ret;
		}

		/// <summary>
		/// For code 250 a day from 1 to 31 is required. Otherwise an empty day is accepted, but a
		/// valid day is refused when the month is empty and the year is set, e.g. day "15", month
		/// "", year "1980". Non-numeric text always fails.
		/// </summary>
		private bool jourOk(string jourTest)
		{
			bool ret = false;
			if (!string.IsNullOrEmpty(jourTest))
				jourTest = jourTest.Trim();
			if (!string.IsNullOrEmpty(jourTest))
			{
				int outint;
				if (Int32.TryParse(jourTest, out outint))
				{
					if (outint >= 1)
					{
						if (outint <= 31)
						{

							if (base.CodeISOPaysNaissance.Trim() == "250")
								ret = true;
							else
							{
								if ((string.IsNullOrEmpty(base.DateNaissanceMois.Trim())) &&
									(!string.IsNullOrEmpty(base.DateNaissanceAnnee.Trim())))
									ret = false;
								else
									ret = true;
							}
						}
					}
				}

			}
			else
			{
				if (base.CodeISOPaysNaissance.Trim() == "250")
					ret = false;
				else
					ret = true;
			}
			return ret;
		}

		/// <summary>
		/// A month must be 1 to 12. An empty month is accepted only outside code 250.
		/// </summary>
		private bool moisOk(string moisTest)
		{
			bool ret = false;
			if (!string.IsNullOrEmpty(moisTest))
				moisTest = moisTest.Trim();
			if (!string.IsNullOrEmpty(moisTest))
			{
				int outint;
				if (Int32.TryParse(moisTest, out outint))
				{
					if (outint >= 1)
					{
						if (outint <= 12)
							ret = true;
					}
				}

			}
			else
			{
				if (base.CodeISOPaysNaissance.Trim() == "250")
					ret = false;
				else
					ret = true;
			}
			return ret;
		}

		/// <summary>
		/// The year is required in every case and must fall between 1000 and the current year. The
		/// 2999 bound never decides anything beyond the current-year test.
		/// </summary>
		private bool anneeOk(string anneeTest)
		{
			bool ret = false;
			if (!string.IsNullOrEmpty(anneeTest))
			{
				int outint;
				if (Int32.TryParse(anneeTest, out outint))
				{
					if (outint >= 1000)
					{
						if (outint <= 2999)
						{
							if (outint <= System.DateTime.Now.Year)
								ret = true;
						}
					}
				}

			}
			else
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// The checks run in order: service, motif, minor, then foreign-birth filiation. A later
		/// warning is taken only when none before it produced text, so the result holds one
		/// message, and error is true whenever that message is non-empty.
		/// </summary>
		public string GetWarning(out Boolean error)
		{
			string ret = string.Empty;
			string retemp = RgWarningService();
			if (string.IsNullOrEmpty(ret))
				ret = retemp;
			else
				ret = ret + Environment.NewLine + retemp;
			retemp = RgWarningMotifDemande();
			if (string.IsNullOrEmpty(ret))
				ret = retemp;
			retemp = RgWarningMineur();
			if (string.IsNullOrEmpty(ret))
				ret = retemp;
			retemp = RgWarningParentsEtranger();
			if (string.IsNullOrEmpty(ret))
				ret = retemp;
			if (string.IsNullOrEmpty(ret))
				error = false;
			else
				error = true;
				return ret;
		}

		#endregion

		#region Private

		#endregion
	}

	#endregion
}
