/*
 * Runs Cアプリ through startup, a short run and mode switches, each on a fresh temporary folder. The
 * first test checks that settings reach Global and that the active flag follows the window. It
 * also checks that frame ticks clear the window until it closes and is disposed. The other tests
 * check that a full screen setting starts without borders over the screen, and that Alt+Enter and
 * the toggle method swap settings, device and window style.
 */
using System.Drawing;
using System.Windows.Forms;
using SlimDX.Direct3D9;
using StrokeStyleT;
using Xunit;

namespace DrumGame.Tests
{
	public class CアプリTests
	{
		[Fact]
		public void 起動すると設定を読み_ウィンドウでフレームを進め_閉じると終わる()
		{
			// LeftChina true must put China in the left cymbal lane, which shows the lane table is
			// rebuilt from the loaded config.
			var app = Tテスト環境.tアプリを作る( "<Config><LeftChina>true</LeftChina></Config>" );
			Assert.Same( app, Global.App );
			Assert.True( Global.Config.LeftChina );
			Assert.Equal( E演奏レーン.左シンバル, Global.tチップが属する演奏レーンを返す( Eチップ.China ) );
			Assert.Equal( new Size( 800, 600 ), app.Window.ClientSize );
			Assert.Equal( FormBorderStyle.Sizable, app.Window.FormBorderStyle );

			// Calling OnActivated directly raises Activated without the window being shown or
			// focused.
			Tテスト環境.tイベントを起こす( app.Window, "OnActivated", System.EventArgs.Empty );
			Assert.True( Global.bウィンドウがアクティブである );
			Tテスト環境.tイベントを起こす( app.Window, "OnDeactivate", System.EventArgs.Empty );
			Assert.False( Global.bウィンドウがアクティブである );

			// This timer closes the window after 300 ms so that Run returns; by then the 16 ms
			// frame timer has ticked and cleared the window.
			var timer = new Timer() { Interval = 300 };
			timer.Tick += ( sender, e ) => app.Window.Close();
			timer.Start();
			app.Run();
			timer.Dispose();

			Assert.Equal( Color.Black.ToArgb(), app.Window.BackColor.ToArgb() );	// フレームごとのクリア
			Assert.True( app.Window.IsDisposed );
		}

		[Fact]
		public void ウィンドウモードでない設定なら全画面で起動する()
		{
			var app = Tテスト環境.tアプリを作る( "<Config><Windowed>false</Windowed></Config>" );
			Assert.False( app.currentD3DSettings.PresentParameters.Windowed );
			// Full screen gets X8R8G8B8 whatever the desktop format is.
			Assert.Equal( Format.X8R8G8B8, app.currentD3DSettings.PresentParameters.BackBufferFormat );
			app.Window.Show();
			Application.DoEvents();
			Assert.Equal( FormBorderStyle.None, app.Window.FormBorderStyle );
			// ChangeDevice uses the bounds of the monitor holding the window, so this expects the
			// window to open on the primary screen.
			Assert.Equal( Screen.PrimaryScreen.Bounds, app.Window.Bounds );
			app.Window.Close();
		}

		[Fact]
		public void AltEnterとduで全画面とウィンドウを行き来する()
		{
			var app = Tテスト環境.tアプリを作る( null );
			var settings = app.currentD3DSettings;
			var device = Global.Device;

			// KeyEventArgs built from Enter | Alt reports KeyCode Enter and Alt true, which
			// matches the window's toggle check.
			Tテスト環境.tイベントを起こす( app.Window, "OnKeyDown", new KeyEventArgs( Keys.Enter | Keys.Alt ) );
			Assert.False( Global.Config.Windowed );
			Assert.NotSame( settings, app.currentD3DSettings );
			Assert.True( settings.PresentParameters.Windowed );	// 元の設定は変わらない
			Assert.False( app.currentD3DSettings.PresentParameters.Windowed );
			Assert.NotSame( device, Global.Device );
			Assert.Equal( FormBorderStyle.None, app.Window.FormBorderStyle );
			Assert.Equal( Screen.PrimaryScreen.Bounds, app.Window.Bounds );

			// Calling the toggle directly goes back to windowed mode and the 800 by 600 client
			// area.
			Global.tウィンドウモードと全画面を切り替える();
			Assert.True( Global.Config.Windowed );
			Assert.True( app.currentD3DSettings.PresentParameters.Windowed );
			Assert.Equal( FormBorderStyle.Sizable, app.Window.FormBorderStyle );
			Assert.Equal( new Size( 800, 600 ), app.Window.ClientSize );
		}
	}
}
