/*
 * A modal dialog that lets the user pick a save format: Text, CSV or TSV. The captions are loaded
 * on Load from the SaveFileType resources in the culture stored in settings. OK starts disabled,
 * and the shared CheckedChanged handler enables it once any option is checked. On OK, the choice
 * is stored as an int in SaveMixLogFile and the dialog returns DialogResult.OK for the caller to
 * read.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace HCDatabaseEditor
{
    public partial class FileTypeSelectorForm : Form
    {
        /// <summary>
        /// Holds EnumsChart.FileType cast to int, and stays at its default unless OK is pressed.
        /// </summary>
        public int SaveMixLogFile { get; set; }
        private ResourceManager rmSaveFile = new(@"HCDatabaseEditor.Languages.SaveFileType", Assembly.GetExecutingAssembly());

        public FileTypeSelectorForm()
        {
            InitializeComponent();
            string decimalSeparator;
            decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // With "," as decimal separator, numbers would clash with the CSV comma delimiter, so
            // CSV is disabled (for example, in de-DE).
            if (decimalSeparator == ",")
            {
                rbCSV.Enabled = false;
            }
        }

        private void FileTypeSelectorForm_Load(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            btnOK.Text = rmSaveFile.GetString("OK", Properties.Settings.Default.Culture);
            btnCancel.Text = rmSaveFile.GetString("Cancel", Properties.Settings.Default.Culture);
            rbCSV.Text = rmSaveFile.GetString("CSV", Properties.Settings.Default.Culture);
            rbText.Text = rmSaveFile.GetString("Text", Properties.Settings.Default.Culture);
            rbTSV.Text = rmSaveFile.GetString("TSV", Properties.Settings.Default.Culture);
            lbFileSelector.Text = rmSaveFile.GetString("SelectFileType", Properties.Settings.Default.Culture);
            this.Text = rmSaveFile.GetString("FileTypeSelector", Properties.Settings.Default.Culture);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbText.Checked)
                SaveMixLogFile = (int)EnumsChart.FileType.Text;
            if (rbCSV.Checked)
                SaveMixLogFile = (int)EnumsChart.FileType.CSV;
            if (rbTSV.Checked)
                SaveMixLogFile = (int)EnumsChart.FileType.TSV;
            // Setting DialogResult lets the ShowDialog caller distinguish OK from Cancel before
            // reading SaveMixLogFile.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// All three radio buttons use this handler.
        /// </summary>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTSV.Checked | rbText.Checked | rbCSV.Checked)
                btnOK.Enabled = true;
            else
                btnOK.Enabled = false;
        }
    }
}
