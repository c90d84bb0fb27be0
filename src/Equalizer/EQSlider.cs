using System.Windows.Forms;

namespace Webradio2.Equalizer
{
	/// <summary>
	/// A MyTrackBar that the keyboard moves: Up and Down by SmallChange, PageUp and PageDown by
	/// LargeChange, kept within Minimum..Maximum.
	/// </summary>
	public class EQSlider : MyTrackBar
	{
		private int smallChange = 1;
		private int largeChange = 5;

		public int SmallChange
		{
			get { return smallChange; }
			set { smallChange = value; }
		}

		public int LargeChange
		{
			get { return largeChange; }
			set { largeChange = value; }
		}

		public void KeyWasPressed(KeyEventArgs e)
		{
			int step;
			switch (e.KeyCode)
			{
				case Keys.Up: step = smallChange; break;
				case Keys.Down: step = -smallChange; break;
				case Keys.PageUp: step = largeChange; break;
				case Keys.PageDown: step = -largeChange; break;
				default: return;
			}
			Value = System.Math.Max(Minimum, System.Math.Min(Maximum, Value + step));
			e.Handled = true;
		}
	}
}
