/*
 * Shows a motion profile as four stacked charts in a docked tool window: jerk and acceleration,
 * velocity and distance, torque and regenerative power, and a pie chart of torque share per
 * component. Callers pass a list of SectorElement samples, or motor and load results for the pie.
 * Each Create method empties its chart's areas and series, rebuilds them, and plots a thinned
 * subset of the samples against Time. AddMotorSpeedToVelGraph reuses the chart area that
 * CreateJerkAccAndVelDistGraphs made, so it must run after that method. The Clear methods empty
 * the charts, and the Get methods return the chart controls themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace DockSample
{
    public class FrmGraph : ToolWindow
    {
        private int _magnify;
        // One label font for every redraw of the torque-per-component graph.
        private readonly Font labelFont = new Font("Times New Roman", 8.0f);

        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Each chart fills one 25% row of tableLayoutPanel1: jerk and acceleration in row 0,
        /// velocity and distance in row 1, torque and regenerative power in row 2, torque per
        /// component in row 3.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartJerkAndAcc;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVelAndDist;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTorquePerComponent;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTorqueAndRegenPwr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent adds legends and a title but no chart areas or series, so each chart
        /// stays empty until a Create method fills it.
        /// </summary>
        public FrmGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The range check only runs when the new value differs from the stored one. A new value is
        /// then clamped to 2..40, so setting 50 stores 40 and setting 1 stores 2. The backing field
        /// starts at 0, so reading before any set returns 0.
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

        /// <summary>
        /// Removes all areas and series from both motion charts, leaving them blank. The legends
        /// set in InitializeComponent stay.
        /// </summary>
        public void ClearJerkAccAndVelDistGraph() 
        {
            while (chartJerkAndAcc.ChartAreas.Count > 0) chartJerkAndAcc.ChartAreas.RemoveAt(0);
            while (chartJerkAndAcc.Series.Count > 0) chartJerkAndAcc.Series.RemoveAt(0);
            while (chartVelAndDist.ChartAreas.Count > 0) chartVelAndDist.ChartAreas.RemoveAt(0);
            while (chartVelAndDist.Series.Count > 0) chartVelAndDist.Series.RemoveAt(0);
        }

        /// <summary>
        /// Rebuilds both motion charts from scratch on every call, so calling it again replaces
        /// earlier data instead of adding to it. Jerk and velocity are drawn on the primary Y axis
        /// and acceleration and distance on the secondary one, so each pair can use its own scale.
        /// </summary>
        public void CreateJerkAccAndVelDistGraphs(IList<SectorElement> elementsList)
        {
            //JerkAndAcc CHART INIT
            while (chartJerkAndAcc.ChartAreas.Count > 0) chartJerkAndAcc.ChartAreas.RemoveAt(0);
            // All areas were removed just before, so the new area is always at index 0.
            chartJerkAndAcc.ChartAreas.Add("JerkAndAccChartArea");
            chartJerkAndAcc.ChartAreas[0].AxisY.Title = "Jerk [m/s³]";
            chartJerkAndAcc.ChartAreas[0].AxisY2.Title = "Acc [m/s²]";

            while (chartJerkAndAcc.Series.Count > 0) chartJerkAndAcc.Series.RemoveAt(0);
            Series JerkSeries = new Series();
            // The series are named because later code looks them up by name;
            // AddMotorSpeedToVelGraph finds and replaces "Velocity" this way.
            JerkSeries = chartJerkAndAcc.Series.Add("Jerk");
            JerkSeries.ChartType = SeriesChartType.Line;
            JerkSeries.YAxisType = AxisType.Primary;
            JerkSeries.Color = Color.Peru;
            chartJerkAndAcc.Series["Jerk"].BorderWidth = 2;
            Series AccSeries = new Series();
            AccSeries = chartJerkAndAcc.Series.Add("Acceleration");
            AccSeries.ChartType = SeriesChartType.Line;
            AccSeries.YAxisType = AxisType.Secondary;
            AccSeries.Color = Color.Crimson;
            chartJerkAndAcc.Series["Acceleration"].BorderWidth = 2;

            //VelAndDist CHART INIT
            while (chartVelAndDist.ChartAreas.Count > 0) chartVelAndDist.ChartAreas.RemoveAt(0);
            chartVelAndDist.ChartAreas.Add("VelAndDistChartArea");
            chartVelAndDist.ChartAreas[0].AxisY.Title = "Vel [m/s]";
            chartVelAndDist.ChartAreas[0].AxisY2.Title = "Dist [m]";

            while (chartVelAndDist.Series.Count > 0) chartVelAndDist.Series.RemoveAt(0);
            Series VelSeries = new Series();
            VelSeries = chartVelAndDist.Series.Add("Velocity");
            VelSeries.ChartType = SeriesChartType.Line;
            VelSeries.YAxisType = AxisType.Primary;
            VelSeries.Color = Color.OliveDrab;
            chartVelAndDist.Series["Velocity"].BorderWidth = 2;
            Series DistSeries = new Series();
            DistSeries = chartVelAndDist.Series.Add("Distance");
            DistSeries.ChartType = SeriesChartType.Line;
            DistSeries.YAxisType = AxisType.Secondary;
            DistSeries.Color = Color.RoyalBlue;
            chartVelAndDist.Series["Distance"].BorderWidth = 2;

            // This step limits each series to about 10,000 points. For example, 25,000 samples
            // give Math.Round(2.5) = 2, because midpoint rounding goes to the even number, so
            // every second sample is plotted. Fewer than 5,000 samples round to 0, which is raised
            // to 1.
            int chartmaxsamples = Convert.ToInt32(Math.Round((elementsList.Count / 10000.0), 0));
            if (chartmaxsamples < 1) chartmaxsamples = 1;
            // The loop starts at index 0, so the first sample is always plotted, but the last one
            // can be skipped when the step is larger than 1. An empty list plots nothing.
            for (int i = 0; i < (elementsList.Count); i += chartmaxsamples)
            {
                JerkSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Jerk);
                AccSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Acc);
                DistSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Pos);
                VelSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Vel);
            }
        }

        /// <summary>
        /// Swaps the "Velocity" series for one whose values are multiplied by scale, and retitles
        /// the axis in rpm. It then shades the speed bands on the Y axis. It uses ChartAreas[0] of
        /// chartVelAndDist, so CreateJerkAccAndVelDistGraphs must have built that area first. The
        /// "Distance" series stays as it was.
        /// </summary>
        public void AddMotorSpeedToVelGraph(IList<SectorElement> elementsList, double scale, double nomSpd, double maxSpd)
        {
            //VelAndDist CHART INIT
            for (int i = 0; i < chartVelAndDist.Series.Count; i++)
                if (chartVelAndDist.Series[i].Name== "Velocity") chartVelAndDist.Series.RemoveAt(i);
            chartVelAndDist.ChartAreas[0].AxisY.Title = "Vel [rpm]";

            Series VelSeries = new Series();
            VelSeries = chartVelAndDist.Series.Add("Velocity");
            VelSeries.ChartType = SeriesChartType.Line;
            VelSeries.YAxisType = AxisType.Primary;
            VelSeries.Color = Color.OliveDrab;
            chartVelAndDist.Series["Velocity"].BorderWidth = 2;
            double velMax = 0;
            double velMin = 0;
            // The divisor here is 1,000, so the series is thinned ten times more than in the other
            // graphs. For example, 25,000 samples give a step of 25, which plots 1,000 points.
            int chartmaxsamples = Convert.ToInt32(Math.Round((elementsList.Count / 1000.0), 0));
            if (chartmaxsamples < 1) chartmaxsamples = 1;
            for (int i = 0; i < (elementsList.Count); i += chartmaxsamples)
            {
                    VelSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Vel * scale);
                    // Both extremes start at 0, so velMax is never negative and velMin never
                    // positive. A profile that only moves forward leaves velMin at 0.
                    if ((elementsList[i].Vel * scale) > velMax) velMax = (elementsList[i].Vel * scale);
                    if ((elementsList[i].Vel * scale) < velMin) velMin = (elementsList[i].Vel * scale);
            }
            // Remove all stripes
            while (chartVelAndDist.ChartAreas[0].AxisY.StripLines.Count > 0)
                chartVelAndDist.ChartAreas[0].AxisY.StripLines.RemoveAt(0);

            // Max overshoot area
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
            // With the default interval of 0, each strip is a single band from IntervalOffset up
            // to IntervalOffset + StripWidth. This band starts at maxSpd and is velMax wide.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].BackColor = Color.LightSalmon;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].StripWidth = velMax;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[0].IntervalOffset = maxSpd;
            // Nominal -> Max area
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].BackColor = Color.PapayaWhip;
            // This shades nomSpd to maxSpd. For example, nomSpd 3000 and maxSpd 4500 give a band
            // from 3000 to 4500.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].StripWidth = maxSpd - nomSpd;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[1].IntervalOffset = nomSpd;
            // Two strips were added, so the count is 2, which is the index the next strip will
            // get. The index goes up by one after each further add.
            int stripCnt = chartVelAndDist.ChartAreas[0].AxisY.StripLines.Count;

            // Max RN undershoot area
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].BackColor = Color.LightSalmon;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth = Math.Abs(velMin);
            // Mirrors the overshoot band below zero: its offset -maxSpd - |velMin| puts the band's
            // top edge at exactly -maxSpd.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].IntervalOffset = (-1.0 * maxSpd) - chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth;
            stripCnt++;
            // Chainlock -> Nominal area
            chartVelAndDist.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].BackColor = Color.PapayaWhip;
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth = maxSpd - nomSpd;
            // The same mirroring ends this band at -nomSpd; with 3000 and 4500 it covers -4500 to
            // -3000.
            chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].IntervalOffset = (-1.0 * nomSpd) - chartVelAndDist.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth; ;
        }

        /// <summary>
        /// Rebuilds the torque chart with torque on the primary Y axis and regenerative power on
        /// the secondary one. When maxTrq is nonzero, it also adds red limit curves for exceeded
        /// motor torque limits and shaded nominal and maximum bands. When maxTrq is 0, neither the
        /// curves nor the bands are drawn.
        /// </summary>
        public void CreateTorqueGraph(IList<SectorElement> elementsList, double nomTrq, double maxTrq)
        {
            //TorqueAndRegenPwr CHART INIT
            while (chartTorqueAndRegenPwr.ChartAreas.Count > 0) chartTorqueAndRegenPwr.ChartAreas.RemoveAt(0);
            chartTorqueAndRegenPwr.ChartAreas.Add("TorqueAndRegenPwrChartArea");
            chartTorqueAndRegenPwr.ChartAreas[0].AxisY.Title = "Torque [Nm]";

            while (chartTorqueAndRegenPwr.Series.Count > 0) chartTorqueAndRegenPwr.Series.RemoveAt(0);
            Series TrqSeries = chartTorqueAndRegenPwr.Series.Add("Torque");
            TrqSeries.ChartType = SeriesChartType.Line;
            TrqSeries.YAxisType = AxisType.Primary;
            TrqSeries.Color = Color.Sienna;
            // The chart was just emptied and torque was added first, so index 0 is torque and
            // index 1 below is regenerative power.
            chartTorqueAndRegenPwr.Series[0].BorderWidth = 2;
            chartTorqueAndRegenPwr.ChartAreas[0].AxisY2.Title = "RegenPwr [W]";
            Series RgnSeries = chartTorqueAndRegenPwr.Series.Add("RegenPwr");
            RgnSeries.ChartType = SeriesChartType.Line;
            RgnSeries.YAxisType = AxisType.Secondary;
            RgnSeries.Color = Color.MediumVioletRed;
            chartTorqueAndRegenPwr.Series[1].BorderWidth = 2;

            double torqueMax = 0;
            double torqueMin = 0;
            bool maxOverLimit = false;
            bool minOverLimit = false;
            // Uses the same about 10,000 point thinning as CreateJerkAccAndVelDistGraphs.
            int chartmaxsamples = Convert.ToInt32(Math.Round((elementsList.Count / 10000.0), 0));
            if (chartmaxsamples < 1) chartmaxsamples = 1;
            for (int i = 0; i < (elementsList.Count); i += chartmaxsamples)
            {
                TrqSeries.Points.AddXY(elementsList[i].Time, elementsList[i].Torque);
                RgnSeries.Points.AddXY(elementsList[i].Time, elementsList[i].RegenerativePower);
                if (elementsList[i].Torque > torqueMax) torqueMax = elementsList[i].Torque;
                // Checks each sample against its own MotorTorqueLimit, so the limit may change
                // over time. Only the sampled elements are checked, and one sample above the limit
                // is enough to set the flag.
                if (elementsList[i].Torque > elementsList[i].MotorTorqueLimit) maxOverLimit = true;
                if (elementsList[i].Torque < torqueMin) torqueMin = elementsList[i].Torque;
                // A negative torque counts as over the limit when its size exceeds the limit. For
                // example, -12 against a limit of 10 sets minOverLimit.
                if (-elementsList[i].Torque > elementsList[i].MotorTorqueLimit) minOverLimit = true;
            }

            // Remove all stripes
            for (int i = 0; i < chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Count; i++)
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.RemoveAt(i);

            // Draw stripes for nominal and maximum
            if (maxTrq != 0)
            {
                // Draw the actual torque limit
                if (maxOverLimit)
                {
                    // The series is only created when its flag is set, and the loop below looks it
                    // up by name only under the same flag, so the two must stay in step.
                    var MaxSeries = new Series("trueMax+");
                    MaxSeries.ChartType = SeriesChartType.Line;
                    MaxSeries.Color = Color.Red;
                    chartTorqueAndRegenPwr.Series.Add(MaxSeries);
                }
                if (minOverLimit)
                {
                    var MinSeries = new Series("trueMax-");
                    MinSeries.ChartType = SeriesChartType.Line;
                    MinSeries.Color = Color.Red;
                    chartTorqueAndRegenPwr.Series.Add(MinSeries);
                }

                // This loop walks every element, not the thinned samples, so the limit curves can
                // have more points than the torque series.
                foreach (SectorElement sec in elementsList)
                {
                    if (maxOverLimit) chartTorqueAndRegenPwr.Series["trueMax+"].Points.AddXY(sec.Time, sec.MotorTorqueLimit);
                    if (minOverLimit) chartTorqueAndRegenPwr.Series["trueMax-"].Points.AddXY(sec.Time, -1 * sec.MotorTorqueLimit);
                }

                // Max overshoot area
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].BackColor = Color.LightSalmon;
                // The upper band runs from maxTrq to maxTrq + torqueMax, using the same strip
                // rules as the velocity graph.
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].StripWidth = torqueMax; 
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[0].IntervalOffset = maxTrq;
                // Nominal -> Max area
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].BackColor = Color.PapayaWhip;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].StripWidth = maxTrq - nomTrq;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[1].IntervalOffset = nomTrq;
                int stripCnt = chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Count;

                // Max RN undershoot area
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].BackColor = Color.LightSalmon;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth = Math.Abs(torqueMin);
                // The lower mirror band ends at -maxTrq, and the last band covers -maxTrq to
                // -nomTrq.
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].IntervalOffset = (-1.0 * maxTrq) - chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth;
                stripCnt++;
                // Chainlock -> Nominal area
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines.Add(new System.Windows.Forms.DataVisualization.Charting.StripLine());
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].BackColor = Color.PapayaWhip;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth = maxTrq - nomTrq;
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].IntervalOffset = (-1.0 * nomTrq) - chartTorqueAndRegenPwr.ChartAreas[0].AxisY.StripLines[stripCnt].StripWidth; ;
            }

        }

        /// <summary>
        /// Unlike the other Clear methods, this one leaves one empty area titled for torque, so the
        /// chart still shows an axis. CreateTorqueGraph removes that area again before it rebuilds.
        /// </summary>
        public void ClearTorqueAndRegenPwrGraph()
        {
            while (chartTorqueAndRegenPwr.ChartAreas.Count > 0) chartTorqueAndRegenPwr.ChartAreas.RemoveAt(0);
                chartTorqueAndRegenPwr.ChartAreas.Add("TorqueChartArea");
                chartTorqueAndRegenPwr.ChartAreas[0].AxisY.Title = "Torque [Nm]";
            while (chartTorqueAndRegenPwr.Series.Count > 0) chartTorqueAndRegenPwr.Series.RemoveAt(0);
        }

        /// <summary>
        /// Draws a 3D pie only when there is at least one load and the motor's RmsTrqED is
        /// positive. Otherwise the chart is left with one empty area and no series.
        /// </summary>
        public void CreateTorquePerComponentGraph(MotorResult motorResult, SortedList<int, LoadResult> loadResultsList)
        {
            //reinit
            while (chartTorquePerComponent.ChartAreas.Count > 0) chartTorquePerComponent.ChartAreas.RemoveAt(0);
            chartTorquePerComponent.ChartAreas.Add("TorquePerComponentChartArea");
            while (chartTorquePerComponent.Series.Count > 0) chartTorquePerComponent.Series.RemoveAt(0);

            //if at least one load and Motor has ED value
            if ((loadResultsList.Count > 0) && (motorResult.RmsTrqED > 0))
            {
                Series series = chartTorquePerComponent.Series.Add("TorquePerComponent");
      
                // The label format shows each point's X name and its share of the pie's total as a
                // percentage with one decimal.
                series.ChartType = SeriesChartType.Pie;
                // Set 3D
                chartTorquePerComponent.ChartAreas["TorquePerComponentChartArea"].Area3DStyle.Enable3D = true;
                // Show data points labels
                chartTorquePerComponent.Series["TorquePerComponent"].IsValueShownAsLabel = true;
                // Set pie label position
                chartTorquePerComponent.Series["TorquePerComponent"]["PieLabelStyle"] = "Outside";
                // Set labels style
                chartTorquePerComponent.Series["TorquePerComponent"].Label = "#VALX #PERCENT{P1}";
                chartTorquePerComponent.Series["TorquePerComponent"].Font = labelFont;

                List<String> nameList = new List<string>();
                List<Double> valueList = new List<Double>();

                //Get all Names and Trqs
                foreach (KeyValuePair<int, LoadResult> lR in loadResultsList)
                {
                    LoadResult loadRes = lR.Value;
                    if (loadRes.Active || !loadRes.Active)
                    {
                        nameList.Add(loadRes.Name);
                        // Each value is the load's RmsTrqED divided by its AccInpGearing, and the
                        // values are stored in the list's key order.
                        valueList.Add(loadRes.RmsTrqED / loadRes.AccInpGearing);
                    }
                }

                //First place motor value
                series.Points.AddXY("Motor", (motorResult.RmsTrqED - valueList[0]));
                //Next place the other components
                for (int i = 0; i < nameList.Count; i++)
                {
                    // Each slice is the difference between consecutive values, and the last load
                    // keeps its own value. For example, loads [10, 6, 2] with a motor RmsTrqED of
                    // 15 give Motor 15-10 = 5, then 4, 4 and 2, which add up to 15.
                    if (i < (nameList.Count - 1))
                    {
                        series.Points.AddXY(nameList[i], Math.Abs(valueList[i] - valueList[i + 1]));
                    }
                    else
                    {
                        series.Points.AddXY(nameList[i], Math.Abs(valueList[i]));
                    }
                }

            }
        }


        /// <summary>
        /// Leaves the pie chart with no area or series. CreateTorquePerComponentGraph adds them
        /// again.
        /// </summary>
        public void ClearTorquePerComponentsGraph()
        {
            //reinit all
            while (chartTorquePerComponent.ChartAreas.Count > 0) chartTorquePerComponent.ChartAreas.RemoveAt(0);
            while (chartTorquePerComponent.Series.Count > 0) chartTorquePerComponent.Series.RemoveAt(0);
        }

        /// <summary>
        /// This and the following Get methods return the form's own chart controls, so changes made
        /// by a caller appear in the window.
        /// </summary>
        public Chart GetJerkAndAccChart()
        {
            return chartJerkAndAcc;
        }

        public Chart GetVelAndDistChart()
        {
            Chart tmpChart = new Chart();
            return chartVelAndDist;
        }

        public Chart GetTrqChart()
        {
            return chartTorqueAndRegenPwr;
        }

        public Chart GetTrqPerComponentChart()
        {
            return chartTorquePerComponent;
        }

        /// <summary> 
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the image list built in InitializeComponent. The
            // charts are child controls, and base.Dispose releases those.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGraph));
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.chartJerkAndAcc = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartVelAndDist = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chartTorquePerComponent = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartTorqueAndRegenPwr = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chartJerkAndAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVelAndDist)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTorquePerComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTorqueAndRegenPwr)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Mouse.bmp");
            // 
            // chartJerkAndAcc
            // 
            this.chartJerkAndAcc.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            legend1.Title = "Jerk & Acc";
            this.chartJerkAndAcc.Legends.Add(legend1);
            this.chartJerkAndAcc.Location = new System.Drawing.Point(3, 3);
            this.chartJerkAndAcc.Name = "chartJerkAndAcc";
            this.chartJerkAndAcc.Size = new System.Drawing.Size(452, 117);
            this.chartJerkAndAcc.TabIndex = 313;
            // 
            // chartVelAndDist
            // 
            this.chartVelAndDist.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            legend2.Title = "Vel & Dist";
            this.chartVelAndDist.Legends.Add(legend2);
            this.chartVelAndDist.Location = new System.Drawing.Point(3, 126);
            this.chartVelAndDist.Name = "chartVelAndDist";
            this.chartVelAndDist.Size = new System.Drawing.Size(452, 117);
            this.chartVelAndDist.TabIndex = 318;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.chartTorquePerComponent, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chartJerkAndAcc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chartVelAndDist, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chartTorqueAndRegenPwr, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 495);
            this.tableLayoutPanel1.TabIndex = 319;
            // 
            // chartTorquePerComponent
            // 
            this.chartTorquePerComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTorquePerComponent.Location = new System.Drawing.Point(3, 372);
            this.chartTorquePerComponent.Name = "chartTorquePerComponent";
            this.chartTorquePerComponent.Size = new System.Drawing.Size(452, 120);
            this.chartTorquePerComponent.TabIndex = 321;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Text = "Torque per component [%]";
            this.chartTorquePerComponent.Titles.Add(title1);
            // 
            // chartTorqueAndRegenPwr
            // 
            this.chartTorqueAndRegenPwr.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            legend3.Title = "Torque and RegenPwr";
            this.chartTorqueAndRegenPwr.Legends.Add(legend3);
            this.chartTorqueAndRegenPwr.Location = new System.Drawing.Point(3, 249);
            this.chartTorqueAndRegenPwr.Name = "chartTorqueAndRegenPwr";
            this.chartTorqueAndRegenPwr.Size = new System.Drawing.Size(452, 117);
            this.chartTorqueAndRegenPwr.TabIndex = 320;
            // 
            // FrmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(482, 512);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGraph";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            this.TabText = "Graph";
            this.Text = "Graph";
            ((System.ComponentModel.ISupportInitialize)(this.chartJerkAndAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVelAndDist)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTorquePerComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTorqueAndRegenPwr)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
