/*
 * Edit cycle of a stored object: apply or cancel edits, test for changes, then save or delete,
 * each of the last two returning a bool.
 */
namespace Ralbenex.Common.Data
{
	public interface ISavableObject
	{
		void			ApplyEdit		();
		void			CancelEdit		();
		bool			IsDirty			();

		bool			Save			();
		bool			Delete			();
	}
}
