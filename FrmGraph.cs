using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    public partial class FrmGraph : ToolWindow
    {
        private int _magnify;
        // One label font for every redraw of the torque-per-component graph.
        private readonly System.Drawing.Font _labelFont = new System.Drawing.Font("Times New Roman", 8);
        /// <summary>
        /// The value is clamped to the range 2 to 40. Setting the current value again is ignored.
        /// Until the first assignment the backing field stays 0, below the range.
        /// </summary>
        public int Magnify
        {
            get { return _magnify; }
            set
            {
                if (value != _magnify)
                {
                    if (value > 40) value = 40;
                    if (value < 2) value = 2;
                    _magnify = value;
                }
            }
        }

        public FrmGraph()
        {
            InitializeComponent();
        }

        #region Methodes

        /// <summary>
        /// This removes the areas and series of both upper charts. Because no area is left,
        /// AddMotorSpeedToVelGraph cannot run until the graphs are created again.
        /// </summary>
        public void ClearJerkAccAndVelDistGraph()
        {
            while (chartJerkAndAcc.ChartAreas.Count > 0)
                chartJerkAndAcc.ChartAreas.RemoveAt(0);
            while (chartJerkAndAcc.Series.Count > 0)
                chartJerkAndAcc.Series.RemoveAt(0);

            while (chartVelAndDist.ChartAreas.Count > 0)
                chartVelAndDist.ChartAreas.RemoveAt(0);
            while (chartVelAndDist.Series.Count > 0)
                chartVelAndDist.Series.RemoveAt(0);
        }

        /// <summary>
        /// 26 Sep 2012: generates graphs --> Jerk, Acc, Dist, Vel
        /// </summary>
        /// <param name="elementsList">Graphical elements list</param>
        public void CreateJerkAccAndVelDistGraphs(IList<SectorElement> elementsList)
        {
            Series seriesJerk = new Series();   // Jerk
            Series seriesAcc = new Series();    // Acc
            Series seriesVel = new Series();    // Velocity
            Series seriesDist = new Series();   // Travel distance

            // 26 Sep 2012
            // create Jerk & Acc graph
            while (chartJerkAndAcc.ChartAreas.Count > 0)
                chartJerkAndAcc.ChartAreas.RemoveAt(0);
            // The area is recreated on each call, so axis titles and strip lines from an earlier
            // run are discarded.
            chartJerkAndAcc.ChartAreas.Add("JerkAndAccChartArea");
            // An axis title is set only for the quantities that are shown, so a hidden series
            // leaves its axis untitled.
            if (checkBox_ShowJerk.Checked)
                chartJerkAndAcc.ChartAreas[0].AxisY.Title = "Jerk [m/s³]";
            if (checkBox_ShowAcc.Checked)
                chartJerkAndAcc.ChartAreas[0].AxisY2.Title = "Acc [m/s²]";
            while (chartJerkAndAcc.Series.Count > 0)
                chartJerkAndAcc.Series.RemoveAt(0);
            // Each series is added only when its box is checked. Otherwise the local placeholder
            // Series stays detached from the chart and receives no points.
            if (checkBox_ShowJerk.Checked)
            {
                seriesJerk = chartJerkAndAcc.Series.Add("Jerk");
                seriesJerk.ChartType = SeriesChartType.Line;
                seriesJerk.YAxisType = AxisType.Primary;
                seriesJerk.Color = System.Drawing.Color.Peru;
                chartJerkAndAcc.Series["Jerk"].BorderWidth = 2;
            }
            if (checkBox_ShowAcc.Checked)
            {
                seriesAcc = chartJerkAndAcc.Series.Add("Acceleration");
                seriesAcc.ChartType = SeriesChartType.Line;
                seriesAcc.YAxisType = AxisType.Secondary;
                seriesAcc.Color = System.Drawing.Color.Crimson;
                chartJerkAndAcc.Series["Acceleration"].BorderWidth = 2;
            }

            // 26 Sep 2012
            // create Vel & Dist graph
            while (chartVelAndDist.ChartAreas.Count > 0)
                chartVelAndDist.ChartAreas.RemoveAt(0);
            chartVelAndDist.ChartAreas.Add("VelAndDistChartArea");
            if (checkBox_ShowVel.Checked)
                chartVelAndDist.ChartAreas[0].AxisY.Title = "Vel [m/s]";
            if (checkBox_ShowDist.Checked)
                chartVelAndDist.ChartAreas[0].AxisY2.Title = "Dist [m]";
            while (chartVelAndDist.Series.Count > 0)
                chartVelAndDist.Series.RemoveAt(0);
            if (checkBox_ShowVel.Checked)
            {
                seriesVel = chartVelAndDist.Series.Add("Velocity");
                seriesVel.ChartType = SeriesChartType.Line;
                seriesVel.YAxisType = AxisType.Primary;
                seriesVel.Color = System.Drawing.Color.OliveDrab;
                chartVelAndDist.Series["Velocity"].BorderWidth = 2;
            }
            if (checkBox_ShowDist.Checked)
            {
                seriesDist = chartVelAndDist.Series.Add("Distance");
                seriesDist.ChartType = SeriesChartType.Line;
                seriesDist.YAxisType = AxisType.Secondary;
                seriesDist.Color = System.Drawing.Color.RoyalBlue;
                chartVelAndDist.Series["Distance"].BorderWidth = 2;
            }

            // shorten long lists. only 10000 points for each value to show
            int step = Convert.ToInt32(Math.Round((double)elementsList.Count / 10000, 0));
            // The step keeps each series near 10000 points at most. Math.Round uses banker's
            // rounding, so 25000 elements give 2.5, which rounds to 2, and every 2nd element is
            // plotted. Below 5000 elements the ratio rounds to 0, and this clamp keeps it at 1 so
            // the loop still advances.
            if (step < 1) step = 1;
            // go through all graphical elements
            for (int i = 0; i < elementsList.Count; i += step)
            {
                // draw Jerk & Acc graph
                if (checkBox_ShowJerk.Checked)
                    seriesJerk.Points.AddXY(elementsList[i].Time, elementsList[i].Jerk);
                if (checkBox_ShowAcc.Checked)
                    seriesAcc.Points.AddXY(elementsList[i].Time, elementsList[i].Acc);
                // draw Vel & Dist graph
                if (checkBox_ShowDist.Checked)
                    seriesDist.Points.AddXY(elementsList[i].Time, elementsList[i].Pos);
                if (checkBox_ShowVel.Checked)
                    seriesVel.Points.AddXY(elementsList[i].Time, elementsList[i].Vel);
            }
        }

        /// <summary>
        /// 26 Sep 2012
        /// adds motor speed to velocity graph
        /// adds strip lines for motor speed
        /// </summary>
        /// <param name="elementsList">Graphical elements list</param>
        /// <param name="scale">Linear ratio (axis motor (torque forward)</param>
        /// <param name="nomSpd">Rated motor speed</param>
        /// <param name="maxSpd">Max. motor speed</param>
        public void AddMotorSpeedToVelGraph(IList<SectorElement> elementsList, double scale, double nomSpd, double maxSpd)
        {
            Series seriesVel = new Series();    // Velocity
            // maxY and minY start at 0, so maxY is never negative and minY is never positive. With
            // a one-direction profile, the band for the unused direction gets zero width.
            double maxY = 0;
            double minY = 0;

            // remove existing velocity graph and delete all previous data
            for (int i = 0; i < chartVelAndDist.Series.Count; i++)
            {
                // After RemoveAt, the next series shifts into index i and is not compared. This is
                // harmless only while "Velocity" appears at most once.
                if (chartVelAndDist.Series[i].Name == "Velocity")
                {
                    chartVelAndDist.Series.RemoveAt(i);
                }
            }

            // ChartAreas[0] must already exist, so CreateJerkAccAndVelDistGraphs has to run before
            // this method.
            if (checkBox_ShowVel.Checked)
                chartVelAndDist.ChartAreas[0].AxisY.Title = "Vel [rpm]";
            if (checkBox_ShowVel.Checked)
            {
                // The series is added again with the same name, color and width as in
                // CreateJerkAccAndVelDistGraphs, so only its unit and data change.
                seriesVel = chartVelAndDist.Series.Add("Velocity");
                seriesVel.ChartType = SeriesChartType.Line;
                seriesVel.YAxisType = AxisType.Primary;
                seriesVel.Color = System.Drawing.Color.OliveDrab;
                chartVelAndDist.Series["Velocity"].BorderWidth = 2;
            }

            // shorten long lists. only 1000 points for each value to show
            int step = Convert.ToInt32(Math.Round((double)elementsList.Count / 1000, 0));
            // This method samples for about 1000 points rather than 10000. For example, 2500
            // elements give 2.5, which rounds to 2. Fewer than 500 elements round to 0 and are
            // clamped to 1.
            if (step < 1) step = 1;
            for (int i = 0; i < elementsList.Count; i += step)
            {
                if (checkBox_ShowVel.Checked)
                {
                    // Scale turns the load velocity into motor speed, which matches the axis title
                    // set above.
                    seriesVel.Points.AddXY(elementsList[i].Time, elementsList[i].Vel * scale);
                    if (elementsList[i].Vel * scale > maxY)
                        maxY = elementsList[i].Vel * scale;
                    if (elementsList[i].Vel * scale < minY)
                        minY = elementsList[i].Vel * scale;
                }
            }

            // delete strip lines
            while (chartVelAndDist.ChartAreas[0].AxisY.StripLines.Count > 0)
            {
                chartVelAndDist.ChartAreas[0].AxisY.StripLines.RemoveAt(0);
            }

            // create strip lines: MAX
            // 1st row
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
            // With no Interval set, each strip line draws one band from IntervalOffset up to
            // IntervalOffset + StripWidth. This band runs from maxSpd to maxSpd + maxY, so it
            // covers up to the highest plotted speed.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].BackColor = System.Drawing.Color.LightSalmon;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].StripWidth = maxY;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].IntervalOffset = maxSpd;

            // 2nd row
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
            // This band runs from rated to maximum speed. For example, nomSpd 3000 and maxSpd 6000
            // shade 3000 to 6000.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].BackColor = System.Drawing.Color.PapayaWhip;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].StripWidth = maxSpd - nomSpd;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].IntervalOffset = nomSpd;

            // create strip lines: reverse direction max. speed
            int arrayAt = chartVelAndDist.ChartAreas[0].AxisY.StripLines.Count;
            // 3rd row
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].BackColor = System.Drawing.Color.LightSalmon;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth = Math.Abs(minY);
            // The band mirrors the first one below zero. The offset is pulled down by its own
            // width so the band ends at -maxSpd. For example, maxSpd 6000 and minY -4500 shade
            // -10500 to -6000.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].IntervalOffset = -maxSpd - chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth;
            arrayAt++;
            // 4th row
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].BackColor = System.Drawing.Color.PapayaWhip;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth = maxSpd - nomSpd;
            // This band runs from -maxSpd to -nomSpd. For example, 3000 and 6000 shade -6000 to
            // -3000.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].IntervalOffset = -nomSpd - chartVelAndDist.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth;
        }

        /// <summary>
        /// 26 Sep 2012
        /// Creates graph for torque and regenerative power
        /// </summary>
        /// <param name="elementsList">Graphical elements list</param>
        /// <param name="nomTrq">Rated motor torque</param>
        /// <param name="maxTrq">Max. torque</param>
        public void CreateTorqueGraph(IList<SectorElement> elementsList, double nomTrq, double maxTrq)
        {
            // create torque & regPwr graph
            // clear all existing graphs
            while (chartTorqueAndRegenPwr.ChartAreas.Count > 0)
                chartTorqueAndRegenPwr.ChartAreas.RemoveAt(0);

            // create 1st axis
            chartTorqueAndRegenPwr.ChartAreas.Add("TorqueAndRegenPwrChartArea");
            chartTorqueAndRegenPwr.ChartAreas[0].AxisY.Title = "Torque [Nm]";
            // clear all graphs
            while (chartTorqueAndRegenPwr.Series.Count > 0)
                chartTorqueAndRegenPwr.Series.RemoveAt(0);
            // set 1st graph (torque)
            Series seriesTorque = chartTorqueAndRegenPwr.Series.Add("Torque");
            seriesTorque.ChartType = SeriesChartType.Line;
            seriesTorque.YAxisType = AxisType.Primary;
            seriesTorque.Color = System.Drawing.Color.Sienna;
            // Series[0] is the torque series only because all series were removed just before it
            // was added.
            chartTorqueAndRegenPwr.Series[0].BorderWidth = 2;

            // set 2nd axis
            chartTorqueAndRegenPwr.ChartAreas[0].AxisY2.Title = "RegenPwr [W]";
            // set 2nd graph (regPwr)
            Series seriesRegenPwr = chartTorqueAndRegenPwr.Series.Add("RegenPwr");
            seriesRegenPwr.ChartType = SeriesChartType.Line;
            seriesRegenPwr.YAxisType = AxisType.Secondary;
            seriesRegenPwr.Color = System.Drawing.Color.MediumVioletRed;
            // Series[1] is the regenerative power series because it is the second one added after
            // the clear.
            chartTorqueAndRegenPwr.Series[1].BorderWidth = 2;

            double maxY = 0;
            double minY = 0;
            bool overSpd = false;
            bool overSpdInverted = false;

            // shorten long lists. only 10000 points for each value to show
            int step = Convert.ToInt32(Math.Round((double)elementsList.Count / 10000, 0));
            if (step < 1) step = 1;
            // draw magnify graph steps
            for (int i = 0; i < elementsList.Count; i += step)
            {
                // show torque curve
                seriesTorque.Points.AddXY(elementsList[i].Time, elementsList[i].Torque);
                // show regenerative power curve
                seriesRegenPwr.Points.AddXY(elementsList[i].Time, elementsList[i].RegenerativePower);
                if (elementsList[i].Torque > maxY)
                    maxY = elementsList[i].Torque;
                // Each sample's torque is checked against that sample's limit; once one exceeds
                // it, the flag stays set. Only sampled elements (every step-th) are checked.
                if (elementsList[i].Torque > elementsList[i].MotorTorqueLimit)
                    overSpd = true;
                if (elementsList[i].Torque < minY)
                    minY = elementsList[i].Torque;
                // This mirrors the check above for negative torque, comparing the magnitude of the
                // sample's torque with its limit.
                if (-elementsList[i].Torque > elementsList[i].MotorTorqueLimit)
                    overSpdInverted = true;
            }

            // delete strip lines
            for (int i = 0; i < chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Count; i++)
            {
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.RemoveAt(i);
            }

            // show trueMax lines in red and torque strip lines
            if (maxTrq != 0)
            {
                // Limit curves are added only for the directions in which torque went past
                // MotorTorqueLimit, and only when maxTrq is non-zero.
                Series trueMax;
                if (overSpd == true)
                {
                    trueMax = new Series("trueMax+") { ChartType = SeriesChartType.Line, Color = System.Drawing.Color.Red };
                    chartTorqueAndRegenPwr.Series.Add(trueMax);
                }
                if (overSpdInverted == true)
                {
                    trueMax = new Series("trueMax-") { ChartType = SeriesChartType.Line, Color = System.Drawing.Color.Red };
                    chartTorqueAndRegenPwr.Series.Add(trueMax);
                }

                // create truemax lines
                foreach (SectorElement t in elementsList)
                {
                    // The limit curves use every element without the sampling step, so they can
                    // hold many more points than the torque series.
                    if (overSpd == true)
                        chartTorqueAndRegenPwr.Series["trueMax+"].Points.AddXY(t.Time, t.MotorTorqueLimit);
                    if (overSpdInverted == true)
                        chartTorqueAndRegenPwr.Series["trueMax-"].Points.AddXY(t.Time, -1 * t.MotorTorqueLimit);
                }

                // create strip lines
                // 1st row
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].BackColor = System.Drawing.Color.LightSalmon;
                // Torque bands follow the same layout as the speed bands. The top band runs from
                // maxTrq to maxTrq + maxY, and the bottom one ends at -maxTrq.
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].StripWidth = maxY;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].IntervalOffset = maxTrq;
                // 2nd line
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].BackColor = System.Drawing.Color.PapayaWhip;
                // For example, nomTrq 2 and maxTrq 6 shade 2 to 6 here, and -6 to -2 in the fourth
                // band.
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].StripWidth = maxTrq - nomTrq;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].IntervalOffset = nomTrq;

                // create strip lines for max. torque in reverse direction
                int arrayAt = chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Count;
                // 3rd row
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].BackColor = System.Drawing.Color.LightSalmon;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth = Math.Abs(minY);
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].IntervalOffset = -maxTrq - chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth;
                arrayAt++;
                // 4th row
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].BackColor = System.Drawing.Color.PapayaWhip;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth = maxTrq - nomTrq;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].IntervalOffset = -nomTrq - chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[arrayAt].StripWidth;
            }
        }

        /// <summary>
        /// Clears all graphs for torque and regenerative power
        /// </summary>
        public void ClearTorqueAndRegenPwrGraph()
        {
            // clear all torque and regPwr graph
            while (chartTorqueAndRegenPwr.ChartAreas.Count > 0)
                chartTorqueAndRegenPwr.ChartAreas.RemoveAt(0);
            // create 1st axis
            chartTorqueAndRegenPwr.ChartAreas.Add("TorqueChartArea");
            // This leaves one empty area titled for torque, so the chart still shows an axis after
            // clearing.
            chartTorqueAndRegenPwr.ChartAreas[0].AxisY.Title = "Torque [Nm]";
            while (chartTorqueAndRegenPwr.Series.Count > 0)
                chartTorqueAndRegenPwr.Series.RemoveAt(0);
        }

        /// <summary>
        /// 26 Sep 2012
        /// Create the chart for percent torque usage
        /// </summary>
        /// <param name="motorResult">Class "MotorResult" instance</param>
        /// <param name="loadResultsList">List of load components "LoadResult"</param>
        public void CreateTorquePerComponentGraph(MotorResult motorResult, SortedList<int, LoadResult> loadResultsList)
        {
            // clear all existing graphs
            while (chartTorquePerComponent.ChartAreas.Count > 0)
                chartTorquePerComponent.ChartAreas.RemoveAt(0);
            // create 1st axis
            chartTorquePerComponent.ChartAreas.Add("TorquePerComponentChartArea");
            // clear all graphs
            while (chartTorquePerComponent.Series.Count > 0)
                chartTorquePerComponent.Series.RemoveAt(0);

            if (loadResultsList.Count > 0)
            {
                // The pie is drawn only when there are loads and the motor RMS torque is positive.
                // Otherwise the chart is left with an empty area and no series.
                if (motorResult.RmsTrqED > 0)
                {
                    // Create one Pie chart and format it
                    Series chartTorquePerComponent_Series = chartTorquePerComponent.Series.Add("TorquePerComponent");
                    chartTorquePerComponent_Series.ChartType = SeriesChartType.Pie;
                    chartTorquePerComponent.ChartAreas["TorquePerComponentChartArea"].Area3DStyle.Enable3D = true;
                    chartTorquePerComponent.Series["TorquePerComponent"].IsValueShownAsLabel = true;
                    chartTorquePerComponent.Series["TorquePerComponent"]["PieLabelStyle"] = "Outside";
                    // #VALX shows the slice name and #PERCENT{P1} shows its share with one
                    // decimal.
                    chartTorquePerComponent.Series["TorquePerComponent"].Label = "#VALX #PERCENT{P1}";
                    chartTorquePerComponent.Series["TorquePerComponent"].Font = _labelFont;

                    // divide the graph to component elements: first "Motor", then the "Loads"
                    // go through all list
                    List<string> names = new List<string>();
                    List<double> torqueRMS = new List<double>();
                    // SortedList enumerates by ascending key, so the slice order follows the load
                    // keys.
                    foreach (KeyValuePair<int, LoadResult> kvp in loadResultsList)
                    {
                        LoadResult loadResultNow = kvp.Value;
                        if (loadResultNow.Active == true || loadResultNow.Active == false)
                        {
                            names.Add(loadResultNow.Name);
                            // Each load RMS torque is divided by AccInpGearing. Because the same
                            // divisor is applied to every load, all entries are on one common
                            // basis for the slices below.
                            torqueRMS.Add(loadResultNow.RmsTrqED / loadResultNow.AccInpGearing);
                        }
                    }
                    // fill first row with number of motor torque spareness
                    chartTorquePerComponent.Series[0].Points.AddXY("Motor", motorResult.RmsTrqED - torqueRMS[0]);
                    // fill the rows of the loads with their torque shares
                    for (int k = 0; k < names.Count; k++)
                    {
                        // Each load slice except the last is the gap to the next entry, and the
                        // last slice is its own value. With 6 and 4 the slices are 2 and 4.
                        // Together with the motor slice of 4 they add up to 10, the motor RMS,
                        // when the entries decrease down the list.
                        if (k < (names.Count - 1))
                            chartTorquePerComponent.Series[0].Points.AddXY(names[k], Math.Abs(torqueRMS[k] - torqueRMS[k + 1]));
                        else
                            chartTorquePerComponent.Series[0].Points.AddXY(names[k], Math.Abs(torqueRMS[k]));
                    }
                }
            }
        }

        /// <summary>
        /// Clears all graphs for percent torque usags
        /// </summary>
        public void ClearTorquePerComponentsGraph()
        {
            // clear all existing graphs
            while (chartTorquePerComponent.ChartAreas.Count > 0)
                chartTorquePerComponent.ChartAreas.RemoveAt(0);
            // clear all graphs
            while (chartTorquePerComponent.Series.Count > 0)
                chartTorquePerComponent.Series.RemoveAt(0);
        }

        /// <summary>
        /// Return the chart
        /// </summary>
        /// <returns></returns>
        public Chart GetJerkAndAccChart()
        {
            return chartJerkAndAcc;
        }

        /// <summary>
        /// Return the chart
        /// </summary>
        /// <returns></returns>
        public Chart GetVelAndDistChart()
        {
            return chartVelAndDist;
        }

        /// <summary>
        /// Return the chart
        /// </summary>
        /// <returns></returns>
        public Chart GetTrqChart()
        {
            return chartTorqueAndRegenPwr;
        }

        /// <summary>
        /// Return the chart
        /// </summary>
        /// <returns></returns>
        public Chart GetTrqPerComponentChart()
        {
            return chartTorquePerComponent;
        }

        #endregion
    }
}
