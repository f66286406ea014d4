/*
 * Declares the public class Song, which has no members.
 */
namespace StrokeStyleT
{
	public class Song
	{
	}
}
