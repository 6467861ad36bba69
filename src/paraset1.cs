/*
 * Runs a diffusion-model parameter-estimation workflow from one window. The user picks a folder or
 * a .dat data file and sets each of eight model parameters. The form then writes one control file
 * per checked method, runs an external estimation executable on each, and runs an external
 * plotting executable on every resulting .out file. The three step buttons form a fixed sequence:
 * btnExe_Click fills ctlFileNameLst and enables btnFastdm, btnFastdm_Click runs that list and
 * enables btnPlot, and btnPlot_Click rebuilds the out, plot, label and accuracy lists that
 * checkGraphFile, createSeitouritsuFile, dispGraph and dispSeitouritsuGraph read afterwards.
 * Shared state is the static plotpath folder prefix, the retsuNum column count and the list
 * fields, all cleared by btnReset_Click. Observed accuracy counted in the data files and accuracy
 * predicted from the estimated a, v and zr are written side by side into a .pca table named after
 * the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;

using System.Diagnostics;

namespace paraset1
{
    /// <summary>
    /// The parameter controls report their mode as the strings "set" and "depends", and almost
    /// every handler branches on those two values.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, where disposing
            // is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblLoad = new System.Windows.Forms.Label();
            this.tbLoad = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lbl_precision = new System.Windows.Forms.Label();
            this.cb_precision = new System.Windows.Forms.ComboBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.lbLog = new System.Windows.Forms.Label();
            this.lbl_format = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.tbSave = new System.Windows.Forms.TextBox();
            this.lblCtlFileName = new System.Windows.Forms.Label();
            this.tbCtlFileName = new System.Windows.Forms.TextBox();
            this.btnExe = new System.Windows.Forms.Button();
            this.rbAri1 = new System.Windows.Forms.RadioButton();
            this.rbNashi = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnFastdm = new System.Windows.Forms.Button();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnPlot = new System.Windows.Forms.Button();
            this.ofdDataFile = new System.Windows.Forms.OpenFileDialog();
            this.lbMethod = new System.Windows.Forms.Label();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.lblCtlToFastdm = new System.Windows.Forms.Label();
            this.lblFastdmToPlot = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.rbAri2 = new System.Windows.Forms.RadioButton();
            this.cbCs = new System.Windows.Forms.CheckBox();
            this.cbMl = new System.Windows.Forms.CheckBox();
            this.cbKs = new System.Windows.Forms.CheckBox();
            this.param_zr = new param();
            this.param_a = new param();
            this.param_v = new param();
            this.param_t0 = new param();
            this.param_szr = new param();
            this.param_d = new param();
            this.param_sv = new param();
            this.param_st0 = new param();
            this.gbFileName = new System.Windows.Forms.GroupBox();
            this.lblLoadExtension = new System.Windows.Forms.Label();
            this.lblSaveExtension = new System.Windows.Forms.Label();
            this.lblLogExtension = new System.Windows.Forms.Label();
            this.lblCtlExtension = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lvErrorLog = new System.Windows.Forms.ListView();
            this.gbParam.SuspendLayout();
            this.gbFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoad
            // 
            this.lblLoad.Location = new System.Drawing.Point(23, 59);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(150, 12);
            this.lblLoad.TabIndex = 0;
            this.lblLoad.Text = "loadファイル名";
            // 
            // tbLoad
            // 
            this.tbLoad.Location = new System.Drawing.Point(184, 56);
            this.tbLoad.Name = "tbLoad";
            this.tbLoad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLoad.Size = new System.Drawing.Size(380, 19);
            this.tbLoad.TabIndex = 16;
            this.tbLoad.Text = "*";
            this.tbLoad.TextChanged += new System.EventHandler(this.tbLoad_TextChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(628, 56);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(115, 24);
            this.btnLoad.TabIndex = 17;
            this.btnLoad.Text = "ファイル選択";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lbl_precision
            // 
            this.lbl_precision.AutoSize = true;
            this.lbl_precision.Location = new System.Drawing.Point(24, 26);
            this.lbl_precision.Name = "lbl_precision";
            this.lbl_precision.Size = new System.Drawing.Size(51, 12);
            this.lbl_precision.TabIndex = 4;
            this.lbl_precision.Text = "precision";
            // 
            // cb_precision
            // 
            this.cb_precision.FormattingEnabled = true;
            this.cb_precision.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cb_precision.Location = new System.Drawing.Point(81, 23);
            this.cb_precision.Name = "cb_precision";
            this.cb_precision.Size = new System.Drawing.Size(34, 20);
            this.cb_precision.TabIndex = 0;
            this.cb_precision.Text = "3";
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(184, 126);
            this.tbLog.Name = "tbLog";
            this.tbLog.Size = new System.Drawing.Size(380, 19);
            this.tbLog.TabIndex = 18;
            // 
            // lbLog
            // 
            this.lbLog.Location = new System.Drawing.Point(23, 129);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(150, 12);
            this.lbLog.TabIndex = 23;
            this.lbLog.Text = "logファイル名";
            // 
            // lbl_format
            // 
            this.lbl_format.AutoSize = true;
            this.lbl_format.Location = new System.Drawing.Point(23, 165);
            this.lbl_format.Name = "lbl_format";
            this.lbl_format.Size = new System.Drawing.Size(38, 12);
            this.lbl_format.TabIndex = 40;
            this.lbl_format.Text = "format";
            // 
            // lblSave
            // 
            this.lblSave.Location = new System.Drawing.Point(23, 94);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(150, 12);
            this.lblSave.TabIndex = 42;
            this.lblSave.Text = "saveファイル名";
            // 
            // tbSave
            // 
            this.tbSave.BackColor = System.Drawing.SystemColors.Control;
            this.tbSave.Location = new System.Drawing.Point(184, 91);
            this.tbSave.Name = "tbSave";
            this.tbSave.ReadOnly = true;
            this.tbSave.Size = new System.Drawing.Size(380, 19);
            this.tbSave.TabIndex = 27;
            this.tbSave.Text = "*";
            // 
            // lblCtlFileName
            // 
            this.lblCtlFileName.Location = new System.Drawing.Point(24, 164);
            this.lblCtlFileName.Name = "lblCtlFileName";
            this.lblCtlFileName.Size = new System.Drawing.Size(150, 12);
            this.lblCtlFileName.TabIndex = 44;
            this.lblCtlFileName.Text = "コントロールファイル名";
            // 
            // tbCtlFileName
            // 
            this.tbCtlFileName.Location = new System.Drawing.Point(184, 161);
            this.tbCtlFileName.Name = "tbCtlFileName";
            this.tbCtlFileName.Size = new System.Drawing.Size(380, 19);
            this.tbCtlFileName.TabIndex = 19;
            this.tbCtlFileName.Text = "experiment";
            // 
            // btnExe
            // 
            this.btnExe.Enabled = false;
            this.btnExe.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExe.Location = new System.Drawing.Point(19, 409);
            this.btnExe.Name = "btnExe";
            this.btnExe.Size = new System.Drawing.Size(159, 60);
            this.btnExe.TabIndex = 20;
            this.btnExe.Text = "コントロールファイル作成";
            this.btnExe.UseVisualStyleBackColor = true;
            this.btnExe.Visible = false;
            this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
            // 
            // rbAri1
            // 
            this.rbAri1.AutoSize = true;
            this.rbAri1.Location = new System.Drawing.Point(240, 163);
            this.rbAri1.Name = "rbAri1";
            this.rbAri1.Size = new System.Drawing.Size(220, 16);
            this.rbAri1.TabIndex = 12;
            this.rbAri1.Text = "１条件あり(condition RESPONSE TIME)";
            this.rbAri1.UseVisualStyleBackColor = true;
            this.rbAri1.CheckedChanged += new System.EventHandler(this.rbAri1_CheckedChanged);
            // 
            // rbNashi
            // 
            this.rbNashi.AutoSize = true;
            this.rbNashi.Checked = true;
            this.rbNashi.Location = new System.Drawing.Point(67, 163);
            this.rbNashi.Name = "rbNashi";
            this.rbNashi.Size = new System.Drawing.Size(163, 16);
            this.rbNashi.TabIndex = 13;
            this.rbNashi.TabStop = true;
            this.rbNashi.Text = "条件なし(RESPONSE TIME)";
            this.rbNashi.UseVisualStyleBackColor = true;
            this.rbNashi.CheckedChanged += new System.EventHandler(this.rbNashi_CheckedChanged);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.SelectedPath = "MyDocuments";
            // 
            // btnFastdm
            // 
            this.btnFastdm.Enabled = false;
            this.btnFastdm.Location = new System.Drawing.Point(232, 409);
            this.btnFastdm.Name = "btnFastdm";
            this.btnFastdm.Size = new System.Drawing.Size(159, 60);
            this.btnFastdm.TabIndex = 21;
            this.btnFastdm.Text = "推定【fast-dm法】";
            this.btnFastdm.UseVisualStyleBackColor = true;
            this.btnFastdm.Visible = false;
            this.btnFastdm.Click += new System.EventHandler(this.btnFastdm_Click);
            // 
            // btnFolder
            // 
            this.btnFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFolder.Location = new System.Drawing.Point(628, 18);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(115, 25);
            this.btnFolder.TabIndex = 15;
            this.btnFolder.Text = "フォルダ選択";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnPlot
            // 
            this.btnPlot.Enabled = false;
            this.btnPlot.Location = new System.Drawing.Point(445, 409);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(159, 60);
            this.btnPlot.TabIndex = 22;
            this.btnPlot.Text = "推定結果一覧";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.btnPlot.Visible = false;
            this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // ofdDataFile
            // 
            this.ofdDataFile.DefaultExt = "dat";
            this.ofdDataFile.FileName = "openFileDialog1";
            // 
            // lbMethod
            // 
            this.lbMethod.AutoSize = true;
            this.lbMethod.Location = new System.Drawing.Point(161, 26);
            this.lbMethod.Name = "lbMethod";
            this.lbMethod.Size = new System.Drawing.Size(42, 12);
            this.lbMethod.TabIndex = 74;
            this.lbMethod.Text = "method";
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(184, 21);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(380, 19);
            this.tbFolder.TabIndex = 14;
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(23, 24);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(150, 12);
            this.lblFolder.TabIndex = 77;
            this.lblFolder.Text = "フォルダ名";
            // 
            // lblCtlToFastdm
            // 
            this.lblCtlToFastdm.AutoSize = true;
            this.lblCtlToFastdm.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCtlToFastdm.ForeColor = System.Drawing.Color.DarkGray;
            this.lblCtlToFastdm.Location = new System.Drawing.Point(187, 426);
            this.lblCtlToFastdm.Name = "lblCtlToFastdm";
            this.lblCtlToFastdm.Size = new System.Drawing.Size(39, 27);
            this.lblCtlToFastdm.TabIndex = 78;
            this.lblCtlToFastdm.Text = "⇒";
            this.lblCtlToFastdm.Visible = false;
            // 
            // lblFastdmToPlot
            // 
            this.lblFastdmToPlot.AutoSize = true;
            this.lblFastdmToPlot.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFastdmToPlot.ForeColor = System.Drawing.Color.DarkGray;
            this.lblFastdmToPlot.Location = new System.Drawing.Point(397, 426);
            this.lblFastdmToPlot.Name = "lblFastdmToPlot";
            this.lblFastdmToPlot.Size = new System.Drawing.Size(39, 27);
            this.lblFastdmToPlot.TabIndex = 79;
            this.lblFastdmToPlot.Text = "⇒";
            this.lblFastdmToPlot.Visible = false;
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.rbAri2);
            this.gbParam.Controls.Add(this.cbCs);
            this.gbParam.Controls.Add(this.cbMl);
            this.gbParam.Controls.Add(this.cbKs);
            this.gbParam.Controls.Add(this.lbl_precision);
            this.gbParam.Controls.Add(this.cb_precision);
            this.gbParam.Controls.Add(this.lbMethod);
            this.gbParam.Controls.Add(this.param_zr);
            this.gbParam.Controls.Add(this.param_a);
            this.gbParam.Controls.Add(this.param_v);
            this.gbParam.Controls.Add(this.param_t0);
            this.gbParam.Controls.Add(this.param_szr);
            this.gbParam.Controls.Add(this.param_d);
            this.gbParam.Controls.Add(this.param_sv);
            this.gbParam.Controls.Add(this.rbNashi);
            this.gbParam.Controls.Add(this.rbAri1);
            this.gbParam.Controls.Add(this.param_st0);
            this.gbParam.Controls.Add(this.lbl_format);
            this.gbParam.Location = new System.Drawing.Point(19, 12);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(865, 193);
            this.gbParam.TabIndex = 82;
            this.gbParam.TabStop = false;
            this.gbParam.Text = "パラメータ値";
            // 
            // rbAri2
            // 
            this.rbAri2.AutoSize = true;
            this.rbAri2.Location = new System.Drawing.Point(477, 163);
            this.rbAri2.Name = "rbAri2";
            this.rbAri2.Size = new System.Drawing.Size(282, 16);
            this.rbAri2.TabIndex = 75;
            this.rbAri2.TabStop = true;
            this.rbAri2.Text = "２条件あり(condition1 condition2 RESPONSE TIME)";
            this.rbAri2.UseVisualStyleBackColor = true;
            this.rbAri2.CheckedChanged += new System.EventHandler(this.rbAri2_CheckedChanged);
            // 
            // cbCs
            // 
            this.cbCs.AutoSize = true;
            this.cbCs.Location = new System.Drawing.Point(309, 25);
            this.cbCs.Name = "cbCs";
            this.cbCs.Size = new System.Drawing.Size(36, 16);
            this.cbCs.TabIndex = 3;
            this.cbCs.Text = "cs";
            this.cbCs.UseVisualStyleBackColor = true;
            this.cbCs.CheckedChanged += new System.EventHandler(this.cbCs_CheckedChanged);
            // 
            // cbMl
            // 
            this.cbMl.AutoSize = true;
            this.cbMl.Checked = true;
            this.cbMl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMl.Location = new System.Drawing.Point(259, 25);
            this.cbMl.Name = "cbMl";
            this.cbMl.Size = new System.Drawing.Size(36, 16);
            this.cbMl.TabIndex = 2;
            this.cbMl.Text = "ml";
            this.cbMl.UseVisualStyleBackColor = true;
            this.cbMl.CheckedChanged += new System.EventHandler(this.cbMl_CheckedChanged);
            // 
            // cbKs
            // 
            this.cbKs.AutoSize = true;
            this.cbKs.Checked = true;
            this.cbKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKs.Location = new System.Drawing.Point(209, 25);
            this.cbKs.Name = "cbKs";
            this.cbKs.Size = new System.Drawing.Size(36, 16);
            this.cbKs.TabIndex = 1;
            this.cbKs.Text = "ks";
            this.cbKs.UseVisualStyleBackColor = true;
            this.cbKs.CheckedChanged += new System.EventHandler(this.cbKs_CheckedChanged);
            // 
            // param_zr
            // 
            this.param_zr.Location = new System.Drawing.Point(295, 58);
            this.param_zr.Name = "param_zr";
            this.param_zr.Size = new System.Drawing.Size(278, 21);
            this.param_zr.TabIndex = 5;
            // 
            // param_a
            // 
            this.param_a.Location = new System.Drawing.Point(25, 58);
            this.param_a.Name = "param_a";
            this.param_a.Size = new System.Drawing.Size(264, 21);
            this.param_a.TabIndex = 4;
            // 
            // param_v
            // 
            this.param_v.Location = new System.Drawing.Point(590, 58);
            this.param_v.Name = "param_v";
            this.param_v.Size = new System.Drawing.Size(269, 21);
            this.param_v.TabIndex = 6;
            // 
            // param_t0
            // 
            this.param_t0.Location = new System.Drawing.Point(25, 93);
            this.param_t0.Name = "param_t0";
            this.param_t0.Size = new System.Drawing.Size(264, 21);
            this.param_t0.TabIndex = 7;
            // 
            // param_szr
            // 
            this.param_szr.Location = new System.Drawing.Point(296, 93);
            this.param_szr.Name = "param_szr";
            this.param_szr.Size = new System.Drawing.Size(277, 21);
            this.param_szr.TabIndex = 8;
            // 
            // param_d
            // 
            this.param_d.Location = new System.Drawing.Point(296, 128);
            this.param_d.Name = "param_d";
            this.param_d.Size = new System.Drawing.Size(255, 21);
            this.param_d.TabIndex = 11;
            // 
            // param_sv
            // 
            this.param_sv.Location = new System.Drawing.Point(591, 93);
            this.param_sv.Name = "param_sv";
            this.param_sv.Size = new System.Drawing.Size(268, 21);
            this.param_sv.TabIndex = 9;
            // 
            // param_st0
            // 
            this.param_st0.Location = new System.Drawing.Point(25, 128);
            this.param_st0.Name = "param_st0";
            this.param_st0.Size = new System.Drawing.Size(264, 21);
            this.param_st0.TabIndex = 10;
            // 
            // gbFileName
            // 
            this.gbFileName.Controls.Add(this.lblLoadExtension);
            this.gbFileName.Controls.Add(this.lblSaveExtension);
            this.gbFileName.Controls.Add(this.lblLogExtension);
            this.gbFileName.Controls.Add(this.lblCtlExtension);
            this.gbFileName.Controls.Add(this.tbFolder);
            this.gbFileName.Controls.Add(this.lblLoad);
            this.gbFileName.Controls.Add(this.tbLoad);
            this.gbFileName.Controls.Add(this.btnLoad);
            this.gbFileName.Controls.Add(this.lbLog);
            this.gbFileName.Controls.Add(this.tbLog);
            this.gbFileName.Controls.Add(this.lblFolder);
            this.gbFileName.Controls.Add(this.lblSave);
            this.gbFileName.Controls.Add(this.tbSave);
            this.gbFileName.Controls.Add(this.lblCtlFileName);
            this.gbFileName.Controls.Add(this.btnFolder);
            this.gbFileName.Controls.Add(this.tbCtlFileName);
            this.gbFileName.Location = new System.Drawing.Point(19, 211);
            this.gbFileName.Name = "gbFileName";
            this.gbFileName.Size = new System.Drawing.Size(865, 192);
            this.gbFileName.TabIndex = 83;
            this.gbFileName.TabStop = false;
            this.gbFileName.Text = "ファイル名";
            // 
            // lblLoadExtension
            // 
            this.lblLoadExtension.AutoSize = true;
            this.lblLoadExtension.Location = new System.Drawing.Point(571, 58);
            this.lblLoadExtension.Name = "lblLoadExtension";
            this.lblLoadExtension.Size = new System.Drawing.Size(23, 12);
            this.lblLoadExtension.TabIndex = 87;
            this.lblLoadExtension.Text = ".dat";
            // 
            // lblSaveExtension
            // 
            this.lblSaveExtension.Location = new System.Drawing.Point(571, 93);
            this.lblSaveExtension.Name = "lblSaveExtension";
            this.lblSaveExtension.Size = new System.Drawing.Size(225, 12);
            this.lblSaveExtension.TabIndex = 86;
            this.lblSaveExtension.Text = ".out";
            // 
            // lblLogExtension
            // 
            this.lblLogExtension.AutoSize = true;
            this.lblLogExtension.Location = new System.Drawing.Point(570, 129);
            this.lblLogExtension.Name = "lblLogExtension";
            this.lblLogExtension.Size = new System.Drawing.Size(22, 12);
            this.lblLogExtension.TabIndex = 85;
            this.lblLogExtension.Text = ".log";
            // 
            // lblCtlExtension
            // 
            this.lblCtlExtension.Location = new System.Drawing.Point(570, 164);
            this.lblCtlExtension.Name = "lblCtlExtension";
            this.lblCtlExtension.Size = new System.Drawing.Size(225, 12);
            this.lblCtlExtension.TabIndex = 84;
            this.lblCtlExtension.Text = ".ctl";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(727, 535);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 26;
            this.btnReset.Text = "リセット";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lvErrorLog
            // 
            this.lvErrorLog.Location = new System.Drawing.Point(19, 479);
            this.lvErrorLog.MultiSelect = false;
            this.lvErrorLog.Name = "lvErrorLog";
            this.lvErrorLog.Size = new System.Drawing.Size(700, 79);
            this.lvErrorLog.TabIndex = 25;
            this.lvErrorLog.UseCompatibleStateImageBehavior = false;
            this.lvErrorLog.Visible = false;
            this.lvErrorLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvErrorLog_MouseDown);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 568);
            this.Controls.Add(this.lvErrorLog);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.gbFileName);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.lblFastdmToPlot);
            this.Controls.Add(this.lblCtlToFastdm);
            this.Controls.Add(this.btnPlot);
            this.Controls.Add(this.btnFastdm);
            this.Controls.Add(this.btnExe);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拡散モデルに基づくパラメータ推定プログラム";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            this.gbFileName.ResumeLayout(false);
            this.gbFileName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoad;
        /// <summary>
        /// Holds a base file name without extension, or a pattern containing "*" that is used as a
        /// directory search pattern; each edit is copied into tbSave by tbLoad_TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox tbLoad;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Label lbl_precision;
        private System.Windows.Forms.ComboBox cb_precision;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Label lbLog;
        private System.Windows.Forms.Label lbl_format;
        private System.Windows.Forms.Label lblSave;
        /// <summary>
        /// Read-only mirror of tbLoad; its text is the search pattern for the .out, .dat and
        /// _ez.out lookups in btnPlot_Click, checkGraphFile and getSeitouritsuValue.
        /// </summary>
        private System.Windows.Forms.TextBox tbSave;
        private System.Windows.Forms.Label lblCtlFileName;
        private System.Windows.Forms.TextBox tbCtlFileName;
        private System.Windows.Forms.Button btnExe;
        /// <summary>
        /// Each param control is read through state, value, dp and errFlg; only the states "set"
        /// and "depends" produce a control-file line, and any other state writes nothing.
        /// </summary>
        private param param_a;
        private System.Windows.Forms.RadioButton rbAri1;
        private System.Windows.Forms.RadioButton rbNashi;
        private param param_zr;
        private param param_v;
        private param param_t0;
        private param param_szr;
        private param param_sv;
        private param param_st0;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnFastdm;
        private param param_d;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnPlot;
        private System.Windows.Forms.OpenFileDialog ofdDataFile;
        private System.Windows.Forms.Label lbMethod;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.Label lblCtlToFastdm;
        private System.Windows.Forms.Label lblFastdmToPlot;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.GroupBox gbFileName;
        /// <summary>
        /// Expected columns per data row: 2 with no condition, 3 with one condition column, 4 with
        /// two. It is set from the radio choice in checkedAriNashiRadioButton and btnExe_Click,
        /// then overwritten from the real files in checkGraphFile before the accuracy table is
        /// built.
        /// </summary>
        public int retsuNum;
        private static string path;
        /// <summary>
        /// Working folder with a trailing separator. It is prefixed to every generated file name
        /// and removed from full paths with Replace to get bare names such as s01.
        /// </summary>
        private static string plotpath;
        /// <summary>
        /// Holds the control file path being written in the current pass of the btnExe_Click loop.
        /// </summary>
        private static string ctlFileName;
        /// <summary>
        /// Path of the accuracy table written by createSeitouritsuFile and passed to each
        /// frmSeitouritsu.
        /// </summary>
        private string pcaFilePath;
        private System.Windows.Forms.CheckBox cbCs;
        private System.Windows.Forms.CheckBox cbMl;
        private System.Windows.Forms.CheckBox cbKs;
        private System.Windows.Forms.Label lblLoadExtension;
        private System.Windows.Forms.Label lblSaveExtension;
        private System.Windows.Forms.Label lblLogExtension;
        private System.Windows.Forms.Label lblCtlExtension;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ListView lvErrorLog;
        private System.Windows.Forms.RadioButton rbAri2;
        /// <summary>
        /// Control files written by the last btnExe_Click, in ks, ml, cs order; btnFastdm_Click
        /// runs the estimator once per entry, and the graph forms receive this list as well.
        /// </summary>
        private List<string> ctlFileNameLst = new List<string>();
        /// <summary>
        /// Full paths of the method .out files found by btnPlot_Click; getOutFileName searches it
        /// by bare name.
        /// </summary>
        private List<string> outFileNameLst = new List<string>();
        private List<string> ezOutFileNameLst = new List<string>();
        /// <summary>
        /// Full paths of the .txt files the plotting program is asked to write, one per out file,
        /// or one per out file and label.
        /// </summary>
        private List<string> plotFileNameLst = new List<string>();
        private List<string> ezPlotFileNameLst = new List<string>();
        private List<string> ksPlotFilePath = new List<string>();
        private List<string> mlPlotFilePath = new List<string>();
        private List<string> csPlotFilePath = new List<string>();
        private List<string> ezPlotFilePath = new List<string>();
        private List<string> ksOutFilePath = new List<string>();
        private List<string> mlOutFilePath = new List<string>();
        private List<string> csOutFilePath = new List<string>();
        private List<string> ezOutFilePath = new List<string>();
        /// <summary>
        /// One entry per data-file bare name with the distinct condition labels found in its .out
        /// files; it is filled only through editOutput, so each name appears once.
        /// </summary>
        private List<output> outputLst = new List<output>();
        private List<string> graphFileNameLst = new List<string>();
        /// <summary>
        /// Estimated a, v and zr per out file and label, the inputs of the predicted-accuracy
        /// formula.
        /// </summary>
        private List<seitouritsu> yosokuSeitouritsuLst = new List<seitouritsu>();
        /// <summary>
        /// Rows of file name, method, label and predicted accuracy as text, built by
        /// getYosokuSeitouritsuValue.
        /// </summary>
        private List<string[]> yseitouritsuLst = new List<string[]>();
        /// <summary>
        /// Rows of file name, label and observed accuracy as text, built by getSeitouritsuValue.
        /// </summary>
        private List<string[]> seitouritsuLst = new List<string[]>();

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Binds each control to the key written into control files and matched in .out files,
            // so these names must equal the keys the external programs use.
            param_a.setName("a");
            param_zr.setName("zr");
            param_v.setName("v");
            param_t0.setName("t0");
            param_szr.setName("szr");
            param_sv.setName("sv");
            param_st0.setName("st0");
            param_d.setName("d");

            // In every call the first argument is the larger bound, e.g. v spans -5.0 to 5.0 and d
            // spans -0.1 to 0.1.
            param_a.setRange(2.0, 0.5);
            param_zr.setRange(0.7, 0.3);
            param_v.setRange(5.0, -5.0);
            param_t0.setRange(0.5, 0.1);
            param_szr.setRange(0.5, 0.0);
            param_sv.setRange(2.0, 0.0);
            param_st0.setRange(0.2, 0.0);
            param_d.setRange(0.1, -0.1);

            // The error list has three columns: file name, message and full path. setErrorLog,
            // btnFastdm_Click and the graph checks add rows in that order, and the context menu
            // copies the third column.
            this.lvErrorLog.FullRowSelect = true;
            this.lvErrorLog.GridLines = true;
            this.lvErrorLog.Sorting = SortOrder.Ascending;
            this.lvErrorLog.View = System.Windows.Forms.View.Details;
            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "ファイル名";
            header1.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = "エラー内容";
            header2.Width = 450;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = "ファイルパス";
            header3.Width = 350;
            this.lvErrorLog.Columns.Add(header1);
            this.lvErrorLog.Columns.Add(header2);
            this.lvErrorLog.Columns.Add(header3);
            // The starting extension hints match the default checkboxes, ks and ml checked and cs
            // not; the .out hint also lists _ez.out, which btnPlot_Click searches for on its own.
            this.lblSaveExtension.Text = "_ks.out" + "\u3000" + "，" + "\u3000" + "_ml.out" + "\u3000" + "，" + "\u3000" + "_ez.out";
            this.lblCtlExtension.Text = "_ks.ctl" + "\u3000" + "，" + "\u3000" + "_ml.ctl";

            // Zero means the column count is not known yet; it is set later by the radio logic or
            // by checkGraphFile.
            this.retsuNum = 0;

            this.cb_precision.Select();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // errFlg is read as "input is valid": the dialog opens only when all eight controls
            // report true.
            if (!param_a.errFlg ||
                 !param_zr.errFlg ||
                 !param_v.errFlg ||
                 !param_t0.errFlg ||
                 !param_d.errFlg ||
                 !param_szr.errFlg ||
                 !param_sv.errFlg ||
                 !param_st0.errFlg)
            {
                MessageBox.Show("入力された数値を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog opens in the folder last set in the folder dialog and shows only .dat
            // files.
            this.ofdDataFile.InitialDirectory = this.folderBrowserDialog.SelectedPath;
            string filterString = "データファイル (*.dat)|*.dat";
            this.ofdDataFile.Filter = filterString;
            this.ofdDataFile.FileName = "";
            if (this.ofdDataFile.ShowDialog() == DialogResult.OK)
            {
                DateTime dateTime = System.DateTime.Now;
                string fullPath = this.ofdDataFile.FileName;
                string SafeFileName = this.ofdDataFile.SafeFileName;
                // For C:\w\s01.dat this gives path C:\w\s01 and plotpath C:\w\; the trailing
                // separator stays because only the file name is removed. tbLoad becomes s01.
                path = fullPath.Replace(".dat", "");
                plotpath = fullPath.Replace(SafeFileName, "");
                this.tbFolder.Text = plotpath;
                this.tbLoad.Text = this.ofdDataFile.SafeFileName.Replace(".dat", "");
                // The log name is the current time in yyyyMMdd_HHmmss form, so each selection
                // starts a new log name.
                this.tbLog.Text = dateTime.ToString("yyyyMMdd_HHmmss");
                this.tbCtlFileName.Text = "experiment";
                this.tbSave.Text = this.tbLoad.Text.Replace(".dat", "");
                // The three step buttons and arrows appear, but only the first is enabled; the
                // others are enabled when the step before them finishes.
                this.btnExe.Visible = true;
                this.btnFastdm.Visible = true;
                this.btnPlot.Visible = true;
                this.lblCtlToFastdm.Visible = true;
                this.lblFastdmToPlot.Visible = true;
                this.btnExe.Enabled = true;
                this.lvErrorLog.Visible = true;
                // Refreshes the extension hints and sets btnExe's enabled state from the method
                // checkboxes.
                this.selectMethodCheck();
            }
        }

        /// <summary>
        /// ラベル指定（条件あり）がチェックされている場合
        /// </summary>
        public void checkedAriNashiRadioButton()
        {
            // If any of the eight controls is in depends mode, a condition format is required.
            // rbAri1 is chosen when neither condition button is on, and retsuNum becomes 3 even if
            // rbAri2 stays checked; btnExe_Click later raises it to 4 for rbAri2.
            if (param_a.state == "depends" ||
            param_zr.state == "depends" ||
            param_v.state == "depends" ||
            param_t0.state == "depends" ||
            param_d.state == "depends" ||
            param_szr.state == "depends" ||
            param_sv.state == "depends" ||
            param_st0.state == "depends")
            {
                if (!rbAri1.Checked && !rbAri2.Checked)
                {
                    rbAri1.Checked = true;
                }
                retsuNum = 3;
            }
            else
            {
                // With no depends parameter the data is treated as two-column, so the no-condition
                // format is forced.
                rbNashi.Checked = true;
                retsuNum = 2;
            }
        }
        private void btnExe_Click(object sender, EventArgs e)
        {
            // Every run starts from empty result lists, so results of an earlier run do not mix
            // with the new control files or later plots.
            ctlFileNameLst.Clear();
            outFileNameLst.Clear();
            ezOutFileNameLst.Clear();
            plotFileNameLst.Clear();
            ezPlotFileNameLst.Clear();
            ksPlotFilePath.Clear();
            mlPlotFilePath.Clear();
            csPlotFilePath.Clear();
            ezPlotFilePath.Clear();
            ksOutFilePath.Clear();
            mlOutFilePath.Clear();
            csOutFilePath.Clear();
            ezOutFilePath.Clear();
            outputLst.Clear();
            lvErrorLog.Items.Clear();
            yosokuSeitouritsuLst.Clear();

            DateTime d = DateTime.Now;
            // Each run gets a new timestamped log name, replacing whatever was typed.
            tbLog.Text = d.ToString("yyyyMMdd_HHmmss");

            // Removes extensions the user may have typed, because the code appends .dat, .log and
            // the method suffixes itself; e.g. experiment_ml.ctl becomes experiment.
            tbLoad.Text = tbLoad.Text.Replace(".dat", "");
            tbLog.Text = tbLog.Text.Replace(".log", "");
            tbCtlFileName.Text = tbCtlFileName.Text.Replace("_ks.ctl", "").Replace("_ml.ctl", "").Replace("_cs.ctl", "");

            // In Shift_JIS the byte count equals the character count only when every character is
            // single-byte, so a folder path with full-width characters is rejected. An empty path
            // passes this test and is caught by the next check.
            if (!isOneByteChar(tbFolder.Text))
            {
                MessageBox.Show("フォルダパスに日本語が含まれています。" + "\r\n" + "日本語を含まないフォルダパスに変更してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tbFolder.Text == string.Empty)
            {
                MessageBox.Show("フォルダーを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tbLoad.Text == string.Empty)
            {
                MessageBox.Show(".datファイルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tbSave.Text == string.Empty)
            {
                MessageBox.Show(".outファイル名を指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tbLog.Text == string.Empty)
            {
                MessageBox.Show(".logファイル名を指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A parameter fixed to a value must have one. The first blank one, in the order a, d,
            // v, t0, sv, szr, st0, zr, gets focus, and the run stops before any file is written.
            if (param_a.state == "set")
            {
                if (param_a.value == null)
                {
                    MessageBox.Show("a の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_a.focusTextBox();
                    return;
                }
            }

            if (param_d.state == "set")
            {
                if (param_d.value == null)
                {
                    MessageBox.Show("d の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_d.focusTextBox();
                    return;
                }
            }

            if (param_v.state == "set")
            {
                if (param_v.value == null)
                {
                    MessageBox.Show("v の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_v.focusTextBox();
                    return;
                }
            }

            if (param_t0.state == "set")
            {
                if (param_t0.value == null)
                {
                    MessageBox.Show("t0 の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_t0.focusTextBox();
                    return;
                }
            }

            if (param_sv.state == "set")
            {
                if (param_sv.value == null)
                {
                    MessageBox.Show("sv の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_sv.focusTextBox();
                    return;
                }
            }

            if (param_szr.state == "set")
            {
                if (param_szr.value == null)
                {
                    MessageBox.Show("szr の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_szr.focusTextBox();
                    return;
                }
            }

            if (param_st0.state == "set")
            {
                if (param_st0.value == null)
                {
                    MessageBox.Show("st0 の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_st0.focusTextBox();
                    return;
                }
            }

            if (param_zr.state == "set")
            {
                if (param_zr.value == null)
                {
                    MessageBox.Show("zr の数値が空白です。入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    param_zr.focusTextBox();
                    return;
                }
            }

            // Sets the column count from the radio buttons: 4 for two conditions; otherwise rbAri1
            // is forced on and the count is 3. With no depends parameter, retsuNum keeps its
            // previous value.
            if (param_a.state == "depends" ||
            param_zr.state == "depends" ||
            param_v.state == "depends" ||
            param_t0.state == "depends" ||
            param_d.state == "depends" ||
            param_szr.state == "depends" ||
            param_sv.state == "depends" ||
            param_st0.state == "depends")
            {
                if (!rbAri2.Checked)
                {
                    rbAri1.Checked = true;
                    retsuNum = 3;
                }
                else
                {
                    retsuNum = 4;
                }
            }

            // The three arrays are parallel, and i indexes them alongside the checkbox. i is
            // advanced even for unchecked boxes to keep them aligned: with only ml checked, i is 1
            // when the file is written, so the names end in _ml.ctl and _ml.out.
            CheckBox[] cb = { cbKs, cbMl, cbCs };
            string[] ctlExtension = { "_ks.ctl", "_ml.ctl", "_cs.ctl" };
            string[] outExtension = { "_ks.out", "_ml.out", "_cs.out" };

            int i = 0;
            ctlFileNameLst.Clear();
            foreach (CheckBox item in cb)
            {
                if (!item.Checked)
                {
                    i++;
                    continue;
                }

                // The checkbox caption, ks, ml or cs, is the method keyword written to the control
                // file.
                string str = item.Text;

                // A blank name falls back to experiment after a yes/no prompt. Answering no
                // returns at once, leaving in place any control files already written for earlier
                // methods in this loop.
                if (tbCtlFileName.Text == string.Empty)
                {
                    ctlFileName = plotpath + "experiment" + ctlExtension[i];
                    DialogResult dr = MessageBox.Show("コントロールファイル名が空白です。" + "\r\n" + "デフォルト名 experiment で作成しますか？", "コントロールファイル名の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    ctlFileName = plotpath + tbCtlFileName.Text + ctlExtension[i];
                }
                // The path is listed before writing so btnFastdm_Click runs exactly the files
                // produced here.
                ctlFileNameLst.Add(ctlFileName);
                // An existing control file is renamed to .bak. Opening it for writing first
                // detects a lock held by another program before the old backup is deleted, so a
                // locked file leaves the previous backup untouched.
                if (File.Exists(ctlFileName))
                {
                    string fullPath = ctlFileName; // フルパスまたはファイル名を指定する
                    string backupPath = Path.ChangeExtension(fullPath, ".bak");
                    FileStream fs;
                    try
                    {
                        // 古い.bak削除前にIOException出しとく
                        fs = File.OpenWrite(fullPath);    // 書込用(FileAccess.Write)でFileStreamを開く
                    }
                    catch (System.IO.IOException)
                    {
                        // ファイルが使用中の場合エラー
                        MessageBox.Show("コントロールファイルを使用しています。" + "ファイルを閉じてから実行してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The probe stream is closed before the move, because the rename would
                    // otherwise meet this process's own open handle.
                    fs.Close();
                    File.Delete(backupPath);
                    File.Move(fullPath, backupPath);
                }
                // Writes in Shift_JIS and overwrites. The lines are method, precision, one line
                // per set or depends parameter, format, then the quoted load, save and log paths.
                StreamWriter sw = new StreamWriter(ctlFileName, false, System.Text.Encoding.GetEncoding("Shift_Jis"));
                sw.WriteLine("method " + str);
                sw.WriteLine("precision " + cb_precision.Text);

                paramWriteLine(sw, param_a, "a");
                paramWriteLine(sw, param_zr, "zr");
                paramWriteLine(sw, param_v, "v");
                paramWriteLine(sw, param_t0, "t0");
                paramWriteLine(sw, param_szr, "szr");
                paramWriteLine(sw, param_sv, "sv");
                paramWriteLine(sw, param_st0, "st0");
                paramWriteLine(sw, param_d, "d");

                // The format line names the data columns in order, matching the 2, 3 or 4 columns
                // that retsuNum counts.
                if (rbAri1.Checked)
                {
                    sw.WriteLine("format condition RESPONSE TIME");
                }
                else if (rbAri2.Checked)
                {
                    sw.WriteLine("format condition1 condition2 RESPONSE TIME");
                }
                else
                {
                    sw.WriteLine("format RESPONSE TIME");
                }

                if (tbLoad.Text != string.Empty)
                {
                    // The load path keeps any "*" from tbLoad, so one control file can cover every
                    // matching data file.
                    sw.WriteLine("load " + "\"" + plotpath + tbLoad.Text + ".dat" + "\"");
                }
                if (tbSave.Text != string.Empty)
                {
                    // The save path is built from tbLoad, which tbSave mirrors, plus the method
                    // suffix, e.g. plotpath + s01_ks.out.
                    sw.WriteLine("save " + "\"" + plotpath + tbLoad.Text + outExtension[i] + "\"");
                }
                if (tbLog.Text != string.Empty)
                {
                    sw.WriteLine("log " + "\"" + plotpath + tbLog.Text + ".log" + "\"");
                }
                sw.Close();

                i++;
            }
            // Only now can the estimation step run; the arrow turns black to mark the next step.
            this.btnFastdm.Enabled = true;
            this.lblCtlToFastdm.ForeColor = System.Drawing.Color.Black;
            System.Windows.Forms.MessageBox.Show("コントロールファイルの作成に成功しました。", "ファイル作成完了", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes e.g. "set a 1.2" for a fixed value, or "depends a" followed by the chosen
        /// condition column text from dp. A parameter in any other state adds no line.
        /// </summary>
        private void paramWriteLine(StreamWriter sw, param p, string pName)
        {
            if (p.state == "set")
            {
                sw.WriteLine(p.state + " " + pName + " " + p.value);
            }
            if (p.state == "depends")
            {
                sw.WriteLine(p.state + " " + pName + " " + p.dp);
            }
        }

        /// <summary>
        /// Code page 932 is Shift_JIS. ASCII characters take one byte each, so "C:\w" gives 4 bytes
        /// for 4 characters and returns true, while a kanji takes two bytes and makes the byte
        /// count exceed the character count.
        /// </summary>
        private bool isOneByteChar(string str)
        {
            byte[] bytes = System.Text.Encoding.GetEncoding(932).GetBytes(str);
            if (bytes.Length == str.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void btnFastdm_Click(object sender, EventArgs e)
        {
            // The whole form is disabled while the estimator runs synchronously, so no other
            // button can be pressed during the run.
            this.Enabled = false;
            string exePath = string.Empty;
            // Uses the first of two fixed install locations if the executable exists there;
            // otherwise it uses the second without checking it.
            if (File.Exists(@"C:\Program Files (x86)\Spinachpower\paraEs\fastdm30.exe"))
            {
                exePath = @"C:\Program Files (x86)\Spinachpower\paraEs\fastdm30.exe";
            }
            else
            {
                exePath = @"C:\Program Files\Solvolix\paraEs\fastdm30.exe";
            }
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Every .out file in the folder is deleted first, including _ez.out and files that
            // tbSave would not match, so btnPlot_Click cannot pick up results of an earlier run.
            string[] outFiles = System.IO.Directory.GetFiles(tbFolder.Text, "*.out");
            foreach (string outPath in outFiles)
            {
                System.IO.File.Delete(outPath);
            }

            bool exe_flg = true;
            // Runs one control file at a time. runExe returns false when the output shows zero CPU
            // time, and each such control file adds an error row with its bare name, a message and
            // its full path.
            foreach (string item in ctlFileNameLst)
            {
                if (!runExe(exePath, "\"" + item + "\"", true))
                {
                    exe_flg = false;
                    lvErrorLog.Items.Add(new ListViewItem(new string[] { item.Replace(plotpath, ""), "fast-dm法推定失敗", item }));
                }
            }
            Cursor.Current = Cursors.Default;
            this.Enabled = true;
            // Brings the window back to the front after the hidden child processes have finished.
            this.Activate();
            this.lblCtlToFastdm.ForeColor = System.Drawing.Color.DarkGray;
            this.lblFastdmToPlot.ForeColor = System.Drawing.Color.Black;
            if (exe_flg)
            {
                System.Windows.Forms.MessageBox.Show("fast-dm法による推定に成功しました。", "fast-dm法推定成功", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("fast-dm法による推定に失敗しました。", "fast-dm法推定失敗", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // The plot step is enabled even after a failure, so the results that were produced can
            // still be plotted.
            this.btnPlot.Enabled = true;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // The save name stays read-only because it is always derived from the load name.
            tbSave.ReadOnly = true;
            if (!param_a.errFlg ||
            !param_zr.errFlg ||
            !param_v.errFlg ||
            !param_t0.errFlg ||
            !param_d.errFlg ||
            !param_szr.errFlg ||
            !param_sv.errFlg ||
            !param_st0.errFlg)
            {
                System.Windows.Forms.MessageBox.Show("入力された数値を確認してください。");
                return;
            }

            // The dialog starts in a work subfolder of the user's documents folder. path is set to
            // that start folder, while plotpath takes the chosen folder plus a separator.
            string initPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\work";
            this.folderBrowserDialog.SelectedPath = initPath;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                DateTime dateTime = System.DateTime.Now;
                path = initPath;
                plotpath = this.folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar;
                this.tbFolder.Text = plotpath;
                // A "*" load name stands for every .dat file in the folder; setting it also sets
                // tbSave through tbLoad_TextChanged.
                this.tbLoad.Text = "*";
                this.tbSave.Text = "*";
                this.tbLog.Text = dateTime.ToString("yyyyMMdd_HHmmss");
                this.tbCtlFileName.Text = "experiment";
                this.btnExe.Visible = true;
                this.btnFastdm.Visible = true;
                this.btnPlot.Visible = true;
                this.lblCtlToFastdm.Visible = true;
                this.lblFastdmToPlot.Visible = true;
                this.btnExe.Enabled = true;
                this.lvErrorLog.Visible = true;
                this.selectMethodCheck();
            }
        }
        /// <summary>
        /// Holds one condition label from an .out file and that label's lines with the label
        /// removed. param is a reference-type list, so a copy of the struct taken in a foreach
        /// still adds to the same list.
        /// </summary>
        private struct depend
        {
            public string name;
            public List<string> param;
        }
        /// <summary>
        /// Parses one .out line of the form key_label = value. For "a_1 = 0.9" the underscore is at
        /// 1 and the next space is 1 further, so the label is "1" and the stored line is "a = 0.9".
        /// A label with its own underscore stays whole: "v_x_y = 2" gives label "x_y" and line "v =
        /// 2".
        /// </summary>
        private List<depend> getDependName(string line, List<depend> dpList)
        {
            depend dpStr;
            dpStr.name = string.Empty;
            dpStr.param = new List<string>();

            int numIndex = line.IndexOf("_");
            // Lines with no underscore, or with one at the start, carry no label and leave the
            // list unchanged.
            if (numIndex <= 0)
            {
                return dpList;
            }
            string numStr = line.Substring(numIndex + 1);
            int num = numStr.IndexOf(" ");
            string str = line.Substring(numIndex + 1, num);
            dpStr.name = str;

            string dpParam = line.Remove(numIndex, num + 1);
            dpStr.param.Add(dpParam);

            bool checkFlg = false;
            // Adds the line to an existing label's list; a new label entry is appended only when
            // no existing label matched.
            foreach (depend item in dpList)
            {
                if (item.name == dpStr.name)
                {
                    item.param.Add(dpParam);
                    checkFlg = true;
                    break;
                }
            }
            if (dpList.Count < 0 || !checkFlg)
            {
                dpList.Add(dpStr);
            }
            return dpList;
        }
        /// <summary>
        /// Holds the base path of an out file with its method suffix removed, plus the matching
        /// plot suffix such as _ks.txt.
        /// </summary>
        private struct outFile
        {
            public string path;
            public string extension;
        }
        private void btnPlot_Click(object sender, EventArgs e)
        {
            // The option strings are declared once for all out files, so a key missing from one
            // file keeps the value from the file read before it.
            string aOption = string.Empty;
            string zrOption = string.Empty;
            string vOption = string.Empty;
            string t0Option = string.Empty;
            string szrOption = string.Empty;
            string svOption = string.Empty;
            string st0Option = string.Empty;
            string dOption = string.Empty;
            string precisionOption = string.Empty;

            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;
            outFileNameLst.Clear();
            ezOutFileNameLst.Clear();
            plotFileNameLst.Clear();
            ezPlotFileNameLst.Clear();
            yosokuSeitouritsuLst.Clear();

            // Collects .out paths for each checked method, using tbSave as a search pattern. With
            // "*", s01_ks.out, s02_ks.out and so on are all included, grouped by method.
            if (cbKs.Checked == true)
            {
                string[] list = System.IO.Directory.GetFiles(plotpath, tbSave.Text + "_ks.out");
                foreach (string item in list)
                {
                    outFileNameLst.Add(item);
                }
            }
            if (cbMl.Checked == true)
            {
                string[] list = System.IO.Directory.GetFiles(plotpath, tbSave.Text + "_ml.out");
                foreach (string item in list)
                {
                    outFileNameLst.Add(item);
                }
            }
            if (cbCs.Checked == true)
            {
                string[] list = System.IO.Directory.GetFiles(plotpath, tbSave.Text + "_cs.out");
                foreach (string item in list)
                {
                    outFileNameLst.Add(item);
                }
            }

            foreach (string outPath in outFileNameLst)
            {
                List<depend> dependLst = new List<depend>();
                System.IO.StreamReader streamR = new System.IO.StreamReader(outPath, System.Text.Encoding.GetEncoding("Shift_Jis"));
                string line = string.Empty;
                while (streamR.Peek() >= 0)
                {
                    // Each line is split on '=', and the trimmed left side selects a plotting
                    // switch: "zr = 0.45" becomes " -z  0.45 ", keeping the value text with its
                    // leading space. Keys that carry a label match no case here; getDependName
                    // collects them.
                    line = streamR.ReadLine();
                    string[] sArray = line.Split('=');
                    string param = sArray[0].Trim();
                    switch (param)
                    {
                        case "a":
                            aOption = " -a " + sArray[1] + " ";
                            break;
                        case "zr":
                            zrOption = " -z " + sArray[1] + " ";
                            break;
                        case "v":
                            vOption = " -v " + sArray[1] + " ";
                            break;
                        case "t0":
                            t0Option = " -t " + sArray[1] + " ";
                            break;
                        case "d":
                            dOption = " -d " + sArray[1] + " ";
                            break;
                        case "szr":
                            szrOption = " -Z " + sArray[1] + " ";
                            break;
                        case "sv":
                            svOption = " -V " + sArray[1] + " ";
                            break;
                        case "st0":
                            st0Option = " -T " + sArray[1] + " ";
                            break;
                        // The key pre carries the precision used by the estimator and is passed on
                        // as the -p switch.
                        case "pre":
                            precisionOption = " -p " + sArray[1] + " ";
                            break;
                    }
                    dependLst = this.getDependName(line, dependLst);
                }
                streamR.Close();
                // Parameters fixed in the form override what the file says, so the plot uses the
                // value the estimator was given.
                if (param_a.state == "set")
                {
                    aOption = " -a " + param_a.value + " ";
                }
                if (param_zr.state == "set")
                {
                    zrOption = " -z " + param_zr.value + " ";
                }
                if (param_v.state == "set")
                {
                    vOption = " -v " + param_v.value + " ";
                }
                if (param_t0.state == "set")
                {
                    t0Option = " -t " + param_t0.value + " ";
                }
                if (param_d.state == "set")
                {
                    dOption = " -d " + param_d.value + " ";
                }
                if (param_st0.state == "set")
                {
                    st0Option = " -T " + param_st0.value + " ";
                }
                if (param_sv.state == "set")
                {
                    svOption = " -V " + param_sv.value + " ";
                }
                if (param_szr.state == "set")
                {
                    szrOption = " -Z " + param_szr.value + " ";
                }

                // With labels, one plot is made per label. The label's own lines overwrite the
                // shared options, and options the label does not set keep the file-wide or fixed
                // value. A value set by one label also stays in place for the next label unless
                // that label sets it again.
                if (dependLst.Count > 0)
                {
                    foreach (var item in dependLst)
                    {
                        string exePath = getPlot30Path();
                        foreach (string line1 in item.param)
                        {
                            string[] sArray = line1.Split('=');
                            string param = sArray[0].Trim();
                            switch (param)
                            {
                                case "a":
                                    aOption = " -a " + sArray[1] + " ";
                                    break;
                                case "zr":
                                    zrOption = " -z " + sArray[1] + " ";
                                    break;
                                case "v":
                                    vOption = " -v " + sArray[1] + " ";
                                    break;
                                case "t0":
                                    t0Option = " -t " + sArray[1] + " ";
                                    break;
                                case "d":
                                    dOption = " -d " + sArray[1] + " ";
                                    break;
                                case "szr":
                                    szrOption = " -Z " + sArray[1] + " ";
                                    break;
                                case "sv":
                                    svOption = " -V " + sArray[1] + " ";
                                    break;
                                case "st0":
                                    st0Option = " -T " + sArray[1] + " ";
                                    break;
                            }
                        }

                        // For s01_ks.out and label 1 the plot target is s01_1_ks.txt in the same
                        // folder.
                        outFile outPathStr = getPlotFileName(outPath, item.name);

                        plotFileNameLst.Add(outPathStr.path + "_" + item.name + outPathStr.extension);

                        // Registers the label under the data file's bare name, so graphs and
                        // accuracy rows can later be made per label.
                        output outStr;
                        outStr.fileName = outPathStr.path.Replace(plotpath, "");
                        outStr.label = new List<string>();
                        outStr.label.Add(item.name);
                        editOutput(outStr);

                        seitouritsu seitouritsuStr;
                        seitouritsuStr.fileName = outStr.fileName;
                        seitouritsuStr.label = item.name;
                        // The method name comes from the plot suffix: _ks.txt becomes ks.
                        seitouritsuStr.method = outPathStr.extension.Replace("_", "").Replace(".txt", "");
                        // The numbers are recovered from the option strings by removing the
                        // switch, e.g. " -a  1.2 " gives 1.2. s is fixed at 1 for the accuracy
                        // formula.
                        string astr = aOption.Replace("-a", "").Trim();
                        string vstr = vOption.Replace("-v", "").Trim();
                        string zstr = zrOption.Replace("-z", "").Trim();
                        seitouritsuStr.a = double.Parse(astr);
                        seitouritsuStr.v = double.Parse(vstr);
                        seitouritsuStr.z = double.Parse(zstr);
                        seitouritsuStr.s = 1;
                        yosokuSeitouritsuLst.Add(seitouritsuStr);

                        // Switch order is a, z, v, t, Z, V, T, d, p, then -o with the quoted
                        // output path.
                        string plotCommand
                            = aOption
                            + zrOption
                            + vOption
                            + t0Option
                            + szrOption
                            + svOption
                            + st0Option
                            + dOption
                            + precisionOption
                            + " -o "
                            + "\""
                            + outPathStr.path
                            + "_"
                            + item.name
                            + outPathStr.extension
                            + "\"";

                        // Runs the plotting program synchronously and ignores its result; a
                        // detected failure still appears in the error list through runExe.
                        runExe(exePath, plotCommand, false);
                    }
                }
                else
                {
                    // Without labels there is one plot per out file, e.g. s01_ml.out becomes
                    // s01_ml.txt, with an empty label.
                    string exePath = getPlot30Path();
                    outFile outPathStr = getPlotFileName(outPath, string.Empty);

                    plotFileNameLst.Add(outPathStr.path + outPathStr.extension);

                    seitouritsu seitouritsuStr;
                    seitouritsuStr.fileName = outPathStr.path.Replace(plotpath, "");
                    seitouritsuStr.label = string.Empty;
                    seitouritsuStr.method = outPathStr.extension.Replace("_", "").Replace(".txt", "");
                    string astr = aOption.Replace("-a", "").Trim();
                    string vstr = vOption.Replace("-v", "").Trim();
                    string zstr = zrOption.Replace("-z", "").Trim();
                    seitouritsuStr.a = double.Parse(astr);
                    seitouritsuStr.v = double.Parse(vstr);
                    seitouritsuStr.z = double.Parse(zstr);
                    seitouritsuStr.s = 1;
                    yosokuSeitouritsuLst.Add(seitouritsuStr);

                    string plotCommand
                        = aOption
                        + zrOption
                        + vOption
                        + t0Option
                        + szrOption
                        + svOption
                        + st0Option
                        + dOption
                        + precisionOption
                        + " -o "
                        + "\""
                        + outPathStr.path
                        + outPathStr.extension
                        + "\"";

                    runExe(exePath, plotCommand, false);
                }
            }

            // EZ results are handled apart from the method files: every _ez.out matching tbSave is
            // used, whatever checkboxes are set.
            string ezAOption = string.Empty;
            string ezVOption = string.Empty;
            string ezT0Option = string.Empty;
            string[] ezOutFiles = System.IO.Directory.GetFiles(plotpath, tbSave.Text + "_ez.out");
            ezOutFileNameLst.AddRange(ezOutFiles);
            List<string> eztxtLst = new List<string>();

            foreach (string item in ezOutFileNameLst)
            {
                string line1 = string.Empty;

                System.IO.StreamReader streamR = new System.IO.StreamReader(item, System.Text.Encoding.GetEncoding("Shift_Jis"));

                // Each line holds a, v and t0 separated by spaces; if a file has several lines,
                // the last one wins.
                while (streamR.Peek() >= 0)
                {
                    line1 = streamR.ReadLine();
                    string[] ezValues = line1.Split(' ');
                    ezAOption = " -a " + ezValues[0];
                    ezVOption = " -v " + ezValues[1];
                    ezT0Option = " -t " + ezValues[2];
                }
                streamR.Close();

                string exePath = getPlot30Path();

                string ezBasePath = item.Replace("_ez.out", "");
                // The plot target is the base name plus _EZ.txt, e.g. s01_ez.out becomes
                // s01_EZ.txt.
                ezPlotFileNameLst.Add(ezBasePath + "_EZ.txt");

                seitouritsu seitouritsuStr;
                seitouritsuStr.fileName = ezBasePath.Replace(plotpath, "");
                // Replacing the name with empty always gives an empty label; createPcaString
                // accepts EZ rows through the method test rather than the label.
                seitouritsuStr.label = seitouritsuStr.fileName.Replace(seitouritsuStr.fileName, string.Empty);
                seitouritsuStr.method = "ez";
                string astr = ezAOption.Replace("-a", "").Trim();
                string vstr = ezVOption.Replace("-v", "").Trim();
                seitouritsuStr.a = double.Parse(astr);
                seitouritsuStr.v = double.Parse(vstr);
                // EZ provides no starting point, so z is taken as 0.5, the midpoint, and the
                // variability and d switches are set to 0 in the plot command.
                seitouritsuStr.z = 0.5;
                seitouritsuStr.s = 1;
                yosokuSeitouritsuLst.Add(seitouritsuStr);

                string plotCommand
                    = ezAOption
                    + " -z 0.5"
                    + ezVOption
                    + ezT0Option
                    + " -Z 0 -V 0 -T 0 -d 0 -o "
                    + "\""
                    + ezBasePath
                    + "_EZ.txt"
                    + "\"";

                runExe(exePath, plotCommand, false);

                // An EZ row is appended to the log only in the no-condition format. Parameters
                // fixed in the form add an empty string here instead of a padded column.
                if (rbNashi.Checked)
                {//条件無しの時
                    string par_file = "";
                    string par_zr = "";
                    string par_a = "";
                    string par_v = "";
                    string par_t0 = "";
                    string par_d = "";
                    string par_szr = "";
                    string par_sv = "";
                    string par_st0 = "";

                    if (param_zr.state != "set")
                    {
                        par_zr = string.Format("{0, 9}", "0.5");
                    }

                    if (param_a.state != "set")
                    {
                        // Estimates are rounded to 4 decimals with halves away from zero, then
                        // right-aligned in 9 characters; e.g. 1.23456 becomes "   1.2346".
                        par_a = string.Format("{0, 9}", Math.Round(double.Parse(ezAOption.Replace("-a", "").Trim()), 4, MidpointRounding.AwayFromZero));
                    }

                    if (param_v.state != "set")
                    {
                        par_v = string.Format("{0, 9}", Math.Round(double.Parse(ezVOption.Replace("-v", "").Trim()), 4, MidpointRounding.AwayFromZero));
                    }

                    if (param_t0.state != "set")
                    {
                        par_t0 = string.Format("{0, 9}", Math.Round(double.Parse(ezT0Option.Replace("-t", "").Trim()), 4, MidpointRounding.AwayFromZero));
                    }

                    if (param_d.state != "set")
                    {
                        par_d = string.Format("{0, 9}", "0");
                    }

                    if (param_szr.state != "set")
                    {
                        par_szr = string.Format("{0, 9}", "0");
                    }

                    if (param_sv.state != "set")
                    {
                        par_sv = string.Format("{0, 9}", "0");
                    }

                    if (param_st0.state != "set")
                    {
                        par_st0 = string.Format("{0, 9}", "0");
                    }

                    // Builds the file column. With load "*" it is the bare base name. With a
                    // pattern like sub*, every occurrence of sub is removed, so sub01 shows as 01.
                    // Without a star, the full base path plus .dat is written.
                    if (tbLoad.Text.Contains("*"))
                    {
                        if (tbLoad.Text.Trim() == "*")
                        {
                            par_file = " " + ezBasePath.Replace(plotpath, "");
                        }
                        else
                        {
                            string s2 = tbLoad.Text.Replace("*", "");
                            par_file = " " + ezBasePath.Replace(plotpath, "").Replace(s2, "");
                        }
                        par_file = string.Format("{0, 9}", par_file);
                    }
                    else
                    {
                        par_file = " " + ezBasePath + ".dat";
                    }

                    string logFilePath = plotpath + tbLog.Text + ".log";

                    // Row layout: file, zr, a, v, t0, d, szr, sv, st0, three "-" placeholders and
                    // the EZ tag, each right-aligned to 9 characters, ending in CRLF.
                    string logLine
                        = par_file
                        + par_zr
                        + par_a
                        + par_v
                        + par_t0
                        + par_d
                        + par_szr
                        + par_sv
                        + par_st0
                        + string.Format("{0, 9}", "-")
                        + string.Format("{0, 9}", "-")
                        + string.Format("{0, 9}", "-")
                        + string.Format("{0, 9}", "EZ")
                        + "\r\n";

                    // テキストファイルに書き出し（同じ行が書かれていない場合）
                    if (!File.Exists(logFilePath) || !File.ReadAllText(logFilePath, System.Text.Encoding.GetEncoding("shift_jis")).Contains(logLine))
                    {
                        // Appends in Shift_JIS; the whole log was read first, so an identical row
                        // from an earlier plot run is not written twice.
                        StreamWriter sw = new StreamWriter(logFilePath, true, System.Text.Encoding.GetEncoding("shift_jis"));
                        sw.Write(logLine);
                        sw.Close();
                    }
                }
            }

            // checkGraphFile lists the data files and updates retsuNum from them, and
            // createSeitouritsuFile uses that count to choose per-label or single rows, so this
            // order is needed.
            checkGraphFile();

            createSeitouritsuFile();

            this.Enabled = true;
            this.Activate();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // 推定結果一覧を表示
            frmList frmList = new frmList(this);
            // The result list form receives this window and the folder; Show opens it modeless, so
            // this window stays usable.
            frmList.folderPath = plotpath;
            frmList.Show();
            return;
        }

        /// <summary>
        /// Makes the same two-location choice as the estimator: the first path if the file exists
        /// there, else the second.
        /// </summary>
        private static string getPlot30Path()
        {
            string exePath;
            if (File.Exists(@"C:\Program Files (x86)\Spinachpower\paraEs\plot30.exe"))
            {
                exePath = @"C:\Program Files (x86)\Spinachpower\paraEs\plot30.exe";
            }
            else
            {
                exePath = @"C:\Program Files\Solvolix\paraEs\plot30.exe";
            }

            return exePath;
        }

        private void checkGraphFile()
        {
            graphFileNameLst.Clear();

            // Uses tbSave as a .dat search pattern. Every line with at least two fields sets
            // retsuNum, so the last such line of the last file decides: "1 0.53" gives 2 and "c1 1
            // 0.53" gives 3.
            string[] datPath = System.IO.Directory.GetFiles(plotpath, tbSave.Text + ".dat");
            int i;
            for (i = 0; i < datPath.Count(); i++)
            {
                System.IO.StreamReader streamR = new System.IO.StreamReader(datPath[i], System.Text.Encoding.GetEncoding("Shift_Jis"));
                string line = string.Empty;
                while (streamR.Peek() >= 0)
                {
                    line = streamR.ReadLine();
                    string[] splitValue = splitInTabOrSpace(line);
                    if (splitValue.Count() < 2)
                    {
                        continue;
                    }
                    retsuNum = splitValue.Count();
                }
                streamR.Close();
                // Stores bare names such as s01, the same form used as fileName in outputLst.
                string str = datPath[i].Replace(plotpath, "").Replace(".dat", "");
                graphFileNameLst.Add(str);
            }
        }

        private void editOutput(output op)
        {
            // Merges a single-label entry into outputLst. An existing entry with the same file
            // name gets the label only if it is missing, so labels [1] plus 2 become [1, 2] and a
            // second 1 is ignored. A new name is appended as given. Adding to item.label changes
            // the stored entry because the struct copy shares the list.
            string addLabel = op.label[0];
            bool flg = false;

            foreach (output item in outputLst)
            {
                if (item.fileName == op.fileName)
                {
                    bool hasEqual = false;
                    foreach (string optem in item.label)
                    {
                        if (optem == addLabel)
                        {
                            hasEqual = true;
                        }
                    }

                    if (!hasEqual)
                    {
                        item.label.Add(addLabel);
                        flg = true;
                        break;
                    }
                    else
                    {
                        flg = true;
                        break;
                    }
                }
            }

            if (!flg)
            {
                outputLst.Add(op);
            }
        }

        private void createSeitouritsuFile()
        {
            List<string> plotstr = new List<string>();
            plotstr.Clear();
            string[] list = System.IO.Directory.GetFiles(plotpath, tbLoad.Text + ".dat");
            plotstr.AddRange(list);
            List<string> pcaStr = new List<string>();

            // Predicted and observed accuracies are rebuilt first, because createPcaString reads
            // only yseitouritsuLst and seitouritsuLst.
            getYosokuSeitouritsuValue();
            getSeitouritsuValue();

            foreach (string item in graphFileNameLst)
            {
                // retsuNum 2 gives one row per data file, and 3 or more gives one row per label
                // stored for that file; 0 or 1 gives no rows.
                if (retsuNum == 2)
                {
                    string rsStr = createPcaString(item, string.Empty);
                    pcaStr.Add(rsStr);
                }
                else if (retsuNum >= 3)
                {
                    foreach (output optem in outputLst)
                    {
                        if (item == optem.fileName)
                        {
                            foreach (string label in optem.label)
                            {
                                string rsStr = createPcaString(item, label);
                                pcaStr.Add(rsStr);
                            }
                        }
                    }
                }
            }

            int pcaNum = 0;
            // The table has the log's name with a .pca extension and is overwritten on every plot
            // run.
            this.pcaFilePath = plotpath + tbLog.Text + ".pca";
            StreamWriter sw;
            sw = new StreamWriter(this.pcaFilePath, false, System.Text.Encoding.GetEncoding("shift_jis"));
            foreach (string pcatmp in pcaStr)
            {
                // The header is written just before the first row, so with no rows the file stays
                // empty.
                if (pcaNum == 0)
                {
                    //先頭
                    string header
                        = PaddingInBytes("fileName", 21) + "\t"
                        + PaddingInBytes("正答率", 21) + "\t"
                        + PaddingInBytes("予測正答率（ks）", 21) + "\t"
                        + PaddingInBytes("予測正答率（ml）", 21) + "\t"
                        + PaddingInBytes("予測正答率（cs）", 21) + "\t"
                        + PaddingInBytes("予測正答率（ez）", 21) + "\r\n";
                    sw.Write(header);
                }
                sw.Write(pcatmp);
                pcaNum++;
            }
            sw.Close();
        }

        /// <summary>
        /// Pads to a width counted in Shift_JIS bytes, so columns align where full-width characters
        /// take two bytes. Over-long text loses its last character until it fits. PadRight then
        /// gets byteCount minus the extra bytes: "正答率" is 3 characters and 6 bytes, so it pads to
        /// 21 − 3 = 18 characters, which is 21 bytes.
        /// </summary>
        private string PaddingInBytes(string value, int byteCount)
        {
            // Get Shift-JIS encoding object
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // レイアウト数を超える場合
            while (byteCount < enc.GetByteCount(value))
            {
                value = value.Substring(0, value.Length - 1);
            }

            // Pad right with spaces
            return value.PadRight(byteCount - (enc.GetByteCount(value) - value.Length));
        }

        private void setErrorLog(string fileName, string msg)
        {
            // Adds a row of bare name, message and the .dat path rebuilt from plotpath, in the
            // column order set in frmMain_Load.
            string filePath = plotpath + fileName + ".dat";
            string[] errorLogStr = { fileName, msg, filePath };
            lvErrorLog.Items.Add(new ListViewItem(errorLogStr));
        }

        private void getSeitouritsuValue()
        {
            seitouritsuLst.Clear();
            List<string> plotstr = new List<string>();
            string[] list = System.IO.Directory.GetFiles(plotpath, tbSave.Text + ".dat");
            plotstr.AddRange(list);

            foreach (string item in plotstr)
            {
                string fileName = item.Replace(plotpath, "").Replace(".dat", "");
                int colCount = 0;

                // Reads with the system default encoding, while most other reads in this class use
                // Shift_JIS.
                System.IO.StreamReader streamR = new System.IO.StreamReader(item, System.Text.Encoding.Default);
                // The first line of each file decides its column count. 2 means no condition, with
                // the correct flag in column 0. 3 or more puts the flag two columns from the end:
                // index 1 of 3, index 2 of 4. That case is counted once per label stored in
                // outputLst.
                string line = streamR.ReadLine();
                string[] splitValue = splitInTabOrSpace(line);
                colCount = splitValue.Count();
                streamR.Close();

                if (colCount == 2)
                {
                    string[] sValue = this.getSeitouritsuValue(item, fileName, 0, string.Empty);
                    seitouritsuLst.Add(sValue);
                }
                else if (colCount >= 3)
                {
                    output editOutput = new output();
                    foreach (output optem in outputLst)
                    {
                        if (optem.fileName == fileName)
                        {
                            editOutput = optem;
                            break;
                        }
                    }
                    // A file with no stored labels leaves label null in the default struct and
                    // adds no row.
                    if (editOutput.label != null)
                    {
                        foreach (string label in editOutput.label)
                        {
                            string[] sValue = this.getSeitouritsuValue(item, fileName, colCount - 2, label);
                            seitouritsuLst.Add(sValue);
                        }
                    }
                }
            }
        }

        private string[] getSeitouritsuValue(string datFilePath, string fileName, int correctNum, string label)
        {
            // Counts rows and rows flagged 1 in the correct column, limited to rows whose leading
            // condition columns equal the label parts. Label "x_y" is split on '_' and needs
            // column 0 = x and column 1 = y. The rate is a double division: 18 of 24 rows gives
            // 0.75, and with no matching row 0/0 yields NaN.
            int conditionNum = 0;
            int correctCount = 0;
            System.IO.StreamReader streamR = new System.IO.StreamReader(datFilePath, System.Text.Encoding.Default);
            string line = string.Empty;
            while (streamR.Peek() >= 0)
            {
                line = streamR.ReadLine();
                string[] splitValue = splitInTabOrSpace(line);
                if (splitValue.Count() < 2)
                {
                    continue;
                }
                // The flag column must parse as an integer.
                int seitou = int.Parse(splitValue[correctNum]);
                if (label != string.Empty)
                {
                    string[] labels = label.Split(new char[] { '_' });
                    if (labels.Length == 1)
                    {
                        if (splitValue[0] == labels[0])
                        {
                            if (seitou == 1)
                            {
                                correctCount++;
                            }
                            conditionNum++;
                        }
                    }
                    else if (labels.Length == 2)
                    {
                        if (splitValue[0] == labels[0] && splitValue[1] == labels[1])
                        {
                            if (seitou == 1)
                            {
                                correctCount++;
                            }
                            conditionNum++;
                        }
                    }
                }
                else
                {
                    if (seitou == 1)
                    {
                        correctCount++;
                    }
                    conditionNum++;
                }
            }
            streamR.Close();

            double correctRate = (double)correctCount / conditionNum;
            string[] sValue = { fileName, label, correctRate.ToString() };
            return sValue;
        }

        private void getYosokuSeitouritsuValue()
        {
            yseitouritsuLst.Clear();
            foreach (seitouritsu item in yosokuSeitouritsuLst)
            {
                // Predicted probability of the correct response, using a, v, relative start z and
                // s = 1: P = 1 − (e^(−2av/s²) − e^(−2azv/s²)) / (e^(−2av/s²) − 1). For a = 1, v =
                // 1, z = 0.5: (0.1353 − 0.3679)/(0.1353 − 1) = 0.269, so P ≈ 0.731. With v = 0,
                // both parts are 0 and the result is NaN.
                double yoso = 1 - ((Math.Exp((-2) * item.a * item.v / (item.s * item.s)) - Math.Exp((-2) * item.a * item.z * item.v / (item.s * item.s))) / (Math.Exp((-2) * item.a * item.v / (item.s * item.s)) - 1));
                string[] ysStr = { item.fileName, item.method, item.label, yoso.ToString() };
                yseitouritsuLst.Add(ysStr);
            }
        }

        private string createPcaString(string fileName, string label)
        {
            string rsStr = string.Empty;
            string fileNamest = string.Empty;
            string label1 = string.Empty;
            string correct = string.Empty;
            string yosoKs = string.Empty;
            string yosoMl = string.Empty;
            string yosoCs = string.Empty;
            string yosoEz = string.Empty;

            // Finds the first observed row for this file and label, then fills the ks, ml, cs and
            // ez columns from predicted rows of the same file whose label matches or whose method
            // is ez; with several matches per method, the last one wins. With no observed match,
            // the empty string is returned and adds nothing to the table.
            foreach (string[] item in seitouritsuLst)
            {
                fileNamest = item[0];
                label1 = item[1];
                correct = item[2];

                if (label != string.Empty && label != label1)
                {
                    continue;
                }

                if (fileNamest == fileName)
                {
                    foreach (string[] yitem in yseitouritsuLst)
                    {
                        if (fileNamest == yitem[0] && (yitem[2] == label || yitem[1] == "ez"))
                        {
                            switch (yitem[1])
                            {
                                case "ks":
                                    yosoKs = yitem[3];
                                    break;
                                case "ml":
                                    yosoMl = yitem[3];
                                    break;
                                case "cs":
                                    yosoCs = yitem[3];
                                    break;
                                case "ez":
                                    yosoEz = yitem[3];
                                    break;
                            }
                        }
                    }
                    string fileName1 = fileName;
                    if (label != string.Empty)
                    {
                        // Labeled rows are named file_label, e.g. s01_1.
                        fileName1 = fileName + "_" + label;
                    }

                    rsStr
                        = PaddingInBytes(fileName1, 21) + "\t"
                        + PaddingInBytes(correct, 21) + "\t"
                        + PaddingInBytes(yosoKs, 21) + "\t"
                        + PaddingInBytes(yosoMl, 21) + "\t"
                        + PaddingInBytes(yosoCs, 21) + "\t"
                        + PaddingInBytes(yosoEz, 21) + "\r\n";

                    break;
                }
                continue;
            }

            return rsStr;
        }

        private bool runExe(string exePath, string command, bool dispMode)
        {
            // エンコードを変換
            Encoding unicodeEncoding = Encoding.Unicode;
            // Round-trips the command through Shift_JIS, so characters without a Shift_JIS form
            // are replaced before being passed as arguments.
            Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
            byte[] tempBytes = unicodeEncoding.GetBytes(command);
            byte[] sjisBytes = Encoding.Convert(unicodeEncoding, sjisEncoding, tempBytes);
            string sjisStr = sjisEncoding.GetString(sjisBytes);

            //ProcessStartInfoオブジェクトを作成
            ProcessStartInfo psInfo = new ProcessStartInfo();
            //起動するファイルのパスを指定
            psInfo.FileName = exePath;
            //コマンドライン引数を指定する
            psInfo.Arguments = sjisStr;
            //ウィンドウを表示しない
            psInfo.CreateNoWindow = true;
            //シェル機能を使用しない
            psInfo.UseShellExecute = false;
            //標準出力をリダイレクトする
            psInfo.RedirectStandardOutput = true;
            //標準エラー出力をリダイレクトする
            psInfo.RedirectStandardError = true;

            //アプリケーションを起動
            System.Diagnostics.Process proc = Process.Start(psInfo);
            //標準エラー出力は非同期で読み捨てる（パイプが詰まらないように）
            proc.BeginErrorReadLine();

            //標準出力された内容を読み取る
            string stdout_str = proc.StandardOutput.ReadToEnd();
            // Standard error is drained asynchronously while standard output is read to its end
            // before waiting, so neither pipe fills up and blocks the child process.
            proc.WaitForExit();
            proc.Close();

            // A run reporting zero CPU time counts as failed. The data file name is cut from the
            // output between the last separator and the last .dat before that text: "...\w\s01.dat
            // ... total CPU time used: 0.0s" gives s01.
            int failedIndex = stdout_str.IndexOf("total CPU time used: 0.0s");
            if (failedIndex >= 0)
            {
                int datIndex = stdout_str.LastIndexOf(".dat", failedIndex);
                int separatorIndex = stdout_str.LastIndexOf(Path.DirectorySeparatorChar, datIndex);
                string fileName = stdout_str.Substring(separatorIndex + 1, datIndex - separatorIndex - 1);
                setErrorLog(fileName, "fastdmの推定に失敗しました");
                return false;
            }

            // Any other output counts as success.
            return true;
        }

        private outFile getPlotFileName(string outPath, string depend)
        {
            // Maps an out path to plot naming by the first method suffix it contains:
            // C:\w\s01_cs.out gives path C:\w\s01 and extension _cs.txt. An _ez.out path matches
            // none, so both fields stay empty.
            outFile outpathStr;
            outpathStr.path = string.Empty;
            outpathStr.extension = string.Empty;

            string[] outExtension = { "_ks.out", "_ml.out", "_cs.out" };
            string[] plotExtension = { "_ks.txt", "_ml.txt", "_cs.txt" };
            int i = 0;
            foreach (string item in outExtension)
            {
                if (outPath.Contains(item))
                {
                    outpathStr.path = outPath.Replace(item, "");
                    outpathStr.extension = plotExtension[i];
                    break;
                }
                i++;
            }

            return outpathStr;
        }

        /// <summary>
        /// Holds a bare data-file name and its distinct condition labels; label is null in a
        /// default value, which getSeitouritsuValue tests.
        /// </summary>
        private struct output
        {
            public string fileName;
            public List<string> label;
        }

        /// <summary>
        /// Holds the inputs for one predicted accuracy: file, label, method name ks, ml, cs or ez,
        /// and the model values a, relative start z, v and s.
        /// </summary>
        private struct seitouritsu
        {
            public string fileName;
            public string label;
            public string method;
            public double a;
            public double z;
            public double v;
            public double s;
        }

        private void tbLoad_TextChanged(object sender, EventArgs e)
        {
            // Keeps the save name equal to the load name on every edit, including the "*" pattern.
            this.tbSave.Text = this.tbLoad.Text;
        }

        private void btnGraphCreate_Click(object sender, EventArgs e)
        {
            // Opens graph forms for each .dat file matched by tbLoad, and files rejected by
            // checkOkCreateGraph go to the error list instead. With no matching file at all, 0
            // equals 0 and the all-failed summary is shown.
            List<string> plotstr = new List<string>();
            string[] list = System.IO.Directory.GetFiles(plotpath, tbLoad.Text + ".dat");
            plotstr.AddRange(list);
            int err = 0;
            foreach (string item in plotstr)
            {
                string fileName = item.Replace(plotpath, "").Replace(".dat", "");

                string[] errStrs = checkOkCreateGraph(item, 1);
                if (errStrs != null)
                {
                    lvErrorLog.Items.Add(new ListViewItem(errStrs));
                    err++;
                }
                else
                {
                    this.dispGraph(fileName);
                }
            }

            string str1;
            string str2;
            if (plotstr.Count() == err)
            {
                //失敗パターン
                str1 = "全データのグラフ化に失敗しました。" + "\r\n" + "パラメータ・実験条件を確認し、再実行してください。";
                str2 = "グラフ化失敗";
            }
            else if (err > 0)
            {
                //部分失敗
                str1 = err + "件のデータを除き、グラフ化が完了しました。";
                str2 = "グラフ化成功（" + err + "件失敗）";
            }
            else
            {
                //成功
                str1 = "グラフ化が完了しました。";
                str2 = "グラフ化完了";
            }
            System.Windows.Forms.MessageBox.Show(str1, str2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        public void dispGraph(string fileName)
        {
            // With labels, one cumulative-distribution form opens per label, given plot files
            // named file_label_method.txt and the file-wide .out paths. Without labels, a single
            // form opens with the literal label なし and file_method.txt plot names.
            if (getOutputLabel(fileName))
            {
                foreach (output item in outputLst)
                {
                    if (item.fileName == fileName)
                    {
                        foreach (string label in item.label)
                        {
                            frmGraph fg = new frmGraph();
                            fg.Text = fileName + "_" + label + " 累積確率分布図";
                            fg.folderPath = plotpath;
                            fg.fileName = fileName;
                            fg.label = label;
                            fg.ctlFileNameLst = ctlFileNameLst;
                            fg.logFilePath = plotpath + tbLog.Text + ".log";
                            fg.ksPlotFilePath = getPlotFileNameList(fileName, "_" + label + "_ks.txt", cbKs);
                            fg.mlPlotFilePath = getPlotFileNameList(fileName, "_" + label + "_ml.txt", cbMl);
                            fg.csPlotFilePath = getPlotFileNameList(fileName, "_" + label + "_cs.txt", cbCs);
                            fg.ksOutFilePath = getOutFileName(fileName, "_ks.out", cbKs);
                            fg.mlOutFilePath = getOutFileName(fileName, "_ml.out", cbMl);
                            fg.csOutFilePath = getOutFileName(fileName, "_cs.out", cbCs);
                            fg.ezOutFilePath = getEzOutFileName(fileName + "_" + label);
                            fg.ezPlotFilePath = getEzPlotFileName(fileName + "_" + label);
                            fg.Show();
                        }
                    }
                }
            }
            else
            {
                frmGraph fg = new frmGraph();
                fg.Text = fileName + " 累積確率分布図";
                fg.folderPath = plotpath;
                fg.fileName = fileName;
                fg.label = "なし";
                fg.ctlFileNameLst = ctlFileNameLst;
                fg.logFilePath = plotpath + tbLog.Text + ".log";
                fg.ksPlotFilePath = getPlotFileNameList(fileName, "_ks.txt", cbKs);
                fg.mlPlotFilePath = getPlotFileNameList(fileName, "_ml.txt", cbMl);
                fg.csPlotFilePath = getPlotFileNameList(fileName, "_cs.txt", cbCs);
                fg.ksOutFilePath = getOutFileName(fileName, "_ks.out", cbKs);
                fg.mlOutFilePath = getOutFileName(fileName, "_ml.out", cbMl);
                fg.csOutFilePath = getOutFileName(fileName, "_cs.out", cbCs);
                fg.ezOutFilePath = getEzOutFileName(fileName);
                fg.ezPlotFilePath = getEzPlotFileName(fileName);
                fg.Show();
            }
        }

        private string[] checkOkCreateGraph(string datPath, int graphState)
        {
            // Returns null when the data file's bare name is among those listed by checkGraphFile,
            // else a three-column error row. graphState 1 selects messages about cumulative
            // distribution charts and 2 about accuracy scatter plots; the labelled-file message is
            // used when retsuNum is 2, the other otherwise.
            string[] errStrs = null;
            string datName = datPath.Replace(plotpath, "").Replace(".dat", "");
            bool flg = false;
            foreach (string item in graphFileNameLst)
            {
                if (item == datName)
                {
                    flg = true;
                    break;
                }
            }

            string labelErr = string.Empty;
            string nolabelErr = string.Empty;
            if (graphState == 1)
            {
                labelErr = "ラベルを指定したデータファイルのため、【depends】が設定されていない場合は累積確率分布図を作成できません。";
                nolabelErr = "ラベルを指定していないデータファイルのため、【depends】が設定されている場合は累積確率分布図を作成できません。";
            }
            else if (graphState == 2)
            {
                labelErr = "ラベルを指定したデータファイルのため、【depends】が設定されていない場合は正答率散布図を作成できません。";
                nolabelErr = "ラベルを指定していないデータファイルのため、【depends】が設定されている場合は正答率散布図を作成できません。";
            }
            if (!flg)
            {
                if (retsuNum == 2)
                {
                    errStrs = new string[] { datPath.Replace(plotpath, ""), labelErr, datPath };
                }
                else
                {
                    errStrs = new string[] { datPath.Replace(plotpath, ""), nolabelErr, datPath };
                }
                return errStrs;
            }
            return errStrs;
        }

        private bool getOutputLabel(string fileName)
        {
            // True as soon as outputLst holds an entry for the file, meaning labels were found in
            // its .out files; an empty list gives false.
            bool label = false;
            foreach (output item in outputLst)
            {
                if (item.fileName == fileName)
                {
                    label = true;
                    break;
                }
                else
                {
                    label = false;
                }
            }
            return label;
        }

        private string getOutFileName(string outFileName, string method, CheckBox cb)
        {
            // Looks up a full out path by bare name, e.g. s01 + _ks.out, only when the method's
            // checkbox is checked; otherwise, or with no match, it returns the empty string.
            string rsStr = string.Empty;
            string fn = outFileName + method;
            if (cb.Checked)
            {
                foreach (string item in outFileNameLst)
                {
                    string outName = item.Replace(plotpath, "");
                    if (outName == fn)
                    {
                        rsStr = item;
                        break;
                    }
                }
            }
            return rsStr;
        }

        private string getEzOutFileName(string outFileName)
        {
            // Does the same lookup in the EZ list, gated on cbKs, so with ks unchecked the EZ out
            // path is always empty.
            string rsStr = string.Empty;
            string fn = outFileName + "_ez.out";
            if (cbKs.Checked)
            {
                foreach (string item in ezOutFileNameLst)
                {
                    string outName = item.Replace(plotpath, "");
                    if (outName == fn)
                    {
                        rsStr = item;
                        break;
                    }
                }
            }
            return rsStr;
        }

        private List<string> getPlotFileNameList(string txtFileName, string method, CheckBox cb)
        {
            // Returns at most one matching plot path wrapped in a list, or an empty list.
            List<string> rsList = new List<string>();
            rsList.Clear();
            string fn = txtFileName + method;
            if (cb.Checked)
            {
                foreach (string item in plotFileNameLst)
                {
                    string txtName = item.Replace(plotpath, "");
                    if (txtName == fn)
                    {
                        rsList.Add(item);
                        break;
                    }
                }
            }
            return rsList;
        }

        private string getEzPlotFileName(string txtFileName)
        {
            string rsStr = string.Empty;
            // Does the EZ plot lookup, also gated on cbKs, using the upper-case _EZ.txt suffix
            // under which the plot was requested.
            string fn = txtFileName + "_EZ.txt";
            if (cbKs.Checked)
            {
                foreach (string item in ezPlotFileNameLst)
                {
                    string txtName = item.Replace(plotpath, "");
                    if (txtName == fn)
                    {
                        rsStr = item;
                        break;
                    }
                }
            }
            return rsStr;
        }

        private void cbKs_CheckedChanged(object sender, EventArgs e)
        {
            // All three method boxes share selectMethodCheck, so the hints and btnExe's state
            // follow the current set.
            this.selectMethodCheck();
        }

        private void cbMl_CheckedChanged(object sender, EventArgs e)
        {
            this.selectMethodCheck();
        }

        private void cbCs_CheckedChanged(object sender, EventArgs e)
        {
            this.selectMethodCheck();
        }

        private void selectMethodCheck()
        {
            // Builds the extension hints from the checked methods, joined by a full-width space,
            // comma and space. The .out hint always ends with _ez.out. The .ctl hint loses its
            // last two characters, the trailing comma and space, so ks alone gives _ks.ctl
            // followed by one full-width space.
            string outExStr = string.Empty;
            string ctlExStr = string.Empty;
            if (cbKs.Checked)
            {
                outExStr = "_ks.out" + "\u3000" + "，" + "\u3000";
                ctlExStr = "_ks.ctl" + "\u3000" + "，" + "\u3000";
            }
            if (cbMl.Checked)
            {
                outExStr += "_ml.out" + "\u3000" + "，" + "\u3000";
                ctlExStr += "_ml.ctl" + "\u3000" + "，" + "\u3000";
            }
            if (cbCs.Checked)
            {
                outExStr += "_cs.out" + "\u3000" + "，" + "\u3000";
                ctlExStr += "_cs.ctl" + "\u3000" + "，" + "\u3000";
            }
            // With no method checked, an error is shown, btnExe is disabled and both hints fall
            // back to the bare extensions.
            if (!cbKs.Checked && !cbMl.Checked && !cbCs.Checked)
            {
                System.Windows.Forms.MessageBox.Show("methodが選択されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.btnExe.Enabled = false;
                this.lblCtlExtension.Text = "";
                this.lblSaveExtension.Text = ".out";
                this.lblCtlExtension.Text = ".ctl";
                return;
            }
            else
            {
                this.btnExe.Enabled = true;
            }
            outExStr += "_ez.out";
            ctlExStr = ctlExStr.Substring(0, ctlExStr.Length - 2);
            this.lblSaveExtension.Text = outExStr;
            this.lblCtlExtension.Text = ctlExStr;
        }

        public void dispSeitouritsuGraph()
        {
            // Needs ks or ml checked. Builds "file\tlabel1,label2" strings from outputLst, logs
            // data files that fail checkOkCreateGraph with graphState 2, and gathers the distinct
            // labels of all files. Then one frmSeitouritsu opens per checked method and label: ks
            // and ml with labels 1 and 2 open four forms, and without labels one form per method
            // is labelled なし.
            if (!cbKs.Checked && !cbMl.Checked)
            {
                MessageBox.Show("methodで ks あるいは ml が選択されていない場合、正答率散布図を作成できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CheckBox[] cb = { cbKs, cbMl, cbCs };
            List<string> selectedMethod = new List<string>();
            for (int i = 0; i < cb.Count(); i++)
            {
                if (cb[i].Checked)
                {
                    selectedMethod.Add(cb[i].Text);
                }
            }

            List<string> outputStrLst = new List<string>();
            foreach (output item in outputLst)
            {
                string outName = item.fileName;
                string label = string.Empty;
                foreach (string labelem in item.label)
                {
                    label = label + labelem + ",";
                }
                // Drops the trailing comma, e.g. "1,2," becomes "1,2".
                label = label.Substring(0, label.Length - 1);
                outputStrLst.Add(outName + "\t" + label);
            }

            string[] plotstr = System.IO.Directory.GetFiles(plotpath, tbLoad.Text + ".dat");
            int j;
            for (j = 0; j < plotstr.Count(); j++)
            {
                string[] errStrs = checkOkCreateGraph(plotstr[j], 2);
                if (errStrs != null)
                {
                    lvErrorLog.Items.Add(new ListViewItem(errStrs));
                }
            }

            List<string> labelAllLst = new List<string>();
            foreach (string outputStr in outputStrLst)
            {
                string[] splitOutputStr = outputStr.Split(new char[] { '\t' });
                string[] saveLabel = splitOutputStr[1].Split(new char[] { ',' });
                for (int i = 0; i < saveLabel.Count(); i++)
                {
                    if (!labelAllLst.Contains(saveLabel[i]))
                    {
                        labelAllLst.Add(saveLabel[i]);
                    }
                }
            }

            foreach (string method in selectedMethod)
            {
                if (labelAllLst.Count > 0)
                {
                    foreach (string label in labelAllLst)
                    {
                        frmSeitouritsu fs = new frmSeitouritsu();
                        fs.method = method;
                        fs.label = label;
                        fs.retsuNum = this.retsuNum;
                        fs.folderPath = plotpath;
                        fs.ctlFileNameLst = ctlFileNameLst;
                        fs.pcaFilePath = pcaFilePath;
                        fs.logFilePath = plotpath + tbLog.Text + ".log";
                        fs.graphFileNameLst = graphFileNameLst;
                        fs.outputStrLst = outputStrLst;
                        fs.outFilePathLst = outFileNameLst;
                        fs.plotFilePathLst = plotFileNameLst;
                        fs.ezOutFilePathLst = ezOutFileNameLst;
                        fs.ezPlotFilePathLst = ezPlotFileNameLst;
                        fs.Show();
                    }
                }
                else
                {
                    frmSeitouritsu fs = new frmSeitouritsu();
                    fs.method = method;
                    fs.label = "なし";
                    fs.retsuNum = this.retsuNum;
                    fs.folderPath = plotpath;
                    fs.ctlFileNameLst = ctlFileNameLst;
                    fs.pcaFilePath = pcaFilePath;
                    fs.logFilePath = plotpath + tbLog.Text + ".log";
                    fs.graphFileNameLst = graphFileNameLst;
                    fs.outputStrLst = outputStrLst;
                    fs.outFilePathLst = outFileNameLst;
                    fs.plotFilePathLst = plotFileNameLst;
                    fs.ezOutFilePathLst = ezOutFileNameLst;
                    fs.ezPlotFilePathLst = ezPlotFileNameLst;
                    fs.Show();
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Returns the window to its starting state: result lists are cleared and the step
            // buttons are hidden, with only btnExe enabled.
            ctlFileNameLst.Clear();
            outFileNameLst.Clear();
            ezOutFileNameLst.Clear();
            plotFileNameLst.Clear();
            ezPlotFileNameLst.Clear();
            ksPlotFilePath.Clear();
            mlPlotFilePath.Clear();
            csPlotFilePath.Clear();
            ezPlotFilePath.Clear();
            ksOutFilePath.Clear();
            mlOutFilePath.Clear();
            csOutFilePath.Clear();
            ezOutFilePath.Clear();
            outputLst.Clear();
            yosokuSeitouritsuLst.Clear();

            this.btnExe.Enabled = true;
            this.lblCtlToFastdm.ForeColor = System.Drawing.Color.DarkGray;
            this.btnFastdm.Enabled = false;
            this.lblFastdmToPlot.ForeColor = System.Drawing.Color.DarkGray;
            this.btnPlot.Enabled = false;

            // Every parameter control is reinitialized, the no-condition format is chosen and
            // precision index 2 restores the text 3.
            param_a.initialization();
            param_zr.initialization();
            param_v.initialization();
            param_t0.initialization();
            param_szr.initialization();
            param_sv.initialization();
            param_st0.initialization();
            param_d.initialization();
            this.rbNashi.Checked = true;
            this.rbAri1.Checked = false;
            this.rbAri2.Checked = false;
            this.cb_precision.SelectedIndex = 2;
            // Setting a checkbox to a new value fires selectMethodCheck; the fixed hint texts
            // assigned next then overwrite whatever it wrote.
            this.cbKs.Checked = true;
            this.cbMl.Checked = true;
            this.cbCs.Checked = false;
            this.lblSaveExtension.Text = "_ks.out" + "\u3000" + "，" + "\u3000" + "_ml.out" + "\u3000" + "，" + "\u3000" + "_ez.out";
            this.lblCtlExtension.Text = "_ks.ctl" + "\u3000" + "，" + "\u3000" + "_ml.ctl";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            // The folder dialog reopens at the documents folder; clearing tbFolder and setting
            // tbLoad to "*" also resets tbSave.
            this.folderBrowserDialog.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.tbFolder.Text = string.Empty;
            this.tbLoad.Text = "*";
            this.tbLog.Text = string.Empty;
            this.tbCtlFileName.Text = "experiment";
            this.btnExe.Visible = false;

            this.btnFastdm.Visible = false;

            this.btnPlot.Visible = false;
            this.lblCtlToFastdm.Visible = false;
            this.lblFastdmToPlot.Visible = false;

            this.lvErrorLog.Items.Clear();
            this.lvErrorLog.Visible = false;
        }

        private void lvErrorLog_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts on the right button only, and only when a row is already selected.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            if (lvErrorLog.SelectedItems.Count == 0)
            {
                return;
            }

            // ｸﾘｯｸした行番号を取得
            int rtnCnt = lvErrorLog.SelectedItems[0].Index;

            // A new context menu is built on each click. It is headed by the row's file name and
            // has one item that copies the row's path.
            ContextMenuStrip menuStrip = new ContextMenuStrip();

            menuStrip.Items.Clear();
            //メニューにタイトルを追加する
            ToolStripMenuItem toolMenu = new ToolStripMenuItem();
            toolMenu.Name = "ID";
            toolMenu.Text = lvErrorLog.Items[rtnCnt].SubItems[0].Text;
            toolMenu.Font = new Font("メイリオ", 9, FontStyle.Bold);
            menuStrip.Items.Add(toolMenu);

            //メニューに「パスをコピー」を追加する
            toolMenu = new ToolStripMenuItem();
            toolMenu.Name = "PathCopy";
            toolMenu.Text = "ファイルパスをコピー";
            toolMenu.Font = new Font("メイリオ", 9, FontStyle.Regular);
            menuStrip.Items.Add(toolMenu);

            // ｲﾍﾞﾝﾄ追加
            menuStrip.ItemClicked += new ToolStripItemClickedEventHandler(cmsRightClick_ItemClicked);

            // 右ｸﾘｯｸしたﾎﾟｲﾝﾄの座標にｺﾝﾃｷｽﾄﾒﾆｭｰを表示
            menuStrip.Show(System.Windows.Forms.Control.MousePosition);
        }

        private void cmsRightClick_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem toolItem = e.ClickedItem;
            // Only the copy item acts; the title item named ID does nothing when clicked. Column
            // index 2 holds the full path.
            if (toolItem.Name == "PathCopy")
            {
                int rtnCnt = lvErrorLog.SelectedItems[0].Index; ;
                string pathStr = lvErrorLog.Items[rtnCnt].SubItems[2].Text;
                Clipboard.SetText(pathStr);
            }
        }

        private string[] splitInTabOrSpace(string value)
        {
            // Tabs take precedence: if a tab is present only tabs separate fields, so spaces
            // inside a field are kept; otherwise runs of spaces separate fields. Empty fields are
            // dropped, so "1  0.53" gives [1, 0.53] and an empty line gives no fields, which
            // callers skip through their count check.
            string[] list = new string[] { value };
            if (value.Contains('\t'))
            {
                list = value.Split(new char[] { '\t' });
            }
            else if (value.Contains(' '))
            {
                Regex r = new Regex(" +");
                list = r.Split(value);
            }
            List<string> slist = new List<string>();
            slist.AddRange(list);
            slist.RemoveAll(s => s == "");
            list = slist.ToArray();
            return list;
        }

        private void rbNashi_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared, so each radio handler acts
            // only for the button that became checked; the no-condition button passes an empty
            // list.
            if (!this.rbNashi.Checked)
            {
                return;
            }
            List<string> list = new List<string>();
            list.Clear();
            this.setConditions(list);
        }

        private void rbAri1_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbAri1.Checked)
            {
                return;
            }
            List<string> list = new List<string>();
            list.Clear();
            list.Add("condition");
            this.setConditions(list);
        }

        private void rbAri2_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbAri2.Checked)
            {
                return;
            }
            List<string> list = new List<string>();
            list.Clear();
            // Two conditions offer each column alone or both together as the choices for a depends
            // parameter.
            list.Add("condition1");
            list.Add("condition2");
            list.Add("condition1 condition2");
            this.setConditions(list);
        }

        private void setConditions(List<string> itemList)
        {
            // Gives the same choice list to all eight parameter controls.
            this.param_a.setCondition(itemList);
            this.param_zr.setCondition(itemList);
            this.param_v.setCondition(itemList);
            this.param_t0.setCondition(itemList);
            this.param_szr.setCondition(itemList);
            this.param_sv.setCondition(itemList);
            this.param_st0.setCondition(itemList);
            this.param_d.setCondition(itemList);
        }
    }
} // namespace paraset1
