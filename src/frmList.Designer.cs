namespace paraset1 {
    partial class frmList {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lbDataFile = new System.Windows.Forms.ListBox();
            this.btnGraph = new System.Windows.Forms.Button();
            this.btnSeitouritsu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDataFile
            // 
            this.lbDataFile.FormattingEnabled = true;
            this.lbDataFile.ItemHeight = 12;
            this.lbDataFile.Location = new System.Drawing.Point(12, 12);
            this.lbDataFile.Name = "lbDataFile";
            this.lbDataFile.Size = new System.Drawing.Size(260, 184);
            this.lbDataFile.TabIndex = 0;
            this.lbDataFile.SelectedIndexChanged += new System.EventHandler(this.lbDataFile_SelectedIndexChanged);
            // 
            // btnGraph
            // 
            this.btnGraph.Enabled = false;
            this.btnGraph.Location = new System.Drawing.Point(12, 206);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(125, 30);
            this.btnGraph.TabIndex = 1;
            this.btnGraph.Text = "累積確率分布図";
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            // 
            // btnSeitouritsu
            // 
            this.btnSeitouritsu.Location = new System.Drawing.Point(147, 206);
            this.btnSeitouritsu.Name = "btnSeitouritsu";
            this.btnSeitouritsu.Size = new System.Drawing.Size(125, 30);
            this.btnSeitouritsu.TabIndex = 2;
            this.btnSeitouritsu.Text = "正答率散布図";
            this.btnSeitouritsu.UseVisualStyleBackColor = true;
            this.btnSeitouritsu.Click += new System.EventHandler(this.btnSeitouritsu_Click);
            // 
            // frmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 248);
            this.Controls.Add(this.btnSeitouritsu);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.lbDataFile);
            this.Name = "frmList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "推定結果一覧";
            this.Load += new System.EventHandler(this.frmList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbDataFile;
        private System.Windows.Forms.Button btnGraph;
        private System.Windows.Forms.Button btnSeitouritsu;
    }
}
