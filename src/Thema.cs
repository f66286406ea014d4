/*
 * Declares the public class Thema, which has no members.
 */
namespace StrokeStyleT
{
	public class Thema
	{
	}
}
