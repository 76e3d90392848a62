/*
 * Asks whether deleting mix logs and traces should spare the calibration ones, and hands the
 * answer back to the caller. Loading localizes every caption and disables OK; a shared
 * radio-button handler enables OK once an option is picked; OK stores the choice in
 * DeleteCalibrationMixLogs and closes with DialogResult.OK, while Cancel closes without setting
 * it.
 */
namespace HCDatabaseEditor
{
    using System;
    using System.Resources;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class MixLogDeleteOptionForm : Form
    {

        #region Public Properties

        /// <summary>
        /// Assigned only when OK is clicked, so read it after ShowDialog returns DialogResult.OK;
        /// true means the delete-all option was chosen.
        /// </summary>
        public bool DeleteCalibrationMixLogs { get; set; }

        #endregion

        #region Local Variables
        private ResourceManager rmDeleteMixLogs = new ResourceManager("HCDatabaseEditor.Languages.MixLogDeleteFormLanguages", Assembly.GetExecutingAssembly());

        #endregion

        #region Constructors

        public MixLogDeleteOptionForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods
        private void MixLogDeleteOptionForm_Load(Object sender, EventArgs e)
        {
            // OK stays disabled until a radio button is checked, so the dialog cannot be confirmed
            // without a choice.
            btnOK.Enabled = false;

            btnOK.Text = rmDeleteMixLogs.GetString("OK", Properties.Settings.Default.Culture);
            btnCancel.Text = rmDeleteMixLogs.GetString("Cancel", Properties.Settings.Default.Culture);
            rbDeleteAll.Text = rmDeleteMixLogs.GetString("Delete", Properties.Settings.Default.Culture);
            rbKeepCalibrationMixLogs.Text = rmDeleteMixLogs.GetString("Retain", Properties.Settings.Default.Culture);
            lbQuestion.Text = rmDeleteMixLogs.GetString("RetainMixLogs", Properties.Settings.Default.Culture);
            // The window title reuses the same "Delete" string as the delete-all option.
            this.Text = rmDeleteMixLogs.GetString("Delete", Properties.Settings.Default.Culture);
        }
        private void btnOK_Click(Object sender, EventArgs e)
        {
            if (rbDeleteAll.Checked)
            {
                this.DeleteCalibrationMixLogs = true;
            }
            else
            {
                this.DeleteCalibrationMixLogs = false;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void rbDeleteAll_CheckedChanged(Object sender, EventArgs e)
        {

            if (rbDeleteAll.Checked | rbKeepCalibrationMixLogs.Checked)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
