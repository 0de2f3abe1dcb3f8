namespace DockSample
{
    partial class FrmGraph
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartJerkAndAcc;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVelAndDist;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTorquePerComponent;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTorqueAndRegenPwr;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_ShowDist;
        private System.Windows.Forms.CheckBox checkBox_ShowVel;
        private System.Windows.Forms.CheckBox checkBox_ShowAcc;
        private System.Windows.Forms.CheckBox checkBox_ShowJerk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify.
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_ShowDist = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowVel = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowAcc = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowJerk = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartJerkAndAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVelAndDist)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTorquePerComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTorqueAndRegenPwr)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.tableLayoutPanel1.SetColumnSpan(this.chartJerkAndAcc, 2);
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
            this.tableLayoutPanel1.SetColumnSpan(this.chartVelAndDist, 2);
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
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.chartTorquePerComponent, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chartJerkAndAcc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chartVelAndDist, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chartTorqueAndRegenPwr, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 495);
            this.tableLayoutPanel1.TabIndex = 319;
            // 
            // chartTorquePerComponent
            // 
            this.chartTorquePerComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTorquePerComponent.Location = new System.Drawing.Point(3, 372);
            this.chartTorquePerComponent.Name = "chartTorquePerComponent";
            this.chartTorquePerComponent.Size = new System.Drawing.Size(314, 120);
            this.chartTorquePerComponent.TabIndex = 321;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Text = "Torque per component [%]";
            this.chartTorquePerComponent.Titles.Add(title1);
            // 
            // chartTorqueAndRegenPwr
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chartTorqueAndRegenPwr, 2);
            this.chartTorqueAndRegenPwr.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            legend3.Title = "Torque and RegenPwr";
            this.chartTorqueAndRegenPwr.Legends.Add(legend3);
            this.chartTorqueAndRegenPwr.Location = new System.Drawing.Point(3, 249);
            this.chartTorqueAndRegenPwr.Name = "chartTorqueAndRegenPwr";
            this.chartTorqueAndRegenPwr.Size = new System.Drawing.Size(452, 117);
            this.chartTorqueAndRegenPwr.TabIndex = 320;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(323, 372);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(132, 120);
            this.panel1.TabIndex = 322;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.checkBox_ShowDist);
            this.groupBox1.Controls.Add(this.checkBox_ShowVel);
            this.groupBox1.Controls.Add(this.checkBox_ShowAcc);
            this.groupBox1.Controls.Add(this.checkBox_ShowJerk);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(135, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graphs to display:";
            // 
            // checkBox_ShowDist
            // 
            this.checkBox_ShowDist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_ShowDist.AutoSize = true;
            this.checkBox_ShowDist.Checked = true;
            this.checkBox_ShowDist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowDist.Location = new System.Drawing.Point(22, 87);
            this.checkBox_ShowDist.Name = "checkBox_ShowDist";
            this.checkBox_ShowDist.Size = new System.Drawing.Size(68, 17);
            this.checkBox_ShowDist.TabIndex = 3;
            this.checkBox_ShowDist.Text = "Distance";
            this.checkBox_ShowDist.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShowVel
            // 
            this.checkBox_ShowVel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_ShowVel.AutoSize = true;
            this.checkBox_ShowVel.Checked = true;
            this.checkBox_ShowVel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowVel.Location = new System.Drawing.Point(22, 64);
            this.checkBox_ShowVel.Name = "checkBox_ShowVel";
            this.checkBox_ShowVel.Size = new System.Drawing.Size(63, 17);
            this.checkBox_ShowVel.TabIndex = 2;
            this.checkBox_ShowVel.Text = "Velocity";
            this.checkBox_ShowVel.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShowAcc
            // 
            this.checkBox_ShowAcc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_ShowAcc.AutoSize = true;
            this.checkBox_ShowAcc.Checked = true;
            this.checkBox_ShowAcc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowAcc.Location = new System.Drawing.Point(22, 42);
            this.checkBox_ShowAcc.Name = "checkBox_ShowAcc";
            this.checkBox_ShowAcc.Size = new System.Drawing.Size(85, 17);
            this.checkBox_ShowAcc.TabIndex = 1;
            this.checkBox_ShowAcc.Text = "Acceleration";
            this.checkBox_ShowAcc.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShowJerk
            // 
            this.checkBox_ShowJerk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_ShowJerk.AutoSize = true;
            this.checkBox_ShowJerk.Checked = true;
            this.checkBox_ShowJerk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowJerk.Location = new System.Drawing.Point(22, 18);
            this.checkBox_ShowJerk.Name = "checkBox_ShowJerk";
            this.checkBox_ShowJerk.Size = new System.Drawing.Size(46, 17);
            this.checkBox_ShowJerk.TabIndex = 0;
            this.checkBox_ShowJerk.Text = "Jerk";
            this.checkBox_ShowJerk.UseVisualStyleBackColor = true;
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
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
