/*
 * Drives the result forms end to end with xUnit. Each test writes data, output, plot and control
 * files into dir, then opens frmGraph or frmSeitouritsu, either directly or through frmMain and
 * frmList. It then checks the series and points placed on the chart. Points are compared after
 * rounding to six places, and clicks are located through the chart's HitTest, so a point is picked
 * where it is drawn.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using paraset1;
using Xunit;

public class ChartTests : IDisposable
{
    readonly string dir = Ui.NewFolder();

    /// <summary>
    /// xUnit creates a new instance for each test and disposes it afterwards, so this runs once per
    /// test.
    /// </summary>
    public void Dispose()
    {
        Ui.CloseAll();
    }

    void Write(string name, string text)
    {
        File.WriteAllText(dir + name, text);
    }

    static double[][] Points(Chart chart, string series)
    {
        // Rounding to six places lets literals such as 0.333333 match the computed proportions.
        return chart.Series[series].Points.Select(p => new[] { Math.Round(p.XValue, 6), Math.Round(p.YValues[0], 6) }).ToArray();
    }

    static T Open<T>() where T : Form
    {
        // Application.OpenForms keeps forms in the order they opened, so Last picks the newest
        // form of that type.
        return Application.OpenForms.OfType<T>().Last();
    }

    /// <summary>Clicks the chart where it drew the series' point, as the user does.</summary>
    static void ClickPoint(Chart chart, string series, int index)
    {
        // A 3-pixel grid always lands inside a marker whose reach, half its size plus one pixel,
        // is at least 1.5 pixels. HitTest keeps the last match, so a point covered by another
        // series' point counts as not drawn.
        for (int x = 0; x < chart.Width; x += 3)
        {
            for (int y = 0; y < chart.Height; y += 3)
            {
                HitTestResult hit = chart.HitTest(x, y);
                if (hit.ChartElementType == ChartElementType.DataPoint && hit.Series.Name == series && hit.PointIndex == index)
                {
                    Ui.Call(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                    return;
                }
            }
        }
        throw new Xunit.Sdk.XunitException(series + " point " + index + " is not drawn");
    }

    static void ChooseGraph(frmSeitouritsu scatter)
    {
        // Only the item's Name is set, and the handler is invoked directly rather than through the
        // context menu.
        Ui.Call(scatter, "cmsGraphPoint_ItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = "Graph" }));
    }

    [Fact]
    public void ResultsListOpensBothGraphs()
    {
        string dat = Ui.Rwiener(dir + "data.dat", "w(200, 1.2, 0.3, 0.5, 1)");
        File.AppendAllText(dat, "\n");
        frmMain main = Ui.Open(dat);
        // The estimation, fast-dm and plot steps run in this order before the list opens, and the
        // list's first file is then chosen.
        Ui.Messages(() => Ui.Call(main, "btnExe_Click"));
        Ui.Messages(() => Ui.Call(main, "btnFastdm_Click"));
        Ui.Call(main, "btnPlot_Click");
        frmList list = Open<frmList>();
        Ui.Get<ListBox>(list, "lbDataFile").SelectedIndex = 0;

        Ui.Call(list, "btnGraph_Click");
        Chart graph = Ui.Get<Chart>(Open<frmGraph>(), "chtGraph");
        Assert.Equal(new[] { "fast-dmによる推定（ks）", "最尤法による推定（ml）", "EZ法による推定", "標本分布" }, graph.Series.Select(s => s.Name));
        // The ml series must hold one point for each line of data_ml.txt.
        Assert.Equal(File.ReadAllLines(dir + "data_ml.txt").Length, graph.Series[1].Points.Count);
        Assert.Equal(200, graph.Series["標本分布"].Points.Count);

        Ui.Call(list, "btnSeitouritsu_Click");
        frmSeitouritsu scatter = Open<frmSeitouritsu>();
        Chart accuracy = Ui.Get<Chart>(scatter, "chtGraph");
        Assert.Single(accuracy.Series["正答率"].Points);
        Assert.Single(Ui.Get<Chart>(scatter, "chart50").Series["50ﾊﾟｰｾﾝﾀｲﾙ"].Points);
        ClickPoint(accuracy, "正答率", 0);
        Assert.Empty(Ui.Messages(() => ChooseGraph(scatter)));
        frmGraph fromPoint = Open<frmGraph>();
        // The graph opened from the scatter point is a new form with its own chart, labelled なし,
        // and again shows 200 sample points.
        Assert.NotSame(graph, Ui.Get<Chart>(fromPoint, "chtGraph"));
        Assert.Equal("なし", fromPoint.label);
        Assert.Equal(200, Ui.Get<Chart>(fromPoint, "chtGraph").Series["標本分布"].Points.Count);
    }

    frmGraph Graph(string label, params string[] methods)
    {
        var graph = new frmGraph { folderPath = dir, fileName = "data", label = label, logFilePath = dir + "x.log", csOutFilePath = "" };
        // Both control files are added whatever methods are given; only the named methods get an
        // output file and a plot file.
        graph.ctlFileNameLst.Add(dir + "experiment_ks.ctl");
        graph.ctlFileNameLst.Add(dir + "experiment_ml.ctl");
        if (methods.Contains("ks"))
        {
            graph.ksOutFilePath = dir + "data_ks.out";
            graph.ksPlotFilePath.Add(dir + "data_ks.txt");
        }
        if (methods.Contains("ml"))
        {
            graph.mlOutFilePath = dir + "data_ml.out";
            graph.mlPlotFilePath.Add(dir + "data_ml.txt");
        }
        graph.Show();
        return graph;
    }

    [Fact]
    public void CumulativeGraphDrawsEachMethodAndTheSample()
    {
        Write("data.dat", "1 0.5\n0 0.6\n\n0.9\n1 0.7\n2 0.4\n");
        foreach (string m in new[] { "ks", "ml" })
        {
            Write("data_" + m + ".txt", "-1.00 0.000000\n0.00 " + (m == "ks" ? "0.300000" : "0.400000") + "\n1.00 1.000000\n");
            Write("data_" + m + ".out", "method = " + m + "\nprecision = 3\na = " + (m == "ks" ? "1.1" : "1.3") + "\nzr = 0.5\nv = 1.2\nt0 = 0.3\nfit = 0.1\n");
            Write("experiment_" + m + ".ctl", "method " + m + "\nprecision 3\nset zr 0.5\nformat RESPONSE TIME\n");
        }
        frmGraph form = Graph("なし", "ks", "ml");
        Chart chart = Ui.Get<Chart>(form, "chtGraph");

        Assert.Equal(new[] { new[] { -1.0, 0 }, new[] { 0, 0.3 }, new[] { 1.0, 1 } }, Points(chart, "fast-dmによる推定（ks）"));
        Assert.Equal(new[] { new[] { -1.0, 0 }, new[] { 0, 0.4 }, new[] { 1.0, 1 } }, Points(chart, "最尤法による推定（ml）"));
        Assert.Equal(new[] { new[] { -0.6, 0.25 }, new[] { -0.4, 0.5 }, new[] { 0.5, 0.75 }, new[] { 0.7, 1 } }, Points(chart, "標本分布"));
        Assert.Equal("1.1", Ui.Get<Label>(Ui.Get<lblParamValue>(form, "lblKsParamValue"), "lblAValue").Text.Trim());
        Assert.Equal("1.3", Ui.Get<Label>(Ui.Get<lblParamValue>(form, "lblMlParamValue"), "lblAValue").Text.Trim());
        // cbSave is expected to list the ks output before the ml output.
        Assert.Equal(new[] { dir + "data_ks.out", dir + "data_ml.out" }, Ui.Get<ComboBox>(form, "cbSave").Items.Cast<string>());

        Ui.Get<CheckBox>(form, "cbKs").Checked = false;
        Assert.False(chart.Series["fast-dmによる推定（ks）"].Enabled);
        Assert.True(chart.Series["最尤法による推定（ml）"].Enabled);
    }

    [Fact]
    public void ConditionLabelPicksTheSampleRows()
    {
        Write("data.dat", "easy 1 0.5\nhard 0 0.6\neasy 0 0.7\n");
        Chart chart = Ui.Get<Chart>(Graph("easy"), "chtGraph");

        // With label easy only the two easy rows count, so the proportions rise by 0.5, and the
        // 0.7 of the response 0 row appears negated.
        Assert.Equal(new[] { new[] { -0.7, 0.5 }, new[] { 0.5, 1 } }, Points(chart, "標本分布"));
    }

    /// <summary>Opens 正答率散布図 for ks and the condition easy, as dispSeitouritsuGraph does, on two labelled data
    /// sets, a .pca row (subj3_easy) that no data file holds and one (subj4_easy) without the accuracies that a failed
    /// estimation leaves empty.</summary>
    frmSeitouritsu Scatter()
    {
        Write("subj1.dat", "easy 1 0.5\nhard 0 0.6\neasy 1 0.7\neasy 1 0.9\n");
        Write("subj2.dat", "easy 1 0.4\nhard 1 0.8\neasy 1 0.3\neasy 1 0.2\n");
        Write("x.pca", "fileName\t正答率\tks\tml\tcs\tez\n"
            + "subj3_easy\t0.5\t0.5\t0.5\t\t0.5\n"
            + "subj1_easy    \t1     \t0.9\t0.8\t\t0.7\n"
            + "subj1_hard\t0\t0.2\t0.1\t\t0.3\n"
            + "subj2_easy\t0.5\t0.6\t0.4\t\t0.5\n"
            + "subj4_easy\t0.5\t\t\t\t\n");
        Write("experiment_ks.ctl", "method ks\nprecision 3\ndepends v condition\nformat condition RESPONSE TIME\n");
        var scatter = new frmSeitouritsu
        {
            method = "ks", label = "easy", retsuNum = 3, folderPath = dir,
            pcaFilePath = dir + "x.pca", logFilePath = dir + "x.log",
        };
        scatter.ctlFileNameLst.Add(dir + "experiment_ks.ctl");
        foreach (string subj in new[] { "subj1", "subj2" })
        {
            Write(subj + "_ks.out", "method = ks\nprecision = 3\na = 1.1\nv_easy = 1\nv_hard = 0.5\n");
            Write(subj + "_easy_ks.txt", "-0.02 0.000000\n0.00 0.200000\n0.02 0.400000\n0.04 0.600000\n0.06 0.800000\n0.08 1.000000\n");
            scatter.graphFileNameLst.Add(subj);
            scatter.outputStrLst.Add(subj + "\teasy,hard");
            scatter.outFilePathLst.Add(dir + subj + "_ks.out");
            scatter.plotFilePathLst.Add(dir + subj + "_easy_ks.txt");
        }
        scatter.Show();
        return scatter;
    }

    [Fact]
    public void ScatterShowsTheLabelsAccuraciesAndPercentiles()
    {
        frmSeitouritsu scatter = Scatter();

        // The expected points follow the .pca row order: subj3_easy, subj1_easy despite its
        // padding spaces, subj2_easy, and subj4_easy with y -1 for its empty ks cell. subj1_hard
        // is left out for label easy, and y comes from the third column, ks, since retsuNum is 3.
        Assert.Equal(new[] { new[] { 0.5, 0.5 }, new[] { 1.0, 0.9 }, new[] { 0.5, 0.6 }, new[] { 0.5, -1 } }, Points(Ui.Get<Chart>(scatter, "chtGraph"), "正答率"));
        // Only subj1 and subj2 have data files, so each percentile chart gets two points and
        // subj3_easy is left out.
        Assert.Equal(2, Ui.Get<Chart>(scatter, "chart25").Series["25ﾊﾟｰｾﾝﾀｲﾙ"].Points.Count);
        Assert.Equal(2, Ui.Get<Chart>(scatter, "chart75").Series["75ﾊﾟｰｾﾝﾀｲﾙ"].Points.Count);
        Chart chart50 = Ui.Get<Chart>(scatter, "chart50");
        // The x values are medians of the easy times: 0.5, 0.7 and 0.9 give 0.7, and 0.4, 0.3 and
        // 0.2 give 0.3. Each y of 0.03 is where the plot file reaches 0.5, halfway between 0.4 at
        // 0.02 and 0.6 at 0.04.
        Assert.Equal(new[] { new[] { 0.7, 0.03 }, new[] { 0.3, 0.03 } }, Points(chart50, "50ﾊﾟｰｾﾝﾀｲﾙ"));
    }

    [Fact]
    public void ScatterPointOpensItsGraphOrExplainsWhyNot()
    {
        frmSeitouritsu scatter = Scatter();
        Chart accuracy = Ui.Get<Chart>(scatter, "chtGraph");

        ClickPoint(accuracy, "正答率", 1);
        Assert.Empty(Ui.Messages(() => ChooseGraph(scatter)));
        frmGraph graph = Open<frmGraph>();
        Assert.Equal("subj1", graph.fileName);
        Assert.Equal("easy", graph.label);
        // All three easy rows of subj1 have response 1, so the sample rises in thirds at 0.5, 0.7
        // and 0.9.
        Assert.Equal(new[] { new[] { 0.5, 0.333333 }, new[] { 0.7, 0.666667 }, new[] { 0.9, 1 } }, Points(Ui.Get<Chart>(graph, "chtGraph"), "標本分布"));

        // Point 1 of the 50 percentile chart is subj2, because subj3_easy has no point there.
        ClickPoint(Ui.Get<Chart>(scatter, "chart50"), "50ﾊﾟｰｾﾝﾀｲﾙ", 1);
        Assert.Empty(Ui.Messages(() => ChooseGraph(scatter)));
        Assert.Equal("subj2", Open<frmGraph>().fileName);

        ClickPoint(accuracy, "正答率", 0);
        // No subj3_easy.dat is written, and the single expected message names that file.
        Assert.Equal(new[] { "subj3_easy.dat は3列データのため、実験状態なしではグラフを作成できません。" }, Ui.Messages(() => ChooseGraph(scatter)));
    }
}
