namespace HCDatabaseEditor
{
    partial class WaterAdditionForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterAdditionForm));
            this.chWaterAddition = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbTotalWater = new System.Windows.Forms.TextBox();
            this.tbErrorWater = new System.Windows.Forms.TextBox();
            this.gbWaterAdded = new System.Windows.Forms.GroupBox();
            this.lbErrorWater = new System.Windows.Forms.Label();
            this.lbTotalWater = new System.Windows.Forms.Label();
            this.valveFine = new CustomControls.Valve();
            this.valveCoarse = new CustomControls.Valve();
            this.lbFineValve = new System.Windows.Forms.Label();
            this.lbCoarseValve = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chWaterAddition)).BeginInit();
            this.SuspendLayout();
            // 
            // chWaterAddition
            // 
            this.chWaterAddition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chWaterAddition.BackColor = System.Drawing.Color.Transparent;
            this.chWaterAddition.BorderlineColor = System.Drawing.Color.Black;
            this.chWaterAddition.BorderlineWidth = 3;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chWaterAddition.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Name = "Legend1";
            this.chWaterAddition.Legends.Add(legend1);
            this.chWaterAddition.Location = new System.Drawing.Point(23, 68);
            this.chWaterAddition.Name = "chWaterAddition";
            this.chWaterAddition.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Light;
            series1.ChartArea = "ChartArea1";
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chWaterAddition.Series.Add(series1);
            this.chWaterAddition.Size = new System.Drawing.Size(1008, 650);
            this.chWaterAddition.TabIndex = 0;
            this.chWaterAddition.Text = "chart1";
            this.chWaterAddition.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chWaterAddition_MouseClick);
            this.chWaterAddition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chWaterAddition_MouseMove);
            // 
            // tbTotalWater
            // 
            this.tbTotalWater.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbTotalWater.BackColor = System.Drawing.SystemColors.Control;
            this.tbTotalWater.Location = new System.Drawing.Point(1099, 218);
            this.tbTotalWater.Name = "tbTotalWater";
            this.tbTotalWater.Size = new System.Drawing.Size(56, 20);
            this.tbTotalWater.TabIndex = 1;
            // 
            // tbErrorWater
            // 
            this.tbErrorWater.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbErrorWater.BackColor = System.Drawing.SystemColors.Control;
            this.tbErrorWater.Location = new System.Drawing.Point(1099, 255);
            this.tbErrorWater.Name = "tbErrorWater";
            this.tbErrorWater.Size = new System.Drawing.Size(56, 20);
            this.tbErrorWater.TabIndex = 2;
            // 
            // gbWaterAdded
            // 
            this.gbWaterAdded.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gbWaterAdded.BackColor = System.Drawing.Color.Transparent;
            this.gbWaterAdded.Location = new System.Drawing.Point(1002, 194);
            this.gbWaterAdded.Name = "gbWaterAdded";
            this.gbWaterAdded.Size = new System.Drawing.Size(165, 103);
            this.gbWaterAdded.TabIndex = 5;
            this.gbWaterAdded.TabStop = false;
            this.gbWaterAdded.Text = "groupBox1";
            // 
            // lbErrorWater
            // 
            this.lbErrorWater.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbErrorWater.AutoSize = true;
            this.lbErrorWater.BackColor = System.Drawing.Color.Transparent;
            this.lbErrorWater.Location = new System.Drawing.Point(1012, 258);
            this.lbErrorWater.Name = "lbErrorWater";
            this.lbErrorWater.Size = new System.Drawing.Size(61, 13);
            this.lbErrorWater.TabIndex = 4;
            this.lbErrorWater.Text = "Error Water";
            // 
            // lbTotalWater
            // 
            this.lbTotalWater.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTotalWater.AutoSize = true;
            this.lbTotalWater.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalWater.Location = new System.Drawing.Point(1012, 221);
            this.lbTotalWater.Name = "lbTotalWater";
            this.lbTotalWater.Size = new System.Drawing.Size(63, 13);
            this.lbTotalWater.TabIndex = 3;
            this.lbTotalWater.Text = "Total Water";
            // 
            // valveFine
            // 
            this.valveFine.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.valveFine.BackColor = System.Drawing.Color.Transparent;
            this.valveFine.Location = new System.Drawing.Point(1013, 471);
            this.valveFine.Name = "valveFine";
            this.valveFine.NumberOfWaves = 0;
            this.valveFine.OffShade1 = System.Drawing.Color.Red;
            this.valveFine.OffShade2 = System.Drawing.Color.Maroon;
            this.valveFine.On = false;
            this.valveFine.OnShade1 = System.Drawing.Color.ForestGreen;
            this.valveFine.OnShade2 = System.Drawing.Color.Green;
            this.valveFine.Size = new System.Drawing.Size(56, 57);
            this.valveFine.TabIndex = 6;
            this.valveFine.Visible = false;
            this.valveFine.WaterShade1 = System.Drawing.Color.Empty;
            this.valveFine.WaterShade2 = System.Drawing.Color.Empty;
            this.valveFine.WavePosition = 0F;
            // 
            // valveCoarse
            // 
            this.valveCoarse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.valveCoarse.BackColor = System.Drawing.Color.Transparent;
            this.valveCoarse.Location = new System.Drawing.Point(1099, 471);
            this.valveCoarse.Name = "valveCoarse";
            this.valveCoarse.NumberOfWaves = 0;
            this.valveCoarse.OffShade1 = System.Drawing.Color.Red;
            this.valveCoarse.OffShade2 = System.Drawing.Color.Maroon;
            this.valveCoarse.On = false;
            this.valveCoarse.OnShade1 = System.Drawing.Color.ForestGreen;
            this.valveCoarse.OnShade2 = System.Drawing.Color.Green;
            this.valveCoarse.Size = new System.Drawing.Size(60, 57);
            this.valveCoarse.TabIndex = 7;
            this.valveCoarse.Visible = false;
            this.valveCoarse.WaterShade1 = System.Drawing.Color.Empty;
            this.valveCoarse.WaterShade2 = System.Drawing.Color.Empty;
            this.valveCoarse.WavePosition = 0F;
            // 
            // lbFineValve
            // 
            this.lbFineValve.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbFineValve.AutoSize = true;
            this.lbFineValve.BackColor = System.Drawing.Color.Transparent;
            this.lbFineValve.Location = new System.Drawing.Point(1014, 535);
            this.lbFineValve.Name = "lbFineValve";
            this.lbFineValve.Size = new System.Drawing.Size(57, 13);
            this.lbFineValve.TabIndex = 8;
            this.lbFineValve.Text = "Fine Valve";
            this.lbFineValve.Visible = false;
            // 
            // lbCoarseValve
            // 
            this.lbCoarseValve.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbCoarseValve.AutoSize = true;
            this.lbCoarseValve.BackColor = System.Drawing.Color.Transparent;
            this.lbCoarseValve.Location = new System.Drawing.Point(1097, 534);
            this.lbCoarseValve.Name = "lbCoarseValve";
            this.lbCoarseValve.Size = new System.Drawing.Size(70, 13);
            this.lbCoarseValve.TabIndex = 9;
            this.lbCoarseValve.Text = "Coarse Valve";
            this.lbCoarseValve.Visible = false;
            // 
            // WaterAdditionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 723);
            this.Controls.Add(this.lbCoarseValve);
            this.Controls.Add(this.lbFineValve);
            this.Controls.Add(this.valveCoarse);
            this.Controls.Add(this.valveFine);
            this.Controls.Add(this.tbErrorWater);
            this.Controls.Add(this.tbTotalWater);
            this.Controls.Add(this.lbErrorWater);
            this.Controls.Add(this.lbTotalWater);
            this.Controls.Add(this.gbWaterAdded);
            this.Controls.Add(this.chWaterAddition);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaterAdditionForm";
            this.Text = "WaterAdditionForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WaterAdditionForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.chWaterAddition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataVisualization.Charting.Chart chWaterAddition;
        private System.Windows.Forms.TextBox tbTotalWater;
        private System.Windows.Forms.TextBox tbErrorWater;
        private System.Windows.Forms.GroupBox gbWaterAdded;
        private System.Windows.Forms.Label lbErrorWater;
        private System.Windows.Forms.Label lbTotalWater;
        private CustomControls.Valve valveFine;
        private CustomControls.Valve valveCoarse;
        private System.Windows.Forms.Label lbFineValve;
        private System.Windows.Forms.Label lbCoarseValve;
    }
}
