/*
 * Holds the user settings that XmlSerializer reads from an XML file: song and kit list paths,
 * windowed mode and three left-side cymbal flags. XmlSerializer builds the object with its default
 * constructor, so any property missing from the file keeps its initializer value, and Windowed
 * stays true.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace StrokeStyleT
{
	/// <summary>
	/// 設定。Config.xml に XML で保存される。
	/// </summary>
	public class Config
	{
		public List<string> SongListFiles { get; set; } = new List<string>();
		public List<string> KitListFiles { get; set; } = new List<string>();
		public bool Windowed { get; set; } = true;
		public bool LeftChina { get; set; }
		public bool LeftRide { get; set; }
		public bool LeftSplash { get; set; }

		/// <summary>
		/// 設定ファイルを読み込む。ファイルがなければ FileNotFoundException。
		/// </summary>
		public static Config t読み込む( string fileName )
		{
			// FileMode.Open throws when the file is missing rather than creating it, and the using
			// block closes the stream once deserializing ends or throws.
			using ( var stream = new FileStream( fileName, FileMode.Open, FileAccess.Read ) )
			{
				return (Config) new XmlSerializer( typeof( Config ) ).Deserialize( stream );
			}
		}
	}
}
