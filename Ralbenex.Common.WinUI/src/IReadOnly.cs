namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Interface for components that can switch in read-only mode,
	/// even if they conventionnaly have no readonly mode.
	/// </summary>
	public interface IReadOnly
	{
		/// <summary>
		/// Changes the readonly mode of this component.
		/// </summary>
		/// <param name="readOnly">Filled with the new readonly mode.</param>
		void MakeReadOnly(bool readOnly);
	}
}
