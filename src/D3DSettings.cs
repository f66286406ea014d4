/*
 * Wraps a device's present parameters. Clone copies Windowed and BackBufferFormat into a new
 * object, so changing the copy leaves the source unchanged.
 */
using SlimDX.Direct3D9;

namespace StrokeStyleT
{
	/// <summary>
	/// D3Dデバイスの設定。
	/// </summary>
	internal class D3DSettings
	{
		public PresentParameters PresentParameters { get; set; }

		public D3DSettings Clone()
		{
			return new D3DSettings() {
				PresentParameters = new PresentParameters() {
					Windowed = this.PresentParameters.Windowed,
					BackBufferFormat = this.PresentParameters.BackBufferFormat,
				},
			};
		}
	}
}
