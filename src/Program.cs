using System;
using System.IO;

namespace StrokeStyleT
{
	internal static class Program
	{
		[STAThread]
		private static void Main( string[] args )
		{
			// Each folder ends with a separator, as Global appends file names to it directly.
			string sep = Path.DirectorySeparatorChar.ToString();
			Global.strシステムフォルダ = AppDomain.CurrentDomain.BaseDirectory.TrimEnd( Path.DirectorySeparatorChar ) + sep;
			Global.strユーザフォルダ = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "DrumGame" ) + sep;
			Global.str全ユーザ共通フォルダ = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), "DrumGame" ) + sep;
			Global.strArrコマンドライン = args;

			new Cアプリ().Run();
		}
	}
}
