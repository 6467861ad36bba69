/*
 * Shows one parameter as a single row, with its name and a choice among free, set and depends. A
 * number box is usable only under set, and a condition list is usable only under depends. The host
 * gives the row its name, numeric range and conditions, then reads back the choice, the typed
 * number, the chosen condition and whether the number is acceptable. Every change of choice also
 * calls checkedAriNashiRadioButton on the frmMain that holds the row, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace paraset1
{
    /// <summary>
    /// param UserControl.
    /// </summary>
    public class param : System.Windows.Forms.UserControl
    {
        #region プロパティ

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	Designer生成

        /// </summary>
        private System.Windows.Forms.Label lblName;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.ComboBox cbState;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.TextBox tbValue;

        /// <summary>
        /// Designer生成

        /// </summary>
        private System.Windows.Forms.ComboBox cbCondition;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 数値指定で入力できる最大値
        /// </summary>
        private double max;

        /// <summary>
        /// 数値指定で入力できる最小値
        /// </summary>
        private double min;

        #endregion
        #region コンストラクタ・デストラクタ

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	コンストラクタ。

        /// </summary>
        public param()
        {
            InitializeComponent();
            // Selecting free here moves cbState from no selection to index 0, so its change
            // handler runs; the control has no parent form yet, so no frmMain is told.
            this.initialization();
        }

        #endregion
        #region 状態取得・設定

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	コントロールファイルでの扱い（free、set、depends）を返す。

        /// </summary>
        public string state
        {
            get { return this.cbState.Text; }
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	数値指定の値を返す。空白の場合は null。

        /// </summary>
        public string value
        {
            // The text is returned as typed, neither trimmed nor parsed; only an empty box gives
            // null, so a box holding spaces gives those spaces.
            get { return this.tbValue.Text == string.Empty ? null : this.tbValue.Text; }
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	数値指定が空白、または範囲内の数値の場合に true を返す。

        /// </summary>
        public bool errFlg
        {
            get
            {
                // True means acceptable, not an error: either an empty box, or a number d with min
                // <= d <= max. With min 0 and max 1, 0.5 gives true and 1.5 or abc gives false;
                // before setRange both bounds are 0, so only 0 passes. The text is checked
                // whatever the state is.
                double d;
                if (this.tbValue.Text == string.Empty)
                {
                    return true;
                }
                return double.TryParse(this.tbValue.Text, out d) && this.min <= d && d <= this.max;
            }
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	depends で選択された実験条件を返す。

        /// </summary>
        public string dp
        {
            get { return this.cbCondition.Text; }
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	パラメータ名ラベルに表示する値を受け取る。

        /// </summary>
        /// <param name="name">
        /// パラメータ名
        /// </param>
        public void setName(string name)
        {
            this.lblName.Text = name;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	数値指定で入力できる範囲を受け取る。

        /// </summary>
        /// <param name="max">
        /// 最大値
        /// </param>
        /// <param name="min">
        /// 最小値
        /// </param>
        public void setRange(double max, double min)
        {
            // The arguments come maximum first, and errFlg treats both bounds as inclusive.
            this.max = max;
            this.min = min;
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	depends で選択できる実験条件を受け取る。先頭の条件を選択する。

        /// </summary>
        /// <param name="conditionList">
        /// 実験条件
        /// </param>
        public void setCondition(List<string> conditionList)
        {
            // The new list replaces any earlier conditions; an empty list leaves nothing selected,
            // and a null list throws at ToArray.
            this.cbCondition.Items.Clear();
            this.cbCondition.Items.AddRange(conditionList.ToArray());
            if (this.cbCondition.Items.Count > 0)
            {
                this.cbCondition.SelectedIndex = 0;
            }
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	数値指定のテキストボックスにフォーカスを移す。

        /// </summary>
        public void focusTextBox()
        {
            this.tbValue.Focus();
        }

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	初期状態（free、数値空白）に戻す。

        /// </summary>
        public void initialization()
        {
            // Only index 0, free, is chosen here. Because the change handler disables tbValue
            // under free, the emptied box stays closed to typing until set is chosen.
            this.cbState.SelectedIndex = 0;
            this.tbValue.Text = string.Empty;
        }

        #endregion
        #region 製作者追加メソッド

        /// --------------------------------------------------------------------------
        ///	<summary>
        ///	制御名 ＝ cbState

        /// </summary>
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both enabled states follow from the chosen text, so at most one input is active: the
            // number under set, the condition under depends, and neither under free.
            this.tbValue.Enabled = this.state == "set";
            this.cbCondition.Enabled = this.state == "depends";
            // The result is null when the control is not on a form, or when its form is not a
            // frmMain; in that case no host is told.
            frmMain main = this.FindForm() as frmMain;
            if (main != null)
            {
                main.checkedAriNashiRadioButton();
            }
        }
        #endregion
        #region 以下はクラス記述コードではありません!
        #region コンポーネント デザイナで生成されたコード


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ生成コード

        /// <summary>
        /// cbState is a drop-down list holding only free, set and depends, so state is always one
        /// of those once an index is chosen; tbValue and cbCondition start disabled, matching free.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.cbCondition = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(0, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(30, 14);
            this.lblName.TabIndex = 0;
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Items.AddRange(new object[] {
            "free",
            "set",
            "depends"});
            this.cbState.Location = new System.Drawing.Point(32, 0);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(70, 20);
            this.cbState.TabIndex = 1;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            // 
            // tbValue
            // 
            this.tbValue.Enabled = false;
            this.tbValue.Location = new System.Drawing.Point(106, 1);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(60, 19);
            this.tbValue.TabIndex = 2;
            // 
            // cbCondition
            // 
            this.cbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondition.Enabled = false;
            this.cbCondition.Location = new System.Drawing.Point(170, 0);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(92, 20);
            this.cbCondition.TabIndex = 3;
            // 
            // param
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbCondition);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.lblName);
            this.Name = "param";
            this.Size = new System.Drawing.Size(264, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #endregion
        #endregion
    }
}
