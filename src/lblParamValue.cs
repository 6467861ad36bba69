/*
 * A WinForms user control that shows a fixed column of caption and value label pairs: method,
 * precision, a, zr, v, t0, szr, sv, st0 and d. The constructor builds every label through
 * InitializeComponent. Callers then push display strings in through the set…Value methods. Each of
 * these overwrites one value label's Text as given, with no parsing, formatting or validation.
 * Captions are bold at x=3 and values are regular at x=57, with rows spaced 16 pixels apart from
 * y=1 down to y=145.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace paraset1
{
    /// <summary>
    /// lblParamValue UserControl.
    /// </summary>
    public class lblParamValue : System.Windows.Forms.UserControl
    {
        #region プロパティ

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblMethod;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblMethodValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblAValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblA;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblZrValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblZr;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblVValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblV;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblT0Value;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblT0;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSzrValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSzr;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSvValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSv;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSt0Value;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblSt0;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblDValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// Value label for the precision row at (57,17). It is only 15 pixels wide and its size is
        /// fixed, so text wider than roughly one or two characters is not shown in full.
        /// </summary>
        private Label lblPrecisionValue;
        /// <summary>
        /// Bold caption for the second row, placed at (3,17) with a width of 50 pixels so the whole
        /// word fits before the value column at x=57.
        /// </summary>
        private Label lblPrecision;
        /// <summary>
        /// Container for designer components. No shown code assigns it, so the null check in
        /// Dispose is what stops disposal from throwing on it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
        #region コンストラクタ・デストラクタ

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	コンストラクタ。

        /// </summary>
        public lblParamValue()
        {
            // This must run before any set…Value call, because the setters dereference label
            // fields that stay null until this method creates them.
            InitializeComponent();
        }

        #endregion
        #region 状態取得・設定

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	計算手法Valueラベルに表示する値を受け取る。<br/>
        /// 
        /// 計算手法の状態を変更する。

        /// </summary>
        /// <param name="value">
        /// 計算手法状態
        /// </param>
        public void setMethodValue(string value)
        {
            // Replaces the designer placeholder "ks" in the 20-pixel-wide method value label. Like
            // every setter here, it changes a control's property, so it belongs on the thread that
            // created the control.
            this.lblMethodValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	方式Valueラベル（数値指定の有効数字）に表示する値を受け取る。<br/>
        /// 
        /// 方式の状態を変更する。

        /// </summary>
        /// <param name="value">
        /// 方式状態
        /// </param>
        public void setPrecisionValue(string value)
        {
            // The string is shown exactly as passed, so the caller decides its digits. Given the
            // 15-pixel width, a value such as "12" may already be clipped.
            this.lblPrecisionValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	aValueラベルに表示する値を受け取る。<br/>
        /// 
        /// aの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// a状態
        /// </param>
        public void setAValue(string value)
        {
            // Replaces the placeholder "123456789" in the first 65-pixel value row at y=33. Each
            // numeric row starts with that same placeholder and keeps it until its setter is
            // called.
            this.lblAValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	zrValueラベルに表示する値を受け取る。<br/>
        /// 
        /// zrの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// zr状態
        /// </param>
        public void setZrValue(string value)
        {
            // The zr value sits at y=49, one 16-pixel row below a (33+16).
            this.lblZrValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	vValueラベルに表示する値を受け取る。<br/>
        /// 
        /// vの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// v状態
        /// </param>
        public void setVValue(string value)
        {
            // The v value sits at y=65, which is 49+16.
            this.lblVValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	t0Valueラベルに表示する値を受け取る。<br/>
        /// 
        /// t0の状態を変更する。

        /// </summary>
        /// <param name="value">
        /// t0状態
        /// </param>
        public void setT0Value(string value)
        {
            // The t0 value sits at y=81, which is 65+16.
            this.lblT0Value.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	szrValueラベルに表示する値を受け取る。<br/>
        /// 
        /// szrの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// szr状態
        /// </param>
        public void setSzrValue(string value)
        {
            // The szr value sits at y=97, which is 81+16. Its caption is 25 pixels wide because
            // its text is three characters long.
            this.lblSzrValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	svValueラベルに表示する値を受け取る。<br/>
        /// 
        /// svの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// sv状態
        /// </param>
        public void setSvValue(string value)
        {
            // The sv value sits at y=113, which is 97+16.
            this.lblSvValue.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	st0Valueラベルに表示する値を受け取る。<br/>
        /// 
        /// st0の状態を変更する。

        /// </summary>
        /// <param name="value">
        /// st0状態
        /// </param>
        public void setSt0Value(string value)
        {
            // The st0 value sits at y=129, which is 113+16.
            this.lblSt0Value.Text = value;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	dValueラベルに表示する値を受け取る。<br/>
        /// 
        /// dの状態を変更する。

        /// </summary>
        /// <param name="value">
        /// d状態
        /// </param>
        public void setDValue(string value)
        {
            // The d value is the last row. It sits at y=145 and ends at 161 (145+16), which is
            // inside the control's 164-pixel height. A new row would need the control to grow by
            // 16 pixels.
            this.lblDValue.Text = value;
        }

        #endregion
        #region 製作者追加メソッド (プロトタイプで実装されているもの)

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblAValue

        /// </summary>
        private void lblAValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblZr

        /// </summary>
        private void lblZr_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblZrValue

        /// </summary>
        private void lblZrValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblV

        /// </summary>
        private void lblV_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblVValue

        /// </summary>
        private void lblVValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblT0

        /// </summary>
        private void lblT0_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblT0Value

        /// </summary>
        private void lblT0Value_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSzr

        /// </summary>
        private void lblSzr_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSzrValue

        /// </summary>
        private void lblSzrValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSv

        /// </summary>
        private void lblSv_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSvValue

        /// </summary>
        private void lblSvValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSt0

        /// </summary>
        private void lblSt0_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblSt0Value

        /// </summary>
        private void lblSt0Value_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblD

        /// </summary>
        private void lblD_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblDValue

        /// </summary>
        private void lblDValue_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblFormat

        /// </summary>
        private void lblFormat_Click(object sender, EventArgs e)
        {
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ lblFormatValue

        /// </summary>
        private void lblFormatValue_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region 以下はクラス記述コードではありません!
        #region コンポーネント デザイナで生成されたコード


        /// <summary>
        /// Designer disposal pattern. disposing is true when called through Dispose() and false
        /// from a finalizer, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on the managed path and only when it was
            // created.
            if (disposing && (components != null))
            {
                // Disposes anything the designer registered in the container. Child labels are not
                // in it; they are owned through the Controls collection instead.
                components.Dispose();
            }
            // The base UserControl disposal also releases child controls added to Controls, which
            // covers every label created in InitializeComponent.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ生成コード

        /// <summary>
        /// Creates all twenty labels, sets their fonts, positions, sizes and placeholder texts, and
        /// wires the click handlers. It then adds the labels to Controls inside a
        /// SuspendLayout/ResumeLayout pair, so layout is not recalculated after each individual
        /// change. The order of the Controls.Add calls sets z-order, with the first label added on
        /// top; the labels do not overlap, so it has no visible effect. AutoScaleMode.Font together
        /// with the 6×12 base dimensions rescales the fixed pixel grid when the runtime font
        /// differs. ResumeLayout(false) skips an immediate layout pass. The TabIndex values pair
        /// each caption with the value that follows it, with precision at 20 and 21.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMethod = new System.Windows.Forms.Label();
            this.lblMethodValue = new System.Windows.Forms.Label();
            this.lblAValue = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.lblZrValue = new System.Windows.Forms.Label();
            this.lblZr = new System.Windows.Forms.Label();
            this.lblVValue = new System.Windows.Forms.Label();
            this.lblV = new System.Windows.Forms.Label();
            this.lblT0Value = new System.Windows.Forms.Label();
            this.lblT0 = new System.Windows.Forms.Label();
            this.lblSzrValue = new System.Windows.Forms.Label();
            this.lblSzr = new System.Windows.Forms.Label();
            this.lblSvValue = new System.Windows.Forms.Label();
            this.lblSv = new System.Windows.Forms.Label();
            this.lblSt0Value = new System.Windows.Forms.Label();
            this.lblSt0 = new System.Windows.Forms.Label();
            this.lblDValue = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.lblPrecisionValue = new System.Windows.Forms.Label();
            this.lblPrecision = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMethod
            // 
            this.lblMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblMethod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMethod.Location = new System.Drawing.Point(3, 1);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(50, 16);
            this.lblMethod.TabIndex = 0;
            this.lblMethod.Text = "method";
            // 
            // lblMethodValue
            // 
            this.lblMethodValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMethodValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMethodValue.Location = new System.Drawing.Point(57, 1);
            this.lblMethodValue.Name = "lblMethodValue";
            this.lblMethodValue.Size = new System.Drawing.Size(20, 16);
            this.lblMethodValue.TabIndex = 1;
            this.lblMethodValue.Text = "ks";
            // 
            // lblAValue
            // 
            this.lblAValue.BackColor = System.Drawing.Color.Transparent;
            this.lblAValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAValue.Location = new System.Drawing.Point(57, 33);
            this.lblAValue.Name = "lblAValue";
            this.lblAValue.Size = new System.Drawing.Size(65, 16);
            this.lblAValue.TabIndex = 3;
            this.lblAValue.Text = "123456789";
            this.lblAValue.Click += new System.EventHandler(this.lblAValue_Click);
            // 
            // lblA
            // 
            this.lblA.BackColor = System.Drawing.Color.Transparent;
            this.lblA.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblA.Location = new System.Drawing.Point(3, 33);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(20, 16);
            this.lblA.TabIndex = 2;
            this.lblA.Text = "a";
            // 
            // lblZrValue
            // 
            this.lblZrValue.BackColor = System.Drawing.Color.Transparent;
            this.lblZrValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZrValue.Location = new System.Drawing.Point(57, 49);
            this.lblZrValue.Name = "lblZrValue";
            this.lblZrValue.Size = new System.Drawing.Size(65, 16);
            this.lblZrValue.TabIndex = 5;
            this.lblZrValue.Text = "123456789";
            this.lblZrValue.Click += new System.EventHandler(this.lblZrValue_Click);
            // 
            // lblZr
            // 
            this.lblZr.BackColor = System.Drawing.Color.Transparent;
            this.lblZr.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZr.Location = new System.Drawing.Point(3, 49);
            this.lblZr.Name = "lblZr";
            this.lblZr.Size = new System.Drawing.Size(20, 16);
            this.lblZr.TabIndex = 4;
            this.lblZr.Text = "zr";
            this.lblZr.Click += new System.EventHandler(this.lblZr_Click);
            // 
            // lblVValue
            // 
            this.lblVValue.BackColor = System.Drawing.Color.Transparent;
            this.lblVValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVValue.Location = new System.Drawing.Point(57, 65);
            this.lblVValue.Name = "lblVValue";
            this.lblVValue.Size = new System.Drawing.Size(65, 16);
            this.lblVValue.TabIndex = 7;
            this.lblVValue.Text = "123456789";
            this.lblVValue.Click += new System.EventHandler(this.lblVValue_Click);
            // 
            // lblV
            // 
            this.lblV.BackColor = System.Drawing.Color.Transparent;
            this.lblV.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblV.Location = new System.Drawing.Point(3, 65);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(20, 16);
            this.lblV.TabIndex = 6;
            this.lblV.Text = "v";
            this.lblV.Click += new System.EventHandler(this.lblV_Click);
            // 
            // lblT0Value
            // 
            this.lblT0Value.BackColor = System.Drawing.Color.Transparent;
            this.lblT0Value.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblT0Value.Location = new System.Drawing.Point(57, 81);
            this.lblT0Value.Name = "lblT0Value";
            this.lblT0Value.Size = new System.Drawing.Size(65, 16);
            this.lblT0Value.TabIndex = 9;
            this.lblT0Value.Text = "123456789";
            this.lblT0Value.Click += new System.EventHandler(this.lblT0Value_Click);
            // 
            // lblT0
            // 
            this.lblT0.BackColor = System.Drawing.Color.Transparent;
            this.lblT0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblT0.Location = new System.Drawing.Point(3, 81);
            this.lblT0.Name = "lblT0";
            this.lblT0.Size = new System.Drawing.Size(20, 16);
            this.lblT0.TabIndex = 8;
            this.lblT0.Text = "t0";
            this.lblT0.Click += new System.EventHandler(this.lblT0_Click);
            // 
            // lblSzrValue
            // 
            this.lblSzrValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSzrValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSzrValue.Location = new System.Drawing.Point(57, 97);
            this.lblSzrValue.Name = "lblSzrValue";
            this.lblSzrValue.Size = new System.Drawing.Size(65, 16);
            this.lblSzrValue.TabIndex = 11;
            this.lblSzrValue.Text = "123456789";
            this.lblSzrValue.Click += new System.EventHandler(this.lblSzrValue_Click);
            // 
            // lblSzr
            // 
            this.lblSzr.BackColor = System.Drawing.Color.Transparent;
            this.lblSzr.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSzr.Location = new System.Drawing.Point(3, 97);
            this.lblSzr.Name = "lblSzr";
            this.lblSzr.Size = new System.Drawing.Size(25, 16);
            this.lblSzr.TabIndex = 10;
            this.lblSzr.Text = "szr";
            this.lblSzr.Click += new System.EventHandler(this.lblSzr_Click);
            // 
            // lblSvValue
            // 
            this.lblSvValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSvValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSvValue.Location = new System.Drawing.Point(57, 113);
            this.lblSvValue.Name = "lblSvValue";
            this.lblSvValue.Size = new System.Drawing.Size(65, 16);
            this.lblSvValue.TabIndex = 13;
            this.lblSvValue.Text = "123456789";
            this.lblSvValue.Click += new System.EventHandler(this.lblSvValue_Click);
            // 
            // lblSv
            // 
            this.lblSv.BackColor = System.Drawing.Color.Transparent;
            this.lblSv.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSv.Location = new System.Drawing.Point(3, 113);
            this.lblSv.Name = "lblSv";
            this.lblSv.Size = new System.Drawing.Size(20, 16);
            this.lblSv.TabIndex = 12;
            this.lblSv.Text = "sv";
            this.lblSv.Click += new System.EventHandler(this.lblSv_Click);
            // 
            // lblSt0Value
            // 
            this.lblSt0Value.BackColor = System.Drawing.Color.Transparent;
            this.lblSt0Value.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSt0Value.Location = new System.Drawing.Point(57, 129);
            this.lblSt0Value.Name = "lblSt0Value";
            this.lblSt0Value.Size = new System.Drawing.Size(65, 16);
            this.lblSt0Value.TabIndex = 15;
            this.lblSt0Value.Text = "123456789";
            this.lblSt0Value.Click += new System.EventHandler(this.lblSt0Value_Click);
            // 
            // lblSt0
            // 
            this.lblSt0.BackColor = System.Drawing.Color.Transparent;
            this.lblSt0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSt0.Location = new System.Drawing.Point(3, 129);
            this.lblSt0.Name = "lblSt0";
            this.lblSt0.Size = new System.Drawing.Size(24, 16);
            this.lblSt0.TabIndex = 14;
            this.lblSt0.Text = "st0";
            this.lblSt0.Click += new System.EventHandler(this.lblSt0_Click);
            // 
            // lblDValue
            // 
            this.lblDValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDValue.Location = new System.Drawing.Point(57, 145);
            this.lblDValue.Name = "lblDValue";
            this.lblDValue.Size = new System.Drawing.Size(65, 16);
            this.lblDValue.TabIndex = 17;
            this.lblDValue.Text = "123456789";
            this.lblDValue.Click += new System.EventHandler(this.lblDValue_Click);
            // 
            // lblD
            // 
            this.lblD.BackColor = System.Drawing.Color.Transparent;
            this.lblD.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblD.Location = new System.Drawing.Point(3, 145);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(20, 16);
            this.lblD.TabIndex = 16;
            this.lblD.Text = "d";
            this.lblD.Click += new System.EventHandler(this.lblD_Click);
            // 
            // lblPrecisionValue
            // 
            this.lblPrecisionValue.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecisionValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrecisionValue.Location = new System.Drawing.Point(57, 17);
            this.lblPrecisionValue.Name = "lblPrecisionValue";
            this.lblPrecisionValue.Size = new System.Drawing.Size(15, 16);
            this.lblPrecisionValue.TabIndex = 21;
            this.lblPrecisionValue.Text = "3";
            // 
            // lblPrecision
            // 
            this.lblPrecision.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecision.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrecision.Location = new System.Drawing.Point(3, 17);
            this.lblPrecision.Name = "lblPrecision";
            this.lblPrecision.Size = new System.Drawing.Size(50, 16);
            this.lblPrecision.TabIndex = 20;
            this.lblPrecision.Text = "precision";
            // 
            // lblParamValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblPrecisionValue);
            this.Controls.Add(this.lblPrecision);
            this.Controls.Add(this.lblDValue);
            this.Controls.Add(this.lblD);
            this.Controls.Add(this.lblSt0Value);
            this.Controls.Add(this.lblSt0);
            this.Controls.Add(this.lblSvValue);
            this.Controls.Add(this.lblSv);
            this.Controls.Add(this.lblSzrValue);
            this.Controls.Add(this.lblSzr);
            this.Controls.Add(this.lblT0Value);
            this.Controls.Add(this.lblT0);
            this.Controls.Add(this.lblVValue);
            this.Controls.Add(this.lblV);
            this.Controls.Add(this.lblZrValue);
            this.Controls.Add(this.lblZr);
            this.Controls.Add(this.lblAValue);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.lblMethodValue);
            this.Controls.Add(this.lblMethod);
            this.Name = "lblParamValue";
            this.Size = new System.Drawing.Size(135, 164);
            this.ResumeLayout(false);

        }

        #endregion


        #endregion
        #endregion
    }
}
