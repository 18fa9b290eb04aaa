/*
 * Abstract base for the kinds of property in an avant-contrat. It gives each one a Construction
 * sub-object that is created on first read, serialized as "construction", validated under both
 * rulesets and included in dirty tracking.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
	public abstract class BienAvantContratBase : DirtyNotifyPropertyChangeBase
	{
		#region Construction

		protected Construction _construction;

		[XmlElement("construction")]
		[Libelle("Type de construction de l'immeuble")]
		[Category("Informations générales")]
		[ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Construction Construction
		{
			get
			{
				if (_construction == null)
					_construction = new Construction();
				return _construction;
			}
			set
			{
				if (_construction != value)
				{
					_construction = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Construction));
				}
			}
		}

		#endregion

		#region Implementation DirtyNotifyPropertyChangeBase

		/// <summary>
		/// Construction is checked before the base flag, so a change inside it counts as dirty even
		/// when no property of this object changed.
		/// </summary>
		public override bool IsDirty()
		{
			if (Construction.IsDirty()) return true;
			return base.IsDirty();
		}

		/// <summary>
		/// Clears the base flag first, then the Construction sub-object, creating it if absent.
		/// </summary>
		public override void MarkClean()
		{
			base.MarkClean();
			Construction.MarkClean();
		}

		#endregion

	}
}
