/*
 * Two plain value types for station lists: Station holds a list position, name and URL, and
 * Favorite holds only a name and URL. Being structs, both are copied on assignment.
 */
namespace Webradio2
{
	public struct Station
	{
		private int position;
		private string name;
		private string url;

		public int Position
		{
			get { return position; }
			set { position = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Url
		{
			get { return url; }
			set { url = value; }
		}
	}

	public struct Favorite
	{
		private string name;
		private string url;
		
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Url
		{
			get { return url; }
			set { url = value; }
		}
	}
}
