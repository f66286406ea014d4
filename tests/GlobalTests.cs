/*
 * Sets out what Global must do: read Config.xml with defaults and logging, assign chips to lanes
 * from the left cymbal flags, and group key presses by instrument between polls. It also covers
 * resolving paths, expanding and folding folder macros, building textures and logging exceptions.
 * Several tests point the folders at fresh temporary ones through Tテスト環境, and log text is captured
 * from Trace listeners.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using StrokeStyleT;
using Xunit;

namespace DrumGame.Tests
{
	public class GlobalTests
	{
		#region [ 設定 ]
		//-----------------
		[Fact]
		public void 設定ファイルが無ければログなしで既定値_既定キットが無ければキット一覧は空()
		{
			Tテスト環境.tフォルダを用意する();
			// The expected log is empty, so a missing Config.xml counts as normal rather than as
			// an error.
			string log = Tテスト環境.tログを取る( () => Global.tConfigファイルを読み込む( Global.strユーザフォルダ + "Config.xml" ) );

			Assert.Equal( "", log );
			Assert.True( Global.Config.Windowed );
			// The default song lists are the system folder's SongList.xml followed by the user
			// folder's, in that order.
			Assert.Equal( new[] { Global.strシステムフォルダ + "SongList.xml", Global.strユーザフォルダ + "SongList.xml" }, Global.Config.SongListFiles );
			// The fresh system folder has no default kit, so the kit list stays empty.
			Assert.Empty( Global.Config.KitListFiles );
		}

		[Fact]
		public void 設定ファイルの値を読み込む()
		{
			Tテスト環境.tフォルダを用意する();
			string file = Global.strユーザフォルダ + "Config.xml";
			// Each list holds string child elements, the element name XmlSerializer uses for
			// List<string> items.
			File.WriteAllText( file, "<Config><SongListFiles><string>a.xml</string></SongListFiles><KitListFiles><string>k.xml</string></KitListFiles><Windowed>false</Windowed><LeftRide>true</LeftRide></Config>" );
			Global.tConfigファイルを読み込む( file );

			Assert.Equal( new[] { "a.xml" }, Global.Config.SongListFiles );
			Assert.Equal( new[] { "k.xml" }, Global.Config.KitListFiles );
			Assert.False( Global.Config.Windowed );
			Assert.True( Global.Config.LeftRide );
		}

		[Fact]
		public void 壊れた設定ファイルはログに出して既定値_既定キットがあればキット一覧に入る()
		{
			Tテスト環境.tフォルダを用意する();
			string file = Global.strユーザフォルダ + "Config.xml";
			// The XML breaks off, so reading it fails and every setting falls back to its default;
			// Windowed is true despite the partial false.
			File.WriteAllText( file, "<Config><Windowed>false" );
			// Putting KitList.xml under DrumsKits/Default in the system folder makes it the
			// expected single kit list entry.
			Directory.CreateDirectory( Path.Combine( Global.strシステムフォルダ, "DrumsKits", "Default" ) );
			File.WriteAllText( Path.Combine( Global.strシステムフォルダ, "DrumsKits", "Default", "KitList.xml" ), "<KitList />" );
			string log = Tテスト環境.tログを取る( () => Global.tConfigファイルを読み込む( file ) );

			// This marker line shows that the exception details were written to the log.
			Assert.Contains( "---例外ここから----", log );
			Assert.True( Global.Config.Windowed );
			Assert.Equal( new[] { Global.strシステムフォルダ + @"DrumsKits\Default\KitList.xml" }, Global.Config.KitListFiles );
		}
		//-----------------
		#endregion

		#region [ 演奏レーン ]
		//-----------------
		[Fact]
		public void 既定ではシンバル類は右シンバルのレーン_Cチップはそのチップのレーン()
		{
			// A new Config has every left flag false; rebuilding the table after replacing Config
			// is how these tests apply the new flags.
			Global.Config = new Config();
			Global.t演奏レーンチップ対応表を再構築する();

			foreach ( var chip in new[] { Eチップ.China, Eチップ.Ride, Eチップ.Ride_Cup, Eチップ.Splash, Eチップ.RightCrash } )
				Assert.Equal( E演奏レーン.右シンバル, Global.tチップが属する演奏レーンを返す( chip ) );
			Assert.Equal( E演奏レーン.左シンバル, Global.tチップが属する演奏レーンを返す( Eチップ.LeftCrash ) );
			// The Cチップ overload looks up the chip's eチップ field; Tom3_Rim falls in the floor tom
			// lane.
			Assert.Equal( E演奏レーン.フロアタム, Global.tチップが属する演奏レーンを返す( new Cチップ() { eチップ = Eチップ.Tom3_Rim } ) );
		}

		[Fact]
		public void 左の設定ではチャイナ_ライド_スプラッシュが左シンバルのレーン()
		{
			// With all three left flags on, Ride_Cup follows Ride to the left, and RightCrash
			// stays right.
			Global.Config = new Config() { LeftChina = true, LeftRide = true, LeftSplash = true };
			Global.t演奏レーンチップ対応表を再構築する();

			foreach ( var chip in new[] { Eチップ.China, Eチップ.Ride, Eチップ.Ride_Cup, Eチップ.Splash } )
				Assert.Equal( E演奏レーン.左シンバル, Global.tチップが属する演奏レーンを返す( chip ) );
			Assert.Equal( E演奏レーン.右シンバル, Global.tチップが属する演奏レーンを返す( Eチップ.RightCrash ) );
		}
		//-----------------
		#endregion

		[Fact]
		public void スネアのキーは次のポーリングまでスネア類だけを押されたことにする()
		{
			var app = Tテスト環境.tアプリを作る( null );
			// S is the Snare key in KeyAssign; the input manager only queues it until the next
			// poll.
			Tテスト環境.tイベントを起こす( app.Window, "OnKeyDown", new KeyEventArgs( Keys.S ) );
			Assert.False( Global.bスネア類が押された );	// まだポーリングしていない

			Global.Input管理.tポーリング();
			Assert.True( Global.bスネア類が押された );
			// Only the snare group reports a press, because no other chip is assigned S.
			Assert.False( Global.bシンバル類が押された || Global.bハイタム類が押された || Global.bロータム類が押された || Global.bフロアタム類が押された || Global.bハイハット類が押された );

			// A poll with no new key presses swaps in an empty list, so the snare press is gone.
			Global.Input管理.tポーリング();
			Assert.False( Global.bスネア類が押された );
		}

		[Fact]
		public void パスは存在するファイルなら絶対パス_無いか空なら空文字列()
		{
			string root = Tテスト環境.tフォルダを用意する();
			File.WriteAllText( Global.strユーザフォルダ + "a.txt", "" );

			Assert.Equal( Global.strユーザフォルダ + "a.txt", Global.tパスを絶対パスに変換し存在チェックを行う( "user/../user/a.txt", root ) );
			// An absolute path is used as it stands, and the root argument is ignored.
			Assert.Equal( Global.strユーザフォルダ + "a.txt", Global.tパスを絶対パスに変換し存在チェックを行う( Global.strユーザフォルダ + "a.txt", "/nowhere/" ) );
			// Both a missing file and an empty path give an empty string.
			Assert.Equal( "", Global.tパスを絶対パスに変換し存在チェックを行う( "b.txt", root ) );
			Assert.Equal( "", Global.tパスを絶対パスに変換し存在チェックを行う( "", "" ) );
		}

		[Fact]
		public void マクロを展開し_逆展開する()
		{
			// Fixed folder strings make the expected expansions exact without touching the disk.
			Global.strシステムフォルダ = "/sys/";
			Global.strユーザフォルダ = "/home/u/";
			Global.str全ユーザ共通フォルダ = "/common/";

			// A backslash after a macro is absorbed, so $(SystemFolder)\a.xml and
			// $(UserFolder)b.xml each end up with a single separator.
			Assert.Equal( "/sys/a.xml", Global.tファイルパスのマクロを展開する( @"$(SystemFolder)\a.xml" ) );
			string path = "$(UserFolder)b.xml|$(CommonUserFolder)\\c.xml";
			// The ref overload rewrites every macro in the string, here two parts joined by |.
			Global.tファイルパスのマクロを展開する( ref path );
			Assert.Equal( "/home/u/b.xml|/common/c.xml", path );

			// Folding swaps each folder prefix for its macro with no separator after it; the ref
			// form handles each |-separated part.
			Assert.Equal( "$(UserFolder)b.xml", Global.tファイルパスをマクロ付きパスに逆展開する( "/home/u/b.xml" ) );
			path = "/sys/a.xml|/common/c.xml";
			Global.tファイルパスをマクロ付きパスに逆展開する( ref path );
			Assert.Equal( "$(SystemFolder)a.xml|$(CommonUserFolder)c.xml", path );
		}

		[Fact]
		public void 画像ファイルからテクスチャを作り_無いか壊れた画像ならログに出してnull()
		{
			Tテスト環境.tアプリを作る( null );
			string image = Global.strユーザフォルダ + "chip.png";
			using ( var bitmap = new Bitmap( 4, 4 ) )
				bitmap.Save( image );
			File.WriteAllText( Global.strユーザフォルダ + "broken.png", "not an image" );

			Assert.NotNull( Global.tテクスチャを生成する( image ) );
			// The second argument asks for black to be made transparent; both calls must give a
			// texture.
			Assert.NotNull( Global.tテクスチャを生成する( image, true ) );

			// A missing file gives null and a log line naming the path in macro form, without
			// exception details.
			string log = Tテスト環境.tログを取る( () => Assert.Null( Global.tテクスチャを生成する( Global.strユーザフォルダ + "none.png" ) ) );
			Assert.Contains( "$(UserFolder)none.png", log );
			Assert.DoesNotContain( "---例外ここから----", log );

			// A file that is not an image also gives null, but this time the exception details are
			// logged.
			log = Tテスト環境.tログを取る( () => Assert.Null( Global.tテクスチャを生成する( Global.strユーザフォルダ + "broken.png" ) ) );
			Assert.Contains( "---例外ここから----", log );
			Assert.Contains( "$(UserFolder)broken.png", log );
		}

		[Fact]
		public void 例外の詳細をログに出す()
		{
			// The exception's message must show up in the trace output.
			string log = Tテスト環境.tログを取る( () => Global.t例外の詳細をログに出力する( new InvalidOperationException( "テスト例外" ) ) );
			Assert.Contains( "テスト例外", log );
		}
	}
}
