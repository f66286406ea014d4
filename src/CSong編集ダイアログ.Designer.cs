namespace StrokeStyleT
{
    partial class CSong編集ダイアログ
    {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelノード種別;
		private System.Windows.Forms.Label labelタイトル;
		internal System.Windows.Forms.TextBox textBoxタイトル;
		internal System.Windows.Forms.TextBox textBoxノード種別;
		internal System.Windows.Forms.TextBox textBoxアーティスト;
		private System.Windows.Forms.Label labelアーティスト;
		internal System.Windows.Forms.TextBox textBoxデータ製作者;
		private System.Windows.Forms.Label labelデータ製作者;
		internal System.Windows.Forms.TextBox textBoxコメント;
		private System.Windows.Forms.Label labelコメント;
		internal System.Windows.Forms.TextBox textBoxファイルパス;
		private System.Windows.Forms.Label labelファイル;
		private System.Windows.Forms.Button buttonキャンセル;
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.labelノード種別 = new System.Windows.Forms.Label();
            this.labelタイトル = new System.Windows.Forms.Label();
            this.textBoxタイトル = new System.Windows.Forms.TextBox();
            this.textBoxノード種別 = new System.Windows.Forms.TextBox();
            this.textBoxアーティスト = new System.Windows.Forms.TextBox();
            this.labelアーティスト = new System.Windows.Forms.Label();
            this.textBoxデータ製作者 = new System.Windows.Forms.TextBox();
            this.labelデータ製作者 = new System.Windows.Forms.Label();
            this.textBoxコメント = new System.Windows.Forms.TextBox();
            this.labelコメント = new System.Windows.Forms.Label();
            this.textBoxファイルパス = new System.Windows.Forms.TextBox();
            this.labelファイル = new System.Windows.Forms.Label();
            this.buttonキャンセル = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelノード種別
            // 
            this.labelノード種別.AutoSize = true;
            this.labelノード種別.Location = new System.Drawing.Point(48, 13);
            this.labelノード種別.Name = "labelノード種別";
            this.labelノード種別.Size = new System.Drawing.Size(56, 12);
            this.labelノード種別.TabIndex = 0;
            this.labelノード種別.Text = "ノード種別";
            // 
            // labelタイトル
            // 
            this.labelタイトル.AutoSize = true;
            this.labelタイトル.Location = new System.Drawing.Point(64, 40);
            this.labelタイトル.Name = "labelタイトル";
            this.labelタイトル.Size = new System.Drawing.Size(40, 12);
            this.labelタイトル.TabIndex = 2;
            this.labelタイトル.Text = "タイトル";
            // 
            // textBoxタイトル
            // 
            this.textBoxタイトル.Location = new System.Drawing.Point(110, 37);
            this.textBoxタイトル.Name = "textBoxタイトル";
            this.textBoxタイトル.Size = new System.Drawing.Size(354, 19);
            this.textBoxタイトル.TabIndex = 3;
            // 
            // textBoxノード種別
            // 
            this.textBoxノード種別.Location = new System.Drawing.Point(110, 10);
            this.textBoxノード種別.Name = "textBoxノード種別";
            this.textBoxノード種別.ReadOnly = true;
            this.textBoxノード種別.Size = new System.Drawing.Size(89, 19);
            this.textBoxノード種別.TabIndex = 1;
            this.textBoxノード種別.TabStop = false;
            // 
            // textBoxアーティスト
            // 
            this.textBoxアーティスト.Location = new System.Drawing.Point(110, 62);
            this.textBoxアーティスト.Name = "textBoxアーティスト";
            this.textBoxアーティスト.Size = new System.Drawing.Size(354, 19);
            this.textBoxアーティスト.TabIndex = 5;
            // 
            // labelアーティスト
            // 
            this.labelアーティスト.AutoSize = true;
            this.labelアーティスト.Location = new System.Drawing.Point(48, 65);
            this.labelアーティスト.Name = "labelアーティスト";
            this.labelアーティスト.Size = new System.Drawing.Size(57, 12);
            this.labelアーティスト.TabIndex = 4;
            this.labelアーティスト.Text = "アーティスト";
            // 
            // textBoxデータ製作者
            // 
            this.textBoxデータ製作者.Location = new System.Drawing.Point(110, 87);
            this.textBoxデータ製作者.Name = "textBoxデータ製作者";
            this.textBoxデータ製作者.Size = new System.Drawing.Size(354, 19);
            this.textBoxデータ製作者.TabIndex = 7;
            // 
            // labelデータ製作者
            // 
            this.labelデータ製作者.AutoSize = true;
            this.labelデータ製作者.Location = new System.Drawing.Point(35, 90);
            this.labelデータ製作者.Name = "labelデータ製作者";
            this.labelデータ製作者.Size = new System.Drawing.Size(69, 12);
            this.labelデータ製作者.TabIndex = 6;
            this.labelデータ製作者.Text = "データ製作者";
            // 
            // textBoxコメント
            // 
            this.textBoxコメント.Location = new System.Drawing.Point(110, 112);
            this.textBoxコメント.Name = "textBoxコメント";
            this.textBoxコメント.Size = new System.Drawing.Size(354, 19);
            this.textBoxコメント.TabIndex = 9;
            // 
            // labelコメント
            // 
            this.labelコメント.AutoSize = true;
            this.labelコメント.Location = new System.Drawing.Point(66, 115);
            this.labelコメント.Name = "labelコメント";
            this.labelコメント.Size = new System.Drawing.Size(38, 12);
            this.labelコメント.TabIndex = 8;
            this.labelコメント.Text = "コメント";
            // 
            // textBoxファイルパス
            // 
            this.textBoxファイルパス.Location = new System.Drawing.Point(110, 137);
            this.textBoxファイルパス.Name = "textBoxファイルパス";
            this.textBoxファイルパス.Size = new System.Drawing.Size(354, 19);
            this.textBoxファイルパス.TabIndex = 11;
            // 
            // labelファイル
            // 
            this.labelファイル.AutoSize = true;
            this.labelファイル.Location = new System.Drawing.Point(66, 140);
            this.labelファイル.Name = "labelファイル";
            this.labelファイル.Size = new System.Drawing.Size(39, 12);
            this.labelファイル.TabIndex = 10;
            this.labelファイル.Text = "ファイル";
            // 
            // buttonキャンセル
            // 
            this.buttonキャンセル.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonキャンセル.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonキャンセル.Location = new System.Drawing.Point(389, 171);
            this.buttonキャンセル.Name = "buttonキャンセル";
            this.buttonキャンセル.Size = new System.Drawing.Size(75, 23);
            this.buttonキャンセル.TabIndex = 13;
            this.buttonキャンセル.Text = "キャンセル";
            this.buttonキャンセル.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(308, 171);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // CSong編集ダイアログ
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonキャンセル;
            this.ClientSize = new System.Drawing.Size(476, 206);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonキャンセル);
            this.Controls.Add(this.textBoxファイルパス);
            this.Controls.Add(this.labelファイル);
            this.Controls.Add(this.textBoxコメント);
            this.Controls.Add(this.labelコメント);
            this.Controls.Add(this.textBoxデータ製作者);
            this.Controls.Add(this.labelデータ製作者);
            this.Controls.Add(this.textBoxアーティスト);
            this.Controls.Add(this.labelアーティスト);
            this.Controls.Add(this.textBoxノード種別);
            this.Controls.Add(this.textBoxタイトル);
            this.Controls.Add(this.labelタイトル);
            this.Controls.Add(this.labelノード種別);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSong編集ダイアログ";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "編集";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
