/*
 * Declares CommonSongProperties with a nested SongProperty class; neither declares any members.
 */
namespace StrokeStyleT
{
	public class CommonSongProperties
	{
		public class SongProperty
		{
		}
	}
}
