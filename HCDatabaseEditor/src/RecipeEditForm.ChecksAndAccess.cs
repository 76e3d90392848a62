/*
 * Keeps a recipe's numeric inputs within limits that depend on other inputs, sets which controls
 * the user may edit, and opens the trace of the mix a recipe was calibrated with. Each Leave
 * handler asks convertMoistureToUS whether a value is out of range for the current gain and
 * offset, and when it is, moves the value to a ceiling of Math.Floor(100 * gain + offset), or
 * Math.Floor(100 * gain) for deviations. Handlers on a value field show a warning before clamping,
 * while handlers on a gain or offset re-check every field that depends on it and clamp them
 * without a message. setAccess works from AccessLevel.Access, and the calibration trace is read
 * through the dataBaseForm that is already open.
 */
using System.Data;
using DataBaseOperations;
using HC06Support;
using static HC06Support.Enums;
using Converters;
namespace HCDatabaseEditor;

public partial class RecipeEditForm : Form
{
    /// <summary>
    /// This event handle checks to make sure that the prewetwater limit does not exceed the set water
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudPrewetWater_Leave(object sender, EventArgs e)
    {
        // Runs when focus leaves the prewet water box; only a water value above its limit is acted
        // on, and equal values pass.
        if (nudPrewetWater.Value > nudPrewetWaterLimit.Value)
        {
            // The message is built from localized strings for the culture in the application
            // settings, then the current water value is appended to show the new limit.
            MessageBox.Show(rmRecipeEdit.GetString("PrewetWater", HCDatabaseEditor.Properties.Settings.Default.Culture)
                + rmRecipeEdit.GetString("Exceeds", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " +
                rmRecipeEdit.GetString("PrewetWaterLimit", HCDatabaseEditor.Properties.Settings.Default.Culture) + "\n" +
                rmRecipeEdit.GetString("PrewetLimitSetToWaterLimit", HCDatabaseEditor.Properties.Settings.Default.Culture) + nudPrewetWater.Value.ToString(), rmRecipeEdit.GetString("PrewetWater", HCDatabaseEditor.Properties.Settings.Default.Culture),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Raises the limit to the water value instead of lowering the water, so the amount the
            // user typed is kept.
            nudPrewetWaterLimit.Value = nudPrewetWater.Value;

        }
    }

    /// <summary>
    /// This event handle checks to make sure the mainwaterlimit does not exceed the main water
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMainWater_Leave(object sender, EventArgs e)
    {
        // Same check as the prewet pair, for the main water and its limit.
        if (nudMainWater.Value > nudMainWaterLimit.Value)
        {
            MessageBox.Show(rmRecipeEdit.GetString("MainWater", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " +
                rmRecipeEdit.GetString("Exceeds", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " +
                rmRecipeEdit.GetString("MainWaterLimit", HCDatabaseEditor.Properties.Settings.Default.Culture) + "\n" +
                rmRecipeEdit.GetString("MainWaterLimitSetToMainWater", HCDatabaseEditor.Properties.Settings.Default.Culture) + nudMainWater.Value.ToString(), rmRecipeEdit.GetString("MainWater", HCDatabaseEditor.Properties.Settings.Default.Culture),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The limit follows the water value, e.g. water 120 with limit 100 leaves both at 120.
            nudMainWaterLimit.Value = nudMainWater.Value;
        }
    }

    /// <summary>
    /// This event handle makes sure the plus tolerance stays within the acceptable range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudPlusTolerance_Leave(object sender, EventArgs e)
    {
        // A new converter is created on every Leave; only its boolean result is used, where true
        // means the value is out of range for the main gain and offset.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // The plus tolerance is checked against the main-mix gain and offset (the "2" controls),
        // the same pair used for the main moisture target.
        bool plusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPlusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (plusToleranceOutOfRange)
        {
            // Ceiling from the main gain and offset: gain 0.5 and offset 2 give Math.Floor(50 + 2)
            // = 52.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            // A negative offset can push the ceiling below zero, e.g. gain 0.1 and offset -20 give
            // -10, so it is raised to 0.
            if (maximum < 0)
            {
                maximum = 0;
            }
            MessageBox.Show(rmRecipeEdit.GetString("PlusTolerance", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + maximum.ToString()
            );
            // The clamped value must lie within the control's own Minimum and Maximum, since
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside them.
            nudPlusTolerance.Value = Convert.ToDecimal(maximum);


        }
    }

    /// <summary>
    /// This event makes sure that the minus tolerance value stays within the acceptable range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMinusTolerance_Leave(object sender, EventArgs e)
    {
        // The minus tolerance uses the same converter check and the same ceiling as the plus
        // tolerance.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        bool minusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMinusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (minusToleranceOutOfRange)
        {
            // Gain 0.5 and offset 2 give a ceiling of 52; a result below zero becomes 0 on the
            // next step.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            if (maximum < 0)
            {
                maximum = 0;
            }
            MessageBox.Show(rmRecipeEdit.GetString("MinusTolerance", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + maximum.ToString()
              );
            // The warning is shown first, then the field is set to the ceiling that was shown.
            nudMinusTolerance.Value = Convert.ToDecimal(maximum);


        }
    }

    /// <summary>
    /// This event handle makes sure the temperature coefficient, scaled by the moisture gain, cannot exceed 100
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudTemperatureCoefficient_Leave(object sender, EventArgs e)
    {
        // The coefficient divided by the main gain must not exceed 100; e.g. a coefficient of 50
        // with gain 0.4567 gives about 109.5 and is caught.
        if (nudTemperatureCoefficient.Value / nudMoistureGain2.Value > 100)
        {
            // The coefficient is set to 100 times the gain, rounded to one decimal: 0.4567 gives
            // 45.67, which becomes 45.7.
            nudTemperatureCoefficient.Value = Math.Round(100 * nudMoistureGain2.Value, 1);
            // The maximum is read back from the control after assignment, so the message shows the
            // value the control actually holds.
            double maximum = Convert.ToDouble(nudTemperatureCoefficient.Value);
            MessageBox.Show(rmRecipeEdit.GetString("TemperatureCoefficientCanNotExceed", HCDatabaseEditor.Properties.Settings.Default.Culture) + maximum.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// This event handle correlate the prewet moisture offset valu to US units
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudPrewetMoistureOffset_Leave(object sender, EventArgs e)
    {

        // A changed prewet offset can move the prewet target's allowed ceiling, so the target is
        // checked again here.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // The arguments are the prewet target, prewet gain and prewet offset, the same three as in
        // the prewet target's own Leave handler.
        bool prewetTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPrewetMoistureTArget.Value, nudPrewetMoistureGain.Value, nudPrewetMoistureOffset.Value);
        if (prewetTargetOutOfRange)
        {
            // Ceiling e.g. gain 0.8 and offset 5 give Math.Floor(80 + 5) = 85; unlike the
            // tolerance handlers, no lower bound of zero is applied.
            double prewetmoistureTarget = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value) + Convert.ToDouble(nudPrewetMoistureOffset.Value));
            // Clamped without a message, because the user left the offset field and not the target
            // field.
            nudPrewetMoistureTArget.Value = Convert.ToDecimal(prewetmoistureTarget);

        }
    }

    /// <summary>
    /// This event handle correlates the prewet moisture gain value to US units
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudPrewetMoistureGain_Leave(object sender, EventArgs e)
    {

        // A changed prewet gain can affect three dependent fields: the prewet target, the prewet
        // mix deviation and the initial mix deviation, checked in that order.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        bool prewetTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPrewetMoistureTArget.Value, nudPrewetMoistureGain.Value, nudPrewetMoistureOffset.Value);
        if (prewetTargetOutOfRange)
        {
            // Target ceiling from prewet gain and offset, the same formula as in the prewet target
            // handler.
            double prewetmoistureTarget = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value) + Convert.ToDouble(nudPrewetMoistureOffset.Value));
            nudPrewetMoistureTArget.Value = Convert.ToDecimal(prewetmoistureTarget);

        }
        // Deviations are checked with the gain only, with no offset involved.
        bool prewetDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackPrewetMixDev.Value, nudPrewetMoistureGain.Value);
        if (prewetDeviationOutOfRange)
        {
            // Deviation ceiling is Math.Floor(100 * gain), e.g. gain 1.25 gives 125.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value));
            nudAutoTrackPrewetMixDev.Value = Convert.ToDecimal(maximum);

        }
        // The initial mix deviation is tied to the prewet gain, not to the main gain.
        bool initialDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackInitialMixDeviation.Value, nudPrewetMoistureGain.Value);
        if (initialDeviationOutOfRange)
        {
            // Same ceiling as the prewet deviation: gain 0.8 gives 80.
            double initialmixdeviation = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value));
            nudAutoTrackInitialMixDeviation.Value = Convert.ToDecimal(initialmixdeviation);

        }
    }



    /// <summary>
    /// This event correlates the moisture offset value to US units
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMoistureOffset2_Leave(object sender, EventArgs e)
    {
        // A changed main offset can affect the moisture target and both tolerances, which are
        // re-checked and clamped silently one after another.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // Uses the main target with the main gain and offset, matching nudMoistureTarget_Leave.
        bool moistureTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMoistureTarget.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (moistureTargetOutOfRange)
        {
            // Target ceiling, e.g. gain 0.5 and offset -3 give Math.Floor(50 - 3) = 47.
            double moistureTarget = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            nudMoistureTarget.Value = Convert.ToDecimal(moistureTarget);

        }
        // Both tolerances share the target's ceiling formula, but below they are also floored at
        // zero.
        bool plusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPlusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (plusToleranceOutOfRange)
        {
            // Gain 0.1 with offset -20 gives -10 here, which the next step raises to 0.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            if (maximum < 0)
            {
                maximum = 0;
            }
            // Clamped without a message, like the target above.
            nudPlusTolerance.Value = Convert.ToDecimal(maximum);

        }
        // Minus tolerance, handled the same way as the plus tolerance.
        bool minusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMinusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (minusToleranceOutOfRange)
        {
            // Same ceiling and the same floor at zero as the plus tolerance.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            if (maximum < 0)
            {
                maximum = 0;
            }
            // Assigning Value here does not raise the tolerance's own Leave handler, so no second
            // warning appears.
            nudMinusTolerance.Value = Convert.ToDecimal(maximum);

        }
    }

    /// <summary>
    /// This event correlats the moisture gain value to US units
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMoistureGain2_Leave(object sender, EventArgs e)
    {
        // A changed main gain affects the moisture target, the wet mix deviation and both
        // tolerances; all are re-checked without messages.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // Target check against the main gain and offset.
        bool moistureTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMoistureTarget.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (moistureTargetOutOfRange)
        {
            // Gain 0.5 with offset 2 gives a ceiling of 52.
            double moistureTarget = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            nudMoistureTarget.Value = Convert.ToDecimal(moistureTarget);

        }

        // The wet mix deviation is tied to the main gain only.
        bool wetDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackWetMixDev.Value, nudMoistureGain2.Value);

        if (wetDeviationOutOfRange)
        {
            // Deviation ceiling: gain 0.5 gives Math.Floor(50) = 50.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value));
            nudAutoTrackWetMixDev.Value = Convert.ToDecimal(maximum);

        }
        // The tolerances also depend on the gain, so they are clamped with a floor of zero as in
        // the offset handler.
        bool plusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPlusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (plusToleranceOutOfRange)
        {
            // Same formula as the target's ceiling, before the floor at zero.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            if (maximum < 0)
            {
                maximum = 0;
            }
            nudPlusTolerance.Value = Convert.ToDecimal(maximum);

        }
        // Minus tolerance, handled like the plus tolerance above.
        bool minusToleranceOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMinusTolerance.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (minusToleranceOutOfRange)
        {
            // Gain 0.1 and offset -20 give -10, which the following check raises to 0.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            if (maximum < 0)
            {
                maximum = 0;
            }
            nudMinusTolerance.Value = Convert.ToDecimal(maximum);

        }
    }

    /// <summary>
    /// This event handle keeps the dry mix deviation within range of the moisture gain
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMoistureGain1_Leave(object sender, EventArgs e)
    {
        // The first gain only controls the dry mix deviation; no target or offset is checked
        // against it here.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // Deviation check with the first gain, e.g. gain 2 allows up to Math.Floor(200) = 200.
        bool dryDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackDryMixDeviation.Value, nudMoistureGain1.Value);

        if (dryDeviationOutOfRange)
        {
            // Ceiling from the first gain only, e.g. gain 0.75 gives 75.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudMoistureGain1.Value));
            // Clamped without a warning, as in the other gain handlers.
            nudAutoTrackDryMixDeviation.Value = Convert.ToDecimal(maximum);

        }
    }

    /// <summary>
    /// This event handle makes sure the prewet mix deviation is within an acceptable range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudAutoTrackPrewetMixDev_Leave(object sender, EventArgs e)
    {
        // Checks the prewet mix deviation against the prewet gain, the same test
        // nudPrewetMoistureGain_Leave runs silently.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // True from the converter means the deviation is too large for the prewet gain.
        bool prewetDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackPrewetMixDev.Value, nudPrewetMoistureGain.Value);
        if (prewetDeviationOutOfRange)
        {
            // Prewet gain 0.8 gives a ceiling of 80.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value));
            // The warning names the field and the ceiling before the value is changed.
            MessageBox.Show(rmRecipeEdit.GetString("PreWetMixDeviation", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + maximum.ToString());
            // The field takes the ceiling that was just shown.
            nudAutoTrackPrewetMixDev.Value = Convert.ToDecimal(maximum);

        }

    }

    /// <summary>
    /// This event handle makes sure the initial mix deviation is within an acceptable range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudAutoTrackInitialMixDeviation_Leave(object sender, EventArgs e)
    {
        // The initial mix deviation is also limited by the prewet gain.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // Same check as the prewet mix deviation, with a different field.
        bool initialDeviationOutOfRange = unscaledCheck.convertDeviationMoisture(nudAutoTrackInitialMixDeviation.Value, nudPrewetMoistureGain.Value);
        if (initialDeviationOutOfRange)
        {
            // Prewet gain 1.25 gives a ceiling of 125.
            double maximum = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value));
            // Warning with the localized field name and the computed ceiling.
            MessageBox.Show(rmRecipeEdit.GetString("InitialMixDeviation", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + maximum.ToString());
            // The field is set to the ceiling shown in the warning.
            nudAutoTrackInitialMixDeviation.Value = Convert.ToDecimal(maximum);

        }
    }

    /// <summary>
    /// This event handle checks to make sure the prewet moisture target is within the acceptable limits
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudPrewetMoistureTArget_Leave(object sender, EventArgs e)
    {
        // Field-level check for the prewet target, with a warning; the prewet gain and offset
        // handlers run the same test without one.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // Target, gain and offset all come from the prewet group.
        bool prewetTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudPrewetMoistureTArget.Value, nudPrewetMoistureGain.Value, nudPrewetMoistureOffset.Value);
        if (prewetTargetOutOfRange)
        {
            // Ceiling e.g. gain 0.8 and offset 5 give 85; a negative result is not raised to zero.
            double prewetmoistureTarget = Math.Floor(100 * Convert.ToDouble(nudPrewetMoistureGain.Value) + Convert.ToDouble(nudPrewetMoistureOffset.Value));
            // The warning shows the computed ceiling as the maximum.
            MessageBox.Show(rmRecipeEdit.GetString("PrewetMoistureTarget", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + prewetmoistureTarget.ToString());
            // The target takes that ceiling.
            nudPrewetMoistureTArget.Value = Convert.ToDecimal(prewetmoistureTarget);

        }
    }

    /// <summary>
    /// TThis event handle checks to ensure the moistur target is within the acceptable range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudMoistureTarget_Leave(object sender, EventArgs e)
    {
        // Field-level check for the main moisture target against the main gain and offset.
        convertMoistureToUS unscaledCheck = new convertMoistureToUS();
        // True means the target lies outside what the main gain and offset allow.
        bool moistureTargetOutOfRange = unscaledCheck.convertMoistureTargetToUnscaled(nudMoistureTarget.Value, nudMoistureGain2.Value, nudMoistureOffset2.Value);
        if (moistureTargetOutOfRange)
        {
            // Gain 0.5 and offset 2 give Math.Floor(52) = 52.
            double moisturetarget = Math.Floor(100 * Convert.ToDouble(nudMoistureGain2.Value) + Convert.ToDouble(nudMoistureOffset2.Value));
            // Localized warning naming the field and the ceiling.
            MessageBox.Show(rmRecipeEdit.GetString("MoistureTarget", HCDatabaseEditor.Properties.Settings.Default.Culture) + rmRecipeEdit.GetString("IsOutOfRange", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + rmRecipeEdit.GetString("MaximumValue", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + moisturetarget.ToString());
            // The target is set to the ceiling, which must fit the control's Minimum and Maximum.
            nudMoistureTarget.Value = Convert.ToDecimal(moisturetarget);

        }


    }



    /// <summary>
    /// This event handle ensures that the recipe number is unique for the entries
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nudRecipeNumber_Leave(object sender, EventArgs e)
    {
        // Only a number that differs from the recipe's stored number is checked, so the recipe
        // does not clash with its own row in RecipeCheck.
        if (Convert.ToInt32(nudRecipeNumber.Value) != Convert.ToInt32(data["RecipeNumber"]))
        {
            // Scans every row of RecipeCheck for a recipe that already uses the number.
            foreach (DataRow row in RecipeCheck.Rows)
            {
                // Compared as doubles, so 12 in the box matches a stored 12 whatever the column's
                // numeric type.
                if (Convert.ToDouble(nudRecipeNumber.Value) == Convert.ToDouble(row["RecipeNumber"]))
                {
                    // The message shows the number that is already taken.
                    MessageBox.Show(rmRecipeEdit.GetString("RecipeNumberMustBeUnique", HCDatabaseEditor.Properties.Settings.Default.Culture) + " " + row["RecipeNumber"].ToString() + " " + rmRecipeEdit.GetString("Exists", HCDatabaseEditor.Properties.Settings.Default.Culture));
                    // Restores the recipe's stored number instead of leaving the duplicate in
                    // place.
                    nudRecipeNumber.Value = Convert.ToInt32(data["RecipeNumber"]);
                    // Stops at the first match, so at most one message is shown.
                    return;


                }
            }
        }

    }

    /// <summary>
    /// This method determines the users access level and enables/disables the inputs based on that
    /// </summary>
    private void setAccess()
    {
        // Access level 0 makes the form read-only; any other value goes to the else branch and
        // re-enables controls.
        if (AccessLevel.Access == 0)
        {
            // Only direct children of each panel are visited, because Control.Controls does not
            // include nested controls.
            foreach (Control control in panMixControl.Controls)
            {
                // GetType() is compared for exact equality, so a control derived from one of these
                // types is not disabled.
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.Enabled = false;
                }
            }
            // The water addition panel disables the same three kinds of input.
            foreach (Control control in PanWaterAddition.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.Enabled = false;
                }
            }
            // This panel also disables check boxes, unlike the mix control panel.
            foreach (Control control in panAutoControl.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox) || control.GetType() == typeof(CheckBox))
                {
                    control.Enabled = false;
                }
            }
            // Same three kinds of input as the mix control panel.
            foreach (Control control in panAddMix.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.Enabled = false;
                }
            }
            // Check boxes are left enabled here.
            foreach (Control control in panMaterialAddition.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.Enabled = false;
                }
            }
            // Check boxes are disabled here as well.
            foreach (Control control in panCalculationMode.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox) || control.GetType() == typeof(CheckBox))
                {
                    control.Enabled = false;
                }
            }
            // Only numeric, text and combo inputs are disabled.
            foreach (Control control in panTemperature.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.Enabled = false;
                }
            }
            // The local auto panel includes check boxes.
            foreach (Control control in PanLocalAuto.Controls)
            {
                if (control.GetType() == typeof(NumericUpDown) || control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox) || control.GetType() == typeof(CheckBox))
                {
                    control.Enabled = false;
                }
            }
            // Cancel stays enabled and is relabelled Exit, so a read-only user can still close the
            // form.
            btnCancelChanges.Enabled = true;
            btnCancelChanges.Text = rmRecipeEdit.GetString("Exit", HCDatabaseEditor.Properties.Settings.Default.Culture);
            // Save and reset calibration are disabled so nothing can be written back.
            btnResetCal.Enabled = false;
            btnSaveChanges.Enabled = false;
            // The recipe number, name and description live outside the panels, so they are
            // disabled one by one.
            nudRecipeNumber.Enabled = false;
            txRecipeDesc.Enabled = false;
            txRecipeName.Enabled = false;
        }
        else
        {
            // Enables every direct child of the form; controls inside panels are not touched by
            // this loop.
            foreach (var control in Controls)
            {
                ((Control)control).Enabled = true;
            }
            // Restores the Cancel label that the read-only branch changes to Exit.
            btnCancelChanges.Text = rmRecipeEdit.GetString("CancelChanges", HCDatabaseEditor.Properties.Settings.Default.Culture);
        }
        // Runs after either branch, so at level 2 the calibration mix ID box becomes visible.
        if (AccessLevel.Access == 2)
        {
            // Visible only at level 2; no branch hides it again.
            tbCalibrationMixID.Visible = true;

        }


    }

    /// <summary>
    /// Shows the mix trace of the mix the recipe was calibrated with
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btViewCalibrationMix_Click(object sender, EventArgs e)
    {

        // Any failure below, such as a missing form, record or value of the wrong type, ends in
        // the catch and a single error message.
        try
        {
            // Stays 0 if the system's water mode matches none of the three known modes.
            int waterModeUsed = 0;
            // The mix log and dataset are taken from the open dataBaseForm; if none is open, the
            // next line throws and the catch runs.
            dataBaseForm databaseForm = Application.OpenForms.OfType<dataBaseForm>().FirstOrDefault();
            // GetData() loads the mix log table and the row whose ID equals the recipe's
            // CalibrationMixID is taken; if no row matches, the reads below throw.
            var mixLog = databaseForm.mixLogTableAdapter.GetData().FirstOrDefault(x => x.ID == (int)data["CalibrationMixID"]);
            // Hard casts throw InvalidCastException when a column holds DBNull or another type.
            int recnum = (int)mixLog["RecipeNumber"];
            int batchnum = (int)mixLog["BatchNumber"];
            int time = (int)mixLog["TotalTime"];
            string recipetype = (string)mixLog["RecipeMode"];
            double waterneeded = (double)mixLog["TotalWater"];
            double addError = (double)mixLog["AdditionError"];
            // Two trace tables come back: index 0 is used as the pre-mix trace and index 1 as the
            // mix trace.
            DataTable[] TracesByID = DatabaseActions.CreateDualMixTraceByID(databaseForm.hC06DatabaseDataSet, mixLog);
            var preMixTrace = TracesByID[0].DefaultView;
            // Sorting the DefaultView and calling ToTable gives a copy ordered by EntryTime, which
            // then replaces the unsorted table.
            preMixTrace.Sort = "EntryTime asc";
            TracesByID[0] = preMixTrace.ToTable();
            var mixTrace = TracesByID[1].DefaultView;
            mixTrace.Sort = "EntryTime asc";
            TracesByID[1] = mixTrace.ToTable();
            // Both traces must have rows; if either is empty, a message is shown and no trace form
            // opens.
            if (TracesByID[0].Rows.Count == 0 || TracesByID[1].Rows.Count == 0)
            {
                MessageBox.Show(rmRecipeEdit.GetString("NoMixTraces", HCDatabaseEditor.Properties.Settings.Default.Culture));

            }
            else
            {

                // The water mode comes from the first row of SystemParameters, which must exist or
                // the read throws.
                if (Convert.ToInt32(databaseForm.hC06DatabaseDataSet.SystemParameters.Rows[0]["WaterMode"]) == (int)WaterModeType.Weighed)
                {
                    waterModeUsed = (int)WaterModeType.Weighed;
                }
                else if (Convert.ToInt32(databaseForm.hC06DatabaseDataSet.SystemParameters.Rows[0]["WaterMode"]) == (int)WaterModeType.Metered)
                {
                    waterModeUsed = (int)WaterModeType.Metered;
                }
                else if (Convert.ToInt32(databaseForm.hC06DatabaseDataSet.SystemParameters.Rows[0]["WaterMode"]) == (int)WaterModeType.Timed)
                {
                    waterModeUsed = (int)WaterModeType.Timed;
                }
                // The stored language value is cast to the Language enum and passed on as an int.
                Language languageUse = (Language)databaseForm.hC06DatabaseDataSet.SystemParameters.Rows[0]["LanguageUsed"];
                // The trace form gets both tables, the mix log row, the total water, the addition
                // error, the water mode and the recipe mode.
                frmMixTrace mixtrace = new frmMixTrace(TracesByID, mixLog, Convert.ToDecimal(waterneeded), (decimal)addError, waterModeUsed, recipetype, (int)languageUse);
                // If more than two forms are already open, the trace form is created but not
                // shown.
                if (Application.OpenForms.Count <= 2)
                {
                    mixtrace.Show();
                }
            }

        }
        catch (Exception)
        {
            // One localized message covers every failure in the try block.
            MessageBox.Show(rmRecipeEdit.GetString("UnableToRetrieve", HCDatabaseEditor.Properties.Settings.Default.Culture), rmRecipeEdit.GetString("Error", HCDatabaseEditor.Properties.Settings.Default.Culture), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Default code generated for when the form is disposed of
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Designer pattern: managed components are released only when disposing is true and the
        // container exists.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base Form disposal always runs, whatever the branch above did.
        base.Dispose(disposing);
    }


}
