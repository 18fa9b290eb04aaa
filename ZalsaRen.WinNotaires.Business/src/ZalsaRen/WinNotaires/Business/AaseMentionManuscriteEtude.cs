/*****************************************************************************/
/// @file AaseMentionManuscriteEtude.cs
/// 
/// Classe AaseMentionManuscriteEtude représentant l'enregistrement
/// des mentions manuscrites des sous-produits AASE/MICEN.
/// 
/*****************************************************************************/
using Ralbenex.Common.Data;
using System;
using ZalsaRen.WinNotaires.Common.AaseMicen;

namespace ZalsaRen.WinNotaires.Business
{
	/// @brief AaseMentionManuscriteEtude représente l'enregistrement des mentions manuscrites.
	public class AaseMentionManuscriteEtude : DatabaseItem, IAaseMentionManuscrite
	{
		/*****************************************************************/
		/// @brief DBExchange permet la manipulation des champs de l'enregistrement.
		/// 
		/// @param fex
		///		Structure d'échange de champs de base de donnée avec les champs 
		///		de votre objet.
		/// 
		/// @exception DatabaseQueryException
		/*****************************************************************/
		protected override void DBExchange(FieldExchange fex)
		{
			// ASM_NUM is the primary key used by Open(num).
			DB_PrimaryKey(fex, "ASM_NUM");
			DB_Decimal(fex, "ASM_NUM", ref _asm_num);
			// Title and text are each bounded at 240 characters.
			DB_String(fex, "ASM_TITRE", ref _asm_titre, 240, true);
			DB_String(fex, "ASM_TEXTE", ref _asm_texte, 240, true);
		}

		/// @brief Retourne le nom de la table associée aux enregistrements.
		/// 
		/// @return string Nom de la table associée.
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "AASEMENT";
		}

		/// @brief Constructeur.
		public AaseMentionManuscriteEtude()
			: base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
		{
		}

		/// @brief GetAaseMentionManuscrite extrait un enregistrement des mentions manuscrites.
		/// 
		/// param num Numéro unique de l'enregistrement.
		/// 
		/// return AaseMentionManuscriteEtude Mention manuscrite ou null si non trouvé.
		public static AaseMentionManuscriteEtude GetAaseMentionManuscrite(decimal num)
		{
			// Returns null rather than an empty object when no mention has this number.
			AaseMentionManuscriteEtude aaseSsp = new AaseMentionManuscriteEtude();

			if (aaseSsp.Open(num))
				return aaseSsp;
			return null;
		}

		private decimal _asm_num;
		/// <summary>
		/// Getteur accédant à la propriété Numero.
		/// </summary>
		public decimal Numero
		{
			get { return _asm_num; }
			set
			{
				if (_asm_num != value)
				{
					_asm_num = value;
					NotifyPropertyChanged("Numero");
				}
			}
		}

		private string _asm_titre;
		/// <summary>
		/// Getteur accédant à la propriété Titre.
		/// </summary>
		public string Titre
		{
			get { return _asm_titre; }
			set
			{
				if (_asm_titre != value)
				{
					_asm_titre = value;
					NotifyPropertyChanged("Titre");
				}
			}
		}

		private string _asm_texte;
		/// <summary>
		/// Getteur accédant à la propriété Texte.
		/// </summary>
		public string Texte
		{
			get { return _asm_texte; }
			set
			{
				if (_asm_texte != value)
				{
					_asm_texte = value;
					NotifyPropertyChanged("Texte");
				}
			}
		}

		/// <summary>
		///	Constructeur de recopie (clone). 
		/// </summary>
		/// <param name="src">Instance de référence.</param>
		public AaseMentionManuscriteEtude(AaseMentionManuscriteEtude src)
			: base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
		{
			// Field copy bypasses the setters, so no change notifications are raised for the
			// clone.
			CopyFrom(src);
		}

		/// <summary>
		/// Méthode de recopie des données d'une instance vers l'instance courante.
		/// </summary>
		/// <param name="src">Instance de référence.</param>
		public void CopyFrom(AaseMentionManuscriteEtude src)
		{
			// Recopie des données...
			_asm_num = src._asm_num;
			_asm_titre = src._asm_titre;
			_asm_texte = src._asm_texte;
		}

		/// <summary>
		/// Méthode de clonage d'une instance.
		/// </summary>
		/// <returns>Instance de l'objet cloné.</returns>
		public object Clone()
		{
			// The clone gets a new database item on the shared connection with the same key, title
			// and text.
			return new AaseMentionManuscriteEtude(this);
		}

		/// <summary>
		/// Méthode de comparaison d'après contenu entre instances de la classe.
		/// </summary>
		/// <param name="obj">L'objet à comparer avec l'instance courante.</param>
		/// <returns>True si les objets ont le même contenu d'après description.</returns>
		public override bool Equals(Object obj)
		{
			AaseMentionManuscriteEtude objToCompare = obj as AaseMentionManuscriteEtude;
			if (objToCompare == null)
				return false;
			// Equality compares number, text and title; since GetHashCode is not overridden, equal
			// instances may hash differently in dictionaries and sets.
			return (this.Numero.Equals(objToCompare.Numero) && string.Equals(this.Texte, objToCompare.Texte) && string.Equals(this.Titre, objToCompare.Titre));
		}
	}
}
