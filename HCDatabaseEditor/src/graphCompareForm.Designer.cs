namespace HCDatabaseEditor
{
    partial class graphCompareForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Limpar os recursos que estão sendo usados.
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(graphCompareForm));
            this.chCompare = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // chCompare
            // 
            this.chCompare.BackColor = System.Drawing.Color.Transparent;
            this.chCompare.BackImageTransparentColor = System.Drawing.Color.Transparent;
            this.chCompare.BorderlineColor = System.Drawing.Color.Transparent;
            this.chCompare.CausesValidation = false;
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.Name = "ChartArea1";
            this.chCompare.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chCompare.Legends.Add(legend3);
            resources.ApplyResources(this.chCompare, "chCompare");
            this.chCompare.Name = "chCompare";
            // 
            // graphCompareForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.chCompare);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "graphCompareForm";
            this.Load += new System.EventHandler(this.graphCompareForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.graphCompareForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.chCompare)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Resources.ResourceManager rmCompareGraph =
            new System.Resources.ResourceManager("HCDatabaseEditor.Languages.GraphCompareLanguages",
            System.Reflection.Assembly.GetExecutingAssembly());
        private System.Windows.Forms.DataVisualization.Charting.Chart chCompare;
    }
}
