using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Webradio2
{
	/// <summary>
	/// Keeps the Messenger check and the equalizer (on/off, preamp, bands) in
	/// config\settings.xml between runs.
	/// </summary>
	internal class SettingsIO
	{
		private readonly string settingsFile = Application.StartupPath + @"\config\settings.xml";

		/// <summary>
		/// A missing file leaves the defaults; an unreadable value leaves the ones read so far.
		/// </summary>
		public void ReadSettings(MainForm form)
		{
			if (!File.Exists(settingsFile)) return;

			XmlDocument doc = new XmlDocument();
			// No external DTDs or entities are fetched while loading.
			doc.XmlResolver = null;

			try
			{
				doc.Load(settingsFile);
				XmlElement settings = doc.DocumentElement;

				form.MSNMenuItem = bool.Parse(settings.GetAttribute("msn"));
				form.EQOn = bool.Parse(settings.GetAttribute("eq_on"));
				form.EQGain = float.Parse(settings.GetAttribute("eq_gain"), CultureInfo.InvariantCulture);
				form.EQvalues = settings.GetAttribute("eq_values");
			}
			catch { }
		}

		public void SaveSettings(MainForm form)
		{
			XmlTextWriter writer = new XmlTextWriter(settingsFile, System.Text.Encoding.Default);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("settings");
			writer.WriteAttributeString("msn", form.MSNMenuItem.ToString());
			writer.WriteAttributeString("eq_on", form.EQOn.ToString());
			writer.WriteAttributeString("eq_gain", form.EQGain.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("eq_values", form.EQvalues);
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
	}
}
