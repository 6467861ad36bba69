namespace paraset1 {
    partial class frmSeitouritsu {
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeitouritsu));
            this.chtGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblPcaPath = new System.Windows.Forms.Label();
            this.tbPcaPath = new System.Windows.Forms.TextBox();
            this.lblMethodCaption = new System.Windows.Forms.Label();
            this.lbMethod = new System.Windows.Forms.Label();
            this.chart25 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart50 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart75 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblJoukenCaption = new System.Windows.Forms.Label();
            this.lbJouken = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chtGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart75)).BeginInit();
            this.SuspendLayout();
            // 
            // chtGraph
            // 
            this.chtGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            chartArea1.Name = "ChartArea1";
            this.chtGraph.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chtGraph.Legends.Add(legend1);
            this.chtGraph.Location = new System.Drawing.Point(12, 21);
            this.chtGraph.Name = "chtGraph";
            this.chtGraph.Size = new System.Drawing.Size(380, 320);
            this.chtGraph.TabIndex = 0;
            this.chtGraph.Text = "chart1";
            this.chtGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chtGraph_MouseClick);
            // 
            // lblPcaPath
            // 
            this.lblPcaPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPcaPath.Location = new System.Drawing.Point(12, 678);
            this.lblPcaPath.Name = "lblPcaPath";
            this.lblPcaPath.Size = new System.Drawing.Size(90, 14);
            this.lblPcaPath.TabIndex = 3;
            this.lblPcaPath.Text = "正答率ファイル";
            // 
            // tbPcaPath
            // 
            this.tbPcaPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPcaPath.Location = new System.Drawing.Point(88, 673);
            this.tbPcaPath.Name = "tbPcaPath";
            this.tbPcaPath.Size = new System.Drawing.Size(690, 19);
            this.tbPcaPath.TabIndex = 4;
            // 
            // lblMethodCaption
            // 
            this.lblMethodCaption.AutoSize = true;
            this.lblMethodCaption.Location = new System.Drawing.Point(12, 5);
            this.lblMethodCaption.Name = "lblMethodCaption";
            this.lblMethodCaption.Size = new System.Drawing.Size(48, 12);
            this.lblMethodCaption.TabIndex = 5;
            this.lblMethodCaption.Text = "method：";
            // 
            // lbMethod
            // 
            this.lbMethod.AutoSize = true;
            this.lbMethod.Location = new System.Drawing.Point(66, 5);
            this.lbMethod.Name = "lbMethod";
            this.lbMethod.Size = new System.Drawing.Size(35, 12);
            this.lbMethod.TabIndex = 6;
            this.lbMethod.Text = "label2";
            // 
            // chart25
            // 
            this.chart25.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            chartArea2.Name = "ChartArea1";
            this.chart25.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chart25.Legends.Add(legend2);
            this.chart25.Location = new System.Drawing.Point(398, 21);
            this.chart25.Name = "chart25";
            this.chart25.Size = new System.Drawing.Size(380, 320);
            this.chart25.TabIndex = 7;
            this.chart25.Text = "chart1";
            this.chart25.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart25_MouseClick);
            // 
            // chart50
            // 
            this.chart50.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            chartArea3.Name = "ChartArea1";
            this.chart50.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chart50.Legends.Add(legend3);
            this.chart50.Location = new System.Drawing.Point(12, 347);
            this.chart50.Name = "chart50";
            this.chart50.Size = new System.Drawing.Size(380, 320);
            this.chart50.TabIndex = 8;
            this.chart50.Text = "chart1";
            this.chart50.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart50_MouseClick);
            // 
            // chart75
            // 
            this.chart75.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            chartArea4.Name = "ChartArea1";
            this.chart75.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.chart75.Legends.Add(legend4);
            this.chart75.Location = new System.Drawing.Point(398, 347);
            this.chart75.Name = "chart75";
            this.chart75.Size = new System.Drawing.Size(380, 320);
            this.chart75.TabIndex = 9;
            this.chart75.Text = "chart1";
            this.chart75.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart75_MouseClick);
            // 
            // lblJoukenCaption
            // 
            this.lblJoukenCaption.AutoSize = true;
            this.lblJoukenCaption.Location = new System.Drawing.Point(147, 4);
            this.lblJoukenCaption.Name = "lblJoukenCaption";
            this.lblJoukenCaption.Size = new System.Drawing.Size(35, 12);
            this.lblJoukenCaption.TabIndex = 10;
            this.lblJoukenCaption.Text = "条件：";
            // 
            // lbJouken
            // 
            this.lbJouken.AutoSize = true;
            this.lbJouken.Location = new System.Drawing.Point(188, 4);
            this.lbJouken.Name = "lbJouken";
            this.lbJouken.Size = new System.Drawing.Size(24, 12);
            this.lbJouken.TabIndex = 11;
            this.lbJouken.Text = "なし";
            // 
            // frmSeitouritsu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 701);
            this.Controls.Add(this.lbJouken);
            this.Controls.Add(this.lblJoukenCaption);
            this.Controls.Add(this.chart75);
            this.Controls.Add(this.chart50);
            this.Controls.Add(this.chart25);
            this.Controls.Add(this.lbMethod);
            this.Controls.Add(this.lblMethodCaption);
            this.Controls.Add(this.tbPcaPath);
            this.Controls.Add(this.lblPcaPath);
            this.Controls.Add(this.chtGraph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSeitouritsu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正答率散布図";
            this.Load += new System.EventHandler(this.frmSeitouritsu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chtGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart75)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chtGraph;
        private System.Windows.Forms.Label lblPcaPath;
        private System.Windows.Forms.TextBox tbPcaPath;
        private System.Windows.Forms.Label lblMethodCaption;
        private System.Windows.Forms.Label lbMethod;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart25;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart50;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart75;
        private System.Windows.Forms.Label lblJoukenCaption;
        private System.Windows.Forms.Label lbJouken;
    }
}
