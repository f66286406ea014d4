/*
 * Declares the public class Cスコア, which has no members.
 */
namespace StrokeStyleT
{
	public class Cスコア
	{
	}
}
