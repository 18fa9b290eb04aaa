/*
 * Represents an easement (servitude) record attached to a deed number and wraps a Servact data
 * row. The static load-or-create methods find that row by act number or by easement number and
 * copy its columns into business properties. Save gives a new row its number, copies the
 * properties back through UpdateBase and then writes the row. The drafting methods build deed text
 * in a WinnotTextBuilder, placing headings between paired markers such as "@DS"/"@FS" and
 * "@DG"/"@FG". Static helpers write the evaluation, the tax and the CSI wording, and Validate
 * collects messages and records the result in IsValid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using Ralbenex.WinNotaires.Business.TablesMere;
using Ralbenex.WinNotaires.Data.Client.Redaction;
using ZalsaRen.Business;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.BaseJuridique;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Text;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;
using ZalsaRen.WinNotaires.DataAccess;
using ZalsaRen.WinNotaires.Redaction;
using Ralbenex.WinNotaires.Business;
using ZalsaRen.WinNotaires.Redaction.Biens;
using ZalsaRen.WinNotaires.Redaction.TablesMeres;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Data.Servitudes;

namespace ZalsaRen.WinNotaires.Business.Servitudes
{
	[Serializable]
	public partial class Servitude : ServitudeBase, IValidable
	{
		#region Variables

		/// <summary>
		/// Data row behind this record. IsDirty, IsNew, Save, UpdateBase and every drafting call
		/// through ServactBDD read this same instance.
		/// </summary>
		private readonly Servact _servactBDD;
		/// <summary>
		/// Act number fixed at construction. UpdateBase writes it into ActNum, while the drafting
		/// methods read ServactBDD.ActNum instead.
		/// </summary>
		private readonly decimal _numeroActe;
        

		/// <summary>
		/// These labels complete the headings "Propriétaire du fonds ", "Désignation du fonds " and
		/// "Effet relatif du fonds " in RedacFond.
		/// </summary>
		public const string FondsServantLibelle = "servant";
		public const string FondsDominantLibelle = "dominant";

		/// <summary>
		/// RedacFiscalite writes this sentence when TypeMontant is 0; otherwise it writes the two
		/// sentences below, with the amount in words and figures after the second one.
		/// </summary>
		private const string ImpotMutEvalTexte = "La présente constitution de servitude est assujettie à la taxe de publicité foncière prévue par l'article 678 du Code général des impôts.";
		private const string ImpotMutIndemnTexte1 = "Cette constitution de servitude est soumise à la taxe de publicité foncière au tarif de droit commun prévu par l'article 1594 D du Code général des impôts.";
		private const string ImpotMutIndemnTexte2 = "Cette taxe sera liquidée sur l'indemnité exprimée ci-dessus, soit ";

		#endregion

		#region Getters/Setters

		public Servact ServactBDD
		{
			get { return _servactBDD; }
		}

		public decimal NumeroActe
		{
			get { return _numeroActe; }
		}

		/// <summary>
		/// Loaded in the constructor. When it is null, IsConstitutionServitude is false and
		/// DateConstitution is null.
		/// </summary>
		public Acte Acte { get; set; }

		public DateTime? DateConstitution
		{
			get { return this.Acte?.Dats; }
		}

		/// <summary>
		/// Only acts whose Sufb is "SER", compared case-insensitively, are treated as a standalone
		/// easement constitution; anything else, or no act, is drafted as a clause inside another
		/// deed.
		/// </summary>
		public bool IsConstitutionServitude
		{
			get { return this.Acte != null && this.Acte.Sufb.Equals("SER", StringComparison.OrdinalIgnoreCase); }
		}
		#endregion

		#region Constructeur

		/// <summary>
		/// Used when no stored row exists: the record wraps a new Servact instance for the given
		/// act.
		/// </summary>
		public Servitude(decimal numeroActe) : this(new Servact(), numeroActe)
		{
		}

		/// <summary>
		/// Every construction looks up the act again through Acte.GetActe, including the
		/// constructions made by the load methods.
		/// </summary>
		public Servitude(Servact dbServact, decimal numeroActe)
		{
			_servactBDD = dbServact;
			_numeroActe = numeroActe;

			this.Acte = Acte.GetActe(_numeroActe);
			PropertyChanged += ServitudePropertyChanged;
		}

		private void ServitudePropertyChanged(object sender, PropertyChangedEventArgs e)
		{

		}

		/// <summary>
		/// Looks up the row by act number. When none is found, it returns an unsaved record for
		/// that act instead of throwing.
		/// </summary>
		public static Servitude LoadOrCreateFromActNum(decimal numeroActe)
		{

			// Act numbers start at 1; zero or negative is rejected before any lookup.
			if (numeroActe < 1) throw new ApplicationException("Le numéro d'acte est erroné.");

			var serv = Servact.GetServactFromActNum(numeroActe);

			if (serv == null) return new Servitude(numeroActe);

			return LoadFromServact(serv, numeroActe);
		}

		/// <summary>
		/// numero is the easement's own number. Examples: numero 5 with no stored row gives a new
		/// record; numero 0 without forceCreation throws; numero 0 with forceCreation still calls
		/// GetServact but returns a new record.
		/// </summary>
		public static Servitude LoadOrCreate(decimal numero, decimal numeroActe, bool forceCreation)
		{

			if (numero < 1 && !forceCreation) throw new ApplicationException("Le numéro est erroné.");

			var serv = Servact.GetServact(numero);

			// When forceCreation allows a number below 1, a new record is returned even if
			// GetServact found one.
			if (serv == null || (numero < 1)) return new Servitude(numeroActe);

			return LoadFromServact(serv, numeroActe);
		}

		/// <summary>
		/// Unlike the LoadOrCreate methods, this one throws on a missing row instead of creating a
		/// record.
		/// </summary>
		public static Servitude LoadFromServact(Servact dbServ, decimal numeroActe)
		{
			if (dbServ != null) return ServBddToBusiness(dbServ, numeroActe);
			throw new ApplicationException("Impossible de trouver la fiche servitude (Table servact).");
		}

		/// <summary>
		/// The stored integers are cast directly to the enums, so a value outside an enum's members
		/// is kept as a bare number.
		/// </summary>
		private static Servitude ServBddToBusiness(Servact dbServ, decimal numeroActe)
		{
			// Initialisers set properties that may raise change tracking, so IsDirty is reset last
			// to mark a freshly loaded record as clean.
			var serv = new Servitude(dbServ, numeroActe)
			{
				Type = (TypeServitude)dbServ.Type,
				Montant = dbServ.Montant,
				Titre = dbServ.Titre,
				TypeFicheServitude = (TypeFicheServitude)dbServ.TypeFicheServitude,
				TypeMontant = (TypeMontant)dbServ.TypeMontant,
				Texte = dbServ.Texte,
				Texte2 = dbServ.Texte2,
				Texte3 = dbServ.Texte3,
				ProprietaireFondDominant = dbServ.ProprietaireFondDominant,
				DispositionDependante = dbServ.DispositionDependante,
                IsDirty = false
			};
            
			return serv;
		}

		#endregion

		#region IDirty

		[XmlIgnore]
		public override bool IsDirty
		{
			// Dirty if either the business fields or the underlying Servact row changed.
			get { return base.IsDirty || _servactBDD.IsDirty(); }
			// Only the base flag is set here. When the Servact row still reports changes, the
			// getter keeps returning true after IsDirty is set to false.
			set { base.IsDirty = value; }
		}

		[XmlIgnore]
		public bool IsNew
		{
			get
			{
				// Newness is decided by the row alone, not by whether a number has been assigned.
				return _servactBDD.IsNew();
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Returns false either when there is no row or when the row's own Save fails.
		/// </summary>
		public bool Save()
		{
			if (_servactBDD != null)
			{
				// A number is assigned only on first save, and before UpdateBase and Save so the
				// row is written with its key.
				if (_servactBDD.IsNew()) _servactBDD.Numero = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.Servact);

				UpdateBase();

				// IsDirty is cleared only when the row save succeeds; a failed save keeps pending
				// changes flagged.
				if (_servactBDD.Save())
				{
					IsDirty = false;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Mirrors ServBddToBusiness field for field, casting the enums back to int, and also sets
		/// ActNum from the constructor's act number.
		/// </summary>
		public void UpdateBase()
		{
			_servactBDD.ActNum = _numeroActe;
			_servactBDD.Titre = Titre;
			_servactBDD.Type = (int)Type;
			_servactBDD.Montant = Montant;
			_servactBDD.TypeFicheServitude = (int)TypeFicheServitude;
			_servactBDD.TypeMontant = (int)TypeMontant;
			_servactBDD.Texte = Texte;
			_servactBDD.Texte2 = Texte2;
			_servactBDD.Texte3 = Texte3;
			_servactBDD.ProprietaireFondDominant = ProprietaireFondDominant;
			_servactBDD.DispositionDependante = DispositionDependante;
		}

		/// <summary>
		/// Replaces Texte with a newly generated draft plus a trailing line break, so any hand
		/// edits to Texte are overwritten.
		/// </summary>
		public void UpdateRedaction()
		{
			StringBuilder tbc = new StringBuilder();
			tbc.AppendLine(RedactionServitude());
			Texte = tbc.ToString();
		}
		#endregion

		/// <summary>
		/// Titre, ActNum, ProprietaireFondDominant and the land lists are read from the row, not
		/// from the business properties. Edits made since loading therefore appear in the draft
		/// only after UpdateBase has copied them.
		/// </summary>
		private string RedactionServitude()
		{
            WinnotTextBuilder tbc = new WinnotTextBuilder();

            if (this.IsConstitutionServitude)
            {
                tbc.Append("La " + RtfTools.XFLD(ServactBDD, s => s.Titre) + " ");

                tbc.AppendLine("s'exercera sur le fonds servant ci-après désigné, appartenant à :");
            }
            else
            {
                tbc.Append("Comme condition essentielle du présent acte, ");
                // Only the first servient land's owners are named in this opening sentence. With
                // no servient land it is null, and no owner text is written.
                Bien fondServant = ServactBDD.ImmeublesFondsServants.FirstOrDefault();
                // Returns true only when an owner is a married couple, which switches the verb to
                // plural; several separate owners still get the singular verb.
                bool pluriel = RedigerProprietaires(fondServant, tbc, ServactBDD.ActNum);
                tbc.Append(pluriel ? " constituent" : " constitue");
                tbc.Append(", à titre de servitude réelle et perpétuelle, ");
                // ToLower applies to the whole phrase, including whatever XFLD returns for the
                // title.
                tbc.Append(("une " + RtfTools.XFLD(ServactBDD, s => s.Titre)).ToLower());
                tbc.AppendLine(" sur le fonds servant ci-après désigné :");
            }

			tbc.AppendLine();

			// Servient land is written before dominant land, each group ordered by FondType
			// descending.
			foreach (Bien bienServant in ServactBDD.ImmeublesFondsServants.OrderByDescending(i => i.FondType))
            {
                RedacFond(tbc, bienServant, this.IsConstitutionServitude, ServactBDD.ActNum, false);
            }

			foreach (Bien bienDominant in ServactBDD.ImmeublesFondsDominants.OrderByDescending(i => i.FondType))
            {
                RedacFond(tbc, bienDominant, this.IsConstitutionServitude, ServactBDD.ActNum, true);
            }

			// Zero means no separate dominant owner is recorded.
			if (ServactBDD.ProprietaireFondDominant > 0)
			{
				// A client number that resolves to no client is skipped, and no dominant-owner
				// section is written.
				Client clientDominant = Client.GetClient(ServactBDD.ProprietaireFondDominant);
				if (clientDominant != null) RedacProprietaireFondDominant(tbc, clientDominant, this.IsConstitutionServitude, ServactBDD.ActNum);
			}

			// The emprise section lists every servient land in stored order, not in the descending
			// FondType order used above.
			RedacEmprise(tbc, ServactBDD.ImmeublesFondsServants.ToList());

			RedacDuree(tbc);

			return tbc.ToString();
		}

		/// <summary>
		/// Joins the owners with " et ". A legal person is written through its appearance text. A
		/// natural person gets "Monsieur et Madame" or its Qualite, then Prenom if present, then
		/// Nom. For example, owners A and then a married couple B produce "A et Monsieur et Madame
		/// B" and return true. A null land writes nothing and returns false.
		/// </summary>
		public static bool RedigerProprietaires(Bien fondServant, WinnotTextBuilder tbc, decimal actNum)
		{
			bool estUnCouple = false;

			if (fondServant != null)
			{
				int i = 0;
				foreach (Client proprietaire in fondServant.Proprietaires)
				{
					if (i > 0) tbc.Append(" et ");

					if (proprietaire.IsPM())
					{
						string nomPM = RedactionClient.RedigerComparutionPM(proprietaire);
						// TrimEnd removes every trailing period, and the Any check below avoids
						// indexing an empty string.
						nomPM = nomPM.TrimEnd('.');
						// The legal-person appearance text is lower-cased on its first letter and
						// stripped of its final period so it reads mid-sentence.
						if (nomPM.Any()) nomPM = char.ToLowerInvariant(nomPM[0]) + nomPM.Substring(1);
						tbc.Append(nomPM);
					}
					else
					{
						// The owner is fetched again as attached to this act to read the spouse
						// fields; the name fields below are still read from proprietaire.
						Client clientFull = ClientCollection.FromActe(actNum, null, new ArrayList { proprietaire.Num }, false).FirstOrDefault();
						// Only Ca_Conjoint 3 with a linked spouse is drafted as a couple.
						if (clientFull != null && clientFull.Ca_Conjoint == 3
							&& clientFull.Ca_NumConjoint > 0)
						{
							tbc.Append("Monsieur et Madame");
							estUnCouple = true;
						}
						else
							tbc.AppendFormField<Client>(proprietaire, c => c.Qualite);

						tbc.Append(" ");

						// A beneficiary always gets a first-name field, even when Prenom is empty.
						if (proprietaire.Type == TypeClientWinnot.Beneficiaire || !string.IsNullOrEmpty(proprietaire.Prenom))
						{
							tbc.AppendFormField<Client>(proprietaire, c => c.Prenom);
							tbc.Append(" ");
						}

						tbc.AppendFormField<Client>(proprietaire, c => c.Nom);
					}

					++i;
				}
			}

			return estUnCouple;
		}

		/// <summary>
		/// The cadastre texts of the lands are appended one after another with no separator. The
		/// "++++" placeholder marks the plan's shading for the drafter, and
		/// AppendLine(Environment.NewLine) ends with two line breaks.
		/// </summary>
		private static void RedacEmprise(WinnotTextBuilder tb, List<Bien> biens)
		{
			tb.Append("@DS");
			tb.Append("@DG");
			tb.AppendLine("EMPRISE DE LA SERVITUDE");
			tb.Append("@FS");
			tb.Append("@FG");
			tb.AppendLine("Cette servitude s'exercera sur :");

			// With no land list, only the heading and lead-in sentence are written.
			if (biens == null) return;

			foreach (Bien fondServant in biens) tb.Append(RedactionCadastre.RedigerCadastres(fondServant, false, false, false));

			tb.Append("Figurant sous teinte ++++ au plan ci annexé.");
			tb.AppendLine(Environment.NewLine);
		}

		/// <summary>
		/// The duration text is fixed: every easement drafted here is declared perpetual from the
		/// day of the deed.
		/// </summary>
		private static void RedacDuree(WinnotTextBuilder tb)
		{
			tb.Append("@DS");
			tb.Append("@DG");
			tb.AppendLine("DUREE DE LA SERVITUDE");
			tb.Append("@FS");
			tb.Append("@FG");
			tb.AppendLine("La présente servitude est constituée à compter de ce jour à titre perpétuel.");
		}

		/// <summary>
		/// The act-linked client is preferred when found; otherwise the client passed in is
		/// drafted.
		/// </summary>
		private static void RedacProprietaireFondDominant(WinnotTextBuilder sb, Client client, bool isConstitutionServitude, decimal numeroActe)
		{
			Client clientFull = ClientCollection.FromActe(numeroActe, null, new ArrayList { client.Num }, false).FirstOrDefault();
			if (clientFull != null) client = clientFull;

			sb.Append("@DS");
			sb.AppendLine("Propriétaire du fonds dominant");
			sb.Append("@FS");

			sb.Append("Appartenant à ");
			sb.Append(RedactionClient.RedigerComparution(client));
			sb.Append(Environment.NewLine);

			sb.AppendLine("Ci-avant plus amplement désigné entête des présentes.");
			sb.Append(Environment.NewLine);
		}

		/// <summary>
		/// Called once per land, so with two dominant lands the "Au profit du fonds dominant" line
		/// appears twice. In a constitution deed each land gets owner, designation and
		/// relative-effect sections under headings. Otherwise the heading comes from the enum
		/// description, followed by the land, then "Appartenant à" with the owners, then the
		/// relative effect.
		/// </summary>
		private static void RedacFond(WinnotTextBuilder sb, Bien bien, bool isConstitutionServitude, decimal numeroActe, bool isFondDominant)
		{
			string libelleFond = isFondDominant ? FondsDominantLibelle : FondsServantLibelle;

			if (isConstitutionServitude)
			{
				sb.Append("@FG");
				if (isFondDominant) sb.AppendLine("Au profit du fonds dominant ci-après désigné, appartenant à :");
				sb.Append(Environment.NewLine);

				sb.Append("@DS");
				sb.AppendLine("Propriétaire du fonds " + libelleFond);
				sb.Append("@FS");

				RedacProprietaires(bien, sb, true, numeroActe);
				sb.Append(Environment.NewLine);
				sb.AppendLine("Ci-avant plus amplement désigné en tête des présentes.");
				sb.Append(Environment.NewLine);

				if (isFondDominant) sb.AppendLine("Ci-après dénommé le « PROPRIETAIRE DU FONDS DOMINANT ».");
				else sb.AppendLine("Ci-après dénommé le « PROPRIETAIRE DU FONDS SERVANT ».");
				sb.Append(Environment.NewLine);

				sb.Append("@DS");
				sb.AppendLine("Désignation du fonds " + libelleFond);
				sb.Append("@FS");

				sb.Append(RedigerBienSimple(bien));

				sb.Append("@DS");
				sb.AppendLine("Effet relatif du fonds " + libelleFond);
				sb.Append("@FS");

				RedacEffetsRelatifs(bien, sb, true);
			}
			else
			{
				sb.Append("@FG");
				if (isFondDominant) sb.AppendLine("Au profit du fonds dominant ci-après désigné :");

				string titreFond = isFondDominant ? EnumTools.GetDescription(Bien.TypeFondServitude.FondDominant) : EnumTools.GetDescription(Bien.TypeFondServitude.FondServant);

				sb.Append("@DS");
				sb.Append(titreFond + " :");
				sb.Append("@FS");
				sb.Append(Environment.NewLine);

				sb.Append(RedigerBienSimple(bien));

				RedacProprietaires(bien, sb, false, numeroActe);
				sb.Append(Environment.NewLine);

				RedacEffetsRelatifs(bien, sb, false);
			}
		}


		/// <summary>
		/// Writes the nature designation, then ", sis à " or ", sise à " with town, postcode in
		/// parentheses and address, then the cadastre. For example, a Genre of "une maison" yields
		/// "sise", while "un terrain" yields "sis".
		/// </summary>
		public static string RedigerBienSimple(Bien bien)
		{
			WinnotTextBuilder rtb = new WinnotTextBuilder();
			StringBuilder ds = new StringBuilder();

			if (bien.IsCopropriete) RedactionNature.AppendModeleDesignationNatureBienCopropriete(ds, bien);
			else RedactionNature.AppendModeleDesignationNatureBienSimple(ds, bien);

			rtb.Append(Environment.NewLine);

			// Agreement of "sis" with the grammatical gender of the land description, detected by
			// "une" in its Genre.
			string sis = bien.Genre.ToLower().Contains("une") ? "sise" : "sis";

			rtb.Append(ds.ToString()).Append(", " + sis + " à ");
			rtb.Append(bien.Ville).Append(" (" + bien.CodePostal + "), ");
			rtb.AppendLine(bien.Adresse);

			rtb.Append(RedactionCadastre.RedigerCadastres(bien, false));

			// Trim drops trailing whitespace from the cadastre text so exactly one blank line
			// follows.
			rtb.Trim();
			rtb.AppendLine().AppendLine();

			return rtb.ToString();
		}

		/// <summary>
		/// The "Appartenant à " prefix is added only outside a constitution deed, where no owner
		/// heading precedes the list. Each owner is drafted from its act-linked record when one is
		/// found.
		/// </summary>
		private static void RedacProprietaires(Bien bien, WinnotTextBuilder sb, bool isConstitutionServitude, decimal numeroActe)
		{

			if (!isConstitutionServitude) sb.Append("Appartenant à ");

			int i = 0;
			foreach (Client proprietaire in bien.Proprietaires)
			{
				if (i > 0) sb.Append(" et ");
				Client clientFull = ClientCollection.FromActe(numeroActe, null, new ArrayList { proprietaire.Num }, false).FirstOrDefault();
				sb.Append(clientFull != null ? RedactionClient.RedigerComparution(clientFull) : RedactionClient.RedigerComparution(proprietaire));

				++i;
			}
		}

		/// <summary>
		/// When RedigerEffetRelatif returns nothing, only the heading (outside a constitution deed)
		/// is written.
		/// </summary>
		private static void RedacEffetsRelatifs(Bien bien, WinnotTextBuilder sb, bool isConstitutionServitude)
		{
			if (!isConstitutionServitude)
			{
				sb.Append("@DS");
				sb.Append("Effet relatif :");
				sb.Append("@FS");
				sb.Append(Environment.NewLine);
			}

			String redigerEffetRelatif = RedactionEffetRelatif.RedigerEffetRelatif(bien);

			if (!String.IsNullOrEmpty(redigerEffetRelatif))
			{
				sb.Append(redigerEffetRelatif);
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
			}

		}

        /// <summary>
        /// Only Gratuitement and AvecTaxe write text; any other TypeMontant, or a null row, leaves
        /// the builder unchanged. The free case states that there is no indemnity and gives the
        /// evaluation figure; the other case states the indemnity figure.
        /// </summary>
        public static void RedacConservateur(WinnotTextBuilder sb, Servact servitude, TypeMontant typeMontant)
        {
			if (servitude == null) return;

            switch (typeMontant)
            {
                case TypeMontant.Gratuitement:
                    sb.Append("@DS");
                    sb.Append("@DG");
                    sb.AppendLine("Servitude constituée à titre gratuit");
                    sb.Append("@FS");
                    sb.Append("@FG");
                    sb.AppendLine("Ce droit est consenti sans aucune indemnité.");
                    sb.AppendLine().Append("Pour la perception de la contribution de sécurité immobilière, la servitude établie est évaluée à ");
					sb.AppendFormField<Servact>(servitude, s => s.MontantEnLettres);
                    sb.Append(" (");
					sb.AppendFormField<Servact>(servitude, s => s.Montant);
                    sb.Append(" €).");

                    break;

                case TypeMontant.AvecTaxe:
                    sb.Append("@DS");
                    sb.Append("@DG");
                    sb.AppendLine("Servitude constituée moyennant une indemnité");
                    sb.Append("@FS");
                    sb.Append("@FG");
                    sb.Append("Ce droit est consenti et accepté moyennant une indemnité globale et forfaitaire de ");
					sb.AppendFormField<Servact>(servitude, s => s.MontantEnLettres);
                    sb.Append(" (");
					sb.AppendFormField<Servact>(servitude, s => s.Montant);
                    sb.Append(" €).");
                    sb.AppendLine().AppendLine("La présente constitution de servitude est faite sans charge augmentative particulière.");

                    break;
            }
        }

		/// <summary>
		/// Checks "SER" on the act loaded from servitude.ActNum, just as IsConstitutionServitude
		/// does. The output order is: mutation-tax and liquidation headings (constitution deed
		/// only), then the property description (other deeds only), then the taxable base, then the
		/// rights table, then the CSI paragraph.
		/// </summary>
		public static void RedacFiscalite(WinnotTextBuilder sb, Servact servitude, bool useServitudeTitle)
		{
			if (servitude == null) return;

			sb.AppendLine();
			sb.AppendLine();

			Acte acte = Acte.GetActe(servitude.ActNum);

            bool isActeConstitutionServitude = acte != null && acte.Sufb.Equals("SER", StringComparison.OrdinalIgnoreCase);
			if (isActeConstitutionServitude)
			{
				sb.Append("@DG");
				sb.Append("@DS");
				sb.AppendLine("IMPOTS SUR LA MUTATION");
				sb.Append("@FG");
				sb.Append("@FS");
				sb.AppendLine();

				// TypeMontant 0 takes the evaluation wording; any other value takes the indemnity
				// wording with the amount.
				if (servitude.TypeMontant == 0)
					sb.AppendLine(ImpotMutEvalTexte);
				else
				{
                    sb.AppendLine(ImpotMutIndemnTexte1);
					sb.Append(ImpotMutIndemnTexte2);
					// The amount is written in words and then in figures with two decimals.
					sb.Append(NombreToLettres.ConvertMonetaire(servitude.Montant));
					sb.Append(string.Format(" ({0:0.00} €).", servitude.Montant));
				}

				sb.AppendLine();

                sb.Append("@DG");
                sb.Append("@DS");
                sb.AppendLine("LIQUIDATION DES DROITS");
                sb.Append("@FG");
                sb.Append("@FS");
                sb.AppendLine();
			}

			sb.Append("@FG");
			sb.Append("@DS");

			if (!isActeConstitutionServitude)
				RedigerImmeuble(sb, servitude);

			// When Titre is null, the concatenation treats it as empty, giving "Base Taxable de la
			// : ".
			if (useServitudeTitle) sb.Append("Base Taxable de la " + servitude.Titre?.ToLower() + " : ");
			else sb.Append("Base Taxable de la constitution de servitude : ");

			sb.AppendFormField(servitude, s => s.Montant);

			sb.Append(" €");
			sb.AppendLine();

			sb.Append("@FS");

		    // In a constitution deed, or when the easement is not a dependent disposition, the
		    // rights table is written.
		    if (isActeConstitutionServitude || !servitude.DispositionDependante)
		    {
		        sb.AppendLine();
		        RedacTableauDroit(sb, servitude);
		    }

		    RedacCsi(sb, servitude, isActeConstitutionServitude);
		}

        public static void RedacCsi(WinnotTextBuilder sb, Servact servitude, bool isActeConstitutionServitude)
        {
			sb.AppendLine();

			// Only outside a constitution deed is the dependent-disposition wording added.
			if (!isActeConstitutionServitude && servitude.DispositionDependante)
			{
				sb.Append("La constitution de servitude stipulée au présent acte est considérée d’un commun accord");
				sb.AppendLine(" entre les parties comme une disposition dépendante du présent acte.");
			}

			sb.Append("La contribution de sécurité immobilière représentant la taxe au profit de l'Etat telle que ");
			sb.Append("fixée par l'article 879 du Code général des impôts s'élève à la somme de ");

			// Calcul CSI.
			bool MinimumPerception;
			string detail;
			// detail shows the value before the floor is applied, so for 8 000 € it reads "8000.00
			// x 0.10 % = 8.00 €" while 15 € is printed above.
			decimal montantCsi = CalculerCsiAop(servitude.Montant, out MinimumPerception, out detail);

			sb.Append(NombreToLettres.ConvertMonetaire(montantCsi));
			sb.Append(string.Format(" ({0:0.00} €)", montantCsi));
			if (MinimumPerception) sb.Append(" minimum de perception");
			sb.Append(".");

			sb.AppendLine("@DI");
			sb.Append("(Détail du calcul : soit ");
			sb.Append(detail);
			sb.Append(").");
			sb.Append("@FI");
		}

		/// <summary>
		/// Takes the first departmental-tax row and the first assessment-fee row for
		/// servitude.Numero, in that order. A type with no row is simply left out, and the
		/// generated table is trimmed before it is appended.
		/// </summary>
		public static void RedacTableauDroit(WinnotTextBuilder sb, Servact servitude)
		{
			List<TaxeDroi> rowsTableauDroit = new List<TaxeDroi>();

			// Ajout de la taxe départementale au tableau des droits servitude :
			TaxeDroi taxedepartementale = TaxeDroitsCollection.FromSraNumTaxeType(servitude.Numero, TaxeType.TaxeDepartementale).FirstOrDefault();

			// Ajout du tableau des frais de la servitude :
			TaxeDroi fraisAssiette = TaxeDroitsCollection.FromSraNumTaxeType(servitude.Numero, TaxeType.FraisAssiette).FirstOrDefault();

			// Ajout des lignes au tableau :
			if (taxedepartementale != null) rowsTableauDroit.Add(taxedepartementale);
			if (fraisAssiette != null) rowsTableauDroit.Add(fraisAssiette);

			sb.AppendLine(Ralbenex.WinNotaires.Data.Servitudes.TableauDroit.Rediger(rowsTableauDroit).Trim());
		}

        /// <summary>
        /// Returns zero, with the flag false and detail empty, when no row has that number. This
        /// differs from CalculerCsiAop, which never returns less than 15.
        /// </summary>
        public static decimal CalculerCsiServitude(decimal sraNum, out bool avecMinimum, out string detail)
		{
			detail = string.Empty;
			avecMinimum = false;

			Servact servact = Servact.GetServact(sraNum);

			if (servact == null) return decimal.Zero;

			return CalculerCsiAop(servact.Montant, out avecMinimum, out detail);
		}

		public static decimal CalculerCsiAop(decimal baseTaxable, out bool avecMinimum, out string detail)
		{
			detail = string.Empty;
			avecMinimum = false;

            // Rate 0.1 % rounded to whole euros, midpoint away from zero: 20 000 € gives 20 €, 12
            // 500 € gives 12.5 rounded to 13, then raised to the floor of 15.
            decimal csi = Math.Round(baseTaxable * (decimal) 0.001, MidpointRounding.AwayFromZero);
            // The numbers are formatted with the current culture, while the "0.10 %" text is
            // fixed.
            detail = string.Format("{0:0.00} x 0.10 % = {1:0.00} €", baseTaxable, csi);
            // The flag is set at exactly 15 as well, so a computed 15 € is still labelled as the
            // minimum of perception.
            if (csi <= (decimal)15) avecMinimum = true;
            // Never returns less than 15, so a zero or negative base still yields 15 €.
            return Math.Max(15, csi);
		}


		// A partir des enumérables
		public string GetTexteConditionServitude()
		{
			// Titre must match a NatureServitude description. The nature is then mapped to a
			// clause key, using the constitution mapping or the sale mapping, and each failed step
			// returns "++++".
			int idNatureServitude = EnumTools.GetEnumFromDescription(typeof(NatureServitude), Titre);

			// Zero means Titre matches no NatureServitude description; "++++" is left as a
			// placeholder for the drafter.
			if (idNatureServitude == 0) return "++++";

			NatureServitude servitude = (NatureServitude)idNatureServitude;

			string clauseKey = IsConstitutionServitude ? GetServitudeOfEnum(servitude) : GetServitudeVenteOfEnum(servitude);

			if (string.IsNullOrEmpty(clauseKey)) return "++++";

            // Clauses are looked up under "SER" for a constitution deed and "VTE" otherwise.
            Clause clause = Clause.GetClause(this.IsConstitutionServitude ? "SER" : "VTE", clauseKey);
            if (clause == null) return "++++";
            return clause.Texte;
        }

		/// <summary>
		/// Writes the EVALUATION heading and then the conservator wording. The wording uses the
		/// business TypeMontant but reads the amounts from ServactBDD, so unsaved amount edits
		/// appear only after UpdateBase.
		/// </summary>
		public string GetTexteEvaluation()
		{
			WinnotTextBuilder tbc = new WinnotTextBuilder();
			
            tbc.Append("@DS");
            tbc.Append("@DG");
            tbc.AppendLine("EVALUATION");
            tbc.Append("@FS");
            tbc.Append("@FG");
			

			RedacConservateur(tbc, ServactBDD, TypeMontant);

			return tbc.ToString();
		}

		#region Validation

		/// <summary>
		/// Stays false until Validate has run.
		/// </summary>
		private bool _isValid;

		public bool IsValid
		{
			get { return _isValid; }
		}

		/// <summary>
		/// Messages come in the order title, amount, servient lands. Each check adds an Error, so
		/// any single failure sets IsValid to false.
		/// </summary>
		public List<ValidationMessage> Validate()
		{
			List<ValidationMessage> ret = new List<ValidationMessage>();

			ValiderTitre(ret);
			ValiderMontant(ret);
			ValiderFondsServants(ret);

			// Any message at Warning level or above makes the record invalid.
			_isValid = !ret.Where(c => c.MessageType >= MessageType.Warning).Any();

			return ret;
		}

		private void ValiderFondsServants(List<ValidationMessage> messages)
		{
			// Read from the row, so the lands count only once they have been added to ServactBDD.
			ImmeublesServitude fondsServants = ServactBDD.ImmeublesFondsServants;

            if(fondsServants.Any() == false)
			    messages.Add(new ValidationMessage { Message = "Vous devez ajouter au moins un fonds servant", ValidatedObject = this, PropertyName = this.GetPropertyName(c => c.ServactBDD.ImmeublesFondsServants), MessageType = MessageType.Error });
		}

		private void ValiderMontant(List<ValidationMessage> messages)
		{
			// Only exactly zero is rejected; a negative amount passes.
			if (Montant == 0)
				messages.Add(new ValidationMessage { Message = "Le montant doit être supèrieur à 0", ValidatedObject = this, PropertyName = this.GetPropertyName(c => c.Montant), MessageType = MessageType.Error });
		}

		private void ValiderTitre(List<ValidationMessage> messages)
		{
			if (string.IsNullOrEmpty(Titre))
				messages.Add(new ValidationMessage { Message = "Vous devez spécifier un titre pour la servitude.", ValidatedObject = this, PropertyName = this.GetPropertyName(c => c.Titre), MessageType = MessageType.Error });
		}
		#endregion
	}
}
