/*
 * Declares an activity class with no members of its own, derived from FDK.CActivity.
 */
namespace StrokeStyleT
{
	internal class CAct背景動画 : FDK.CActivity
	{
	}
}
