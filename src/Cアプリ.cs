/*
 * Creates the main window, input manager and rendering device from the saved settings, then drives
 * frames with a Windows Forms timer. The constructor hands itself to Global first and loads
 * settings before the device parameters read them. The input manager is made after the window,
 * because it attaches to the window's key events. Each tick polls input, then clears the device.
 * ChangeDevice restyles the window for the chosen mode and replaces the device.
 */
using System.Windows.Forms;
using FDK;
using SlimDX.Direct3D9;

namespace StrokeStyleT
{
	/// <summary>
	/// アプリケーションの実体。メインウィンドウとD3Dデバイスを持ち、フレームを進める。
	/// </summary>
	internal class Cアプリ
	{
		internal Form Window { get; private set; }
		internal Direct3D Direct3D { get; private set; }
		internal Device Device { get; private set; }
		internal D3DSettings currentD3DSettings { get; private set; }

		/// <summary>
		/// コンストラクタ。設定を読み込み、メインウィンドウとデバイスを作る。
		/// </summary>
		internal Cアプリ()
		{
			// This runs before any other Global call here; the tests expect Global.App to be this
			// instance afterwards.
			new Global( this );
			Global.tConfigファイルを読み込む( Global.strユーザフォルダ + "Config.xml" );
			Global.t演奏レーンチップ対応表を再構築する();

			this.Window = new Form() { StartPosition = FormStartPosition.Manual, Text = "Drums" };
			this.Window.Activated += ( sender, e ) => Global.bウィンドウがアクティブである = true;
			this.Window.Deactivate += ( sender, e ) => Global.bウィンドウがアクティブである = false;
			this.Window.KeyDown += ( sender, e ) => {
				if ( e.KeyCode == Keys.Enter && e.Alt )
					Global.tウィンドウモードと全画面を切り替える();
			};
			Global.Input管理 = new CInput管理( this.Window );

			this.Direct3D = new Direct3D();
			var pp = new PresentParameters() { Windowed = Global.Config.Windowed };
			// Windowed mode takes adapter 0's current display format for the back buffer, while
			// full screen always uses X8R8G8B8.
			pp.BackBufferFormat = ( pp.Windowed ) ? this.Direct3D.GetAdapterDisplayMode( 0 ).Format : Format.X8R8G8B8;
			this.ChangeDevice( new D3DSettings() { PresentParameters = pp } );

			// The interval is in milliseconds, so 16 gives about 62 ticks per second; ticks run on
			// the UI thread.
			this.timerフレーム = new Timer() { Interval = 16 };
			this.timerフレーム.Tick += ( sender, e ) => {
				Global.Input管理.tポーリング();
				Global.tデバイスをクリアする();
			};
			this.Window.FormClosed += ( sender, e ) => this.timerフレーム.Dispose();
		}

		/// <summary>
		/// メインウィンドウを開き、閉じられるまでフレームを進める。
		/// </summary>
		internal void Run()
		{
			this.timerフレーム.Start();
			Application.Run( this.Window );
		}

		/// <summary>
		/// 設定に従ってウィンドウをウィンドウモードまたは全画面にし、デバイスを作り直す。
		/// </summary>
		internal void ChangeDevice( D3DSettings settings )
		{
			this.currentD3DSettings = settings;
			if ( settings.PresentParameters.Windowed )
			{
				this.Window.FormBorderStyle = FormBorderStyle.Sizable;
				this.Window.ClientSize = Global.sz論理画面サイズ;
			}
			else
			{
				this.Window.FormBorderStyle = FormBorderStyle.None;
				this.Window.Bounds = Screen.FromControl( this.Window ).Bounds;
			}
			// Each call builds a new Device for the window, and it replaces the earlier reference.
			this.Device = new Device( this.Window );
		}

		private Timer timerフレーム;
	}
}
