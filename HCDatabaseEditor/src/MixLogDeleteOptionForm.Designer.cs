namespace HCDatabaseEditor
{
    partial class MixLogDeleteOptionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixLogDeleteOptionForm));
            this.btnOK = new CustomControls.DalvevioButton();
            this.btnCancel = new CustomControls.DalvevioButton();
            this.lbQuestion = new System.Windows.Forms.Label();
            this.rbDeleteAll = new System.Windows.Forms.RadioButton();
            this.rbKeepCalibrationMixLogs = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BaseColor = System.Drawing.Color.Empty;
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.CornerSize = new System.Drawing.Size(5, 5);
            this.btnOK.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnOK.HoldDownRepeatAction = false;
            this.btnOK.Location = new System.Drawing.Point(28, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.RepeatActionSpeed = 0;
            this.btnOK.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnOK.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnOK.Size = new System.Drawing.Size(150, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.Empty;
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.CornerSize = new System.Drawing.Size(5, 5);
            this.btnCancel.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnCancel.HoldDownRepeatAction = false;
            this.btnCancel.Location = new System.Drawing.Point(225, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RepeatActionSpeed = 0;
            this.btnCancel.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnCancel.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnCancel.Size = new System.Drawing.Size(150, 38);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbQuestion
            // 
            this.lbQuestion.AutoSize = true;
            this.lbQuestion.Location = new System.Drawing.Point(30, 13);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new System.Drawing.Size(345, 13);
            this.lbQuestion.TabIndex = 4;
            this.lbQuestion.Text = "Please select if you want to retain the calibation Mix logs and MixTraces";
            // 
            // rbDeleteAll
            // 
            this.rbDeleteAll.AutoSize = true;
            this.rbDeleteAll.Location = new System.Drawing.Point(33, 48);
            this.rbDeleteAll.Name = "rbDeleteAll";
            this.rbDeleteAll.Size = new System.Drawing.Size(187, 17);
            this.rbDeleteAll.TabIndex = 5;
            this.rbDeleteAll.TabStop = true;
            this.rbDeleteAll.Text = "Delete all Mix Logs and MixTraces";
            this.rbDeleteAll.UseVisualStyleBackColor = true;
            this.rbDeleteAll.CheckedChanged += new System.EventHandler(this.rbDeleteAll_CheckedChanged);
            // 
            // rbKeepCalibrationMixLogs
            // 
            this.rbKeepCalibrationMixLogs.AutoSize = true;
            this.rbKeepCalibrationMixLogs.Location = new System.Drawing.Point(33, 83);
            this.rbKeepCalibrationMixLogs.Name = "rbKeepCalibrationMixLogs";
            this.rbKeepCalibrationMixLogs.Size = new System.Drawing.Size(261, 17);
            this.rbKeepCalibrationMixLogs.TabIndex = 6;
            this.rbKeepCalibrationMixLogs.TabStop = true;
            this.rbKeepCalibrationMixLogs.Text = "Do not Delete Calibration Mix Logs and MixTraces";
            this.rbKeepCalibrationMixLogs.UseVisualStyleBackColor = true;
            this.rbKeepCalibrationMixLogs.CheckedChanged += new System.EventHandler(this.rbDeleteAll_CheckedChanged);
            // 
            // MixLogDeleteOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 175);
            this.Controls.Add(this.rbKeepCalibrationMixLogs);
            this.Controls.Add(this.rbDeleteAll);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MixLogDeleteOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete All Mix Logs and Mix Traces";
            this.Load += new System.EventHandler(this.MixLogDeleteOptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.DalvevioButton btnOK;
        private CustomControls.DalvevioButton btnCancel;
        private System.Windows.Forms.Label lbQuestion;
        private System.Windows.Forms.RadioButton rbDeleteAll;
        private System.Windows.Forms.RadioButton rbKeepCalibrationMixLogs;
    }
}
