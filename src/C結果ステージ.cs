/*
 * Declares an activity class with no members of its own, derived from FDK.CActivity.
 */
namespace StrokeStyleT
{
	internal class C結果ステージ : FDK.CActivity
	{
	}
}
