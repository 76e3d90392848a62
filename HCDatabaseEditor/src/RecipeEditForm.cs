/*
 * Loads one recipe row into a Windows Forms dialog for editing, paints a gradient background, and
 * routes the save and cancel buttons. The constructor copies each column of the row into its own
 * control. Raw moisture values are turned into displayed values by multiplying by the matching
 * gain and, for targets, adding the matching offset. Saving is handed to saveChanges. Cancelling
 * asks for confirmation unless AccessLevel.Access is 0, and a confirmed cancel clears valueChanged
 * before the dialog closes.
 */
using static HCDatabaseEditor.EnumsChart;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace HCDatabaseEditor
{
    public partial class RecipeEditForm : Form
    {
        /// <summary>
        /// Localized texts for this form; each lookup passes Properties.Settings.Default.Culture so
        /// the configured language is used.
        /// </summary>
        ResourceManager rmRecipeEdit = new ResourceManager("HCDatabaseEditor.Languages.RecipeEditLanguages", System.Reflection.Assembly.GetExecutingAssembly());
        ResourceManager rmMixLogHeaders = new ResourceManager("HCDatabaseEditor.Languages.MixLogDGVHeaderLanguages", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// The row handed in by the caller; DataRow is a reference type, so this is the caller's
        /// own row object, not a copy.
        /// </summary>
        DataRow data;
        int languages;
        string waterMode;
        /// <summary>
        /// Public flag; a confirmed cancel resets it to false before closing.
        /// </summary>
        public bool valueChanged;
        /// <summary>
        /// The full recipe table passed to the constructor, held alongside the single row being
        /// edited.
        /// </summary>
        System.Data.DataTable RecipeCheck;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every column named below must exist in the row and convert cleanly. A DBNull makes
        /// Convert.ToDecimal throw InvalidCastException, and a value outside a NumericUpDown's
        /// Minimum and Maximum makes the Value setter throw ArgumentOutOfRangeException.
        /// </summary>
        public RecipeEditForm(System.Data.DataTable Recipies, ref DataRow data, int languages, string waterMode)
        {            
            // Must run first, because the controls filled below are created here.
            InitializeComponent();
            RecipeCheck = Recipies;
            this.data = data;
            this.languages = languages;
            this.waterMode = waterMode;
            nudRecipeNumber.Value = Convert.ToInt32(data["RecipeNumber"]);
            txRecipeDesc.Text = data["RecipeDesc"].ToString();
            txRecipeName.Text = data["RecipeName"].ToString();
            nudPrewetWater.Value = Convert.ToDecimal(data["PrewetWater"]);
            nudPrewetWaterLimit.Value = Convert.ToDecimal(data["PrewetWaterLimit"]);
            nudMainWater.Value = Convert.ToDecimal(data["PresetWater"]);
            nudMainWaterLimit.Value = Convert.ToDecimal(data["WaterLimit"]);
            nudMainWaterTrim.Value = Convert.ToDecimal(data["WaterTrim"]);
            nudDryWeight.Value = Convert.ToDecimal(data["DryWeight"]);
            nudCementWeight.Value = Convert.ToDecimal(data["CementWeight"]);
            nudCementTimeout.Value = Convert.ToDecimal(data["CementTimeout"]);
            nudInitialMixTime.Value = Convert.ToDecimal(data["InitialMixTime"]);
            nudPrewetMixTime.Value = Convert.ToDecimal(data["PrewetMixTime"]);
            nudDryMixTime.Value = Convert.ToDecimal(data["MaxDryMixTime"]);
            nudWetMixTime.Value = Convert.ToDecimal(data["MaxWetMixTime"]);
            // Displayed target is raw × MoistureGain2 + MoistureOffset2; for example, raw 50 with
            // gain 0.1 and offset 2 shows 7.
            nudMoistureTarget.Value = Convert.ToDecimal(data["MoistureTarget"]) * Convert.ToDecimal(data["MoistureGain2"]) + Convert.ToDecimal(data["MoistureOffset2"]);
            nudPrewetMoistureTArget.Value = Convert.ToDecimal(data["PrewetTarget"]) * Convert.ToDecimal(data["PrewetMoistureGain"]) + Convert.ToDecimal(data["PrewetMoistureOffset"]);
            // Tolerances are scaled by the gain alone, with no offset added; for example, raw 10
            // with gain 0.1 shows 1.
            nudPlusTolerance.Value = Convert.ToDecimal(data["PlusTolerance"]) * Convert.ToDecimal(data["MoistureGain2"]);
            nudMinusTolerance.Value = Convert.ToDecimal(data["MinusTolerance"]) * Convert.ToDecimal(data["MoistureGain2"]);
            chLocalAutoControl.Checked = Convert.ToBoolean(data["LocalAutoLoopEnabled"]);
            nudProportionalGain.Value = Convert.ToDecimal(data["LocalProportionalGain"]);
            nudIntergralGain.Value = Convert.ToDecimal(data["LocalIntegralGain"]);
            nudDerviativeGain.Value = Convert.ToDecimal(data["LocalDerivativeGain"]);
            nudAdmixEnable.Value = Convert.ToInt32(data["AdmixEnablePercentage"]);
            nudAdmixAmount.Value = Convert.ToDecimal(data["AdmixAmount"]);
            nudTemperatureSetPoint.Value = Convert.ToDecimal(data["TemperatureSetPoint"]);
            // The temperature coefficient uses the same MoistureGain2 scaling as the wet-mix
            // tolerances.
            nudTemperatureCoefficient.Value = Convert.ToDecimal(data["TemperatureCoefficient"]) * Convert.ToDecimal(data["MoistureGain2"]);
            nudPrewetMoistureOffset.Value = Convert.ToDecimal(data["PrewetMoistureOffset"]);
            nudPrewetMoistureGain.Value = Convert.ToDecimal(data["PrewetMoistureGain"]);
            nudMoistureOffset1.Value = Convert.ToDecimal(data["MoistureOffset1"]);
            nudMoistureGain1.Value = Convert.ToDecimal(data["MoistureGain1"]);
            nudMoistureOffset2.Value = Convert.ToDecimal(data["MoistureOffset2"]);
            nudMoistureGain2.Value = Convert.ToDecimal(data["MoistureGain2"]);
            chUsePrewetWaterForMainWater.Checked = Convert.ToBoolean(data["UsePrewetValueForCalc"]);
            // SelectedItem is given a boxed int, so a selection is made only if the combo box's
            // items include an equal value.
            cbControlMethod.SelectedItem = Convert.ToInt32(data["ControlMethod"]);
            cbPrewetControlMethod.SelectedItem = Convert.ToInt32(data["PrewetMode"]);
            chInitialMixEnabled.Checked = Convert.ToBoolean(data["ATInitialEnable"]);
            chDryMixEnabled.Checked = Convert.ToBoolean(data["ATDryEnable"]);
            chPrewetEnabled.Checked = Convert.ToBoolean(data["ATPrewetEnable"]);
            chWetMixEnabled.Checked = Convert.ToBoolean(data["AtWetEnable"]);
            chLocalAutoTrackControl.Checked = Convert.ToBoolean(data["LocalAutoTrackEnable"]);
            nudAutoTrackInitialMixTime.Value = Convert.ToDecimal(data["LocalAutoTrackInitialMixTime"]);
            // Deviations are scaled and rounded to two places. Initial and prewet use
            // PrewetMoistureGain, dry uses MoistureGain1, and wet uses MoistureGain2; for example,
            // raw 12.345 × 0.1 = 1.2345, which rounds to 1.23.
            nudAutoTrackInitialMixDeviation.Value = Math.Round(Convert.ToDecimal(data["LocalAutoTrackInitialMixDev"]) * Convert.ToDecimal(data["PrewetMoistureGain"]), 2);
            nudAutoTrackPrewetMixTime.Value = Convert.ToDecimal(data["LocalAutoTrackPrewetMixTime"]);
            nudAutoTrackPrewetMixDev.Value = Math.Round(Convert.ToDecimal(data["LocalAutoTrackPrewetMixDev"]) * Convert.ToDecimal(data["PrewetMoistureGain"]), 2);
            nudAutoTrackDryMixTime.Value = Convert.ToDecimal(data["LocalAutoTrackDryMixTime"]);
            nudAutoTrackDryMixDeviation.Value = Math.Round(Convert.ToDecimal(data["LocalAutoTrackDryMixDev"]) * Convert.ToDecimal(data["MoistureGain1"]), 2);
            nudAutoTrackwetMixTime.Value = Convert.ToDecimal(data["LocalAutoTrackWetMixTime"]);
            nudAutoTrackWetMixDev.Value = Math.Round(Convert.ToDecimal(data["LocalAutoTrackWetMixDev"]) * Convert.ToDecimal(data["MoistureGain2"]), 2);
            // Calibration gain and offset are shown as text with four decimals; for example, 1.5
            // becomes "1.5000".
            txCalGain.Text = Convert.ToDecimal(data["CalcGain"]).ToString("0.0000");
            txCalOffset.Text = Convert.ToDecimal(data["CalcOffset"]).ToString("0.0000");
            // Enum.GetName returns null for a number with no defined MeasurementMode member, which
            // leaves the text box empty.
            txUnscaledMode.Text = Enum.GetName(typeof(MeasurementMode), data["RecipeUnscaledMode"]);
            tbCalibrationMixID.Text = data["CalibrationMixID"].ToString();
            // A calibration mix ID of 0 hides the button for viewing the calibration mix.
            if (Convert.ToInt32(data["CalibrationMixID"]) == 0)
            {
                btViewCalibrationMix.Visible = false;
            }
            // Localized captions are applied after all values have been loaded.
            setStrings();
        }

        private void RecipeEditForm_Paint(object sender, PaintEventArgs e)
        {

            // Fills the whole client area with a diagonal gradient on every repaint.
            using LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,
                            Color.CornflowerBlue,
                            Color.LightGoldenrodYellow,
                            45, true);

            e.Graphics.FillRectangle(brush, this.ClientRectangle);
        }
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            // All save logic lives in saveChanges.
            saveChanges();            
        }

        private void btnCancelChanges_Click(object sender, EventArgs e)
        {
            // At access level 0 the form closes without prompting and leaves valueChanged as it
            // was.
            if (AccessLevel.Access != 0)
            {
                // The message and title come from the form's resources in the configured culture.
                DialogResult dResult = (MessageBox.Show(rmRecipeEdit.GetString("AreYouSureYouWantToCancelChanges", Properties.Settings.Default.Culture), rmRecipeEdit.GetString("CancelChanges", Properties.Settings.Default.Culture), MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (dResult == DialogResult.OK)
                {
                    // Cleared before Close, so the flag already reads false once the dialog has
                    // closed.
                    valueChanged = false;
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
    }
}
