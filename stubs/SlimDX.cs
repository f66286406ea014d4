// Stand-in for SlimDX (the Direct3D 9 wrapper, Windows only): only the members that the
// program calls. The device paints its window with Windows Forms instead of Direct3D.
using System.Drawing;
using System.Windows.Forms;

namespace SlimDX
{
	/// <summary>
	/// 色（アルファ、赤、緑、青、それぞれ 0～1）。
	/// </summary>
	public struct Color4
	{
		public Color4( float alpha, float red, float green, float blue )
		{
			// A window shows no alpha, as a Direct3D back buffer shows none on screen.
			this.color = Color.FromArgb( (int) ( red * 255 ), (int) ( green * 255 ), (int) ( blue * 255 ) );
		}
		internal readonly Color color;
	}
}

namespace SlimDX.Direct3D9
{
	public enum Format { A8R8G8B8, X8R8G8B8 }

	[System.Flags]
	public enum ClearFlags { Target = 1 }

	public class PresentParameters
	{
		public bool Windowed { get; set; }
		public Format BackBufferFormat { get; set; }
	}

	public struct DisplayMode
	{
		public Format Format;
	}

	public class Direct3D
	{
		public DisplayMode GetAdapterDisplayMode( int adapter )
		{
			// A desktop's display mode has no alpha channel.
			return new DisplayMode() { Format = Format.X8R8G8B8 };
		}
	}

	/// <summary>
	/// ウィンドウに描画するデバイス。
	/// </summary>
	public class Device
	{
		public Device( Control window )
		{
			this.window = window;
		}

		/// <summary>
		/// ウィンドウのクライアント領域を指定色で塗りつぶす。
		/// </summary>
		public void Clear( ClearFlags flags, Color4 color, float z, int stencil )
		{
			if ( ( flags & ClearFlags.Target ) != 0 )
				this.window.BackColor = color.color;
		}

		private readonly Control window;
	}
}
