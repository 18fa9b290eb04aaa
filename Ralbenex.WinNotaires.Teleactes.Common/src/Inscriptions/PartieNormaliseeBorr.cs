/*
 * XML model for a regularisation section that holds three paragraph lists, each written as an
 * array of "par" elements. Each getter creates an empty list on first read, so the lists are never
 * returned as null. ProcessParagraphes and ToStringWinnot both visit the lists in the order
 * bordereau, rectifications, rejet, which differs from the declaration order. Assignments raise
 * PropertyChanged.
 */
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute("Partie_Normalisee_Regularisation_BORR_Type")]
	public class PartieNormaliseeBorr : ComparableType<PartieNormaliseeBorr>, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing lists, created lazily by their getters.
		/// </summary>
		private Paragraphes _bordereauRectificatif;
		private Paragraphes _rejetFormalite;
		private Paragraphes _rectifications;

		[XmlArray("bordereau-rectificatif")]
		[XmlArrayItem("par", typeof(Paragraphe))]
		public Paragraphes BordereauRectificatif
		{
			get
			{
				// The lazy creation lets callers add paragraphs without checking for null.
				return _bordereauRectificatif ?? (_bordereauRectificatif = new Paragraphes());
			}
			set
			{
				if (!ReferenceEquals(_bordereauRectificatif, value))
				{
					_bordereauRectificatif = value;
					NotifyPropertyChanged("BordereauRectificatif");
				}
			}
		}

		[XmlArray("rejet-formalite")]
		[XmlArrayItem("par", typeof(Paragraphe))]
		public Paragraphes RejetFormalite
		{
			get { return _rejetFormalite ?? (_rejetFormalite = new Paragraphes()); }
			// Unlike the other two setters, this one raises PropertyChanged on every assignment,
			// even for the same instance.
			set
			{
				_rejetFormalite = value;
				NotifyPropertyChanged("RejetFormalite");
			}
		}

		[XmlArray("rectifications")]
		[XmlArrayItem("par", typeof(Paragraphe))]
		public Paragraphes Rectifications
		{
			get
			{
				return _rectifications ?? (_rectifications = new Paragraphes());
			}
			set
			{
				if (!ReferenceEquals(_rectifications, value))
				{
					// on utilise pas l'operateur = délibérément. il nous faut une comparaison instance, sauf valeur null
					_rectifications = value;
					NotifyPropertyChanged("Rectifications");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Applique l'action spécifiée à tous les paragraphes de l'objet.
		/// </summary>
		/// <param name="action">Action à appliquer.</param>
		public void ProcessParagraphes(System.Action<Paragraphes> action)
		{
			// Each list is passed after lazy creation, so the action never receives null.
			action(BordereauRectificatif);
			action(Rectifications);
			action(RejetFormalite);
		}

		public string ToStringWinnot()
		{
			StringBuilder sb = new StringBuilder();
			// AppendLine puts each list's text on its own line, so the result always ends with a
			// line break, even when all three lists are empty.
			sb.AppendLine(BordereauRectificatif.ToString());
			sb.AppendLine(Rectifications.ToString());
			sb.AppendLine(RejetFormalite.ToString());

			return sb.ToString();
		}

	}
}
