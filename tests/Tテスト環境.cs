/*
 * Sets up shared test state: a fresh temporary folder tree stored in Global's folder fields, an
 * app built on it, window notifications raised through reflection, and trace output captured as a
 * string. Global is static and Trace listeners are process-wide, so test parallelization is turned
 * off for the assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using StrokeStyleT;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace DrumGame.Tests
{
	/// <summary>
	/// テスト用のフォルダを用意し、Program.Main と同じようにフォルダを設定する。
	/// </summary>
	internal static class Tテスト環境
	{
		internal static string tフォルダを用意する()
		{
			// A GUID folder under the temp path keeps each call's files apart. Each folder ends
			// with a separator, as in Program.Main, and only system and user are created on disk.
			string root = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) ) + Path.DirectorySeparatorChar;
			Global.strシステムフォルダ = root + "system" + Path.DirectorySeparatorChar;
			Global.strユーザフォルダ = root + "user" + Path.DirectorySeparatorChar;
			Global.str全ユーザ共通フォルダ = root + "common" + Path.DirectorySeparatorChar;
			Directory.CreateDirectory( Global.strシステムフォルダ );
			Directory.CreateDirectory( Global.strユーザフォルダ );
			return root;
		}

		/// <summary>
		/// ユーザフォルダに Config.xml を置いて（null なら置かずに）アプリを作る。
		/// </summary>
		internal static Cアプリ tアプリを作る( string configXml )
		{
			tフォルダを用意する();
			if ( configXml != null )
				File.WriteAllText( Global.strユーザフォルダ + "Config.xml", configXml );
			return new Cアプリ();
		}

		/// <summary>
		/// ウィンドウシステムからの通知（キー入力、アクティブ化など）をウィンドウに届ける。
		/// </summary>
		internal static void tイベントを起こす( Control window, string onMethod, EventArgs e )
		{
			// The protected On method is found by name on the runtime type; a wrong name makes
			// GetMethod return null, and Invoke then throws.
			window.GetType().GetMethod( onMethod, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( window, new object[] { e } );
		}

		internal static string tログを取る( Action action )
		{
			var writer = new StringWriter();
			var listener = new TextWriterTraceListener( writer );
			Trace.Listeners.Add( listener );
			try
			{
				action();
				// Flushing first moves any buffered trace text into the StringWriter; the finally
				// block removes the listener even when the action throws.
				listener.Flush();
				return writer.ToString();
			}
			finally
			{
				Trace.Listeners.Remove( listener );
			}
		}
	}
}
