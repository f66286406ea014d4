/*
 * Checks the song edit dialog. OK returns DialogResult.OK and keeps the edited text, and cancel
 * returns DialogResult.Cancel.
 */
using System.Windows.Forms;
using StrokeStyleT;
using Xunit;

namespace DrumGame.Tests
{
	public class CSong編集ダイアログTests
	{
		[Fact]
		public void OKで編集した内容が返り_キャンセルではCancelが返る()
		{
			using ( var dialog = new CSong編集ダイアログ() )
			{
				dialog.textBoxノード種別.Text = "Song";
				dialog.textBoxタイトル.Text = "Title";
				dialog.textBoxアーティスト.Text = "Artist";
				// Shown fires inside ShowDialog's modal loop, so the edits and the click happen
				// while the dialog is open. The fields set before it opens and left untouched must
				// come back unchanged.
				dialog.Shown += ( sender, e ) => {
					dialog.textBoxタイトル.Text = "New Title";
					dialog.textBoxコメント.Text = "Comment";
					( (Button) dialog.Controls[ "buttonOK" ] ).PerformClick();
				};

				Assert.Equal( DialogResult.OK, dialog.ShowDialog() );
				Assert.Equal( "Song", dialog.textBoxノード種別.Text );
				Assert.Equal( "New Title", dialog.textBoxタイトル.Text );
				Assert.Equal( "Artist", dialog.textBoxアーティスト.Text );
				Assert.Equal( "Comment", dialog.textBoxコメント.Text );
			}

			using ( var dialog = new CSong編集ダイアログ() )
			{
				// The buttons are found by Name among the dialog's direct children; if the name is
				// absent the lookup gives null and PerformClick throws.
				dialog.Shown += ( sender, e ) => ( (Button) dialog.Controls[ "buttonキャンセル" ] ).PerformClick();
				Assert.Equal( DialogResult.Cancel, dialog.ShowDialog() );
			}
		}
	}
}
