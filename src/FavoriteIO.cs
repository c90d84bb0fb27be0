/*
 * Stores favourite stations as name and url attributes in favorites.xml under the config folder.
 * AddFavorite reads the whole list, appends one entry and rewrites the file through SaveFavorites,
 * so the file is always replaced as a whole.
 */
using System.Windows.Forms;

namespace Webradio2 {
	internal class FavoriteIO {
		private static readonly string favoriteFile = Application.StartupPath + @"\config\favorites.xml";

		public static void AddFavorite(Favorite favorite) {
			// Create a new array of Favorites with length
			// of current Favorites + 1.
			Favorite[] faves, oldFaves = ReadFavorites();

			// A missing or unreadable file gives an empty array here, so the rewrite keeps only
			// the new favorite.
			if(oldFaves != null && oldFaves.Length > 0) {
				faves = new Favorite[oldFaves.Length + 1];
				oldFaves.CopyTo(faves, 0);
				faves[faves.Length-1] = favorite;
			}
			else {
				faves = new Favorite[1];
				faves[faves.Length-1] = favorite;
			}

			SaveFavorites(faves);
		}

		/// <summary>
		/// Never returns null: a missing file or one that fails to load gives an empty array, and a
		/// favorite lacking name or url keeps that property's default value.
		/// </summary>
		public static Favorite[] ReadFavorites() {
			Favorite[] returnFavorites = new Favorite[0];
			if(System.IO.File.Exists(favoriteFile)) {
				// Create an XmlDocument
				System.Xml.XmlDocument xmlFavorites = new System.Xml.XmlDocument();
				xmlFavorites.XmlResolver = null;

				try {
					xmlFavorites.Load(favoriteFile);

					// Get Favorites
					System.Xml.XmlNodeList nodeList = xmlFavorites.GetElementsByTagName("favorite");
					// One slot per favorite element, wherever it sits in the document.
					returnFavorites = new Favorite[nodeList.Count];

					int i = 0;
					foreach(System.Xml.XmlNode childNode in nodeList) {
						Favorite newFavorite = new Favorite();

						// Get Station Names
						try { newFavorite.Name = childNode.Attributes.GetNamedItem("name").Value; } catch { }
						// Get Station URL
						try { newFavorite.Url = childNode.Attributes.GetNamedItem("url").Value; } catch { }

						returnFavorites[i] = newFavorite;
						i++;
					}
				}
				catch { }
			}

			// Return Stations
			return returnFavorites;
		}

		/// <summary>
		/// Creating the writer truncates any existing file, so the array passed in becomes the
		/// complete list.
		/// </summary>
		public static void SaveFavorites(Favorite[] favorites) {
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(favoriteFile, System.Text.Encoding.UTF8);
			writer.Formatting = System.Xml.Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("favorites");

			foreach(Favorite fav in favorites) {
				writer.WriteStartElement("favorite");
				writer.WriteAttributeString("name", fav.Name);
				writer.WriteAttributeString("url", fav.Url);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
	}
}
