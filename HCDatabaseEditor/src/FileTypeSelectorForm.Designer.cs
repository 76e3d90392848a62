namespace HCDatabaseEditor
{
    partial class FileTypeSelectorForm
    {
        /// <summary>
        ///  Variável de designer necessário.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        ///  Método necessário para suporte ao Designer - não modifique 
        ///  o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileTypeSelectorForm));
            this.btnOK = new CustomControls.DalvevioButton();
            this.btnCancel = new CustomControls.DalvevioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.rbTSV = new System.Windows.Forms.RadioButton();
            this.lbFileSelector = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BaseColor = System.Drawing.Color.Empty;
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.CornerSize = new System.Drawing.Size(5, 5);
            this.btnOK.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnOK.HoldDownRepeatAction = false;
            this.btnOK.Location = new System.Drawing.Point(30, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.RepeatActionSpeed = 0;
            this.btnOK.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnOK.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnOK.Size = new System.Drawing.Size(150, 39);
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
            this.btnCancel.Location = new System.Drawing.Point(202, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RepeatActionSpeed = 0;
            this.btnCancel.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnCancel.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnCancel.Size = new System.Drawing.Size(150, 39);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Location = new System.Drawing.Point(30, 40);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(46, 17);
            this.rbText.TabIndex = 2;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Location = new System.Drawing.Point(30, 64);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(155, 17);
            this.rbCSV.TabIndex = 3;
            this.rbCSV.TabStop = true;
            this.rbCSV.Text = "CSV (Comma Delimited File)";
            this.rbCSV.UseVisualStyleBackColor = true;
            this.rbCSV.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbTSV
            // 
            this.rbTSV.AutoSize = true;
            this.rbTSV.Location = new System.Drawing.Point(30, 88);
            this.rbTSV.Name = "rbTSV";
            this.rbTSV.Size = new System.Drawing.Size(139, 17);
            this.rbTSV.TabIndex = 4;
            this.rbTSV.TabStop = true;
            this.rbTSV.Text = "TSV (Tab Delimited File)";
            this.rbTSV.UseVisualStyleBackColor = true;
            this.rbTSV.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // lbFileSelector
            // 
            this.lbFileSelector.AutoSize = true;
            this.lbFileSelector.Location = new System.Drawing.Point(27, 9);
            this.lbFileSelector.Name = "lbFileSelector";
            this.lbFileSelector.Size = new System.Drawing.Size(83, 13);
            this.lbFileSelector.TabIndex = 5;
            this.lbFileSelector.Text = "Select File Type";
            // 
            // FileTypeSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 175);
            this.Controls.Add(this.lbFileSelector);
            this.Controls.Add(this.rbTSV);
            this.Controls.Add(this.rbCSV);
            this.Controls.Add(this.rbText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileTypeSelectorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Type Selector";
            this.Load += new System.EventHandler(this.FileTypeSelectorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CustomControls.DalvevioButton btnOK;
        private CustomControls.DalvevioButton btnCancel;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbTSV;
        private System.Windows.Forms.Label lbFileSelector;
    }
}
