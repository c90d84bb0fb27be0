using System;

namespace Webradio2.Equalizer
{
	/// <summary>
	/// Summary description for ValueChangedArgs.
	/// </summary>
	public class ValueChangedArgs : EventArgs
	{
		// Member
		private MyTrackBar trackBar;

		// Constructor
		public ValueChangedArgs(MyTrackBar tb)
		{
			// The slider is kept as given, so handlers read its current value through EQSlider.
			this.trackBar = tb;
		}

		// Property
		public MyTrackBar EQSlider
		{
			get { return trackBar; }
		}
	}
}
