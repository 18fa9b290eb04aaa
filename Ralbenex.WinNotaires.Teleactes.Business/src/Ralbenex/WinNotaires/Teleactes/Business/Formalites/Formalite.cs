using System;
using ZalsaRen.WinNotaires.Business;
using System.ComponentModel;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common.Types;
using Ralbenex.WinNotaires.Data;
using static Ralbenex.Common.Log;

namespace Ralbenex.WinNotaires.Teleactes.Business.Formalites {

	/// <summary>
	/// Représente une formalité.
	/// </summary>
	public class Formalite : INotifyPropertyChanged {
	    #region Attributs

		/// <summary>
		/// This is never null after construction. Every property reads and writes it directly, and
		/// nothing is cached here.
		/// </summary>
		Formalit _currentFormalite;

	    #endregion

		#region Constructeurs

        /// <summary>
		/// Constructeur privé.
		/// </summary>
		/// <param name="formalit"><see cref="ZalsaRen.WinNotaires.Business.Formalit"/>.</param>
		private Formalite(Formalit formalit) {
			if (formalit == null)
				throw new ArgumentNullException("formalit");

			_currentFormalite = formalit;
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Indique si l'objet courant a été modifié.
		/// </summary>
		public bool IsDirty {
			get 
			{ 
				return _currentFormalite.IsDirty(); 
			}
		}

		/// <summary>
		/// Numéro de formalité.
		/// </summary>
		public decimal NumeroFormalite {
			// Like every setter in this class, this one raises PropertyChanged even when the new
			// value equals the old one.
			get { return _currentFormalite.Num; }
			set {
				_currentFormalite.Num = value;
				NotifyPropertyChanged("NumeroFormalite");
			}
		}

		/// <summary>
		/// Numéro de document.
		/// </summary>
		public decimal NumeroDocument {
			get { return _currentFormalite.DocNum; }
			set {
				_currentFormalite.DocNum = value;
				NotifyPropertyChanged("NumeroDocument");
			}
		}

		/// <summary>
		/// Numéro d'acte.
		/// </summary>
		public decimal NumeroActe {
			get { return _currentFormalite.ActNum; }
			set {
				_currentFormalite.ActNum = value;
				NotifyPropertyChanged("NumeroActe");
			}
		}

		/// <summary>
		/// Nom du rédacteur de l'acte.
		/// </summary>
		public string NomRedacteur {
			get { return _currentFormalite.Redac; }
			set {
				_currentFormalite.Redac = value;
				NotifyPropertyChanged("NomRedacteur");
			}
		}

		/// <summary>
		/// Numéro de pré-formalisation AMEXCOGE.
		/// </summary>
		public decimal NumeroPret {
			get { return _currentFormalite.PreNum; }
			set {
				_currentFormalite.PreNum = value;
				NotifyPropertyChanged("NumeroPret");
			}
		}

		/// <summary>
		/// Salaire du conservateur.
		/// </summary>
		public decimal Salaire {
			get { return _currentFormalite.Salair; }
			set {
				_currentFormalite.Salair = value;
				NotifyPropertyChanged("Salaire");
			}
		}

		/// <summary>
		/// Taxe Perçue au Forfait.
		/// </summary>
		public decimal TPF {
			get { return _currentFormalite.Tpf; }
			set {
				_currentFormalite.Tpf = value;
				NotifyPropertyChanged("TPF");
			}
		}

		/// <summary>
		/// TVA.
		/// </summary>
		public decimal TVA {
			get { return _currentFormalite.Tva; }
			set {
				_currentFormalite.Tva = value;
				NotifyPropertyChanged("TVA");
			}
		}

		/// <summary>
		/// Etat de la formalité :
		/// 0 - A valider
		/// 1 - Prise en compte
		/// 2 - Vérifiée
		/// 3 - Validée
		/// 4 - Publiée (à jour dans le Service de Publicité Foncière, SPF)
		/// 5 - Restituée après publicité (dans l'étude)
		/// 6 - Restituée avant dépôt (dans l'étude)
		/// 7 - Publiée (par le conservateur)
		/// 8 - Répertoriée (par le conservateur)
		/// 9 - Immeuble absent (par le conservateur)
		/// 10 - En suspens (par le conservateur)
		/// 11 - Refusée (par le conservateur)
		/// 12 - En instance (par le conservateur)
		/// </summary>
		public decimal Etat {
			get { return _currentFormalite.Etat; }
			set {
				_currentFormalite.Etat = value;
				NotifyPropertyChanged("Etat");
			}
		}

		/// <summary>
		/// Total (Salaire + TPF + TVA).
		/// </summary>
		public decimal Totale {
			// Totale is stored on its own, so setting Salaire, TPF or TVA never updates it. With
			// Salaire 10, TPF 5 and TVA 3, Totale is 18 only if a caller sets it to 18.
			get { return _currentFormalite.Totale; }
			set {
				_currentFormalite.Totale = value;
				NotifyPropertyChanged("Totale");
			}
		}

		/// <summary>
		/// Droit.
		/// </summary>
		public decimal Droit {
			get { return _currentFormalite.Droit; }
			set {
				_currentFormalite.Droit = value;
				NotifyPropertyChanged("Droit");
			}
		}

		/// <summary>
		/// Volume de la première mention.
		/// </summary>
		public string Volume {
			get { return _currentFormalite.Vol; }
			set {
				_currentFormalite.Vol = value;
				NotifyPropertyChanged("Volume");
			}
		}

		/// <summary>
		/// Numéro de la première mention.
		/// </summary>
		public string Numero {
			get { return _currentFormalite.Numer; }
			set {
				_currentFormalite.Numer = value;
				NotifyPropertyChanged("Numero");
			}
		}

		/// <summary>
		/// Date de la première mention.
		/// </summary>
		public DateTime DateMention {
			get { return _currentFormalite.Dmen; }
			set {
				_currentFormalite.Dmen = value;
				NotifyPropertyChanged("DateMention");
			}
		}

		/// <summary>
		/// Volume de la deuxième mention.
		/// </summary>
		public string Volume2emeMention {
			get { return _currentFormalite.Folio; }
			set {
				_currentFormalite.Folio = value;
				NotifyPropertyChanged("Volume2emeMention");
			}
		}

		/// <summary>
		/// Numéro de la deuxième mention.
		/// </summary>
		public string Numero2emeMention {
			get { return _currentFormalite.Case; }
			set {
				_currentFormalite.Case = value;
				NotifyPropertyChanged("Numero2emeMention");
			}
		}

		/// <summary>
		/// Date de la deuxième mention.
		/// </summary>
		/// <exception cref="System.FormatException">Levée lorsque le format de la date est incorrect.</exception>
		public DateTime Date2emeMention {
			// The "/" in "dd/MM/yyyy" is the current culture's date separator, both here and in
			// the setter, so a stored value only parses back under the culture that wrote it. An
			// empty or differently shaped string throws FormatException, and a null string throws
			// ArgumentNullException.
			get { return DateTime.ParseExact(_currentFormalite.Borde, "dd/MM/yyyy", null); }
			set { 
				_currentFormalite.Borde = value.ToString("dd/MM/yyyy");
				NotifyPropertyChanged("Date2emeMention");
			}
		}

		/// <summary>
		/// Type de formalité.
		/// </summary>
		public string Type {
			get { return _currentFormalite.Type; }
			set {
				_currentFormalite.Type = value;
				NotifyPropertyChanged("Type");
			}
		}

		/// <summary>
		/// Titre de la formalité.
		/// </summary>
		public string Titre {
			get { return _currentFormalite.Titre; }
			set {
				_currentFormalite.Titre = value;
				NotifyPropertyChanged("Titre");
			}
		}

		/// <summary>
		/// Nom du premier débiteur.
		/// </summary>
        public string Nom1
		{
			get { return _currentFormalite.Nom1; }
			set {
				_currentFormalite.Nom1 = value;
				NotifyPropertyChanged("Nom1");
			}
		}

		/// <summary>
		/// Nom du deuxième débiteur.
		/// </summary>
        public string Nom2
		{
			get { return _currentFormalite.Nom2; }
			set {
				_currentFormalite.Nom2 = value;
				NotifyPropertyChanged("Nom2");
			}
		}

		/// <summary>
		/// Commentaires.
		/// </summary>
		public string Commentaires {
			get { return _currentFormalite.Notes; }
			set {
				_currentFormalite.Notes = value;
				NotifyPropertyChanged("Commentaires");
			}
		}

		/// <summary>
		/// Nom du SPF destinataire de la formalité.
		/// </summary>
		public string NomConservation {
			get { return _currentFormalite.Conser; }
			set {
				_currentFormalite.Conser = value;
				NotifyPropertyChanged("NomConservation");
			}
		}

		/// <summary>
		/// Indique si l'acte devant faire l'objet d'une formalité est un document dématérialisé (à destination du SPF électronique).
		/// </summary>
		public bool Dematerialisee {
			get { return _currentFormalite.Dema; }
			set {
				_currentFormalite.Dema = value;
				NotifyPropertyChanged("Dematerialisee");
			}
		}
		
		/// <summary>
		/// 0 : Sans RPI ; 1 : Avec RPI ; 2 : Etablissements bancaires ; 3 : Correspondant Bancaire.
		/// </summary>
		public decimal Revpi {
			get { return _currentFormalite.Revpi; }
			set {
				_currentFormalite.Revpi = value;
				NotifyPropertyChanged("Revpi");
			}
		}

		/// <summary>
		/// Date de l'acte.
		/// </summary>
		public DateTime DateActe {
			get { return _currentFormalite.Dats; }
			set {
				_currentFormalite.Dats = value;
				NotifyPropertyChanged("DateActe");
			}
		}

		/// <summary>
		/// Date de dépot au SPF (dépot physique ou informatique).
		/// </summary>
		public DateTime DateDepot {
			get { return _currentFormalite.Ddepot; }
			set {
				_currentFormalite.Ddepot = value;
				NotifyPropertyChanged("DateDepot");
			}
		}

		/// <summary>
		/// Deuxième date de dépot au SPF (dépot physique ou informatique).
		/// </summary>
		public DateTime Date2emeDepot {
			get { return _currentFormalite.Datt; }
			set {
				_currentFormalite.Datt = value;
				NotifyPropertyChanged("Date2emeDepot");
			}
		}

		/// <summary>
		/// Date de péremption.
		/// </summary>
		public DateTime DatePeremption {
			get { return _currentFormalite.Dper; }
			set {
				_currentFormalite.Dper = value;
				NotifyPropertyChanged("DatePeremption");
			}
		}

		/// <summary>
		/// Indique si l'inscription est renouvellée.
		/// </summary>
		public bool Renouvellee {
			get { return _currentFormalite.Renouv; }
			set {
				_currentFormalite.Renouv = value;
				NotifyPropertyChanged("Renouvellee");
			}
		}

		/// <summary>
		/// Indique si l'inscription est radiée.
		/// </summary>
		public bool Radiee {
			get { return _currentFormalite.Radie; }
			set {
				_currentFormalite.Radie = value;
				NotifyPropertyChanged("Radiee");
			}
		}

		/// <summary>
		/// Indique si l'acte est définitif.
		/// </summary>
		public bool Definitif {
			get { return _currentFormalite.Def; }
			set {
				_currentFormalite.Def = value;
				NotifyPropertyChanged("Definitif");
			}
		}

		/// <summary>
		/// Type de garantie.
		/// </summary>
		public string TypeGarantie {
			get { return _currentFormalite.Actrec; }
			set {
				_currentFormalite.Actrec = value;
				NotifyPropertyChanged("TypeGarantie");
			}
		}
		#endregion

		#region Méthodes

		/// <summary>
		/// Sauvegarde l'objet courant.
		/// </summary>
		/// <returns>true si tout s'est bien passé ; false sinon. En cas d'erreur, voir AppException.LastException.</returns>
		public bool Save() {
			return _currentFormalite.Save();
		}

		/// <summary>
		/// Supprime l'objet courant.
		/// </summary>
		/// <returns>true si tout s'est bien passé ; false sinon. En cas d'erreur, voir AppException.LastException.</returns>
		public bool Delete() {
			return _currentFormalite.Delete();
		}

		/// <summary>
		/// Crée et enregistre une formalité de radiation à partir de la radiation et de son acte ; null si l'acte est introuvable ou si la formalité n'a pu être enregistrée.
		/// </summary>
		public static Formalite CreateFormalite(Radiat radiation, bool isTotale) {
            if (radiation == null)
                throw new ArgumentNullException("radiation");

            Formalit formalit = new Formalit();
            Formalite result = new Formalite(formalit) { _currentFormalite = formalit };

            // The number is requested before the deed is looked up, so it is requested even when
            // the method then returns null.
            int newID = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);

            var acte = Acte.GetActe(radiation.NumeroActe);

            if (acte != null)
            {
                var actes2 = Actes2.GetActes2(radiation.NumeroActe);

                result.NumeroFormalite = newID;
                result.NumeroActe = radiation.NumeroActe;
                result.NumeroDocument = radiation.NumeroDocument;
                // The Type code and Titre go together: RAD/RADIATION here, PUB/PUBLICATION for
                // deposits, INS/INSCRIPTION for registrations.
                result.Type = "RAD"; 
                result.Nom1 = acte.Nom1;
                result.Nom2 = acte.Nom2;
                result.DateActe = acte.Dats;
                // When there is no Actes2 row for the deed, the drafter name is empty rather than
                // null.
                result.NomRedacteur = actes2 != null ? actes2.Util : string.Empty;
                result.Titre = "RADIATION";

                CodeSages sages = CodeSages.GetSages(radiation.Sages);
                // If the Sages code is unknown, NomConservation is left unset rather than cleared.
                if (sages != null)
                    result.NomConservation = sages.Nom;

                // The deposit date is the local machine time at creation.
                result.DateDepot = DateTime.Now;
                result.Dematerialisee = true;

                if (!result.Save())
                    return null;

                // This link from the source record to the filing is what GetFormaliteForProroLiee
                // follows later. It is written only after the filing has its number.
                radiation.ForNum = result.NumeroFormalite;
                radiation.Save();

                return result;
            }

            return null;
		}
        
		/// <summary>
		/// Crée et enregistre une formalité de publication à partir du dépôt et de son acte ; null si l'acte est introuvable ou si la formalité n'a pu être enregistrée.
		/// </summary>
        public static Formalite CreateFormalite(Depot depot)
        {
            if (depot == null)
                throw new ArgumentNullException("depot");

            Formalit formalit = new Formalit();
            Formalite result = new Formalite(formalit) { _currentFormalite = formalit };

            int newID = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);

            var acte = Acte.GetActe(depot.NumeroActe);

            if (acte != null)
            {
                var actes2 = Actes2.GetActes2(depot.NumeroActe);

                result.NumeroFormalite = newID;
                result.NumeroActe = depot.NumeroActe;
                result.NumeroDocument = depot.NumeroDocument;
                result.Type = "PUB";
                result.Nom1 = acte.Nom1;
                result.Nom2 = acte.Nom2;
                result.DateActe = acte.Dats;
                result.NomRedacteur = actes2 != null ? actes2.Util : string.Empty;
                result.Titre = "PUBLICATION";

                CodeSages sages = CodeSages.GetSages(depot.Sages);
                if (sages != null)
                    result.NomConservation = sages.Nom;

                result.DateDepot = DateTime.Now;
                result.Dematerialisee = true;

                if (!result.Save())
                    return null;

                depot.ForNum = result.NumeroFormalite;
                depot.Save();

                return result;
            }

            return null;
        }

		/// <summary>
		/// Crée et enregistre une formalité d'inscription à partir de l'inscription et de son acte ; null si l'acte est introuvable ou si la formalité n'a pu être enregistrée.
		/// </summary>
        public static Formalite CreateFormalite(Inscript inscription)
        {
            if (inscription == null)
                throw new ArgumentNullException("inscription");

            Formalit formalit = new Formalit();
            Formalite result = new Formalite(formalit) { _currentFormalite = formalit };

            int newID = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);

            var acte = Acte.GetActe(inscription.NumeroActe);

            if (acte != null)
            {
                var actes2 = Actes2.GetActes2(inscription.NumeroActe);

                result.NumeroFormalite = newID;
                result.NumeroActe = inscription.NumeroActe;
                result.NumeroDocument = inscription.NumeroDocument;
                result.Type = "INS";
                result.Nom1 = acte.Nom1;
                result.Nom2 = acte.Nom2;
                result.DateActe = acte.Dats;
                result.NomRedacteur = actes2 != null ? actes2.Util : string.Empty;
                result.Titre = "INSCRIPTION";
                // The Revpi value 1 is the "Avec RPI" case. Only registration filings set it here.
                result.Revpi = 1;

                CodeSages sages = CodeSages.GetSages(inscription.Sages);
                if (sages != null)
                    result.NomConservation = sages.Nom;

                result.DateDepot = DateTime.Now;
                result.Dematerialisee = true;

                if (!result.Save())
                    return null;

                inscription.ForNum = result.NumeroFormalite;
                inscription.Save();

                return result;
            }

            return null;
        }

		/// <summary>
		/// This builds an empty, unsaved wrapper with no number assigned. The public factories
		/// assign one and save.
		/// </summary>
		internal static Formalite CreateFormalite() {
			return new Formalite(new Formalit());
		}

		/// <summary>
		/// Charge une entité existante dans le référentiel.
		/// </summary>
		/// <param name="formalit"><see cref="ZalsaRen.WinNotaires.Business.Formalit"/>.</param>
		/// <returns>Un objet de type <see cref="Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite"/>.</returns>
		public static Formalite LoadFormalite(Formalit formalit) {
			if (formalit == null)
				throw new ArgumentNullException("formalit");
			
			// The given instance itself is wrapped, not copied, so changes made through this
			// object are made on it.
			return new Formalite(formalit);
		}

		/// <summary>
		/// Charge une entité existante dans le référentiel.
		/// </summary>
		/// <param name="numeroFormalite">Numéro de formalité.</param>
		/// <returns>Un objet de type <see cref="Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite"/> existant, null sinon.</returns>
		public static Formalite LoadFormalite(decimal numeroFormalite) {
			// Zero and negative numbers never match a stored filing, so they return null without
			// querying.
			if (numeroFormalite <= 0)
				return null;

			Formalit formalit = Formalit.GetFormalit(numeroFormalite);

			if (formalit == null)
				return null;

			return new Formalite(formalit);
		}

        /// <summary>
        /// Returns the filing linked to the deposit or registration found by docnum, and creates
        /// and saves one when no linked filing can be loaded. If no record matches docnum,
        /// CreateFormalite receives null and throws ArgumentNullException. Any other ProroFrom
        /// value returns null.
        /// </summary>
        public static Formalite GetFormaliteForProroLiee(int docnum, ProroFrom proroFrom)
        {
            decimal forNum;
            forNum = default(decimal);

            Formalite formalite = null;

            if (proroFrom == ProroFrom.Depot)
            {
                var depot = Depot.GetDepotFromDocNum(docnum);

                if (depot != null)
                    forNum = depot.ForNum;

                // A ForNum of zero means the record is not linked to any filing.
                if (forNum != Decimal.Zero)
                    formalite = Formalite.LoadFormalite(forNum);

                // This also covers a non-zero ForNum whose filing no longer loads: a new filing is
                // created and ForNum is overwritten with its number.
                if (formalite == null)
                    formalite = Formalite.CreateFormalite(depot);
                
            }
            else if (proroFrom == ProroFrom.Inscription)
            {
                var inscript = Inscript.GetInscriptFromDocNum(docnum);
                
                if (inscript != null)
                    forNum = inscript.ForNum;

                if (forNum != Decimal.Zero)
                    formalite = Formalite.LoadFormalite(forNum);

                if (formalite == null)
                    formalite = Formalite.CreateFormalite(inscript);

            }

            return formalite;
        }
        #endregion
        #region TectableOperation.netoyage

        #region NomSPF
        /// <summary>
        /// Renseigne le nom du SPF de la formalité avec le nom fourni ou, à défaut, avec le nom du code Sages (même inactif).
        /// Retourne false si aucun nom n'a pu être déterminé.
        /// </summary>
        /// <param name="codeSpf"></param>
        /// <param name="NomSpf"></param>
        public bool SetNomSpf(string codeSpf, string NomSpf="")
        {
            // This flag is never changed, so every path that gets past the checks returns true.
            bool result = true;
            
            // With both arguments empty there is nothing to look up, so nothing is modified.
            if (String.IsNullOrEmpty(codeSpf) && String.IsNullOrEmpty(NomSpf))
                return false;

            // An explicit name takes priority. The code is only looked up when no name is given.
            // If the code is unknown, ?. turns the result into null.
            if (String.IsNullOrEmpty(NomSpf))
            {
                CodeSages sages = CodeSages.GetSagesMemeInactif(codeSpf);
                NomSpf = sages?.Nom;
            }

            // When no name can be found, NomConservation keeps its previous value.
            if (String.IsNullOrEmpty(NomSpf))
                return false;


            // Assigning through the property rather than the wrapped record raises
            // PropertyChanged.
            NomConservation = NomSpf;

            return result;
        }
        #endregion
        #endregion
        #region INotifyPropertyChanged Membres

        /// <summary>
        /// Survient lorsqu'une propriété change sa valeur.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName) {
			// When there are no subscribers, nothing is raised.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
        #endregion

        #region Clone
        public Formalite Clone()
        {
            // This reloads from the store by number, so it reflects the saved state, not unsaved
            // edits. It returns null when the number is zero or negative or when nothing is stored
            // under it.
            return Formalite.LoadFormalite(NumeroFormalite);
        }
        #endregion
    }
}
