/*
 * Declares an activity class with no members of its own, derived from FDK.CActivity.
 */
namespace StrokeStyleT
{
	internal class CAct英数字 : FDK.CActivity
	{
	}
}
