/*
 * Declares the public class SongList, which has no members.
 */
namespace StrokeStyleT
{
	public class SongList
	{
	}
}
