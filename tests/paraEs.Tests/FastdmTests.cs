/*
 * Drives the main window through whole fast-dm runs on trials drawn by RWiener's rwiener with
 * known parameters, and checks the written results. Each test makes a fresh folder, opens one .dat
 * through the load dialog, and sets parameters. It then calls Estimate, which writes control files
 * before running the estimate, so the .out files exist only after both steps. Later steps, such as
 * btnPlot_Click, read those .out files and write plot, .log and .pca files named from tbLog. The
 * tests also cover a data set that fails, and a file name longer than the .pca label keeps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using paraset1;
using Xunit;

public class FastdmTests
{
    /// <summary>
    /// Maps each line's text before " = " to the text after it. A line without " = " throws, and so
    /// does a key that appears twice.
    /// </summary>
    static Dictionary<string, string> Out(string path)
    {
        return File.ReadAllLines(path).Select(l => l.Split(new[] { " = " }, StringSplitOptions.None))
            .ToDictionary(f => f[0], f => f[1]);
    }

    static double Number(string s)
    {
        // Invariant culture, so "0.5" parses the same on a machine whose locale uses a decimal
        // comma.
        return double.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>Creates the control files, then runs 推定【fast-dm法】; returns the messages of the second.</summary>
    static List<string> Estimate(frmMain main, bool ks = true)
    {
        // Callers passing ks: false expect only the _ml outputs.
        Ui.Get<CheckBox>(main, "cbKs").Checked = ks;
        // The control-file step's message box is closed and its text dropped, so only the
        // estimate's messages reach the caller.
        Ui.Messages(() => Ui.Call(main, "btnExe_Click"));
        return Ui.Messages(() => Ui.Call(main, "btnFastdm_Click"));
    }

    [Fact]
    public void EstimatesLieNearTheParametersThatMadeTheData()
    {
        string dir = Ui.NewFolder();
        using (frmMain main = Ui.Open(Ui.Rwiener(dir + "data.dat", "w(200, 1.2, 0.3, 0.5, 1)")))
        {
            // zr is fixed, so it comes back exactly 0.5 while a, v and t0 are estimated.
            Ui.Param(main, "zr", "set", "0.5");

            Assert.Equal(new[] { "fast-dm法による推定に成功しました。" }, Estimate(main));
            foreach (string method in new[] { "ks", "ml" })
            {
                var values = Out(dir + "data_" + method + ".out");
                // The keys are compared in file order, so the order of the lines in the .out file
                // is checked as well.
                Assert.Equal(new[] { "method", "precision", "a", "zr", "v", "t0", "d", "szr", "sv", "st0", "fit" }, values.Keys);
                Assert.Equal(method, values["method"]);
                Assert.Equal(0.5, Number(values["zr"]));
                // The data came from a = 1.2, v = 1 and t0 = 0.3. The ranges allow about ±0.25,
                // ±0.5 and ±0.05 around those values.
                Assert.InRange(Number(values["a"]), 0.95, 1.45);
                Assert.InRange(Number(values["v"]), 0.5, 1.5);
                Assert.InRange(Number(values["t0"]), 0.25, 0.35);
            }
            // An EZ result is written as well, though only ks and ml were chosen.
            Assert.True(File.Exists(dir + "data_ez.out"));
            Assert.Empty(Ui.Get<ListView>(main, "lvErrorLog").Items);
        }
    }

    [Fact]
    public void DependingDriftGetsOneValuePerCondition()
    {
        string dir = Ui.NewFolder();
        // Both conditions share a, t0 and zr, and differ only in drift: 2 for easy and 0.5 for
        // hard.
        string dat = Ui.Rwiener(dir + "cond.dat", "rbind(w(150, 1.2, 0.3, 0.5, 2, 'easy'), w(150, 1.2, 0.3, 0.5, 0.5, 'hard'))");
        using (frmMain main = Ui.Open(dat))
        {
            Ui.Param(main, "zr", "set", "0.5");
            Ui.Param(main, "v", "depends");
            Estimate(main, ks: false);

            var values = Out(dir + "cond_ml.out");
            // With v depending on the condition, the file has a v_ line for each condition instead
            // of one v.
            Assert.False(values.ContainsKey("v"));
            // True gap 1.5; the test asks only for more than 0.5.
            Assert.True(Number(values["v_easy"]) > Number(values["v_hard"]) + 0.5);
            Assert.True(File.Exists(dir + "cond_easy_ez.out"));

            Ui.Call(main, "btnPlot_Click");
            // The .pca rows are tab-separated and padded, so each cell is trimmed.
            var rows = File.ReadAllLines(dir + Ui.Get<TextBox>(main, "tbLog").Text + ".pca").Select(l => l.Split('\t').Select(s => s.Trim()).ToArray());
            var predicted = new List<double>();
            foreach (string condition in new[] { "easy", "hard" })
            {
                // Single throws if the condition's row is missing or appears twice.
                string[] pca = rows.Single(f => f[0] == "cond_" + condition);
                // Column 3 must lie within 0.05 of column 1 for the same condition.
                Assert.InRange(Number(pca[3]), Number(pca[1]) - 0.05, Number(pca[1]) + 0.05);
                predicted.Add(Number(pca[3]));
            }
            Assert.True(predicted[0] > predicted[1] + 0.2);
            Ui.CloseAll();
        }
    }

    [Fact]
    public void DataSetWithAnUnreadableRowLandsInTheErrorLog()
    {
        string dir = Ui.NewFolder();
        File.WriteAllText(dir + "bad.dat", "1 0.512\n0 slow\n");
        using (frmMain main = Ui.Open(Ui.Rwiener(dir + "good.dat", "w(100, 1.2, 0.3, 0.5, 1)")))
        {
            Ui.Get<TextBox>(main, "tbLoad").Text = "*";

            // With tbLoad set to "*", both .dat files in the folder are loaded. The unreadable
            // "slow" time in bad.dat makes the run as a whole report failure.
            Assert.Equal(new[] { "fast-dm法による推定に失敗しました。" }, Estimate(main, ks: false));
            ListView log = Ui.Get<ListView>(main, "lvErrorLog");
            ListViewItem row = log.Items.Cast<ListViewItem>().Single(r => r.SubItems[1].Text == "fastdmの推定に失敗しました");
            Assert.Equal(new[] { "bad", dir + "bad.dat" }, new[] { row.Text, row.SubItems[2].Text });
            // The error log also lists the ml control file with its full path.
            Assert.Contains(log.Items.Cast<ListViewItem>(), r => r.Text == "experiment_ml.ctl" && r.SubItems[2].Text == dir + "experiment_ml.ctl");
            row.Selected = true;
            // A right click on the selected row, then the PathCopy menu item, puts that row's path
            // on the clipboard.
            Ui.Call(main, "lvErrorLog_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Ui.Call(main, "cmsRightClick_ItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = "PathCopy" }));
            Assert.Equal(dir + "bad.dat", Clipboard.GetText());
            // The bad file does not stop the good one: good.dat still gets its result and bad.dat
            // gets none.
            Assert.True(File.Exists(dir + "good_ml.out"));
            Assert.False(File.Exists(dir + "bad_ml.out"));
        }
    }

    [Fact]
    public void ResultsListWritesPlotsLogAndAccuracies()
    {
        string dir = Ui.NewFolder();
        string name = "被験者データ一二三四五";
        string dat = dir + name + ".dat";
        File.Move(Ui.Rwiener(dir + "data.dat", "w(200, 1.2, 0.3, 0.5, 1)"), dat);
        using (frmMain main = Ui.Open(dat))
        {
            Ui.Get<TextBox>(main, "tbCtlFileName").Text = "実験";
            Estimate(main, ks: false);
            Ui.Call(main, "btnPlot_Click");
            // Opening both .out files with FileShare.None throws if the first plot still holds
            // them open. The second plot then runs again over the same files.
            using (File.Open(dir + name + "_ml.out", FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            using (File.Open(dir + name + "_ez.out", FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            Ui.Call(main, "btnPlot_Click");

            string[] plot = File.ReadAllLines(dir + name + "_ml.txt");
            // The first value in the plot file's second column is 0, and the last is 1, each to
            // two decimals.
            Assert.Equal(0, Number(plot.First().Split(' ')[1]), 2);
            Assert.Equal(1, Number(plot.Last().Split(' ')[1]), 2);
            Assert.True(File.Exists(dir + name + "_EZ.txt"));
            string log = dir + Ui.Get<TextBox>(main, "tbLog").Text + ".log";
            // After two plots the log holds exactly one line ending in EZ.
            Assert.Single(File.ReadAllLines(log), l => l.EndsWith("EZ"));

            string[] pca = File.ReadAllLines(dir + Ui.Get<TextBox>(main, "tbLog").Text + ".pca", Encoding.GetEncoding("shift_jis"))[1].Split('\t').Select(s => s.Trim()).ToArray();
            // Upper responses are written as 1, so this is the observed accuracy. For example, 160
            // lines starting "1 " give 0.8.
            double correct = File.ReadAllLines(dat).Count(l => l.StartsWith("1 ")) / 200.0;
            // The label keeps the name's first ten characters, of the eleven it has.
            Assert.Equal("被験者データ一二三四", pca[0]);
            Assert.Equal(correct, Number(pca[1]), 6);
            Assert.InRange(Number(pca[3]), correct - 0.05, correct + 0.05);
            // Columns 3 and 5 must both lie within 0.05 of the observed accuracy.
            Assert.InRange(Number(pca[5]), correct - 0.05, correct + 0.05);
            Ui.CloseAll();
        }
    }
}
