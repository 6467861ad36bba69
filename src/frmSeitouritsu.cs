/*
 * Builds a window of four scatter plots that compare observed data with model estimates for one
 * analysis method and one condition. The first plot shows accuracy, read from a tab-separated
 * table. The other three show the 25th, 50th and 75th percentile response times, computed from
 * each .dat file and set against values interpolated from a cumulative probability file per
 * source. The Load handler fills fileNameLst while plotting accuracy, then the 75th-percentile
 * chart fixes the axis maximum shared by the 25th and 50th charts, so the call order matters. Each
 * point keeps the same index as its name in fileNameLst or percentileFileNameLst, so a click
 * resolves the name and can open a frmGraph window with matching output and plot file paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace paraset1 {
    public partial class frmSeitouritsu : Form {
        /// <summary>
        /// Passed unchanged to each frmGraph opened from a point's menu.
        /// </summary>
        public List<string> ctlFileNameLst = new List<string>();
        /// <summary>
        /// Names of the form fileName_label built from outputLst; a clicked point may open a
        /// cumulative graph only if its name appears here exactly.
        /// </summary>
        public List<string> graphFileNameLst = new List<string>();
        /// <summary>
        /// Raw entries, each a file name, a tab, then comma-separated labels; getOutputLst parses
        /// them.
        /// </summary>
        public List<string> outputStrLst = new List<string>();
        //outファイルのnothetaのパスを保持する。
        public List<string> outFilePathLst = new List<string>();
        //EZ法outファイルのパスを保持する。
        public List<string> ezOutFilePathLst = new List<string>();
        //散布図作成に使われた各分散の値を保持するファイルのパスを保持する。
        public List<string> plotFilePathLst = new List<string>();
        //EZ法の散布図作成に使われた各分散の値を保持するファイルのパスを保持する。
        public List<string> ezPlotFilePathLst = new List<string>();
        // 各散布図に対しての処理であるため、ファイル名に複数パスあるものは使用しない
        private List<string> fileNameLst = new List<string>();
        // パーセンタイル散布図の点に対応するファイル名（method出力ファイルの無いものは除く）
        private List<string> percentileFileNameLst = new List<string>();

        private List<string> ksPlotFilePath = new List<string>();
        private List<string> mlPlotFilePath = new List<string>();
        private List<string> csPlotFilePath = new List<string>();
        /// <summary>
        /// Parsed form of outputStrLst, rebuilt on each Load.
        /// </summary>
        private List<output> outputLst = new List<output>();
        //setting
        public string method;
        /// <summary>
        /// Condition to plot, one part or two parts joined by '_'; file names with three '_' parts
        /// are compared with both parts, so the label then needs two parts.
        /// </summary>
        public string label;
        /// <summary>
        /// Only chooses between the two-column and three-column wording of the error message.
        /// </summary>
        public int retsuNum;
        /// <summary>
        /// Joined directly with file names, so it must end with a path separator; it is also
        /// removed from listed paths when matching in getOutFilePath and getPlotFilePath.
        /// </summary>
        public string folderPath;
        /// <summary>
        /// Accuracy table read by drawGraphSeitouritsu; with .pca replaced by .log it becomes the
        /// log path handed to frmGraph.
        /// </summary>
        public string pcaFilePath;
        public string logFilePath;

        /// <summary>
        /// Name of the last clicked point, kept between balloonShow and the menu handler.
        /// </summary>
        private string clickedItem;
        /// <summary>
        /// Set by drawGraph75 and read by drawGraph25 and drawGraph50 as their axis maximum.
        /// </summary>
        private double graphMaxValue;
        /// <summary>
        /// Not assigned in this class, so it keeps its default 0 as the lower bound of every axis
        /// and diagonal.
        /// </summary>
        private double graphMinValue;


        /// <summary>
        /// 散布図作成時に一つの横軸の値に対して縦軸の値を複数個受け取るために使用
        /// </summary>
        public struct graphValueList {
            /// <summary>
            /// Observed value, taken from the data.
            /// </summary>
            public double x;
            /// <summary>
            /// Estimated value; in the accuracy chart a missing estimate becomes -1.
            /// </summary>
            public double y;
        }

        /// <summary>
        /// ファイル名とラベルを保持する
        /// </summary>
        private struct output {
            public string fileName;
            /// <summary>
            /// Labels split from the comma list, in order; each one is joined with fileName to form
            /// a graphFileNameLst entry.
            /// </summary>
            public List<string> label;
        }


        public frmSeitouritsu() {
            InitializeComponent();
        }

        /// <summary>
        /// 正答率散布図作成
        /// ks:ks法が計算された際の散布図が表示される(_ksのみ)
        /// ml:ml法が計算された際の散布図が表示される(_mlのみ)
        /// cs:cs法が計算された際の散布図が表示される(_csのみ)
        /// ez:ez法が計算された際の散布図が表示される(_ezのみ)
        /// </summary>
        /// <param name="sender">呼出し先</param>
        /// <param name="e">呼出し結果</param>
        private void frmSeitouritsu_Load(object sender, EventArgs e) {
            fileNameLst.Clear();
            clickedItem = string.Empty;
            outputLst.Clear();
            // outputLst must be filled before editgraphFileNameLst builds names from it.
            getOutputLst();
            editgraphFileNameLst();

            // Display only; the accuracy chart reads pcaFilePath, not this text.
            tbPcaPath.Text = logFilePath.Replace(".log", ".pca");
            
            lbJouken.Text = label;

            //method別散布図作成
            if (method == "ks") {
                lbMethod.Text = "fast-dm法（ks）";
                // The last argument picks the estimate column in the accuracy table: 2 for ks, 3
                // ml, 4 cs, 5 ez, against observed column 1. drawGraphSeitouritsu runs first
                // because it fills fileNameLst, which the percentile charts iterate. drawGraph75
                // runs before the other two because it sets graphMaxValue.
                drawGraphSeitouritsu(pcaFilePath, label, "正答率", 1, 2);
                drawGraph75("_ks", label);
                drawGraph25("_ks", label);
                drawGraph50("_ks", label);
            } else if (method == "ml") {
                lbMethod.Text = "最尤法（ml）";
                drawGraphSeitouritsu(pcaFilePath, label, "正答率", 1, 3);
                drawGraph75("_ml", label);
                drawGraph25("_ml", label);
                drawGraph50("_ml", label);
            } else if (method == "cs") {
                lbMethod.Text = "カイ二乗法（cs）";
                drawGraphSeitouritsu(pcaFilePath, label, "正答率", 1, 4);
                drawGraph75("_cs", label);
                drawGraph25("_cs", label);
                drawGraph50("_cs", label);
            } else if (method == "ez") {
                lbMethod.Text = "EZ法（ez）";
                drawGraphSeitouritsu(pcaFilePath, label, "正答率", 1, 5);
                drawGraph75("_ez", label);
                drawGraph25("_ez", label);
                drawGraph50("_ez", label);
            }

            
        }

        /// <summary>
        /// outputStrLstの文字列を分割してoutputLstを作成する。
        /// （タブの前をファイル名、後ろをカンマ区切りでラベルとして格納する。）
        /// </summary>
        private void getOutputLst() {
            foreach (string str in outputStrLst) {
                string[] strBuf = str.Split('\t');
                // Each entry needs a tab before its label list.
                string[] labelBuf = strBuf[1].Split(',');
                output op = new output();
                op.fileName = strBuf[0];
                op.label = new List<string>();
                for (int i = 0; i < labelBuf.Count(); i++) {
                    op.label.Add(labelBuf[i]);
                }
                outputLst.Add(op);
            }
        }

        /// <summary>
        /// getOutputLst()で取った値を利用してグラフファイル名を補完する
        /// </summary>
        private void editgraphFileNameLst() {
            if (outputLst.Count > 0) {
                foreach (output op in outputLst) {
                    foreach (string str in op.label) {
                        // Example: fileName "s01" with labels A and B adds "s01_A" and "s01_B";
                        // entries are appended to whatever the list already holds.
                        string fileName = op.fileName + "_" + str;
                        graphFileNameLst.Add(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// 25%パーセンタイルの反応時間の散布図の作成を行うメソッド
        /// </summary>
        /// <param name="method">作成する実行パラメータ</param>
        /// <param name="label">作成する実験状態</param>
        private void drawGraph25(string method, string label) {
            // The diagonal runs from (graphMinValue, graphMinValue) to (graphMaxValue,
            // graphMaxValue), with the maximum taken from the earlier drawGraph75 call.
            chart25.Series.Clear();
            chart25.Series.Add("y=x");
            chart25.Series["y=x"].ChartType = DataVisualization.Charting.SeriesChartType.Line;
            chart25.Series["y=x"].MarkerSize = 4;
            chart25.Series["y=x"].Color = Color.Orange;
            chart25.Series["y=x"].Points.AddXY(graphMinValue, graphMinValue);
            chart25.Series["y=x"].Points.AddXY(graphMaxValue, graphMaxValue);

            List<graphValueList> graph25Lst = new List<graphValueList>();
            chart25.ChartAreas[0].Axes[0].Title = "データの反応時間（25ﾊﾟｰｾﾝﾀｲﾙ）";
            chart25.ChartAreas[0].Axes[1].Title = "推定された反応時間（25ﾊﾟｰｾﾝﾀｲﾙ）";
            chart25.ChartAreas[0].AxisX.Interval = 0.1;
            chart25.ChartAreas[0].AxisX.Maximum = graphMaxValue;
            chart25.ChartAreas[0].AxisX.Minimum = graphMinValue;
            chart25.ChartAreas[0].AxisY.Interval = 0.1;
            chart25.ChartAreas[0].AxisY.Maximum = graphMaxValue;
            chart25.ChartAreas[0].AxisY.Minimum = graphMinValue;
            chart25.Series.Add("25ﾊﾟｰｾﾝﾀｲﾙ");
            chart25.Series["25ﾊﾟｰｾﾝﾀｲﾙ"].ChartType = DataVisualization.Charting.SeriesChartType.Point;
            chart25.Series["25ﾊﾟｰｾﾝﾀｲﾙ"].MarkerSize = 5;
            chart25.Series["25ﾊﾟｰｾﾝﾀｲﾙ"].MarkerColor = Color.Red;


            graph25Lst.Clear();
            // Fills graph25Lst with one point per matching file that has a method output, and
            // rebuilds percentileFileNameLst in the same order.
            drawGraphResponseTime(method, label, 25, graph25Lst);

            // Point i corresponds to percentileFileNameLst[i], which balloonShow relies on.
            for (int i = 0; i < graph25Lst.Count; i++) {
                chart25.Series["25ﾊﾟｰｾﾝﾀｲﾙ"].Points.AddXY(graph25Lst[i].x, graph25Lst[i].y);
            }
        }

        /// <summary>
        /// 50%パーセンタイルの反応時間の散布図の作成を行うメソッド
        /// </summary>
        /// <param name="method">作成する実行パラメータ</param>
        /// <param name="label">作成する実験状態</param>
        private void drawGraph50(string method, string label) {
            // Same layout as drawGraph25 at the 50th percentile. It is the last chart drawn in
            // Load, so its call leaves the percentileFileNameLst used for clicks on all three
            // percentile charts; with unchanged fileNameLst, method and label, the three calls
            // select the same files.
            chart50.Series.Clear();
            chart50.Series.Add("y=x");
            chart50.Series["y=x"].ChartType = DataVisualization.Charting.SeriesChartType.Line;
            chart50.Series["y=x"].MarkerSize = 4;
            chart50.Series["y=x"].Color = Color.Orange;
            chart50.Series["y=x"].Points.AddXY(graphMinValue, graphMinValue);
            chart50.Series["y=x"].Points.AddXY(graphMaxValue, graphMaxValue);

            List<graphValueList> graph50Lst = new List<graphValueList>();
            chart50.ChartAreas[0].Axes[0].Title = "データの反応時間（50ﾊﾟｰｾﾝﾀｲﾙ）";
            chart50.ChartAreas[0].Axes[1].Title = "推定された反応時間（50ﾊﾟｰｾﾝﾀｲﾙ）";
            chart50.ChartAreas[0].AxisX.Interval = 0.1;
            chart50.ChartAreas[0].AxisX.Maximum = graphMaxValue;
            chart50.ChartAreas[0].AxisX.Minimum = graphMinValue;
            chart50.ChartAreas[0].AxisY.Interval = 0.1;
            chart50.ChartAreas[0].AxisY.Maximum = graphMaxValue;
            chart50.ChartAreas[0].AxisY.Minimum = graphMinValue;
            chart50.Series.Add("50ﾊﾟｰｾﾝﾀｲﾙ");
            chart50.Series["50ﾊﾟｰｾﾝﾀｲﾙ"].ChartType = DataVisualization.Charting.SeriesChartType.Point;
            chart50.Series["50ﾊﾟｰｾﾝﾀｲﾙ"].MarkerSize = 5;
            chart50.Series["50ﾊﾟｰｾﾝﾀｲﾙ"].MarkerColor = Color.Green;

            graph50Lst.Clear();
            drawGraphResponseTime(method, label, 50, graph50Lst);

            for (int i = 0; i < graph50Lst.Count; i++) {
                chart50.Series["50ﾊﾟｰｾﾝﾀｲﾙ"].Points.AddXY(graph50Lst[i].x, graph50Lst[i].y);
            }
        }

        /// <summary>
        /// 75%パーセンタイルの反応時間の散布図の作成を行うメソッド
        /// </summary>
        /// <param name="method">作成する実行パラメータ</param>
        /// <param name="label">作成する実験状態</param>
        private void drawGraph75(string method, string label) {
            // Unlike the other two charts, the maxima stay unset until the points are known, and
            // only the start of the diagonal is added here.
            chart75.Series.Clear();
            chart75.Series.Add("y=x");
            chart75.Series["y=x"].ChartType = DataVisualization.Charting.SeriesChartType.Line;
            chart75.Series["y=x"].MarkerSize = 4;
            chart75.Series["y=x"].Color = Color.Orange;
            chart75.Series["y=x"].Points.AddXY(graphMinValue, graphMinValue);

            List<graphValueList> graph75Lst = new List<graphValueList>();
            chart75.ChartAreas[0].Axes[0].Title = "データの反応時間（75ﾊﾟｰｾﾝﾀｲﾙ）";
            chart75.ChartAreas[0].Axes[1].Title = "推定された反応時間（75ﾊﾟｰｾﾝﾀｲﾙ）";
            chart75.ChartAreas[0].AxisX.Interval = 0.1;
            chart75.ChartAreas[0].AxisX.Minimum = graphMinValue;
            chart75.ChartAreas[0].AxisY.Interval = 0.1;
            chart75.ChartAreas[0].AxisY.Minimum = graphMinValue;
            chart75.Series.Add("75ﾊﾟｰｾﾝﾀｲﾙ");
            chart75.Series["75ﾊﾟｰｾﾝﾀｲﾙ"].ChartType = DataVisualization.Charting.SeriesChartType.Point;
            chart75.Series["75ﾊﾟｰｾﾝﾀｲﾙ"].MarkerSize = 5;
            chart75.Series["75ﾊﾟｰｾﾝﾀｲﾙ"].MarkerColor = Color.Purple;

            graph75Lst.Clear();
            drawGraphResponseTime(method, label, 75, graph75Lst);

            for (int i = 0; i < graph75Lst.Count; i++) {
                chart75.Series["75ﾊﾟｰｾﾝﾀｲﾙ"].Points.AddXY(graph75Lst[i].x, graph75Lst[i].y);
                // graphMaxValue only grows here, ending at the largest x or y among the
                // 75th-percentile points.
                if (graph75Lst[i].x > graphMaxValue) { graphMaxValue = graph75Lst[i].x; }
                if (graph75Lst[i].y > graphMaxValue) { graphMaxValue = graph75Lst[i].y; }
            }
            // A margin of 0.05 is added, e.g. a largest value of 0.80 gives axes up to 0.85; with
            // no points the maximum becomes 1.
            if (graph75Lst.Count != 0) {
                graphMaxValue += 0.05;
            } else { graphMaxValue = 1; }

            // These bounds are reused by drawGraph25 and drawGraph50, which Load calls afterwards.
            chart75.ChartAreas[0].AxisX.Maximum = graphMaxValue;
            chart75.ChartAreas[0].AxisY.Maximum = graphMaxValue;
            chart75.Series["y=x"].Points.AddXY(graphMaxValue, graphMaxValue);
        }

        /// <summary>
        /// For each name in fileNameLst that matches the label and has a method output file,
        /// computes the observed and estimated response time at the given percentile. It appends
        /// one point to dataLst and the name to percentileFileNameLst at the same index.
        /// </summary>
        private void drawGraphResponseTime(string method, string label, double percentile, List<graphValueList> dataLst) {
            char[] delimiter = { ' ', ',', '\t' };
            percentileFileNameLst.Clear();
            foreach (string fileName in fileNameLst) {
                string[] fileNameBuf = fileName.Split('_');

                string[] labelBuf = label.Split('_');
                // A name with two '_' parts is matched against the first label part and one with
                // three parts against both; other counts skip the condition check.
                if (fileNameBuf.Length == 2) {
                    if (fileNameBuf[1] != labelBuf[0]) { continue; }
                } else if (fileNameBuf.Length == 3) {
                    if (fileNameBuf[1] != labelBuf[0] || fileNameBuf[2] != labelBuf[1]) { continue; }
                }

                // Example: folderPath + "s01_A" + "_ks" + ".txt"; a name without this file gets no
                // point.
                string methodPath = folderPath + fileName + method + ".txt";
                if (File.Exists(methodPath)) {
                    // Observed times come from the .dat file named by the part before the first
                    // '_'.
                    string datPath = folderPath + fileNameBuf[0] + ".dat";
                    List<double> datLst = new List<double>();
                    StreamReader sr = new StreamReader(datPath, System.Text.Encoding.Default);
                    while (sr.Peek() >= 0) {
                        string stBuf = sr.ReadLine().TrimEnd();
                        string[] line = stBuf.Split(delimiter);
                        // Lines with fewer than two tokens are skipped, and the leading columns
                        // must equal the condition parts of the file name.
                        if (line.Count() < 2) { continue; }
                        if (fileNameBuf.Length == 2 && line[0] != fileNameBuf[1]) { continue; }
                        if (fileNameBuf.Length == 3 && (line[0] != fileNameBuf[1] || line[1] != fileNameBuf[2])) { continue; }
                        int lineNum = line.Count();
                        // The last column is the response time; when the column before it is "0",
                        // the time is negated, so those responses enter the percentile as negative
                        // values.
                        Double time = Double.Parse(line[lineNum - 1]);
                        if (line[lineNum - 2] == "0") { time = -1 * time; }
                        datLst.Add(time);
                    }
                    sr.Close();
                    // Sorts datLst in place and, as a side effect, writes a .plog file.
                    Double dataPercentile = getPercentile(datLst, percentile);
                    sr = new StreamReader(methodPath, System.Text.Encoding.Default);

                    Double estimatedPercentile = 0;
                    Double probability = 0;
                    Double lowerProbability = 0;
                    Double upperProbability = 0;
                    Double lowerTime = 0;
                    // Each row of the method file holds a time in column 0 and a cumulative
                    // probability in column 1; the first row whose probability reaches
                    // percentile/100 ends the loop.
                    while (sr.Peek() >= 0) {
                        string stBuf = sr.ReadLine();
                        string[] line = stBuf.Split(delimiter);
                        probability = Double.Parse(line[1]);

                        // Rows below the target only move the lower bracket forward.
                        if (probability < (percentile / 100)) {
                            lowerProbability = probability;
                            lowerTime = Double.Parse(line[0]);
                            continue;
                        } else if (probability > (percentile / 100)) {
                            upperProbability = probability;
                            Double upperTime = Double.Parse(line[0]);
                            // Linear interpolation between the bracketing rows. Example at 25:
                            // lower (0.40, 0.20) and upper (0.50, 0.30) give 0.40 + (0.25 - 0.20)
                            // * 0.10 / 0.10 = 0.45. If the first row is already above the target,
                            // the lower bracket is (0, 0).
                            estimatedPercentile = lowerTime + (((percentile / 100) - lowerProbability) * (upperTime - lowerTime)) / (upperProbability - lowerProbability);
                            break;
                        } else {
                            // An exact probability match uses that row's time directly.
                            estimatedPercentile = Double.Parse(line[0]);
                            break;
                        }
                    }
                    // If no row reaches the target, the estimate stays 0.
                    sr.Close();
                    graphValueList point = new graphValueList();
                    point.x = dataPercentile;
                    point.y = estimatedPercentile;
                    dataLst.Add(point);
                    percentileFileNameLst.Add(fileName);
                }
            }
        }


        /// <summary>
        /// 正答率の散布図を作成するメソッド
        /// </summary>
        /// <param name="filePath">正答率ファイルのパス</param>
        /// <param name="label">作成する実験状態</param>
        /// <param name="graphName">作成するグラフ名</param>
        /// <param name="xValueIndex">横軸の値が保存されている列の番号</param>
        /// <param name="yValueIndex">縦軸の値が保存されている列の番号</param>
        private void drawGraphSeitouritsu(string filePath, string label, string graphName, int xValueIndex, int yValueIndex) {
            chtGraph.Series.Clear();
            chtGraph.Series.Add("y=x");
            chtGraph.Series["y=x"].ChartType = DataVisualization.Charting.SeriesChartType.Line;
            chtGraph.Series["y=x"].MarkerSize = 4;
            chtGraph.Series["y=x"].Color = Color.Orange;
            chtGraph.Series["y=x"].Points.AddXY(this.graphMinValue, this.graphMinValue);
            // Accuracy axes and the diagonal end at 1 rather than at graphMaxValue.
            chtGraph.Series["y=x"].Points.AddXY(1, 1);

            chtGraph.ChartAreas[0].Axes[0].Title = "データの正答率";
            chtGraph.ChartAreas[0].Axes[1].Title = "推定された正答率";
            chtGraph.ChartAreas[0].AxisX.Interval = 0.1;
            chtGraph.ChartAreas[0].AxisX.Maximum = 1;
            chtGraph.ChartAreas[0].AxisX.Minimum = graphMinValue;
            chtGraph.ChartAreas[0].AxisY.Interval = 0.1;
            chtGraph.ChartAreas[0].AxisY.Maximum = 1;
            chtGraph.ChartAreas[0].AxisY.Minimum = graphMinValue;
            chtGraph.Series.Add("正答率");
            chtGraph.Series["正答率"].ChartType = DataVisualization.Charting.SeriesChartType.Point;
            chtGraph.Series["正答率"].MarkerSize = 5;
            chtGraph.Series["正答率"].MarkerColor = Color.SteelBlue;
            
            
            List<graphValueList> graphValueLst = new List<graphValueList>();
            graphValueLst.Clear();
            // Spaces are removed from each row before splitting on tabs, and a row whose first
            // column is "fileName" is treated as the header.
            StreamReader sr = new StreamReader(filePath, System.Text.Encoding.Default);
            while (sr.Peek() >= 0) {
                string st = sr.ReadLine();
                st = st.Replace(" ", "");
                string[] accuracy = st.Split('\t');
                if (accuracy[0] != "fileName") {
                    string[] fileNameBuf = accuracy[0].Split('_');
                    string[] labelBuf = label.Split('_');
                    if (fileNameBuf.Length == 2) {
                        if (fileNameBuf[1] != labelBuf[0]) { continue; }
                    } else if (fileNameBuf.Length == 3) {
                        if (fileNameBuf[1] != labelBuf[0] || fileNameBuf[2] != labelBuf[1]) { continue; }
                    }


                    //NaNのインデックスと合致するか確認
                    double yValue;
                    // A missing estimate, written as "NaN(非数値)" or left empty, is plotted at y =
                    // -1, below the axis minimum of 0.
                    if (accuracy[yValueIndex] != "NaN(非数値)" && accuracy[yValueIndex] != "") {
                        yValue = Double.Parse(accuracy[yValueIndex]);
                    } else {
                        yValue = -1;
                    }
                    graphValueList tempGraph = new graphValueList();
                    tempGraph.x = Double.Parse(accuracy[xValueIndex]);
                    tempGraph.y = yValue;
                    graphValueLst.Add(tempGraph);

                    // Names are added in the same order as the points, so point i maps back to
                    // fileNameLst[i]; this list also drives drawGraphResponseTime.
                    fileNameLst.Add(accuracy[0]);
                }
            }
            sr.Close();
            for (int i = 0; i < graphValueLst.Count; i++) {
                // graphName must equal the series name created above, which Load passes as "正答率".
                chtGraph.Series[graphName].Points.AddXY(graphValueLst[i].x, graphValueLst[i].y);
            }
        }

        /// <summary>
        /// Each of the four charts hit-tests the click position and passes the result to
        /// balloonShow.
        /// </summary>
        private void chtGraph_MouseClick(object sender, MouseEventArgs e) {
            DataVisualization.Charting.HitTestResult ret = chtGraph.HitTest(e.X, e.Y);
            balloonShow(ret);
        }

        private void chart25_MouseClick(object sender, MouseEventArgs e) {
            DataVisualization.Charting.HitTestResult ret = chart25.HitTest(e.X, e.Y);
            balloonShow(ret);
        }

        private void chart50_MouseClick(object sender, MouseEventArgs e) {
            DataVisualization.Charting.HitTestResult ret = chart50.HitTest(e.X, e.Y);
            balloonShow(ret);
        }

        private void chart75_MouseClick(object sender, MouseEventArgs e) {
            DataVisualization.Charting.HitTestResult ret = chart75.HitTest(e.X, e.Y);
            balloonShow(ret);
        }

        private void balloonShow(DataVisualization.Charting.HitTestResult ret) {
            // Only clicks on a data point open the menu, and points of the y=x diagonal are
            // ignored.
            if (ret.ChartElementType == DataVisualization.Charting.ChartElementType.DataPoint) {
                if (ret.Series.Name == "y=x") {
                    return;
                } else {
                    int dataCount = ret.PointIndex;
                    // Points in the accuracy series map their index through fileNameLst; every
                    // other series uses percentileFileNameLst, the list left by the latest
                    // drawGraphResponseTime call.
                    clickedItem = ret.Series.Name == "正答率" ? getFilePath(dataCount) : percentileFileNameLst[dataCount];
                    // A new menu is built on each click. Its first item only shows the name;
                    // cmsGraphPoint_ItemClicked acts on "Graph" alone.
                    ContextMenuStrip cmsGraphPoint = new ContextMenuStrip();
                    cmsGraphPoint.Items.Clear();
                    cmsGraphPoint.Items.Add(new ToolStripMenuItem() { Name = "ID", Text = clickedItem, Font = new Font("メイリオ", 9, FontStyle.Bold) });
                    cmsGraphPoint.Items.Add(new ToolStripMenuItem() { Name = "Graph", Text = "累積確率分布図作成", Font = new Font("メイリオ", 9, FontStyle.Regular) });
                    cmsGraphPoint.ItemClicked += cmsGraphPoint_ItemClicked;
                    cmsGraphPoint.Show(MousePosition);
                }
            }
        }
        /// <summary>
        /// Returns the name of an accuracy point, not a path.
        /// </summary>
        private string getFilePath(int dataCount) {
            return fileNameLst[dataCount];
        }

        private void cmsGraphPoint_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            ToolStripItem tsi = e.ClickedItem;
            switch (tsi.Name) {
                case "Graph":
                    // Allowed only when clickedItem equals one of the fileName_label entries built
                    // from outputStrLst; otherwise an error message is shown.
                    bool possibleCreateGraph = checkPossibleCreateGraph(clickedItem);
                    if (possibleCreateGraph) {
                        //地点、hospitalなどはファイルにあるが、実験状態を含めなくてもファイル名のみでグラフは作成できるように
                        string fileName = clickedItem;
                        // Example: "s01_A" gives "s01"; a name without '_' is used whole.
                        int index = clickedItem.IndexOf('_');
                        if (0 <= index) {
                            fileName = clickedItem.Substring(0, index);
                        }
                        frmGraph frmg = new frmGraph();
                        frmg.Text = clickedItem + " 散布図";
                        frmg.folderPath = this.folderPath;
                        //地点、hospitalからの情報を含まない
                        frmg.fileName = fileName;
                        frmg.label = this.label;
                        frmg.ctlFileNameLst = ctlFileNameLst;
                        frmg.logFilePath = pcaFilePath.Replace(".pca", ".log");
                        // Non-EZ plot files are looked up with the full clicked name, e.g.
                        // "s01_A_ks.txt". Out files and the EZ plot file use the part before '_',
                        // e.g. "s01_ks.out" and "s01_EZ.txt".
                        frmg.ksPlotFilePath = getPlotFilePath(clickedItem, "_ks.txt");
                        frmg.mlPlotFilePath = getPlotFilePath(clickedItem, "_ml.txt");
                        frmg.csPlotFilePath = getPlotFilePath(clickedItem, "_cs.txt");
                        frmg.ksOutFilePath = getOutFilePath(clickedItem, "_ks.out");
                        frmg.mlOutFilePath = getOutFilePath(clickedItem, "_ml.out");
                        frmg.csOutFilePath = getOutFilePath(clickedItem, "_cs.out");
                        frmg.ezOutFilePath = getOutFilePath(clickedItem, "_ez.out");
                        List<string> ezPlotFilePathLst = new List<string>();
                        // Only the first EZ plot match is used; with none, ezPlotFilePath on
                        // frmGraph is not set.
                        ezPlotFilePathLst.AddRange(getPlotFilePath(clickedItem, "_EZ.txt"));
                        if (ezPlotFilePathLst.Count != 0) {
                            frmg.ezPlotFilePath = ezPlotFilePathLst[0];
                        }
                        frmg.Show();
                        break;
                    } else {
                        string msg = createErrorMessage(clickedItem);
                        MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
            }
        }

        /// <summary>
        /// 散布図からポイントを選択したときに、選択した項目が確率分布図の作成が可能かどうか（実験状態の有無）を判断するメソッド
        /// </summary>
        /// <param name="fileName">確率分布図作成のためのファイルパス</param>
        /// <returns>確率分布図作成の可否</returns>
        private bool checkPossibleCreateGraph(string fileName) {
            // Exact, case-sensitive comparison; duplicates in graphFileNameLst do not change the
            // result.
            bool possibleResult = false;
            foreach (string item in graphFileNameLst) {
                if (fileName == item) {
                    possibleResult = true;
                }
            }
            return possibleResult;
        }

        /// <summary>
        /// グラフ作成のための入力ファイルのパスを実験状態とファイル名を使用するパラメータ名を基に作成するメソッド
        /// </summary>
        /// <param name="fileName">グラフ作成のためのファイル名</param>
        /// <param name="method">実験状態のファイル名</param>
        /// <returns>ファイルパス</returns>
        private string getOutFilePath(string fileName, string method) {
            // Returns the first path, from outFilePathLst and then ezOutFilePathLst, whose text
            // with folderPath removed equals the shortened name plus the suffix; returns an empty
            // string when none matches.
            string ret = string.Empty;

            // out,ezOutで結合
            List<string> outAllFilePathLst = new List<string>();
            outAllFilePathLst.Clear();
            outAllFilePathLst.AddRange(outFilePathLst);
            outAllFilePathLst.AddRange(ezOutFilePathLst);

            // fileNameから"_position"を削除
            int index = fileName.IndexOf('_');
            if (0 <= index) {
                fileName = fileName.Substring(0, index);
            }
            // filePathLstにはfileName(label)_アンダーバー_実行パラメータ名.outのfilePathが入っている
            string targetStr = fileName + method;

            foreach (string filePath in outAllFilePathLst) {
                // A listed path matches when it is folderPath followed directly by the target,
                // e.g. folderPath + "s01_ks.out".
                string str = filePath.Replace(folderPath, "");
                if (str == targetStr) {
                    ret = filePath;
                    break;
                }
            }
            return ret;
        }

        private List<string> getPlotFilePath(string fileName, string method) {
            // Holds at most one path, because the search stops at the first match; the list is
            // empty when nothing matches.
            List<string> ret = new List<string>();
            ret.Clear();

            // plot,ezPlotで結合
            List<string> plotAllFilePathLst = new List<string>();
            plotAllFilePathLst.Clear();
            plotAllFilePathLst.AddRange(plotFilePathLst);
            plotAllFilePathLst.AddRange(ezPlotFilePathLst);

            // fileNameから"_position"を削除
            if (method == "_EZ.txt") {
                int index = fileName.IndexOf('_');
                if (0 <= index) {
                    fileName = fileName.Substring(0, index);
                }
            }
            // plotFilePathLstにはfileName(label)_アンダーバー_実行パラメータ名.txtのfilePathが入っている
            string targetStr = fileName + method;

            foreach (string filePath in plotAllFilePathLst) {
                string str = filePath.Replace(folderPath, "");
                if (str == targetStr) {
                    ret.Add(filePath);
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// True when any parsed outputLst entry has exactly this file name.
        /// </summary>
        private bool getOutputLabel(string fileName) {
            bool outputResult = false;
            foreach (output op in outputLst) {
                if (op.fileName == fileName) {
                    outputResult = true;
                    break;
                }
            }
            return outputResult;
        }

        private string createErrorMessage(string fileName) {
            string msg = string.Empty;
            // retsuNum 2 gives the two-column wording; any other value gives the three-column
            // wording.
            if (retsuNum == 2) {
                msg = fileName + ".dat は2列データのため、実験状態なしではグラフを作成できません。";
            } else {
                msg = fileName + ".dat は3列データのため、実験状態なしではグラフを作成できません。";
            }
            return msg;
        }

        /// <summary>
        /// Uses rank (n + 1) * p / 100 on the sorted list, interpolating between neighbours.
        /// Example: n = 9, p = 25 gives rank 2.5 and the result dataList[1] + 0.5 * (dataList[2] -
        /// dataList[1]); n = 7, p = 50 gives rank 4 and returns dataList[3].
        /// </summary>
        private Double getPercentile(List<Double> dataList, Double percentile) {
            // Sorts the caller's list in place.
            dataList.Sort();
            Double count = ((dataList.Count + 1) * percentile) / 100;
            Double result;
            // With an empty list, or a rank below 1 or past the last element, the list indexer
            // throws ArgumentOutOfRangeException.
            if (count % 1 != 0) {
                int i = Convert.ToInt32(Math.Floor(count));
                int j = i + 1;
                result = (count - i) * (dataList[j - 1] - dataList[i - 1]);
                result += dataList[i - 1];
            } else {
                result = dataList[Convert.ToInt32(count) - 1];
            }

            // Logs the sorted inputs and the result before returning.
            percentileLogWrite(dataList, percentile, result);
            return result;
        }


        private void percentileLogWrite(List<Double> dataLst, Double percentile, Double value) {
            // Example: percentile 25 gives logPercentile25_, a 14-digit timestamp and .plog in
            // folderPath; because the writer appends, calls made within the same second for the
            // same percentile share one file.
            string logPath = folderPath + "logPercentile" + percentile + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".plog";

            StreamWriter swLog = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("Shift_Jis"));
            // result整数値
            swLog.Write("result = ");
            // Writes the result line, then every sorted value, one per line.
            swLog.WriteLine(value);
            // 反応時間
            foreach (double item in dataLst) {
                swLog.WriteLine(item);
            }
            swLog.Close();
        }
    }
}
