/*
 * Plots cumulative distributions for up to four estimation methods and for the sample data, then
 * fills parameter panels and path boxes. The caller must set the public path fields and lists
 * before the form loads, because frmGraph_Load reads them all at once. Each fast-dm method whose
 * out file is set adds its out path and matching ctl path at the same index in two lists, and
 * drawSetParam later pairs them by that index. Every series name goes into graphNameLst in drawing
 * order, and setGraphVisibleCheckBox hands those names to the checkboxes in that order. Every
 * plotted x value also goes into graphXValueLst, which setGraphMaxMin uses to set the X axis
 * range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Text.RegularExpressions;

namespace paraset1
{
    public partial class frmGraph : Form
    {
        /// <summary>
        /// One point read from a plot file: x is the value and y the cumulative probability.
        /// </summary>
        public struct graphValueList
        {
            public double x, y;
        }

        /// <summary>
        /// One parameter from the out or ctl file: the name token and the rest of the line as text.
        /// </summary>
        public struct paramValueList
        {
            public string name, value;
        }

        /// <summary>
        /// One sample point: x is a sorted, possibly negated sample value and y is its cumulative
        /// probability i/count.
        /// </summary>
        public struct sampleDistributionList
        {
            public double x, y;
        }    

        /// <summary>
        /// Folder prefix joined directly with fileName, so it must end with a separator;
        /// "&lt;folderPath&gt;&lt;fileName&gt;.dat" is the sample file and "_sort.txt" its sorted
        /// copy.
        /// </summary>
        public string folderPath;
        public string fileName;
        /// <summary>
        /// Row filter for the sample file: "なし" keeps every row; otherwise it is split on '_' and
        /// matched against the first one or two columns.
        /// </summary>
        public string label;
        public string logFilePath;

        /// <summary>
        /// All ctl paths. getCtlFilePath picks from it by suffix, and cbCtl lists the non-empty
        /// entries.
        /// </summary>
        public List<string> ctlFileNameLst = new List<string>();
        /// <summary>
        /// Plot files for each method, one series per file; drawing is skipped when that method's
        /// out path is null or empty.
        /// </summary>
        public List<string> ksPlotFilePath = new List<string>();
        public List<string> mlPlotFilePath = new List<string>();
        public List<string> csPlotFilePath = new List<string>();

        /// <summary>
        /// Single EZ plot file. It is drawn only when ezOutFilePath is set, and EZ never gets a
        /// parameter panel.
        /// </summary>
        public string ezPlotFilePath;        
        public string ksOutFilePath;
        public string mlOutFilePath;
        public string csOutFilePath;
        public string ezOutFilePath;

        /// <summary>
        /// Out paths of the fast-dm methods that were drawn, kept index-aligned with ctlFilePathLst
        /// and with the ks, ml, cs panel order.
        /// </summary>
        List<string> outFilePathLst = new List<string>();
        List<string> ctlFilePathLst = new List<string>();
        /// <summary>
        /// Series names in the order they were added. This order decides which checkbox controls
        /// which series.
        /// </summary>
        List<string> graphNameLst = new List<string>();                
        List<CheckBox> cbGraphVisibleLst = new List<CheckBox>();
        /// <summary>
        /// Every x value from every plotted series, sorted later to find the X axis range.
        /// </summary>
        List<double> graphXValueLst = new List<double>();
        /// <summary>
        /// Working list for one panel: setParamValue rebuilds it and searchParamValue reads it.
        /// </summary>
        public List<paramValueList> paramValueLst = new List<paramValueList>();
        /// <summary>
        /// Holds only the points of the plot file read most recently, because drawGraph clears it
        /// on each call.
        /// </summary>
        public List<graphValueList> graphValueLst = new List<graphValueList>();
        public List<sampleDistributionList> sampleDistributionLst = new List<sampleDistributionList>();

        public frmGraph()
        {            
            InitializeComponent();            
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmGraph_Load(object sender, EventArgs e)
        {
            // Start from empty lists, because every draw step below only appends.
            outFilePathLst.Clear();
            ctlFilePathLst.Clear();
            graphNameLst.Clear();
            cbGraphVisibleLst.Clear();
            graphXValueLst.Clear();

            chtGraph.Series.Clear();            
            // Puts a grid step of one unit on the X axis; setGraphMaxMin sets whole-number limits
            // to match.
            chtGraph.ChartAreas[0].AxisX.Interval = 1;

            // The order is required: the three fast-dm calls fill outFilePathLst and
            // ctlFilePathLst before drawSetParam reads them, and all draws fill graphXValueLst
            // before setGraphMaxMin sorts it.
            drawFastdmGraph(ksOutFilePath, ksPlotFilePath, "fast-dmによる推定（ks）", "_ks.ctl", Color.Firebrick);
            drawFastdmGraph(mlOutFilePath, mlPlotFilePath, "最尤法による推定（ml）", "_ml.ctl", Color.Orange);
            drawFastdmGraph(csOutFilePath, csPlotFilePath, "カイ二乗法による推定（cs）", "_cs.ctl", Color.Green);
            drawEzGraph(ezOutFilePath, ezPlotFilePath, "EZ法による推定", Color.SteelBlue);
            drawSetParam();
            drawSampleDistribution();
            setGraphMaxMin();
            setGraphVisibleCheckBox();
        }


        /// <summary>
        /// fast-dmによる推定（ks、ml、cs）のグラフを描く
        /// </summary>
        /// <param name="outFile"></param>
        /// <param name="filePathList"></param>
        /// <param name="ctlExtension"></param>
        private void drawFastdmGraph(string outFile, List<string> filePathList, string graphName, string ctlExtension, Color graphColor)
        {
            // An unset out file skips the plot and both path lists, so the two lists stay aligned.
            if (outFile == null || outFile == string.Empty) { return; }

            outFilePathLst.Add(outFile);
            ctlFilePathLst.Add(getCtlFilePath(ctlExtension));

            foreach (string filePath in filePathList)
            {
                drawGraph(filePath, graphName, graphColor);
            }
        }

        /// <summary>
        /// Ez法による推定のグラフを描く
        /// </summary>
        /// <param name="outFile"></param>
        /// <param name="filePath"></param>
        /// <param name="graphName"></param>
        /// <param name="graphColor"></param>
        private void drawEzGraph(string outFile, string filePath, string graphName, Color graphColor)
        {
            // Only the out path is checked; an EZ plot file that is missing is skipped silently
            // inside drawGraph.
            if (outFile == null || outFile == string.Empty) { return; }
            drawGraph(filePath, graphName, graphColor);
        }

        /// <summary>
        /// ctlのファイルパスを取得する
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        private string getCtlFilePath(string method)
        {
            string filePath = string.Empty;

            // Returns the last name that contains the suffix, or an empty string when none does.
            // For example, "_ml.ctl" picks "run_ml.ctl".
            foreach (string ctlFileName in ctlFileNameLst)
            {
                bool isCtlFilePath = ctlFileName.Contains(method);
                if (isCtlFilePath) { filePath = ctlFileName; }
            }

            return filePath;
        }

        /// <summary>
        /// グラフを描く
        /// </summary>
        /// <param name="filePath"></param>
        private void drawGraph(string filePath, string graphName, Color graphColor)
        {
            // Cleared per file, so points from different plot files never mix.
            graphValueLst.Clear();

            // A missing file adds no series and no name, so it gets no checkbox.
            if (File.Exists(filePath))
            {
                StreamReader reader = new StreamReader(filePath, Encoding.Default);
                while (reader.Peek() >= 0)
                {
                    string line = reader.ReadLine();
                    // Each line must be "x y" with one space between them. The values are parsed
                    // with the current culture.
                    string[] fields = line.Split(' ');

                    graphValueList readWK;
                    readWK.x = double.Parse(fields[0]);
                    readWK.y = double.Parse(fields[1]);

                    graphValueLst.Add(readWK);
                    graphXValueLst.Add(readWK.x);
                }
                reader.Close();

                // The series is named after the method, and setGraphVisible later finds it by that
                // name.
                chtGraph.Series.Add(graphName);
                chtGraph.Series[graphName].ChartType = SeriesChartType.Point;
                chtGraph.Series[graphName].MarkerSize = 4;
                chtGraph.Series[graphName].Color = graphColor;
                graphNameLst.Add(graphName);

                for (int i = 0; i < graphValueLst.Count; i++)
                {
                    chtGraph.Series[graphName].Points.AddXY(graphValueLst[i].x, graphValueLst[i].y);
                }
            }
        }

        /// <summary>
        /// 標本分布のグラフを描く
        /// </summary>
        private void drawSampleDistribution()
        {
            int count = 0;
            List<double> sampleDistribution = new List<double>();

            sampleDistributionLst.Clear();

            // This series is always added, even when no sample rows pass the filter.
            chtGraph.Series.Add("標本分布");
            chtGraph.Series["標本分布"].ChartType = SeriesChartType.Point;
            chtGraph.Series["標本分布"].MarkerSize = 4;
            chtGraph.Series["標本分布"].MarkerColor = Color.Black;
            graphNameLst.Add("標本分布");

            string loadFilePath = folderPath + fileName + ".dat";
            StreamReader loadStreamReader = new StreamReader(loadFilePath, Encoding.Default);
            while (loadStreamReader.Peek() >= 0)
            {
                string line = loadStreamReader.ReadLine();
                // tabかスペース（' '）で分割する
                string[] fields = splitInTabOrSpace(line);
                // Lines with fewer than two fields, such as blank lines, are skipped.
                if (fields.Length < 2) { continue; }

                int firstIndex = 0;
                int secondIndex = 1;

                // カラム数が2の場合
                // 例）100		0.5
                if (fields.Length == 2)
                {
                    // With five or more columns the indices stay at 0 and 1.
                    firstIndex = 0;
                    secondIndex = 1;
                }
                // カラム数が3の場合
                // 例）第1カラム => 1,2,3 等
                //    第2カラム => 100		0.5
                else if (fields.Length == 3)
                {
                    firstIndex = 1;
                    secondIndex = 2;
                }
                // カラム数が4の場合
                // 例）第1カラム => c,medium,easy
                //    第2カラム => 1,2,3 等
                //    第3カラム => 100		0.5
                else if (fields.Length == 4)
                {
                    firstIndex = 2;
                    secondIndex = 3;
                }

                // The first chosen column acts as a condition flag. Any value other than "1"
                // negates the sample, so row "2 0.5" becomes -0.5 and that condition sits on the
                // negative side of the axis.
                if (fields[firstIndex] != "1")
                {
                    fields[secondIndex] = "-" + fields[secondIndex];
                }

                // count tracks how many samples were kept and becomes the denominator of the
                // cumulative probabilities.
                if (label == "なし")
                {
                    sampleDistribution.Add(Double.Parse(fields[secondIndex]));
                    count++;
                }
                else
                {
                    // Label parts are always compared with columns 0 and 1, whatever the column
                    // count. A label with three or more parts matches no row.
                    string[] labelParts = label.Split('_');

                    if (labelParts.Length == 1)
                    {
                        if (fields[0] == labelParts[0])
                        {
                            sampleDistribution.Add(Double.Parse(fields[secondIndex]));
                            count++;
                        }
                    }
                    else if (labelParts.Length == 2)
                    {
                        if (fields[0] == labelParts[0] && fields[1] == labelParts[1])
                        {
                            sampleDistribution.Add(Double.Parse(fields[secondIndex]));
                            count++;
                        }
                    }
                }
            }
            loadStreamReader.Close();

            //-------------------------------------------------------------
            // ファイルの書き出し
            sampleDistribution.Sort();
            // Sorted samples are written one per line and then read back below, so this file
            // always matches the last plot.
            string sortFilePath = folderPath + fileName + "_sort.txt";
            StreamWriter streamWriter = new StreamWriter(sortFilePath, false, Encoding.GetEncoding("shift_jis"));
            for (int i = 0; i < sampleDistribution.Count; i++)
            {
                string wk = sampleDistribution[i] + "\r\n";
                streamWriter.Write(wk);
            }
            streamWriter.Close();

            //-------------------------------------------------------------
            // 標本データファイルの読み込み
            // サンプルサイズ分の累積確率の取得
            sampleDistribution.Clear();

            // Builds the cumulative probabilities 1/count through count/count. For example, count
            // 4 gives 0.25, 0.5, 0.75, 1.0.
            for (int i = 1; i <= count; i++)
            {
                double wk = (double)i / count;
                sampleDistribution.Add(wk);
            }

            // Line j of the sorted file is paired with probability (j+1)/count, so the file's line
            // count must equal count.
            int j = 0;
            loadStreamReader = new StreamReader(sortFilePath, Encoding.Default);
            while (loadStreamReader.Peek() >= 0)
            {
                string line = loadStreamReader.ReadLine();

                sampleDistributionList wk;
                wk.x = Double.Parse(line);
                wk.y = sampleDistribution[j];
                sampleDistributionLst.Add(wk);
                graphXValueLst.Add(wk.x);
                j++;
            }
            loadStreamReader.Close();
            for (int i = 0; i < sampleDistributionLst.Count; i++)
            {
                chtGraph.Series["標本分布"].Points.AddXY(sampleDistributionLst[i].x, sampleDistributionLst[i].y);
            }
        }

        /// <summary>
        /// グラフの最大・最小値の設定
        /// </summary>
        private void setGraphMaxMin()
        {
            // Sorting puts the smallest x first and the largest last. The list must hold at least
            // one value.
            graphXValueLst.Sort();

            // The int cast truncates toward zero. For example, a max of 1.7 gives 1 and a min of
            // -1.3 gives -1.
            chtGraph.ChartAreas[0].AxisX.Maximum = (int)graphXValueLst[graphXValueLst.Count - 1];
            chtGraph.ChartAreas[0].AxisX.Minimum = (int)graphXValueLst[0];
        }

        /// <summary>
        /// アウトプットファイルから取得した値のセット
        /// （コマンドウィンドウに表示されたデータ（precision, method, a, zr, v, t0、kz, kv, kt, szr, sv, st0, d））
        /// </summary>
        private void drawSetParam()
        {
            // Shows the sample file path that drawSampleDistribution reads.
            tbLoad.Text = folderPath + fileName + ".dat";

            foreach (string outFilePath in outFilePathLst)
            {
                if (outFilePath != string.Empty && outFilePath != null)
                {
                    cbSave.Items.Add(outFilePath);
                }
            }
            // The EZ out path is listed after the fast-dm ones, because it is not stored in
            // outFilePathLst.
            if (ezOutFilePath != string.Empty && ezOutFilePath != null)
            {
                cbSave.Items.Add(ezOutFilePath);
            }
            cbSave.Text = cbSave.Items.Count > 0 ? cbSave.Items[0].ToString() : string.Empty;

            tbLog.Text = logFilePath;
            
            foreach (string ctlFileName in ctlFileNameLst)
            {
                if (ctlFileName != string.Empty && ctlFileName != null)
                {
                    cbCtl.Items.Add(ctlFileName);
                }
            }                        
            // ctlFileNameLst must have at least one non-empty entry here.
            cbCtl.Text = cbCtl.Items[0].ToString();

            List<string> paramLst = new List<string>();

            // Panels are filled in outFilePathLst order, so the first method with an out file
            // takes the left panel, even when it is not ks.
            List<lblParamValue> lblParamValLst = new List<lblParamValue>() { lblKsParamValue, lblMlParamValue, lblCsParamValue };
            
            for (int i = 0; i < outFilePathLst.Count; i++)
            {
                paramLst.Clear();

                // Out-file entries come first. Because Find returns the first match, a name found
                // in both files shows the out-file value.
                paramLst.AddRange(getParamFromOutFile(outFilePathLst[i]));
                paramLst.AddRange(getParamFromCtlFile(ctlFilePathLst[i]));

                setParamValue(paramLst, lblParamValLst[i]);
            }
        }

        /// <summary>
        /// outファイルからパラメータ値を取得する
        /// （コマンドウィンドウに表示されたデータ（precision, method, a, zr, v, t0、kz, kv, kt, szr, sv, st0, d））
        /// </summary>
        /// <param name="outFilePath"></param>
        /// <returns></returns>
        private List<string> getParamFromOutFile(string outFilePath)
        {
            List<string> paramLst = new List<string>();            

            StreamReader reader = new StreamReader(outFilePath, Encoding.Default);
            while (reader.Peek() >= 0)
            {
                string line = reader.ReadLine();

                // ' = 'で分割
                string[] fields = line.Split('=');

                // ' '（空白）を削除
                fields[0] = fields[0].Replace(" ", "");
                fields[1] = fields[1].Replace(" ", "");

                // Rebuilt as "name value". For example, "a = 1.23" becomes "a 1.23", the format
                // setParamValue splits on.
                string line2 = fields[0] + " " + fields[1];

                paramLst.Add(line2);
            }
            reader.Close();

            return paramLst;
        }
             
        /// <summary>
        /// ctlファイルからパラメータ値を取得する
        /// </summary>
        /// <param name="ctlFilePath"></param>
        /// <returns></returns>
        private List<string> getParamFromCtlFile(string ctlFilePath)
        {
            List<string> paramLst = new List<string>();

            StreamReader sr = new StreamReader(ctlFilePath, Encoding.Default);

            while (sr.Peek() >= 0)
            {
                string lineBuffer = sr.ReadLine();

                // Order matters: a line containing "precision" is kept whole, even if it also
                // contains "set" or "depends".
                if (lineBuffer.Contains("precision"))
                {                    
                    paramLst.Add(lineBuffer);
                }
                else if (lineBuffer.Contains("set"))
                {
                    // "set a 1.0" becomes "a 1.0", so the parameter name comes first.
                    lineBuffer = lineBuffer.Replace("set ", "");
                    paramLst.Add(lineBuffer);
                }
                else if (lineBuffer.Contains("depends"))
                {
                    // "depends v condition" becomes "v c", so the panel shows c as the value of v.
                    lineBuffer = lineBuffer.Replace("depends ", "");
                    lineBuffer = lineBuffer.Replace("condition", "c");
                    paramLst.Add(lineBuffer);
                }
            }
            sr.Close();

            return paramLst;
        }

        /// <summary>
        /// パラメータ値を設定する
        /// </summary>
        /// <param name="paramLst"></param>
        /// <param name="lblParamVal"></param>
        private void setParamValue(List<string> paramLst, lblParamValue lblParamVal)
        {
            // A panel stays hidden unless a method's parameters reach it.
            lblParamVal.Visible = true;

            paramValueLst.Clear();
                        
            for (int i = 0; i < paramLst.Count; i++)
            {                
                string[] paramArr = paramLst[i].Split(' ');

                paramValueList paramWk = default(paramValueList);
                paramWk.name = paramArr[0];                                
                // Joins the remaining tokens, each followed by a space. For example, "zr 0.5"
                // gives the value "0.5 ", with a trailing space.
                for (int j = 1; j < paramArr.Length; j++)
                {
                    paramWk.value += paramArr[j];
                    paramWk.value += ' ';
                }
                paramValueLst.Add(paramWk);
            }

            // Only the first character of precision is shown. For example, "3.5 " shows as "3".
            string paramValue = searchParamValue("precision");
            if (paramValue != "-")
            {
                paramValue = paramValue.Substring(0, 1);
            }
            lblParamVal.setPrecisionValue(paramValue);

            paramValue = searchParamValue("method");
            lblParamVal.setMethodValue(paramValue);

            paramValue = searchParamValue("a");
            lblParamVal.setAValue(paramValue);
            
            paramValue = searchParamValue("zr");
            lblParamVal.setZrValue(paramValue);
           
            paramValue = searchParamValue("v");
            lblParamVal.setVValue(paramValue);
           
            paramValue = searchParamValue("t0");
            lblParamVal.setT0Value(paramValue);

            paramValue = searchParamValue("szr");
            lblParamVal.setSzrValue(paramValue);
            
            paramValue = searchParamValue("sv");
            lblParamVal.setSvValue(paramValue);
            
            paramValue = searchParamValue("st0");
            lblParamVal.setSt0Value(paramValue);
            
            paramValue = searchParamValue("d");
            lblParamVal.setDValue(paramValue);            
        }

        /// <summary>
        /// パラメータ値を検索する
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        private string searchParamValue(string searchName)
        {
            // Find returns the first match, or a default struct with a null value when there is
            // none.
            paramValueList searchResult = paramValueLst.Find(
                delegate(paramValueList pvList)
                {
                    return pvList.name == searchName;
                }
            );

            string paramValue;

            // A missing parameter shows as "-", which the precision step above leaves unshortened.
            if (searchResult.value == null)
            {
                paramValue = "-";
            }
            else
            {
                paramValue = string.Format(searchResult.value);
            }

            return paramValue;
        }
        
        /// <summary>
        /// グラフの表示状態（表示／非表示）チェックボックスの設定
        /// </summary>
        private void setGraphVisibleCheckBox()
        {
            // The checkboxes are assigned to series names in graphNameLst order, so any method
            // whose series is missing moves the later names to earlier checkboxes.
            CheckBox[] cbGraphVisibleArr = { cbKs, cbMl, cbCs, cbEz, cbSmp };
            int wk = 0;
            foreach (string graphName in graphNameLst)
            {
                // The checkbox text becomes the key that the CheckedChanged handlers pass to
                // setGraphVisible.
                cbGraphVisibleArr[wk].Text = graphName;
                cbGraphVisibleArr[wk].Visible = true;
                cbGraphVisibleLst.Add(cbGraphVisibleArr[wk]);                
                wk++;
            }
        }

        /// <summary>
        /// チェックボックスのチェック状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbKs_CheckedChanged(object sender, EventArgs e)
        {
            setGraphVisible(cbKs.Text);
        }

        /// <summary>
        /// チェックボックスのチェック状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMl_CheckedChanged(object sender, EventArgs e)
        {
            setGraphVisible(cbMl.Text);
        }

        /// <summary>
        /// チェックボックスのチェック状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCs_CheckedChanged(object sender, EventArgs e)
        {
            setGraphVisible(cbCs.Text);
        }

        /// <summary>
        /// チェックボックスのチェック状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbEz_CheckedChanged(object sender, EventArgs e)
        {
            setGraphVisible(cbEz.Text);
        }

        /// <summary>
        /// チェックボックスのチェック状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSmp_CheckedChanged(object sender, EventArgs e)
        {
            setGraphVisible(cbSmp.Text);
        }

        /// <summary>
        /// グラフの可視状態を設定する
        /// </summary>
        /// <param name="graphName"></param>
        private void setGraphVisible(string graphName)
        {
            // The state is toggled rather than copied from Checked. Series start enabled and
            // checkboxes start checked, so each change keeps the two in step.
            chtGraph.Series[graphName].Enabled = !chtGraph.Series[graphName].Enabled;
        }

        /// <summary> 
        /// クリックして座標を取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chtGraph_MouseClick(object sender, MouseEventArgs e)
        {
            chtGraph.HitTest(e.X, e.Y);
        }

        private void cmsGraphPoint_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem clickedButton = e.ClickedItem;

            // Only an item named "Value" shows its text; clicks on other items are ignored.
            if (clickedButton.Name == "Value")
            {
                MessageBox.Show(clickedButton.Text);
            }
        }

        /// <summary>
        /// 指定された文字列をタブまたはスペースで区切る
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string[] splitInTabOrSpace(string value)
        {
            // With no tab or space, the whole line comes back as a single field.
            string[] wk = { value };
            // Tabs take priority. In a line with any tab, spaces are not separators, so "1
            // 100\t0.5" gives "1 100" and "0.5".
            if (value.Contains('\t'))
            {
                wk = value.Split('\t');
            }
            else if (value.Contains(' '))
            {
                // Runs of spaces count as one separator.
                Regex regex = new Regex(" +");
                wk = regex.Split(value);
            }

            List<string> splitList = new List<string>();
            splitList.AddRange(wk);
            // Removes the empty fields left by leading, trailing or repeated tabs and spaces.
            splitList.RemoveAll(s => s == "");
            wk = splitList.ToArray();

            return wk;
        }
    }
}
