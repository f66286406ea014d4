using System.Windows.Forms;

namespace StrokeStyleT
{
	/// <summary>
	/// SongおよびSongDirのプロパティを編集するダイアログです。
	/// </summary>
	public partial class CSong編集ダイアログ : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSong編集ダイアログ()
		{
			// Builds the controls; OK and Cancel set DialogResult, so ShowDialog returns without
			// handlers.
			InitializeComponent();
		}

	}
}
