/*
 * Declares an activity class with no members of its own, derived from FDK.CActivity.
 */
namespace StrokeStyleT
{
	internal class C演奏ステージ : FDK.CActivity
	{
	}
}
