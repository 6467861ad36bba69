/*
 * Lists the .dat files in folderPath by name without extension, and passes the chosen name back to
 * the frmMain given to the constructor; a second button asks that form for the accuracy scatter.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace paraset1 {
    public partial class frmList : Form {
        //setting
        public string folderPath;

        private frmMain main;

        public frmList(frmMain main) {
            InitializeComponent();
            this.main = main;
        }

        /// <summary>
        /// folderPathのデータファイル（.dat）をファイル名（拡張子なし）で一覧にする
        /// </summary>
        /// <param name="sender">呼出し先</param>
        /// <param name="e">呼出し結果</param>
        private void frmList_Load(object sender, EventArgs e) {
            lbDataFile.Items.Clear();
            // folderPath must be set before the form loads, because Directory.GetFiles throws on a
            // null or missing folder.
            foreach (string datPath in Directory.GetFiles(folderPath, "*.dat")) {
                lbDataFile.Items.Add(Path.GetFileNameWithoutExtension(datPath));
            }
        }

        private void lbDataFile_SelectedIndexChanged(object sender, EventArgs e) {
            btnGraph.Enabled = lbDataFile.SelectedIndex >= 0;
        }

        private void btnGraph_Click(object sender, EventArgs e) {
            // This runs only with a selection, because the button starts disabled and is enabled
            // only while SelectedIndex is 0 or more.
            main.dispGraph(lbDataFile.SelectedItem.ToString());
        }

        private void btnSeitouritsu_Click(object sender, EventArgs e) {
            main.dispSeitouritsuGraph();
        }
    }
}
