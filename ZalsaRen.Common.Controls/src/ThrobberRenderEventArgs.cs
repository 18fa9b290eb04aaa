using System;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Passed to Paint event handlers of <see cref="Throbber"/> when a class
	/// subscribes to the <see cref="Throbber.Paint"/> event.</summary>
	///
	public class ThrobberRenderEventArgs : EventArgs
	{
		/// <summary>
		/// Whether the throbber should be in motion, usually
		/// representing the control's <see cref="Component.Enabled"/>
		/// property.</summary>
		///
		public readonly bool Enabled;

		/// <summary>
		/// The <see cref="Graphics"/> context in which to render the
		/// throbber.</summary>
		///
		public readonly Graphics Graphics;

		/// <summary>
		/// The <see cref="Rectangle"/> within <see cref="Graphics"/>
		/// to which to confine the throbber, plus four additional cells.
		/// </summary>
		///
		public readonly Rectangle Bounds;

		/// <summary>
		/// The current animated ring, in the range [-1,
		/// Throbber.RingCount - 1], that represents the position of the
		/// throbber.</summary>
		///
		public int Position;

		/// <summary>
		/// Initializes a new instance of ThrobberRenderEventArgs.</summary>
		///
		/// <param name="graphics">The <see cref="Throbber.Handle"/>
		/// device context.</param>
		///
		/// <param name="bounds">The bounding <see cref="Rectangle"/>.
		/// </param>
		///
		/// <param name="position">The <see cref="Position"/> of the
		/// bright ring.</param>
		///
		/// <param name="enabled">The <see cref="Enabled"/> flag.</param>
		///
		public ThrobberRenderEventArgs(Graphics graphics, Rectangle bounds,
			int position, bool enabled)
		{
			// Stores the values as given with no range check, so a caller can pass a Position
			// outside [-1, RingCount - 1].
			Graphics = graphics;
			Bounds = bounds;
			// Position is the only field that is not readonly, so a Paint handler may change it
			// after construction.
			Position = position;
			Enabled = enabled;
		}
	}
}
