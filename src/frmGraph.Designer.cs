namespace paraset1
{
    partial class frmGraph
    {        
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナの生成したコード

        /// <summary>
        /// Dispose overridden for designer generated code
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {            
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraph));
            this.chtGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gbFilePath = new System.Windows.Forms.GroupBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.cbCtl = new System.Windows.Forms.ComboBox();
            this.cbSave = new System.Windows.Forms.ComboBox();
            this.lblCtl = new System.Windows.Forms.Label();
            this.lblLog = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.tbLoad = new System.Windows.Forms.TextBox();
            this.lblLoad = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.lblCsParamValue = new paraset1.lblParamValue();
            this.lblMlParamValue = new paraset1.lblParamValue();
            this.lblKsParamValue = new paraset1.lblParamValue();
            this.gbGraph = new System.Windows.Forms.GroupBox();
            this.cbSmp = new System.Windows.Forms.CheckBox();
            this.cbEz = new System.Windows.Forms.CheckBox();
            this.cbCs = new System.Windows.Forms.CheckBox();
            this.cbMl = new System.Windows.Forms.CheckBox();
            this.cbKs = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chtGraph)).BeginInit();
            this.gbFilePath.SuspendLayout();
            this.gbParam.SuspendLayout();
            this.gbGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // chtGraph
            // 
            this.chtGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            chartArea1.Name = "ChartArea1";
            this.chtGraph.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chtGraph.Legends.Add(legend1);
            this.chtGraph.Location = new System.Drawing.Point(20, 12);
            this.chtGraph.Name = "chtGraph";
            this.chtGraph.Size = new System.Drawing.Size(668, 485);
            this.chtGraph.TabIndex = 0;
            this.chtGraph.Text = "chart1";
            this.chtGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chtGraph_MouseClick);
            // 
            // gbFilePath
            // 
            this.gbFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilePath.Controls.Add(this.tbLog);
            this.gbFilePath.Controls.Add(this.cbCtl);
            this.gbFilePath.Controls.Add(this.cbSave);
            this.gbFilePath.Controls.Add(this.lblCtl);
            this.gbFilePath.Controls.Add(this.lblLog);
            this.gbFilePath.Controls.Add(this.lblSave);
            this.gbFilePath.Controls.Add(this.tbLoad);
            this.gbFilePath.Controls.Add(this.lblLoad);
            this.gbFilePath.Location = new System.Drawing.Point(20, 503);
            this.gbFilePath.Name = "gbFilePath";
            this.gbFilePath.Size = new System.Drawing.Size(668, 116);
            this.gbFilePath.TabIndex = 3;
            this.gbFilePath.TabStop = false;
            this.gbFilePath.Text = "ファイルパス";
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLog.Location = new System.Drawing.Point(121, 64);
            this.tbLog.Name = "tbLog";
            this.tbLog.Size = new System.Drawing.Size(532, 19);
            this.tbLog.TabIndex = 2;
            // 
            // cbCtl
            // 
            this.cbCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCtl.FormattingEnabled = true;
            this.cbCtl.Location = new System.Drawing.Point(121, 88);
            this.cbCtl.Name = "cbCtl";
            this.cbCtl.Size = new System.Drawing.Size(532, 20);
            this.cbCtl.TabIndex = 3;
            // 
            // cbSave
            // 
            this.cbSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSave.FormattingEnabled = true;
            this.cbSave.Location = new System.Drawing.Point(121, 40);
            this.cbSave.Name = "cbSave";
            this.cbSave.Size = new System.Drawing.Size(532, 20);
            this.cbSave.TabIndex = 1;
            // 
            // lblCtl
            // 
            this.lblCtl.Location = new System.Drawing.Point(15, 91);
            this.lblCtl.Name = "lblCtl";
            this.lblCtl.Size = new System.Drawing.Size(100, 14);
            this.lblCtl.TabIndex = 4;
            this.lblCtl.Text = "コントロールファイル";
            // 
            // lblLog
            // 
            this.lblLog.Location = new System.Drawing.Point(15, 67);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(100, 14);
            this.lblLog.TabIndex = 3;
            this.lblLog.Text = "logファイル";
            // 
            // lblSave
            // 
            this.lblSave.Location = new System.Drawing.Point(15, 43);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(100, 14);
            this.lblSave.TabIndex = 2;
            this.lblSave.Text = "saveファイル";
            // 
            // tbLoad
            // 
            this.tbLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLoad.Location = new System.Drawing.Point(121, 16);
            this.tbLoad.Name = "tbLoad";
            this.tbLoad.Size = new System.Drawing.Size(532, 19);
            this.tbLoad.TabIndex = 0;
            // 
            // lblLoad
            // 
            this.lblLoad.Location = new System.Drawing.Point(15, 19);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(100, 14);
            this.lblLoad.TabIndex = 0;
            this.lblLoad.Text = "loadファイル";
            // 
            // gbParam
            // 
            this.gbParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParam.Controls.Add(this.lblCsParamValue);
            this.gbParam.Controls.Add(this.lblMlParamValue);
            this.gbParam.Controls.Add(this.lblKsParamValue);
            this.gbParam.Location = new System.Drawing.Point(20, 625);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(668, 199);
            this.gbParam.TabIndex = 4;
            this.gbParam.TabStop = false;
            this.gbParam.Text = "パラメータ";
            // 
            // lblCsParamValue
            // 
            this.lblCsParamValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCsParamValue.Location = new System.Drawing.Point(517, 17);
            this.lblCsParamValue.Name = "lblCsParamValue";
            this.lblCsParamValue.Size = new System.Drawing.Size(135, 180);
            this.lblCsParamValue.TabIndex = 2;
            this.lblCsParamValue.Visible = false;
            // 
            // lblMlParamValue
            // 
            this.lblMlParamValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMlParamValue.Location = new System.Drawing.Point(267, 17);
            this.lblMlParamValue.Name = "lblMlParamValue";
            this.lblMlParamValue.Size = new System.Drawing.Size(135, 180);
            this.lblMlParamValue.TabIndex = 1;
            this.lblMlParamValue.Visible = false;
            // 
            // lblKsParamValue
            // 
            this.lblKsParamValue.BackColor = System.Drawing.Color.Transparent;
            this.lblKsParamValue.Location = new System.Drawing.Point(17, 17);
            this.lblKsParamValue.Name = "lblKsParamValue";
            this.lblKsParamValue.Size = new System.Drawing.Size(135, 180);
            this.lblKsParamValue.TabIndex = 0;
            this.lblKsParamValue.Visible = false;
            // 
            // gbGraph
            // 
            this.gbGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGraph.Controls.Add(this.cbSmp);
            this.gbGraph.Controls.Add(this.cbEz);
            this.gbGraph.Controls.Add(this.cbCs);
            this.gbGraph.Controls.Add(this.cbMl);
            this.gbGraph.Controls.Add(this.cbKs);
            this.gbGraph.Location = new System.Drawing.Point(20, 830);
            this.gbGraph.Name = "gbGraph";
            this.gbGraph.Size = new System.Drawing.Size(668, 80);
            this.gbGraph.TabIndex = 5;
            this.gbGraph.TabStop = false;
            this.gbGraph.Text = "グラフ　表示／非表示";
            // 
            // cbSmp
            // 
            this.cbSmp.Checked = true;
            this.cbSmp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSmp.Location = new System.Drawing.Point(248, 54);
            this.cbSmp.Name = "cbSmp";
            this.cbSmp.Size = new System.Drawing.Size(150, 16);
            this.cbSmp.TabIndex = 8;
            this.cbSmp.Text = "標本分布";
            this.cbSmp.UseVisualStyleBackColor = true;
            this.cbSmp.Visible = false;
            this.cbSmp.CheckedChanged += new System.EventHandler(this.cbSmp_CheckedChanged);
            // 
            // cbEz
            // 
            this.cbEz.Checked = true;
            this.cbEz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEz.Location = new System.Drawing.Point(17, 54);
            this.cbEz.Name = "cbEz";
            this.cbEz.Size = new System.Drawing.Size(150, 16);
            this.cbEz.TabIndex = 7;
            this.cbEz.Text = "EZによる推定";
            this.cbEz.UseVisualStyleBackColor = true;
            this.cbEz.Visible = false;
            this.cbEz.CheckedChanged += new System.EventHandler(this.cbEz_CheckedChanged);
            // 
            // cbCs
            // 
            this.cbCs.Checked = true;
            this.cbCs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCs.Location = new System.Drawing.Point(479, 18);
            this.cbCs.Name = "cbCs";
            this.cbCs.Size = new System.Drawing.Size(161, 16);
            this.cbCs.TabIndex = 6;
            this.cbCs.Text = "カイ二乗法による推定（cs）";
            this.cbCs.UseVisualStyleBackColor = true;
            this.cbCs.Visible = false;
            this.cbCs.CheckedChanged += new System.EventHandler(this.cbCs_CheckedChanged);
            // 
            // cbMl
            // 
            this.cbMl.Checked = true;
            this.cbMl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMl.Location = new System.Drawing.Point(248, 18);
            this.cbMl.Name = "cbMl";
            this.cbMl.Size = new System.Drawing.Size(150, 16);
            this.cbMl.TabIndex = 5;
            this.cbMl.Text = "最尤法による推定（ml）";
            this.cbMl.UseVisualStyleBackColor = true;
            this.cbMl.Visible = false;
            this.cbMl.CheckedChanged += new System.EventHandler(this.cbMl_CheckedChanged);
            // 
            // cbKs
            // 
            this.cbKs.Checked = true;
            this.cbKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKs.Location = new System.Drawing.Point(17, 18);
            this.cbKs.Name = "cbKs";
            this.cbKs.Size = new System.Drawing.Size(150, 16);
            this.cbKs.TabIndex = 4;
            this.cbKs.Text = "fast-dmによる推定（ks）";
            this.cbKs.UseVisualStyleBackColor = true;
            this.cbKs.Visible = false;
            this.cbKs.CheckedChanged += new System.EventHandler(this.cbKs_CheckedChanged);
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 922);
            this.Controls.Add(this.gbGraph);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbFilePath);
            this.Controls.Add(this.chtGraph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGraph";
            this.Text = "累積確率分布図";
            this.Load += new System.EventHandler(this.frmGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chtGraph)).EndInit();
            this.gbFilePath.ResumeLayout(false);
            this.gbFilePath.PerformLayout();
            this.gbParam.ResumeLayout(false);
            this.gbGraph.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chtGraph;
        private System.Windows.Forms.GroupBox gbFilePath;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.ComboBox cbCtl;
        private System.Windows.Forms.ComboBox cbSave;
        private System.Windows.Forms.Label lblCtl;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.TextBox tbLoad;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.GroupBox gbParam;
        private lblParamValue lblCsParamValue;
        private lblParamValue lblMlParamValue;
        private lblParamValue lblKsParamValue;
        private System.Windows.Forms.GroupBox gbGraph;
        private System.Windows.Forms.CheckBox cbSmp;
        private System.Windows.Forms.CheckBox cbEz;
        private System.Windows.Forms.CheckBox cbCs;
        private System.Windows.Forms.CheckBox cbMl;
        private System.Windows.Forms.CheckBox cbKs;
    }
}
