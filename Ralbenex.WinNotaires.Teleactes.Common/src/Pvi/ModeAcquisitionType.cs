/*
 * Records how a property was acquired as three boolean flags, for binding and for XmlSerializer
 * under the element names in the attributes. Setters raise PropertyChanged only on a real change,
 * and nothing here stops several flags from being true together.
 */
using System;
using System.ComponentModel;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	[Serializable()]
	public class ModeAcquisitionType : ComparableType<ModeAcquisitionType>, INotifyPropertyChanged, ICloneable
	{
		private bool _titreOnereux;
		private bool _parSuccession;
		private bool _parDonation;

		/// <summary>
		/// DefaultValue(false) makes XmlSerializer omit the element while the flag is false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("titre-onereux")]
		[DefaultValueAttribute(false)]
		[Libelle("Mode d'acquisition")]
		public bool TitreOnereux
		{
			get { return this._titreOnereux; }
			set
			{
				if (_titreOnereux != value)
				{
					_titreOnereux = value;
					NotifyPropertyChanged("TitreOnereux");
				}

			}
		}

		[System.Xml.Serialization.XmlElementAttribute("par-succession")]
		[DefaultValueAttribute(false)]
		[Libelle("Mode d'acquisition")]
		public bool ParSuccession
		{
			get { return this._parSuccession; }
			set
			{
				if (_parSuccession != value)
				{
					_parSuccession = value;
					NotifyPropertyChanged("ParSuccession");
				}

			}
		}

		[System.Xml.Serialization.XmlElementAttribute("par-donation")]
		[DefaultValueAttribute(false)]
		[Libelle("Mode d'acquisition")]
		public bool ParDonation
		{
			get { return this._parDonation; }
			set
			{
				if (_parDonation != value)
				{
					_parDonation = value;
					NotifyPropertyChanged("ParDonation");
				}

			}
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string propertyName)
		{
			if (null != PropertyChanged)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		public ModeAcquisitionType()
			: base()
		{
		}

		public ModeAcquisitionType(ModeAcquisitionType source)
			: this()
		{
			CopyFrom(source);
		}

		/// <summary>
		/// This writes the fields directly, so no PropertyChanged is raised. A null source throws
		/// NullReferenceException, and subscribers to the event are not copied.
		/// </summary>
		public void CopyFrom(ModeAcquisitionType source)
		{
			this._parDonation = source._parDonation;
			this._parSuccession = source._parSuccession;
			this._titreOnereux = source._titreOnereux;
		}

		#region ICloneable Members

		public object Clone()
		{
			// The clone is built by the copy constructor, so it starts with the same three flags
			// and no PropertyChanged subscribers.
			return new ModeAcquisitionType(this);
		}

		#endregion
	}
}
