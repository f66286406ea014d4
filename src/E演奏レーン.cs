/*
 * Lists the nine play-screen lanes that Global assigns chip kinds to.
 */
namespace StrokeStyleT
{
	/// <summary>
	/// 演奏画面のレーン。
	/// </summary>
	public enum E演奏レーン
	{
		左シンバル,
		フットペダル,
		ハイハット,
		スネア,
		ハイタム,
		バス,
		ロータム,
		フロアタム,
		右シンバル,
	}
}
