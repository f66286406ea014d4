/*
 * Declares the public class KitList, which has no members.
 */
namespace StrokeStyleT
{
	public class KitList
	{
	}
}
