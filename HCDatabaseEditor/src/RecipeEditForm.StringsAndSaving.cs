/*
 * Fills the recipe editor's labels, mode lists and unit captions, resets the moisture calibration
 * to fixed defaults, keeps some derived fields within limits, and writes the edits back to the
 * recipe row `data`. Moisture figures are shown scaled. Saving stores (shown − offset) / gain for
 * targets and shown / gain for tolerances and deviations, and the reset handler turns the stored
 * figures back into shown ones with the sensor value converter. The valueChanged flag links the
 * parts: setStrings and a successful save clear it, the change handlers set it, and FormClosing
 * asks to save only while it is set. setStrings reads `data`, so the row must be loaded before it
 * runs.
 */
using System;
using HC06Support;
using System.Data;
using System.Resources;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using DataBaseOperations;
using Converters;

namespace HCDatabaseEditor
{
    public partial class RecipeEditForm : Form
    {
        /// <summary>
        /// Fills the form in one pass: list items first, then selections from the row, then
        /// captions, then units, and the flag reset last. The list items must exist before
        /// SelectedIndex is set, because an index past the item count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void setStrings()
        {

            // The position of each entry is the number stored in ControlMethod and PrewetMode: 0
            // Preset, 1 Auto, 2 Calculation. saveChanges writes SelectedIndex back, so reordering
            // or inserting entries changes the meaning of saved recipes.
            cbControlMethod.Items.Add("Preset");
            cbControlMethod.Items.Add("Auto");
            cbControlMethod.Items.Add("Calculation");
            cbPrewetControlMethod.Items.Add("Preset");
            cbPrewetControlMethod.Items.Add("Auto");
            cbPrewetControlMethod.Items.Add("Calculation");

            // The (int) cast unboxes the cell, so it succeeds only when the column holds a boxed
            // Int32. A DBNull or another numeric type throws InvalidCastException here.
            cbControlMethod.SelectedIndex = (int)data["ControlMethod"];
            cbPrewetControlMethod.SelectedIndex = (int)data["PrewetMode"];
            // Each caption is looked up by key in the culture from settings.
            // ResourceManager.GetString returns null for an unknown key, and a null Text leaves
            // the caption empty.
            btnCancelChanges.Text = rmRecipeEdit.GetString("CancelChanges", Properties.Settings.Default.Culture);
            btnSaveChanges.Text = rmRecipeEdit.GetString("SaveChanges", Properties.Settings.Default.Culture);
            lbRecipeNumber.Text = rmRecipeEdit.GetString("RecipeNumber", Properties.Settings.Default.Culture);
            lbRecipeDescription.Text = rmRecipeEdit.GetString("RecipeDesc", Properties.Settings.Default.Culture);
            lbRecipeName.Text = rmRecipeEdit.GetString("RecipeName", Properties.Settings.Default.Culture);

            //basicview
            lbPrewetWater.Text = rmRecipeEdit.GetString("PrewetWater", Properties.Settings.Default.Culture);
            lbPrewetWaterLimit.Text = rmRecipeEdit.GetString("PrewetWaterLimit", Properties.Settings.Default.Culture);
            lbMainWater.Text = rmRecipeEdit.GetString("MainWater", Properties.Settings.Default.Culture);
            lbMainWaterLimit.Text = rmRecipeEdit.GetString("MainWaterLimit", Properties.Settings.Default.Culture);
            lbMainWaterTrim.Text = rmRecipeEdit.GetString("MainWaterTrim", Properties.Settings.Default.Culture);

            // control method tab label

            lbMixControl.Text = rmRecipeEdit.GetString("MixControl", Properties.Settings.Default.Culture);
            // Field captions shared with the mix log come from rmMixLogHeaders, and the group
            // headings come from rmRecipeEdit. A new key has to exist in the manager that its line
            // reads.
            lbControlMethod.Text = rmMixLogHeaders.GetString("ControlMethod", Properties.Settings.Default.Culture); ;
            lbMoistureTarget.Text = rmMixLogHeaders.GetString("MoistureTarget", Properties.Settings.Default.Culture);
            lbPlusTolerance.Text = rmMixLogHeaders.GetString("PlusTolerance", Properties.Settings.Default.Culture);
            lbPrewetControlMethod.Text = rmMixLogHeaders.GetString("PrewetControlMethod", Properties.Settings.Default.Culture);
            lbPrewetMoistureTarget.Text = rmMixLogHeaders.GetString("PrewetMoistureTarget", Properties.Settings.Default.Culture);
            lbMinusTolerance.Text = rmMixLogHeaders.GetString("MinusTolerance", Properties.Settings.Default.Culture);
            lbWaterAddition.Text = rmRecipeEdit.GetString("WaterAddition", Properties.Settings.Default.Culture);


            lbAutoModeSettings.Text = rmRecipeEdit.GetString("AutoModeSettings", Properties.Settings.Default.Culture);
            lbProportionalGain.Text = rmMixLogHeaders.GetString("ProportionalGain", Properties.Settings.Default.Culture);
            lbIntegralGain.Text = rmMixLogHeaders.GetString("IntegralGain", Properties.Settings.Default.Culture);
            lbDervivativeGain.Text = rmMixLogHeaders.GetString("DerivativeGain", Properties.Settings.Default.Culture);

            lbAdmixsettings.Text = rmRecipeEdit.GetString("AdmixSettings", Properties.Settings.Default.Culture);
            lbAdmixEnable.Text = rmMixLogHeaders.GetString("AdmixEnablePercentage", Properties.Settings.Default.Culture);
            lbAdmixAmount.Text = rmMixLogHeaders.GetString("AdmixAmount", Properties.Settings.Default.Culture);

            lbMaterialAddition.Text = rmRecipeEdit.GetString("MaterialAddition", Properties.Settings.Default.Culture);
            lbDryWeight.Text = rmMixLogHeaders.GetString("DryWeight", Properties.Settings.Default.Culture);
            lbCementWeight.Text = rmMixLogHeaders.GetString("CementWeight", Properties.Settings.Default.Culture);
            lbCementTimout.Text = rmMixLogHeaders.GetString("CementTimeout", Properties.Settings.Default.Culture);

            lbInitialMixTime.Text = rmMixLogHeaders.GetString("InitialMixTime", Properties.Settings.Default.Culture);
            lbPrewetMixTime.Text = rmMixLogHeaders.GetString("PrewetMixTime", Properties.Settings.Default.Culture);
            lbDryMixTime.Text = rmMixLogHeaders.GetString("DryMixTime", Properties.Settings.Default.Culture);
            lbWetMixTime.Text = rmMixLogHeaders.GetString("WetMixTime", Properties.Settings.Default.Culture);

            //calculation mode settings

            lbCalculationModeSettings.Text = rmRecipeEdit.GetString("CalculationModeSettings", Properties.Settings.Default.Culture);
            lbPrewetMoistureOffset.Text = rmMixLogHeaders.GetString("PrewetMoistureOffset", Properties.Settings.Default.Culture);
            lbPrewetMoistureGain.Text = rmMixLogHeaders.GetString("PrewetMoistureGain", Properties.Settings.Default.Culture);
            lbMoistureOffset1.Text = rmMixLogHeaders.GetString("MoistureOffset1", Properties.Settings.Default.Culture);
            lbMoistureGain1.Text = rmMixLogHeaders.GetString("MoistureGain1", Properties.Settings.Default.Culture);
            lbMoistureOffset2.Text = rmMixLogHeaders.GetString("MoistureOffset2", Properties.Settings.Default.Culture);
            lbMoistureGain2.Text = rmMixLogHeaders.GetString("MoistureGain2", Properties.Settings.Default.Culture);
            chUsePrewetWaterForMainWater.Text = rmMixLogHeaders.GetString("UsePrewetValueForCalc", Properties.Settings.Default.Culture);

            lbTemperatureCorrection.Text = rmRecipeEdit.GetString("TemperatureCorrectionSettings", Properties.Settings.Default.Culture);
            lbTemperatureSetPoint.Text = rmMixLogHeaders.GetString("TemperatureSetPoint", Properties.Settings.Default.Culture);
            lbTemperatureCoefficient.Text = rmMixLogHeaders.GetString("TemperatureCoefficient", Properties.Settings.Default.Culture);

            lbAutoTrackSettings.Text = rmRecipeEdit.GetString("AutoTrackSettings", Properties.Settings.Default.Culture);
            chInitialMixEnabled.Text = rmMixLogHeaders.GetString("ATInitialEnable", Properties.Settings.Default.Culture);
            chDryMixEnabled.Text = rmMixLogHeaders.GetString("ATDryEnable", Properties.Settings.Default.Culture);
            chPrewetEnabled.Text = rmMixLogHeaders.GetString("ATPrewetEnable", Properties.Settings.Default.Culture);
            chWetMixEnabled.Text = rmMixLogHeaders.GetString("ATWetEnable", Properties.Settings.Default.Culture);
            chLocalAutoTrackControl.Text = rmMixLogHeaders.GetString("LocalAutoTrackEnable", Properties.Settings.Default.Culture);
            LbAutoTrackInitialMixTime.Text = rmMixLogHeaders.GetString("LocalAutoTrackInitialMixTime", Properties.Settings.Default.Culture);
            lbAutoTrackInitialMixDeviation.Text = rmMixLogHeaders.GetString("LocalAutoTrackInitialMixDev", Properties.Settings.Default.Culture);
            lbAutoTrackPrewetMixTime.Text = rmMixLogHeaders.GetString("LocalAutoTrackPrewetMixTime", Properties.Settings.Default.Culture);
            lbAutoTrackPrewetMixDeviation.Text = rmMixLogHeaders.GetString("LocalAutoTrackPrewetMixDev", Properties.Settings.Default.Culture);
            lbAutoTrackDryMixTime.Text = rmMixLogHeaders.GetString("LocalAutoTrackDryMixTime", Properties.Settings.Default.Culture);
            lbAutoTrackDryMixDeviation.Text = rmMixLogHeaders.GetString("LocalAutoTrackDryMixDev", Properties.Settings.Default.Culture);
            lbAutoTrackWetMixTime.Text = rmMixLogHeaders.GetString("LocalAutoTrackWetMixTime", Properties.Settings.Default.Culture);
            lbAutoTrackWetMixDeviation.Text = rmMixLogHeaders.GetString("LocalAutoTrackWetMixDev", Properties.Settings.Default.Culture);
            btnResetCal.Text = rmMixLogHeaders.GetString("ResetCal", Properties.Settings.Default.Culture);
            lbUnscaledMode.Text = rmRecipeEdit.GetString("UnscaledMode", Properties.Settings.Default.Culture);
            btViewCalibrationMix.Text = rmRecipeEdit.GetString("ViewCalibrationMix", Properties.Settings.Default.Culture);
            lbCalcGain.Text = rmRecipeEdit.GetString("CalcGain", Properties.Settings.Default.Culture);
            lbCalcOffset.Text = rmRecipeEdit.GetString("CalcOffset", Properties.Settings.Default.Culture);
            //display Unit
            language unitOfDisplay = (language)languages;
            switch (unitOfDisplay)
            {
                case language.American:
                    lbDryWeightUnit.Text = "lb";
                    lbCementWeightUnit.Text = "lb";
                    lbTemperatureSetPointUnit.Text = "°F";
                    lbTemperatureCoefficientUnit.Text = "%/°F";
                    // waterMode is matched as an exact, case-sensitive string. A value other than
                    // Metered, Timed or Weighed leaves the five water unit labels as the designer
                    // set them. Timed gives seconds in both unit systems.
                    switch (waterMode)
                    {
                        case "Metered":
                            lbPrewetWaterUnit.Text = "Gal";
                            lbPrewetWtareLimitUnit.Text = "Gal";
                            lbMainWaterUnit.Text = "Gal";
                            lbMainWaterLimitUnit.Text = "Gal";
                            lbMainWaterTrimUnit.Text = "Gal";
                            break;
                        case "Timed":
                            lbPrewetWaterUnit.Text = "s";
                            lbPrewetWtareLimitUnit.Text = "s";
                            lbMainWaterUnit.Text = "s";
                            lbMainWaterLimitUnit.Text = "s";
                            lbMainWaterTrimUnit.Text = "s";
                            break;
                        case "Weighed":
                            lbPrewetWaterUnit.Text = "lb";
                            lbPrewetWtareLimitUnit.Text = "lb";
                            lbMainWaterUnit.Text = "lb";
                            lbMainWaterLimitUnit.Text = "lb";
                            lbMainWaterTrimUnit.Text = "lb";
                            break;

                    }


                    break;
                // Metric example: waterMode "Metered" gives L on all five water labels, kg on dry
                // and cement weight, and °C with %/°C for temperature.
                default:
                    lbDryWeightUnit.Text = "kg";
                    lbCementWeightUnit.Text = "kg";
                    lbTemperatureSetPointUnit.Text = "°C";
                    lbTemperatureCoefficientUnit.Text = "%/°C";
                    switch (waterMode)
                    {
                        case "Metered":
                            lbPrewetWaterUnit.Text = "L";
                            lbPrewetWtareLimitUnit.Text = "L";
                            lbMainWaterUnit.Text = "L";
                            lbMainWaterLimitUnit.Text = "L";
                            lbMainWaterTrimUnit.Text = "L";
                            break;
                        case "Timed":
                            lbPrewetWaterUnit.Text = "s";
                            lbPrewetWtareLimitUnit.Text = "s";
                            lbMainWaterUnit.Text = "s";
                            lbMainWaterLimitUnit.Text = "s";
                            lbMainWaterTrimUnit.Text = "s";
                            break;
                        case "Weighed":
                            lbPrewetWaterUnit.Text = "kg";
                            lbPrewetWtareLimitUnit.Text = "kg";
                            lbMainWaterUnit.Text = "kg";
                            lbMainWaterLimitUnit.Text = "kg";
                            lbMainWaterTrimUnit.Text = "kg";
                            break;

                    }
                    break;
            }







            // Cleared after every control is filled, so FormClosing asks to save only for edits
            // made after this point. Change events that the filling above may raise do not count
            // as edits.
            valueChanged = false;
            setAccess();

        }
        /// <summary>
        /// Resets all three gain/offset pairs and the two calculation text boxes to the same
        /// defaults. It then redisplays the moisture fields from the stored row values using the
        /// new pairs. `data` itself is not touched until saveChanges.
        /// </summary>
        private void btnResetCal_Click(object sender, EventArgs e)
        {
            // The gains must be set before the conversions below, which read them back from the
            // controls. Each Value assignment throws ArgumentOutOfRangeException if the number
            // lies outside that control's Minimum to Maximum.
            nudPrewetMoistureGain.Value = Convert.ToDecimal(0.18179);
            nudPrewetMoistureOffset.Value = Convert.ToDecimal(-3.6463);
            nudMoistureOffset1.Value = Convert.ToDecimal(-3.6463);
            nudMoistureGain1.Value = Convert.ToDecimal(0.18179);
            nudMoistureOffset2.Value = Convert.ToDecimal(-3.6463);
            nudMoistureGain2.Value = Convert.ToDecimal(0.18179);
            txCalGain.Text = "0.18179";
            txCalOffset.Text = "-3.6463";




            // Targets use both gain and offset, the counterpart of saveChanges storing (shown −
            // offset) / gain. With these defaults a shown 10 is saved as (10 + 3.6463) / 0.18179 ≈
            // 75.066, and that stored figure is what these lines convert back.
            nudMoistureTarget.Value = Convert.ToDecimal(SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(data["MoistureTarget"]), Convert.ToSingle(nudMoistureGain2.Value),
                Convert.ToSingle(nudMoistureOffset2.Value)));
            nudPrewetMoistureTArget.Value = Convert.ToDecimal(SensorValueConverter.ConvertUSToMoisture(Convert.ToSingle(data["PrewetTarget"]), Convert.ToSingle(nudPrewetMoistureGain.Value),
                Convert.ToSingle(nudPrewetMoistureOffset.Value)));
            // Tolerances, deviations and the temperature coefficient use the gain alone, matching
            // saveChanges, which divides them only by the gain. Each uses the same gain as on
            // save: the prewet gain for the initial and prewet deviations, gain 1 for dry, and
            // gain 2 for wet, the tolerances and the coefficient.
            nudPlusTolerance.Value = Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["PlusTolerance"]), Convert.ToSingle(nudMoistureGain2.Value)));
            nudMinusTolerance.Value = Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["MinusTolerance"]), Convert.ToSingle(nudMoistureGain2.Value)));
            // The deviations are rounded to two decimals before they are assigned. The targets,
            // tolerances and coefficient are not rounded.
            nudAutoTrackInitialMixDeviation.Value = Math.Round(Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["LocalAutoTrackInitialMixDev"]), Convert.ToSingle(nudPrewetMoistureGain.Value))), 2);
            nudAutoTrackPrewetMixDev.Value = Math.Round(Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["LocalAutoTrackPrewetMixDev"]), Convert.ToSingle(nudPrewetMoistureGain.Value))), 2);
            nudAutoTrackDryMixDeviation.Value = Math.Round(Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["LocalAutoTrackDryMixDev"]), Convert.ToSingle(nudMoistureGain1.Value))), 2);
            nudAutoTrackWetMixDev.Value = Math.Round(Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["LocalAutoTrackWetMixDev"]), Convert.ToSingle(nudMoistureGain2.Value))), 2);
            nudTemperatureCoefficient.Value = Convert.ToDecimal(SensorValueConverter.ConvertUSToMoistureNoOffset(Convert.ToSingle(data["TemperatureCoefficient"]), Convert.ToSingle(nudMoistureGain2.Value)));


        }
        /// <summary>
        /// Also sets valueChanged, so any change counts as an edit, including the cap applied
        /// below. A gain 2 of zero makes the decimal division in the check throw
        /// DivideByZeroException.
        /// </summary>
        private void nudTemperatureCoefficient_ValueChanged(object sender, EventArgs e)
        {
            // The displayed coefficient is the stored value times gain 2. This limits the stored
            // value to 100: with gain 0.18179 the cap is 100 * 0.18179 = 18.179, set rounded down
            // as 18.1.
            if (nudTemperatureCoefficient.Value / nudMoistureGain2.Value > 100)
            {
                // Setting Value here raises this handler again. The cap is rounded down to one
                // decimal, so it never lies above 100 * gain and the check does not fire again.
                nudTemperatureCoefficient.Value = Math.Floor(1000 * nudMoistureGain2.Value) / 10;
                // Reads the capped value back for the message, which shows 18.1 with the default
                // gain.
                double tempCo = Convert.ToDouble(nudTemperatureCoefficient.Value);
                MessageBox.Show(rmRecipeEdit.GetString("TemperatureCoefficientCanNotExceed", Properties.Settings.Default.Culture) + tempCo.ToString(), "Error", MessageBoxButtons.OK,
MessageBoxIcon.Warning);

            }

            valueChanged = true;
        }
        /// <summary>
        /// Runs on every close request. With no pending change it lets the close go ahead
        /// unchanged.
        /// </summary>
        private void RecipeEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moving focus to the save button takes it from the control being edited. That
            // control's Leave handler, such as the deviation clamps below, can then run, and a
            // NumericUpDown commits its typed text before saveChanges reads the values.
            ActiveControl = btnSaveChanges;
            if (valueChanged == true)
            {

                // A confirmed save that fails keeps the form open with its edits.
                e.Cancel = !saveChanges();
            }
        }

        /// <summary>
        /// Asks before saving. Answering No discards the edits, and the form still closes. Returns
        /// false when the save was confirmed and failed.
        /// </summary>
        private bool saveChanges()
        {

            // Only Yes saves. No skips to the final return true and leaves `data` unchanged.
            if (MessageBox.Show(rmRecipeEdit.GetString("DoYouWantToSaveChanges", Properties.Settings.Default.Culture), "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                // The uniqueness scan runs only when the number was changed. If RecipeCheck holds
                // this recipe's row, that row still has the old number and cannot match.
                if (Convert.ToInt32(nudRecipeNumber.Value) != Convert.ToInt32(data["RecipeNumber"]))
                {
                    foreach (DataRow row in RecipeCheck.Rows)
                    {
                        // The numbers are compared as doubles, so 12 and a stored 12.0 count as
                        // the same number.
                        if (Convert.ToDouble(nudRecipeNumber.Value) == Convert.ToDouble(row["RecipeNumber"]))
                        {
                            MessageBox.Show(rmRecipeEdit.GetString("RecipeNumberMustBeUnique", Properties.Settings.Default.Culture) + " " + row["RecipeNumber"].ToString() + " " + rmRecipeEdit.GetString("Exists", Properties.Settings.Default.Culture));
                            // Restores the original number and returns without saving; the
                            // other edits stay in the form.
                            nudRecipeNumber.Value = Convert.ToInt32(data["RecipeNumber"]);
                            return false;
                        }
                    }

                }


                try
                {
                    // BeginEdit holds every assignment below in the row's proposed version.
                    // EndEdit commits them together, and CancelEdit in the catch discards them
                    // all. Nothing in this method writes the database; only the row changes.
                    data.BeginEdit();
                    // Convert.ToInt32 on a decimal rounds to the nearest integer, and halves go to
                    // the even neighbour.
                    data["RecipeNumber"] = Convert.ToInt32(nudRecipeNumber.Value);
                    data["RecipeDesc"] = txRecipeDesc.Text;
                    data["RecipeName"] = txRecipeName.Text;
                    data["PrewetWater"] = nudPrewetWater.Value;
                    data["PrewetWaterLimit"] = nudPrewetWaterLimit.Value;
                    data["PresetWater"] = nudMainWater.Value;
                    data["WaterLimit"] = nudMainWaterLimit.Value;
                    data["WaterTrim"] = nudMainWaterTrim.Value;
                    data["DryWeight"] = nudDryWeight.Value;
                    data["CementWeight"] = nudCementWeight.Value;
                    data["CementTimeout"] = nudCementTimeout.Value;
                    data["InitialMixTime"] = nudInitialMixTime.Value;
                    data["PrewetMixTime"] = nudPrewetMixTime.Value;
                    data["MaxDryMixTime"] = nudDryMixTime.Value;
                    data["MaxWetMixTime"] = nudWetMixTime.Value;
                    data["LocalAutoLoopEnabled"] = chLocalAutoControl.CheckState;
                    // SelectedIndex is -1 when nothing is selected, and that -1 would be stored as
                    // it is.
                    data["ControlMethod"] = cbControlMethod.SelectedIndex;
                    data["PrewetMode"] = cbPrewetControlMethod.SelectedIndex;



                    // This reverses the display conversion. With the defaults, a shown 10 becomes
                    // (10 − (−3.6463)) / 0.18179 = 13.6463 / 0.18179 ≈ 75.066. A gain of zero
                    // throws DivideByZeroException, which the catch turns into a cancelled edit
                    // and a message.
                    data["MoistureTarget"] = ((nudMoistureTarget.Value - nudMoistureOffset2.Value) / nudMoistureGain2.Value);
                    data["PrewetTarget"] = ((nudPrewetMoistureTArget.Value - nudPrewetMoistureOffset.Value) / nudPrewetMoistureGain.Value);
                    // Tolerances are divided by gain 2 only. With the default gain, a shown 0.5 is
                    // stored as 0.5 / 0.18179 ≈ 2.75.
                    data["PlusTolerance"] = nudPlusTolerance.Value / nudMoistureGain2.Value;
                    data["MinusTolerance"] = nudMinusTolerance.Value / nudMoistureGain2.Value;

                    data["LocalIntegralGain"] = nudIntergralGain.Value;
                    data["LocalProportionalGAin"] = nudProportionalGain.Value;
                    data["LocalDerivativeGain"] = nudDerviativeGain.Value;
                    data["AdmixEnablePercentage"] = nudAdmixEnable.Value;
                    data["AdmixAmount"] = nudAdmixAmount.Value;
                    data["TemperaturesetPoint"] = nudTemperatureSetPoint.Value;
                    // Divided by gain 2, the same scaling the cap in
                    // nudTemperatureCoefficient_ValueChanged checks. The shown cap of 18.1 is
                    // stored as 18.1 / 0.18179 ≈ 99.57.
                    data["TemperatureCoefficient"] = nudTemperatureCoefficient.Value / nudMoistureGain2.Value;
                    data["UsePrewetValueForCalc"] = chUsePrewetWaterForMainWater.CheckState;
                    data["LocalAutoTrackEnable"] = chLocalAutoTrackControl.CheckState;
                    data["ATInitialEnable"] = chInitialMixEnabled.CheckState;
                    data["ATPrewetEnable"] = chPrewetEnabled.CheckState;
                    data["ATDryEnable"] = chDryMixEnabled.CheckState;
                    data["ATWetEnable"] = chWetMixEnabled.CheckState;
                    data["LocalAutoTrackInitialMixTime"] = nudAutoTrackInitialMixTime.Value;
                    // Each deviation uses the gain of its own stage: the prewet gain for initial
                    // and prewet, gain 1 for dry and gain 2 for wet. btnResetCal_Click uses the
                    // same pairing when it redisplays them.
                    data["LocalAutoTrackInitialMixDev"] = nudAutoTrackInitialMixDeviation.Value / nudPrewetMoistureGain.Value;
                    data["LocalAutoTrackPrewetMixTime"] = nudAutoTrackPrewetMixTime.Value;
                    data["LocalAutoTrackPrewetMixDev"] = nudAutoTrackPrewetMixDev.Value / nudPrewetMoistureGain.Value;
                    data["LocalAutoTrackDryMixTime"] = nudAutoTrackDryMixTime.Value;
                    data["LocalAutoTrackDryMixDev"] = nudAutoTrackDryMixDeviation.Value / nudMoistureGain1.Value;
                    data["LocalAutoTrackWetMixTime"] = nudAutoTrackwetMixTime.Value;
                    data["LocalAutoTrackWetMixDev"] = nudAutoTrackWetMixDev.Value / nudMoistureGain2.Value;
                    // The gains and offsets are stored after the values divided by them. Every
                    // value comes from the controls, so the order within the edit does not matter.
                    data["PrewetMoistureOffset"] = nudPrewetMoistureOffset.Value;
                    data["PrewetMoistureGain"] = nudPrewetMoistureGain.Value;
                    data["MoistureOffset1"] = nudMoistureOffset1.Value;
                    data["MoistureGain1"] = nudMoistureGain1.Value;
                    data["MoistureOffset2"] = nudMoistureOffset2.Value;
                    data["MoistureGain2"] = nudMoistureGain2.Value;
                    // Convert.ToDecimal on the text throws for empty or non-numeric input. The
                    // catch shows the error and cancels the row edit, so earlier fields are not
                    // kept either.
                    data["CalcGain"] = Convert.ToDecimal(txCalGain.Text);
                    data["CalcOffset"] = Convert.ToDecimal(txCalOffset.Text);

                    data.EndEdit();
                    // Cleared before Close, so the FormClosing handler that Close raises does not
                    // ask a second time.
                    valueChanged = false;
                    Close();
                    return true;
                }
                catch (Exception err)
                {
                    // On failure valueChanged stays true and the form stays open.
                    data.CancelEdit();
                    // Shows the full exception text, stack trace included.
                    MessageBox.Show(err.ToString());
                    return false;
                }
            }
            // Reached only on No. Nothing was written, and returning true lets the form close.
            return true;
        }
        /// <summary>
        /// Shared change handler. It marks the form as edited, so closing will ask to save.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            valueChanged = true;
        }
        private void selectedValueStored()
        {

        }



        /// <summary>
        /// Limits the wet mix deviation when its field loses focus. The check is done by
        /// convertMoistureToUS.convertDeviationMoisture; a true result is treated as out of range,
        /// and the field is then set to the maximum.
        /// </summary>
        private void nudAutoTrackWetMixDev_Leave(object sender, EventArgs e)
        {
            convertMoistureToUS convertMoistureToUS = new convertMoistureToUS();
            bool status = convertMoistureToUS.convertDeviationMoisture(nudAutoTrackWetMixDev.Value, nudMoistureGain2.Value);
            // The maximum is 100 times gain 2, rounded down to a whole number: with 0.18179 it is
            // floor(18.179) = 18. Unlike the temperature cap, it keeps no decimal.
            double MaximumValue = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value));

            if (status == true)
            {
                MessageBox.Show(rmRecipeEdit.GetString("WetMixDeviation", Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", Properties.Settings.Default.Culture) + " " + MaximumValue.ToString());
                nudAutoTrackWetMixDev.Value = Convert.ToDecimal(MaximumValue);
            }
        }

        /// <summary>
        /// Same limit for the dry mix deviation, scaled by gain 1 instead of gain 2, as on save.
        /// With gain 1 at 0.18179 the maximum is also 18.
        /// </summary>
        private void nudAutoTrackDryMixDeviation_Leave(object sender, EventArgs e)
        {
            convertMoistureToUS convertMoistureToUS = new convertMoistureToUS();
            bool status = convertMoistureToUS.convertDeviationMoisture(nudAutoTrackDryMixDeviation.Value, nudMoistureGain1.Value);
            double MaximumValue = Math.Floor(100 * Convert.ToDouble(nudMoistureGain1.Value));

            if (status == true)
            {
                MessageBox.Show(rmRecipeEdit.GetString("DryMixDeviation", Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", Properties.Settings.Default.Culture) + " " + MaximumValue.ToString());
                nudAutoTrackDryMixDeviation.Value = Convert.ToDecimal(MaximumValue);
            }
        }
    }
}
