// Stand-in for FDK, the framework library that the program is built on: only the members
// that the program calls, doing their part with Windows Forms and System.Drawing.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SlimDX.Direct3D9;

namespace FDK
{
	/// <summary>
	/// タイマ。システム時刻をミリ秒で返す。
	/// </summary>
	public class CTimer
	{
		public enum E種別 { MultiMedia }

		public CTimer( E種別 e種別 )
		{
		}

		public long nシステム時刻
		{
			get { return Stopwatch.GetTimestamp() / ( Stopwatch.Frequency / 1000 ); }
		}
	}

	public class CDSTimer
	{
	}

	public class CActivity
	{
	}

	/// <summary>
	/// ウィンドウのキーボード入力。前回のポーリング以降に押されたキーを返す。
	/// </summary>
	public class CInput管理
	{
		public CInput管理( Control window )
		{
			window.KeyDown += ( sender, e ) => this.list受付中のキー.Add( e.KeyCode );
		}

		/// <summary>
		/// 前回のポーリング以降に押されたキーを確定する。
		/// </summary>
		public void tポーリング()
		{
			this.list押されたキー = this.list受付中のキー;
			this.list受付中のキー = new List<Keys>();
		}

		public bool bキーが押された( Keys key )
		{
			return this.list押されたキー.Contains( key );
		}

		private List<Keys> list受付中のキー = new List<Keys>();
		private List<Keys> list押されたキー = new List<Keys>();
	}

	/// <summary>
	/// 画像ファイルから作るテクスチャ。
	/// </summary>
	public class CTexture
	{
		public CTexture( Device device, string fileName, Format format, bool b黒を透過する )
		{
			if ( !File.Exists( fileName ) )
				throw new FileNotFoundException( "テクスチャファイルが見つかりません。", fileName );

			using ( var image = Image.FromFile( fileName ) )
			{
				this.bitmap = new Bitmap( image.Width, image.Height, ( format == Format.A8R8G8B8 ) ? PixelFormat.Format32bppArgb : PixelFormat.Format32bppRgb );
				using ( var g = Graphics.FromImage( this.bitmap ) )
					g.DrawImage( image, 0, 0, image.Width, image.Height );
			}
			if ( b黒を透過する )
				this.bitmap.MakeTransparent( Color.Black );
		}

		private readonly Bitmap bitmap;
	}
}
