/*
 * Holds the process-wide static state of the game: the app instance, settings, theme, key
 * assignment, song and kit lists, the song being played, polling timestamps and the list of
 * top-level activities. The internal constructor takes the app, resets these statics and creates
 * the core instances, so every static member here depends on it having run once; Device, for one,
 * reads App.Device. After a config is loaded, t演奏レーンチップ対応表を再構築する must run before lanes are looked
 * up. The path helpers turn relative or macro paths into absolute ones and back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using FDK;
using SlimDX;
using SlimDX.Direct3D9;

namespace StrokeStyleT
{
	/// <summary>
	/// Global なアクセス（staticメソッド・プロパティ）を提供するクラス。
	/// </summary>
	public class Global
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="app">アプリケーションの実体。</param>
		internal Global(Cアプリ app)
		{
			// App is stored first because Device and the device helpers below go through it.
			App = app;
			b次のタイミングでD3Dデバイスを変更する = false;
			// The logical screen size is fixed at 800 x 600 and has a private setter, so only this
			// constructor sets it.
			sz論理画面サイズ = new Size( 800, 600 );

			#region [ Initialize member variables. ]
			//-----------------
			sg現在演奏中のSong = null;
			sc現在演奏中のSongのスコア = null;
			sp現在演奏中のSongのプロパティ = null;
			nDirectShowの再生遅延ms = 0;
			
			// The polling timestamps come in previous/current pairs for PC system time and
			// DirectShow time, and all start at zero.
			n曲開始時の無段階現在時刻ms = 0;
			n前回のポーリングPCシステム時刻ms = 0;
			n今回のポーリングPCシステム時刻ms = 0;
			n前回のポーリングDS現在時刻ms = 0;
			n今回のポーリングDS現在時刻ms = 0;

			n音声多重度 = 2; //DShowとのやり取りの多重度（１で普通のダブルバッファ、２でトリプルバッファ）＝バッファ数　※SDLの制約で、DShowにわたすバッファ数は2以下であること

			rc演奏用タイマ = null;
			// Random is seeded from the system time of a new multimedia CTimer, so each run gets a
			// different sequence.
			Random = new Random( (int) new CTimer( CTimer.E種別.MultiMedia ).nシステム時刻 );

			// This default Config is only a placeholder until tConfigファイルを読み込む replaces it.
			Config = new Config();
			#endregion

			#region [ Initialize core instances. ]
			//-----------------
			KitList = new KitList();
			CommonSongProperties = new CommonSongProperties();
			Thema = new Thema();
			KeyAssign = new KeyAssign();
			SongList = new SongList();
			// Activities are added in a fixed order, so the list order is play, song select,
			// result, alphanumeric text, then background video.
			listトップレベルActivity = new List<FDK.CActivity>();
			listトップレベルActivity.Add( stage演奏 = new C演奏ステージ() ); //上位プロセスのものと兼用。内容の多くは演奏プロセスが内包する CStage演奏 で決定される。

			listトップレベルActivity.Add( stage選曲 = new C選曲ステージ() );
			listトップレベルActivity.Add( stage結果 = new C結果ステージ() );
			listトップレベルActivity.Add( Act英数字 = new CAct英数字() );
			listトップレベルActivity.Add( Act背景動画 = new CAct背景動画() );
			//-----------------
			#endregion
		}

		/// <summary>
		/// アプリケーションの実体。
		/// </summary>
		internal static Cアプリ App { get; set; }


		#region [ Const definitions; 定数定義 ]
		//-----------------
		internal static Size sz論理画面サイズ { get; private set; }
		/// <summary>
		/// The version string is read from the executing assembly on every access.
		/// </summary>
		internal static string strアセンブリバージョン { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
		//-----------------
		#endregion
		#region [ Folders; フォルダ ]
		public static string strシステムフォルダ { get; set; }
		/// <summary>
		/// Folder strings are joined straight onto file names (for example with "SongList.xml") and
		/// stand in for macros followed by a backslash, so each must end with a path separator.
		/// </summary>
		public static string strユーザフォルダ { get; set; }
		public static string str全ユーザ共通フォルダ { get; set; }
		//-----------------
		#endregion
		#region [ Player mode; プレイヤーモード ]
		/// <summary>
		/// true:プレイヤーモード / false:プレイヤーモードではない。
		/// </summary>
		public static bool bプレイヤーモードである { get; set; }
		/// <summary>
		/// Inverse view of bプレイヤーモードである; setting this to false sets player mode to true.
		/// </summary>
		public static bool bプレイヤーモードではない
		{
			get
			{
				return !Global.bプレイヤーモードである;
			}
			set
			{
				Global.bプレイヤーモードである = !value;
			}
		}
		//-----------------
		#endregion
		public static long n前回のポーリングPCシステム時刻ms { get; set; }
		public static long n今回のポーリングPCシステム時刻ms { get; set; }
		public static long n前回のポーリングDS現在時刻ms { get; set; }
		public static long n今回のポーリングDS現在時刻ms { get; set; }
		public static long n曲開始時の無段階現在時刻ms { get; set; }

		public static long nDirectShowの再生遅延ms { get; set; }
		/// <summary>
		/// Set to false by the constructor.
		/// </summary>
		public static bool b次のタイミングでD3Dデバイスを変更する { get; set; }
		public static int n音声多重度 { get; private set; }
		public static Config Config { get; set; }
		public static Thema Thema { get; set; }
		public static KeyAssign KeyAssign { get; set; }
		public static SongList SongList { get; set; }
		public static KitList KitList { get; set; }
		public static CommonSongProperties CommonSongProperties { get; set; }
		/// <summary>そのプロセスの D3D デバイス。各プロセスで固有だが、ここから取り出すことで知らなくても使えるように。</summary>
		public static SlimDX.Direct3D9.Device Device { get { return Global.App.Device; } }
		public static FDK.CInput管理 Input管理 { get; set; }

		/// <summary>
		/// A public field rather than a property, and null until something assigns it.
		/// </summary>
		public static FDK.CDSTimer rc演奏用タイマ;

		public static Random Random { get; private set; }
		
		/// <summary>
		/// すべてのアクティビティ（≒ステージ）。
		/// 上位プロセスにおいて、表示・活動状態の管理のためだけに用いられています。実態は演奏ステージの内部にあります。
		/// </summary>
		public static List<FDK.CActivity> listトップレベルActivity { get; private set; }

		/// <summary>
		/// いま演奏中の曲。（演奏画面が終わったら解放する。）
		/// </summary>
		public static Song sg現在演奏中のSong { get; set; }

		/// <summary>
		/// いま演奏中のSongのスコア。
		/// （本家では、CStage演奏ドラム画面側に今、演奏中の全楽譜の情報 stDan[] があり、
		/// CStage結果/ドラム/ギターにスコア情報 st演奏記録[] のコピーを渡していた。
		/// こちらは演奏中のものしかデータを持っていないので、別管理にした。）
		/// </summary>
		public static Cスコア sc現在演奏中のSongのスコア { get; set; }

		/// <summary>
		/// いま演奏中のSongのプロパティ。
		/// 歓声音のコードでは…
		/// Drums.tチップのヒット処理( 表示・不可視, 走者 pChip, E楽器パート part, int nLane, bool bHitted )
		/// … で、この Global.Songsプロパティがnullをかえさないことを期待していた。
		/// </summary>
		public static CommonSongProperties.SongProperty sp現在演奏中のSongのプロパティ { get; set; }

		/// <summary>
		/// 演奏ステージの実態。
		/// </summary>
		internal static C演奏ステージ stage演奏 { get; private set; }

		/// <summary>
		/// 選曲ステージの実態。
		/// </summary>
		internal static C選曲ステージ stage選曲 { get; private set; }

		/// <summary>
		/// 結果ステージの実態。
		/// </summary>
		internal static C結果ステージ stage結果 { get; private set; }

		#region [ Accessors that delegate the process which the App posesses. ]
		//-----------------
		internal static bool bウィンドウがアクティブである { get; set; }
		/// <summary>
		/// Inverse view of bウィンドウがアクティブである, stored in that one flag.
		/// </summary>
		internal static bool bウィンドウが非アクティブである
		{
			get
			{
				return !Global.bウィンドウがアクティブである;
			}
			set
			{
				Global.bウィンドウがアクティブである = !value;
			}
		}
		//-----------------
		#endregion
		#region [ "KeyAssign.b押された..." series ]
		//-----------------
		internal static bool bシンバル類が押された
		{
			get
			{
				// True if any of the six cymbal chips is pressed, whatever lane China, Ride or
				// Splash are mapped to.
				return Global.KeyAssign.b押された( Eチップ.China ) || Global.KeyAssign.b押された( Eチップ.LeftCrash ) || Global.KeyAssign.b押された( Eチップ.Ride ) || Global.KeyAssign.b押された( Eチップ.Ride_Cup ) || Global.KeyAssign.b押された( Eチップ.RightCrash ) || Global.KeyAssign.b押された( Eチップ.Splash );
			}
		}
		internal static bool bスネア類が押された
		{
			get
			{
				return Global.KeyAssign.b押された( Eチップ.Snare ) || Global.KeyAssign.b押された( Eチップ.Snare_ClosedRim ) || Global.KeyAssign.b押された( Eチップ.Snare_Ghost ) || Global.KeyAssign.b押された( Eチップ.Snare_OpenRim );
			}
		}
		internal static bool bハイタム類が押された
		{
			get
			{
				return Global.KeyAssign.b押された( Eチップ.Tom1 ) || Global.KeyAssign.b押された( Eチップ.Tom1_Rim );
			}
		}
		internal static bool bロータム類が押された
		{
			get
			{
				return Global.KeyAssign.b押された( Eチップ.Tom2 ) || Global.KeyAssign.b押された( Eチップ.Tom2_Rim );
			}
		}
		internal static bool bフロアタム類が押された
		{
			get
			{
				return Global.KeyAssign.b押された( Eチップ.Tom3 ) || Global.KeyAssign.b押された( Eチップ.Tom3_Rim );
			}
		}
		internal static bool bハイハット類が押された
		{
			get
			{
				return Global.KeyAssign.b押された( Eチップ.HiHat_Close ) || Global.KeyAssign.b押された( Eチップ.HiHat_Foot ) || Global.KeyAssign.b押された( Eチップ.HiHat_HalfOpen ) || Global.KeyAssign.b押された( Eチップ.HiHat_Open );
			}
		}
		//-----------------
		#endregion
		internal static string[] strArrコマンドライン { get; set; }

		/// <summary>
		/// 設定を読み込みます。
		/// </summary>
		public static void tConfigファイルを読み込む( string fileName )
		{
			try
			{
				Config = StrokeStyleT.Config.t読み込む( fileName );
			}
			catch ( Exception e )
			{
				// A missing file is treated as normal and not logged; other errors are logged.
				// Either way a fresh default Config replaces it.
				if ( !( e is FileNotFoundException ) )
					Global.t例外の詳細をログに出力する( e );

				Config = new Config();
			}

			// SongListFilesは空のとき、自動的にデフォルト値を設定

			if ( Config == null ) Config = new Config();
			// An empty list gets the system SongList.xml first and the user one second.
			if ( Config.SongListFiles.Count == 0 )
			{
				Config.SongListFiles.Add( Global.strシステムフォルダ + "SongList.xml" );
				Config.SongListFiles.Add( Global.strユーザフォルダ + "SongList.xml" );
			}

			// KitListFilesは空のとき、自動的にデフォルト値を設定
			if ( Config == null ) Config = new Config();

			// The default kit file is only added if it exists, so KitListFiles can stay empty
			// after this call.
			if ( Config.KitListFiles.Count == 0 )
			{
				string kitfile = Global.strシステムフォルダ + @"DrumsKits\Default\KitList.xml";
				if ( File.Exists( kitfile ) )
				{
					Config.KitListFiles.Add( kitfile );
				}
			}
		}

		/// <summary>
		/// 例外の詳細をログに出力する。
		/// </summary>
		public static void t例外の詳細をログに出力する( Exception e )
		{
			Trace.WriteLine( "---例外ここから----" );
			Trace.WriteLine( e.ToString() );
			Trace.WriteLine( "---例外ここまで----" );
		}

		
		public static CTexture tテクスチャを生成する( string fileName )
		{
			return tテクスチャを生成する( fileName, false );
		}
		/// <summary>
		/// Returns null on any failure instead of throwing, so callers must check the result.
		/// </summary>
		public static CTexture tテクスチャを生成する( string fileName, bool b黒を透過する )
		{
			try
			{
				return new CTexture( Device, fileName, Global.TextureFormat, b黒を透過する );
			}
			catch ( Exception e )
			{
				if ( !( e is FileNotFoundException ) )
					Global.t例外の詳細をログに出力する( e );

				// The failing path is logged in macro form, so the message shows $(SystemFolder)
				// rather than the full folder.
				Trace.TraceError( "テクスチャの生成に失敗しました。({0})", Global.tファイルパスをマクロ付きパスに逆展開する( fileName ) );
				return null;
			}
		}
		/// <summary>
		/// D3Dデバイスをクリアする。
		/// </summary>
		public static void tデバイスをクリアする()
		{
			// Clears only the render target, to opaque black (alpha 1, RGB 0); depth and stencil
			// are left untouched.
			Device.Clear( ClearFlags.Target, new Color4( 1.0f, 0.0f, 0.0f, 0.0f ), 0f, 0 );
		}

		public static void tウィンドウモードと全画面を切り替える()
		{
			// Config.Windowed is flipped first so the cloned present parameters follow the new
			// mode.
			Config.Windowed = !Config.Windowed;
			var d3dSettings = App.currentD3DSettings.Clone();
			d3dSettings.PresentParameters.Windowed = Config.Windowed;
			// Windowed mode uses the current display format of adapter 0; full screen always uses
			// X8R8G8B8.
			d3dSettings.PresentParameters.BackBufferFormat = ( Config.Windowed ) ? App.Direct3D.GetAdapterDisplayMode( 0 ).Format : SlimDX.Direct3D9.Format.X8R8G8B8;
			App.ChangeDevice( d3dSettings );
		}

		
		/// <summary>
		/// 対象のEチップが属する演奏レーンを返す。
		/// </summary>
		/// <param name="eチップ">対象のEチップ。</param>
		/// <returns>対象のEチップが属する演奏レーン。</returns>
		public static E演奏レーン tチップが属する演奏レーンを返す( Eチップ eチップ )
		{
			// Lanes are tried in enum order and the first lane whose list contains the chip wins;
			// the table must already be built. For example, with LeftChina true, China is found
			// under 左シンバル.
			foreach ( E演奏レーン key in Enum.GetValues( typeof( E演奏レーン ) ) )
			{
				if ( dic演奏レーンチップ対応表[key].Contains( eチップ ) )
					return key;
			}

			// Any chip found in no lane falls back to the snare lane.
			return E演奏レーン.スネア;	// 該当なし。ありえない。とりあえずスネア返しとく。
		}
		public static E演奏レーン tチップが属する演奏レーンを返す( Cチップ cc )
		{
			return Global.tチップが属する演奏レーンを返す( cc.eチップ );
		}

		/// <summary>
		/// 演奏レーンごとに、そのレーンに属するEチップの一覧を保持する対応表。
		/// </summary>
		public static Dictionary<E演奏レーン, List<Eチップ>> dic演奏レーンチップ対応表;

		/// <summary>
		/// 演奏レーンチップ対応表を設定に従って再構築する。
		/// </summary>
		public static void t演奏レーンチップ対応表を再構築する()
		{
			// A fresh dictionary is built on every call, so the configurable cymbals are never
			// added twice across rebuilds.
			dic演奏レーンチップ対応表 = new Dictionary<E演奏レーン, List<Eチップ>>() {
				{ E演奏レーン.左シンバル, new List<Eチップ>() { Eチップ.LeftCrash } },
				{ E演奏レーン.フットペダル, new List<Eチップ>() { Eチップ.HiHat_Foot } },
				{ E演奏レーン.ハイハット, new List<Eチップ>() { Eチップ.HiHat_Close, Eチップ.HiHat_HalfOpen, Eチップ.HiHat_Open } },
				{ E演奏レーン.スネア, new List<Eチップ>() { Eチップ.Snare, Eチップ.Snare_ClosedRim, Eチップ.Snare_Ghost, Eチップ.Snare_OpenRim } },
				{ E演奏レーン.ハイタム, new List<Eチップ>() { Eチップ.Tom1, Eチップ.Tom1_Rim } },
				{ E演奏レーン.バス, new List<Eチップ>() { Eチップ.Bass } },
				{ E演奏レーン.ロータム, new List<Eチップ>() { Eチップ.Tom2, Eチップ.Tom2_Rim } },
				{ E演奏レーン.フロアタム, new List<Eチップ>() { Eチップ.Tom3, Eチップ.Tom3_Rim } },
				{ E演奏レーン.右シンバル, new List<Eチップ>() { Eチップ.RightCrash } },
			};

			//表レーンとは、チップ消失位置によって判定する。dic演奏レーンチップ対応表は、判定ラインの上下関係は無く、チップの重なり表示の関係だけを定義するもの。
			dic演奏レーンチップ対応表[Config.LeftChina ? E演奏レーン.左シンバル : E演奏レーン.右シンバル].Add( Eチップ.China );
			// Ride and Ride_Cup both follow LeftRide, so they always share a lane.
			dic演奏レーンチップ対応表[Config.LeftRide ? E演奏レーン.左シンバル : E演奏レーン.右シンバル].Add( Eチップ.Ride );
			dic演奏レーンチップ対応表[Config.LeftRide ? E演奏レーン.左シンバル : E演奏レーン.右シンバル].Add( Eチップ.Ride_Cup );
			dic演奏レーンチップ対応表[Config.LeftSplash ? E演奏レーン.左シンバル : E演奏レーン.右シンバル].Add( Eチップ.Splash );
		}

		/// <summary>
		/// 絶対パスを得、かつ ファイルの存在を検査する。
		/// </summary>
		/// <param name="path">相対あるいは絶対パス</param>
		/// <param name="str相対パス時のルート">相対パス「時」のルート。path が絶対パスなら無視される。</param>
		/// <returns>正常なら絶対パス、異常時は空文字列。</returns>
		public static string tパスを絶対パスに変換し存在チェックを行う( string path, string str相対パス時のルート )
		{
			// 相対パス時は基準を加える。
			try
			{
				// A relative path is simply prefixed with the root, so the root must end with a
				// separator: "Songs\" + "a.dtx" gives "Songs\a.dtx".
				if ( !Path.IsPathRooted( path ) )
				{
					path = str相対パス時のルート + path;	// Path.Combine 使うの面倒なのでこっち^^; Path.Combine は \\ello など変？なパスの解釈を整形するものではない。
				}
			}
			catch ( ArgumentException )
			{
				Trace.TraceError( "パス文字列 '{0}' に、無効な文字が含まれています。", path );
				return "";
			}

			// パス文字列に不正はないか。
			try
			{
				// A null or empty path returns "" here.
				if ( string.IsNullOrEmpty( path ) ) return "";	// null または空
				// GetFullPath resolves what is still relative against the current directory and
				// normalizes segments such as "..".
				path = Path.GetFullPath( path );
			}
			catch ( ArgumentException )
			{
				Trace.TraceError( "パス文字列 '{0}' に、無効な文字が含まれています。", path );
				return "";
			}
			catch ( System.Security.SecurityException )
			{
				Trace.TraceError( "パス '{0}' には、アクセス権限がありません。", path );
				return "";
			}
			catch ( NotSupportedException )
			{
				Trace.TraceError( "パス文字列 '{0}' に、サポートされていない文字が含まれています。", path );
				return "";
			}
			catch ( PathTooLongException )
			{
				Trace.TraceError( "パス文字列 '{0}' が長すぎます。", path );
				return "";
			}

			// ファイルの存在検査
			if ( !File.Exists( path ) )
			{
				// Only an existing file passes; a directory path or a missing file yields "".
				Trace.TraceWarning( "ファイル '{0}' は存在していません。", path );
				return "";
			}

			return path;
		}

		public static string tファイルパスのマクロを展開する( string path )
		{
			/*
			 * マクロは以下の３種類。
			 * 
			 * $(SystemFolder)
			 * $(UserFolder)
			 * $(CommonUserFolder)
			 * 
			*/
			path = path.Replace( @"$(SystemFolder)\", strシステムフォルダ );
			// The form with a trailing backslash is replaced first because the folder already ends
			// with a separator. With a system folder of C:\Sys\, "$(SystemFolder)\a.png" becomes
			// "C:\Sys\a.png", not "C:\Sys\\a.png".
			path = path.Replace( @"$(SystemFolder)", strシステムフォルダ );

			path = path.Replace( @"$(UserFolder)\", strユーザフォルダ );
			path = path.Replace( @"$(UserFolder)", strユーザフォルダ );

			path = path.Replace( @"$(CommonUserFolder)\", str全ユーザ共通フォルダ );
			path = path.Replace( @"$(CommonUserFolder)", str全ユーザ共通フォルダ );

			return path;
		}
		/// <summary>
		/// In-place variant that does the same six replacements in the same order on the caller's
		/// variable.
		/// </summary>
		public static void tファイルパスのマクロを展開する( ref string path )
		{
			path = path.Replace( @"$(SystemFolder)\", strシステムフォルダ );
			path = path.Replace( @"$(SystemFolder)", strシステムフォルダ );
			path = path.Replace( @"$(UserFolder)\", strユーザフォルダ );
			path = path.Replace( @"$(UserFolder)", strユーザフォルダ );
			path = path.Replace( @"$(CommonUserFolder)\", str全ユーザ共通フォルダ );
			path = path.Replace( @"$(CommonUserFolder)", str全ユーザ共通フォルダ );
		}
		public static string tファイルパスをマクロ付きパスに逆展開する( string path )
		{
			// The folder text, trailing separator included, becomes the bare macro. With a system
			// folder of C:\Sys\, "C:\Sys\a.png" becomes "$(SystemFolder)a.png", which the
			// expanding method turns back into the same path.
			path = path.Replace( strシステムフォルダ, @"$(SystemFolder)" );
			path = path.Replace( strユーザフォルダ, @"$(UserFolder)" );
			path = path.Replace( str全ユーザ共通フォルダ, @"$(CommonUserFolder)" );
			return path;
		}
		/// <summary>
		/// In-place variant of the reverse expansion above, with the same replacement order.
		/// </summary>
		public static void tファイルパスをマクロ付きパスに逆展開する( ref string path )
		{
			path = path.Replace( strシステムフォルダ, @"$(SystemFolder)" );
			path = path.Replace( strユーザフォルダ, @"$(UserFolder)" );
			path = path.Replace( str全ユーザ共通フォルダ, @"$(CommonUserFolder)" );
		}


		/// <summary>
		/// Pixel format that tテクスチャを生成する passes to every CTexture it creates.
		/// </summary>
		public static Format TextureFormat = Format.A8R8G8B8;

		/// <summary>
		/// アプリケーション動画背景表示アクティビティ
		/// </summary>
		internal static CAct背景動画 Act背景動画 = null;

		/// <summary>
		/// アプリケーション英数文字列表示アクティビティ
		/// </summary>
		internal static CAct英数字 Act英数字 = null;
	}
}
