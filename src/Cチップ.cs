namespace StrokeStyleT
{
	/// <summary>
	/// 譜面上のチップ。
	/// </summary>
	public class Cチップ
	{
		public Eチップ eチップ;
	}
}
