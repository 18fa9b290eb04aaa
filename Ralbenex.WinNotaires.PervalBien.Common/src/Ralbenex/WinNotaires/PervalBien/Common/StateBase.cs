using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
	/// <summary>
	/// Classe abstaite implémentant les fonctionnalités de <see cref="IState"/>
	/// </summary>
	public abstract class StateBase : DirtyNotifyPropertyChangeBase, IState
	{
		private ErrorState _state;
		/// <summary>
		/// Excluded from XML serialization, so the error state has to be recomputed after loading.
		/// </summary>
		[XmlIgnore]
		public ErrorState State
		{
			get { return _state; }
			set
			{
				if (_state == value)
					return;
				_state = value;
				NotifyPropertyChanged("State");
			}
		}
	}
}
