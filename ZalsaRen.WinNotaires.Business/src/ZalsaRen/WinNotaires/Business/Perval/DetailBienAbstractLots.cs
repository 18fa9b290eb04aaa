namespace ZalsaRen.WinNotaires.Business.Perval
{
	using System.Collections.Generic;
	using System.ComponentModel;

	using ZalsaRen.Common.Validation;

	/// <summary>
	/// Co-ownership sale detail carrying the lot numbers concerned by the sale.
	/// </summary>
	public abstract class DetailBienAbstractLots : DetailBienAbstract
	{
		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="Lots" />
		/// </summary>
		protected List<string> _lots;

		/// <summary>Renvoi ou défini la valeur de la propriété _lots</summary>
		[Description("Numéros du ou des lots de copropriété concernés par la vente")]
		[Libelle("Numéros de lots")]
		public List<string> Lots
		{
			get
			{
				// Created on first read so callers can add lots without a null check; a null
				// assigned through the setter is replaced by an empty list on the next read.
				if (_lots == null) _lots = new List<string>();
				return _lots;
			}
			set
			{
				if (_lots != value)
				{
					_lots = value;
					// Raised with "lots" in lower case, which differs from the property name Lots;
					// listeners matching on the exact name will not see it.
					NotifyPropertyChanged("lots");
				}
			}
		}

		/// <summary>Constructeur de l'objet.</summary>
		protected DetailBienAbstractLots()
		{
		}
	}
}
