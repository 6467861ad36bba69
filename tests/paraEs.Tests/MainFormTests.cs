/*
 * Checks the main window's settings and the control files they produce, without running fast-dm.
 * Each test opens a two-trial .dat in a fresh folder. It then sets parameters through their state
 * combo box and value box, clicks handlers, and checks the message boxes, control states and files
 * that result. The covered paths are control-file writing with a backup, a set parameter left
 * blank, checks on parameter values, the depends radio buttons, unchecking every method, reset,
 * and the list window's file listing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using paraset1;
using Xunit;

public class MainFormTests
{
    static string Data(string dir, string name = "data")
    {
        string dat = dir + name + ".dat";
        // Two trials in the "response time" layout. The content matters only where a test reads it
        // back.
        File.WriteAllText(dat, "1 0.512\n0 0.634\n");
        return dat;
    }

    [Fact]
    public void ControlFilesHoldTheSettingsAndKeepTheOldOneAsBak()
    {
        string dir = Ui.NewFolder();
        // A control file already in the folder, which the next write must move aside.
        File.WriteAllText(dir + "experiment_ks.ctl", "old");
        using (frmMain main = Ui.Open(Data(dir)))
        {
            Ui.Param(main, "a", "set", "1.2");
            Ui.Param(main, "v", "depends");
            var messages = Ui.Messages(() => Ui.Call(main, "btnExe_Click"));

            Assert.Equal(new[] { "コントロールファイルの作成に成功しました。" }, messages);
            // The old text survives under the .bak name, while experiment_ks.ctl holds the new
            // settings.
            Assert.Equal("old", File.ReadAllText(dir + "experiment_ks.bak"));
            string log = Ui.Get<TextBox>(main, "tbLog").Text;
            foreach (string method in new[] { "ks", "ml" })
            {
                // A parameter set to depend brings in a "condition" column, so the format line
                // gains condition before RESPONSE TIME. load, save and log carry full quoted
                // paths, and save is named per method.
                Assert.Equal(new[]
                {
                    "method " + method,
                    "precision 3",
                    "set a 1.2",
                    "depends v condition",
                    "format condition RESPONSE TIME",
                    "load \"" + dir + "data.dat\"",
                    "save \"" + dir + "data_" + method + ".out\"",
                    "log \"" + dir + log + ".log\"",
                }, File.ReadAllLines(dir + "experiment_" + method + ".ctl"));
            }
            // cbCs is unchecked at start, so no cs control file is written.
            Assert.False(File.Exists(dir + "experiment_cs.ctl"));
            Assert.True(Ui.Get<Button>(main, "btnFastdm").Enabled);
        }
    }

    [Fact]
    public void SetParameterWithoutValueStopsControlFiles()
    {
        string dir = Ui.NewFolder();
        using (frmMain main = Ui.Open(Data(dir)))
        {
            Ui.Param(main, "a", "set");
            var messages = Ui.Messages(() => Ui.Call(main, "btnExe_Click"));

            Assert.Equal(new[] { "a の数値が空白です。入力してください。" }, messages);
            // The blank value stops the step before any control file is written.
            Assert.Empty(Directory.GetFiles(dir, "*.ctl"));
        }
    }

    [Fact]
    public void ParamChecksItsRangeAndDependsMovesTheFormat()
    {
        string dir = Ui.NewFolder();
        using (frmMain main = Ui.Open(Data(dir)))
        {
            param a = Ui.Param(main, "a", "set", "2.5");
            // With 2.5 and "abc" errFlg stays false. With 0.5 and an empty box it is true, and the
            // empty box also leaves value null.
            Assert.False(a.errFlg);
            // Clicking load while a holds 2.5 shows only this message.
            Assert.Equal(new[] { "入力された数値を確認してください。" }, Ui.Messages(() => Ui.Call(main, "btnLoad_Click")));
            Ui.Param(main, "a", "set", "abc");
            Assert.False(a.errFlg);
            Ui.Param(main, "a", "set", "0.5");
            Assert.True(a.errFlg);
            Ui.Param(main, "a", "set", "");
            Assert.True(a.errFlg);
            Assert.Null(a.value);

            param t0 = Ui.Param(main, "t0", "depends");
            // Choosing depends also checks rbAri1, whose column name is "condition". rbAri2 turns
            // dp into "condition1".
            Assert.True(Ui.Get<RadioButton>(main, "rbAri1").Checked);
            Assert.Equal("condition", t0.dp);
            Ui.Get<RadioButton>(main, "rbAri2").Checked = true;
            Assert.Equal("condition1", t0.dp);
            Ui.Param(main, "t0", "free");
            // Going back to free checks rbNashi and clears dp to an empty string.
            Assert.True(Ui.Get<RadioButton>(main, "rbNashi").Checked);
            Assert.Equal("", t0.dp);
        }
    }

    [Fact]
    public void NoMethodDisablesControlFiles()
    {
        string dir = Ui.NewFolder();
        using (frmMain main = Ui.Open(Data(dir)))
        {
            var messages = Ui.Messages(() =>
            {
                Ui.Get<CheckBox>(main, "cbKs").Checked = false;
                Ui.Get<CheckBox>(main, "cbMl").Checked = false;
            });

            // Unchecking the second method shows the message once and disables btnExe.
            Assert.Equal(new[] { "methodが選択されていません。" }, messages);
            Assert.False(Ui.Get<Button>(main, "btnExe").Enabled);
        }
    }

    [Fact]
    public void ResetBringsTheStartBack()
    {
        string dir = Ui.NewFolder();
        using (frmMain main = Ui.Open(Data(dir)))
        {
            param a = Ui.Param(main, "a", "set", "1.0");
            Ui.Param(main, "v", "depends");
            Ui.Get<CheckBox>(main, "cbCs").Checked = true;
            Ui.Messages(() => Ui.Call(main, "btnExe_Click"));

            // Reset undoes the parameter states and values, the radio buttons, cbCs and the folder
            // box. It also sets tbLoad back to "*", hides btnExe and disables btnFastdm, even
            // though the control files were written.
            Ui.Call(main, "btnReset_Click");

            Assert.Equal("free", a.state);
            Assert.Null(a.value);
            Assert.Equal("free", Ui.Get<param>(main, "param_v").state);
            Assert.True(Ui.Get<RadioButton>(main, "rbNashi").Checked);
            Assert.False(Ui.Get<CheckBox>(main, "cbCs").Checked);
            Assert.Equal("", Ui.Get<TextBox>(main, "tbFolder").Text);
            Assert.Equal("*", Ui.Get<TextBox>(main, "tbLoad").Text);
            Assert.False(Ui.Get<Button>(main, "btnExe").Visible);
            Assert.False(Ui.Get<Button>(main, "btnFastdm").Enabled);
        }
    }

    [Fact]
    public void ListWindowListsTheDataFiles()
    {
        string dir = Ui.NewFolder();
        Data(dir, "subj2");
        // An .out file beside subj2.dat does not add a third entry.
        File.WriteAllText(dir + "subj2_ks.out", "");
        using (frmMain main = Ui.Open(Data(dir, "subj1")))
        using (var list = new frmList(main) { folderPath = dir })
        {
            list.Show();
            ListBox files = Ui.Get<ListBox>(list, "lbDataFile");

            // Entries are sorted before comparing, since the listing order is not fixed. Names
            // appear without their extension.
            Assert.Equal(new[] { "subj1", "subj2" }, files.Items.Cast<string>().OrderBy(s => s));
            // btnGraph stays disabled until a data file is selected.
            Assert.False(Ui.Get<Button>(list, "btnGraph").Enabled);
            files.SelectedIndex = 0;
            Assert.True(Ui.Get<Button>(list, "btnGraph").Enabled);
        }
    }
}
