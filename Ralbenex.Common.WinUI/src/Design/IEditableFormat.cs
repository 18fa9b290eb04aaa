namespace Ralbenex.Common.WinUI.Design
{
	/// <summary>
	/// Interface que doivent implémenter tous les contrôles pouvant
	/// exposer leur format d'édition (currency, date, ...)
	/// </summary>
	public interface IEditableFormat
	{
		/// <summary>
		/// Format du contrôle.
		/// </summary>
		string Format { get; set; }
	}

	/// <summary>
	/// Extension of <see cref="IEditableFormat"/> interface, with a NullValue property.
	/// </summary>
	public interface INullableEditableFormat : IEditableFormat
	{
		/// <summary>
		/// Get or set the special value displayed in the control if a null value
		/// is stored in it.
		/// </summary>
		object NullValue { get; set; }
	}
}
