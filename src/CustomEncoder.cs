#region Using directives


using System.Text;

#endregion

namespace Webradio2
{
	/// <summary>
	/// Describes an external encoder.
	/// </summary>
	public class CustomEncoder
	{
		#region Variables

		private string name;
		private string executablePath;
		private string arguments;
		private string fileExtension;

		/// <summary>
		/// No range is enforced; any int is stored as given.
		/// </summary>
		private int outputSampleData;
		#endregion

		#region Constructor
		/// <summary>
		/// Leaves every string null and OutputSampleData 0 until the properties are set.
		/// </summary>
		public CustomEncoder()
		{
		}

		/// <summary>
		/// Values are stored unchanged; nothing checks the path or arguments.
		/// </summary>
		public CustomEncoder(string name, string executablePath, string arguments, string fileExtension, int outputSampleData)
		{
			this.name = name;
			this.fileExtension = fileExtension;
			this.arguments = arguments;
			this.executablePath = executablePath;

			this.outputSampleData = outputSampleData;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The name of this Encoder
		/// </summary>
		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		/// <summary>
		/// Path to the encoders executable
		/// </summary>
		public string ExecutablePath
		{
			get{return executablePath;}
			set{executablePath = value;}
		}

		/// <summary>
		/// Command line parameters for the executable.
		/// </summary>
		public string Arguments
		{
			get{return arguments;}
			set{arguments = value;}
		}

		/// <summary>
		/// File extention for the encoded output
		/// </summary>
		public string FileExtension
		{
			get{return fileExtension;}
			set{fileExtension = value;}
		}

		/// <summary>
		/// External Encoder Output-Sample-Data
		/// </summary>
		public int OutputSampleData
		{
			get{return outputSampleData;}
			set{outputSampleData = value;}
		}
		#endregion
	}
}
