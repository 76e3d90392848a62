namespace HCDatabaseEditor
{
    partial class RecipeEditForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (RecipeEditForm));
            this.lbRecipeNumber = new System.Windows.Forms.Label();
            this.lbRecipeDescription = new System.Windows.Forms.Label();
            this.lbRecipeName = new System.Windows.Forms.Label();
            this.txRecipeDesc = new System.Windows.Forms.TextBox();
            this.txRecipeName = new System.Windows.Forms.TextBox();
            this.lbPrewetWater = new System.Windows.Forms.Label();
            this.lbPrewetWaterLimit = new System.Windows.Forms.Label();
            this.lbMainWater = new System.Windows.Forms.Label();
            this.lbMainWaterLimit = new System.Windows.Forms.Label();
            this.lbMainWaterTrim = new System.Windows.Forms.Label();
            this.nudPrewetWater = new System.Windows.Forms.NumericUpDown();
            this.nudPrewetWaterLimit = new System.Windows.Forms.NumericUpDown();
            this.nudMainWater = new System.Windows.Forms.NumericUpDown();
            this.nudMainWaterLimit = new System.Windows.Forms.NumericUpDown();
            this.nudMainWaterTrim = new System.Windows.Forms.NumericUpDown();
            this.lbDryWeight = new System.Windows.Forms.Label();
            this.lbCementWeight = new System.Windows.Forms.Label();
            this.lbCementTimout = new System.Windows.Forms.Label();
            this.lbInitialMixTime = new System.Windows.Forms.Label();
            this.lbPrewetMixTime = new System.Windows.Forms.Label();
            this.lbDryMixTime = new System.Windows.Forms.Label();
            this.lbWetMixTime = new System.Windows.Forms.Label();
            this.nudDryWeight = new System.Windows.Forms.NumericUpDown();
            this.nudCementWeight = new System.Windows.Forms.NumericUpDown();
            this.nudCementTimeout = new System.Windows.Forms.NumericUpDown();
            this.nudInitialMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudPrewetMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudDryMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudWetMixTime = new System.Windows.Forms.NumericUpDown();
            this.cbControlMethod = new System.Windows.Forms.ComboBox();
            this.cbPrewetControlMethod = new System.Windows.Forms.ComboBox();
            this.lbControlMethod = new System.Windows.Forms.Label();
            this.lbPrewetControlMethod = new System.Windows.Forms.Label();
            this.panAutoControl = new System.Windows.Forms.Panel();
            this.nudProportionalGain = new System.Windows.Forms.NumericUpDown();
            this.nudIntergralGain = new System.Windows.Forms.NumericUpDown();
            this.lbDervivativeGain = new System.Windows.Forms.Label();
            this.nudDerviativeGain = new System.Windows.Forms.NumericUpDown();
            this.lbIntegralGain = new System.Windows.Forms.Label();
            this.lbProportionalGain = new System.Windows.Forms.Label();
            this.chLocalAutoControl = new System.Windows.Forms.CheckBox();
            this.lbAutoModeSettings = new System.Windows.Forms.Label();
            this.PanWaterAddition = new System.Windows.Forms.Panel();
            this.lbMainWaterTrimUnit = new System.Windows.Forms.Label();
            this.lbMainWaterLimitUnit = new System.Windows.Forms.Label();
            this.lbMainWaterUnit = new System.Windows.Forms.Label();
            this.lbPrewetWtareLimitUnit = new System.Windows.Forms.Label();
            this.lbPrewetWaterUnit = new System.Windows.Forms.Label();
            this.lbWaterAddition = new System.Windows.Forms.Label();
            this.panMaterialAddition = new System.Windows.Forms.Panel();
            this.lbWetMixTimeUnit = new System.Windows.Forms.Label();
            this.lbDryMixTimeUnit = new System.Windows.Forms.Label();
            this.lbPrewtMixTimeUnit = new System.Windows.Forms.Label();
            this.lbINitialMixTimeUnit = new System.Windows.Forms.Label();
            this.lbCementTimoutUnit = new System.Windows.Forms.Label();
            this.lbCementWeightUnit = new System.Windows.Forms.Label();
            this.lbDryWeightUnit = new System.Windows.Forms.Label();
            this.lbMaterialAddition = new System.Windows.Forms.Label();
            this.panAddMix = new System.Windows.Forms.Panel();
            this.lbAdmixAmountUnit = new System.Windows.Forms.Label();
            this.lbPercent = new System.Windows.Forms.Label();
            this.nudAdmixAmount = new System.Windows.Forms.NumericUpDown();
            this.nudAdmixEnable = new System.Windows.Forms.NumericUpDown();
            this.lbAdmixAmount = new System.Windows.Forms.Label();
            this.lbAdmixEnable = new System.Windows.Forms.Label();
            this.lbAdmixsettings = new System.Windows.Forms.Label();
            this.panTemperature = new System.Windows.Forms.Panel();
            this.lbTemperatureCoefficientUnit = new System.Windows.Forms.Label();
            this.lbTemperatureSetPointUnit = new System.Windows.Forms.Label();
            this.nudTemperatureCoefficient = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureSetPoint = new System.Windows.Forms.NumericUpDown();
            this.lbTemperatureCoefficient = new System.Windows.Forms.Label();
            this.lbTemperatureSetPoint = new System.Windows.Forms.Label();
            this.lbTemperatureCorrection = new System.Windows.Forms.Label();
            this.panCalculationMode = new System.Windows.Forms.Panel();
            this.lbCalcGain = new System.Windows.Forms.Label();
            this.lbCalcOffset = new System.Windows.Forms.Label();
            this.nudMoistureGain2 = new System.Windows.Forms.NumericUpDown();
            this.txCalGain = new System.Windows.Forms.TextBox();
            this.txCalOffset = new System.Windows.Forms.TextBox();
            this.nudMoistureOffset2 = new System.Windows.Forms.NumericUpDown();
            this.nudMoistureGain1 = new System.Windows.Forms.NumericUpDown();
            this.nudMoistureOffset1 = new System.Windows.Forms.NumericUpDown();
            this.nudPrewetMoistureGain = new System.Windows.Forms.NumericUpDown();
            this.nudPrewetMoistureOffset = new System.Windows.Forms.NumericUpDown();
            this.btnResetCal = new CustomControls.DalvevioButton();
            this.chUsePrewetWaterForMainWater = new System.Windows.Forms.CheckBox();
            this.lbMoistureGain2 = new System.Windows.Forms.Label();
            this.lbMoistureOffset2 = new System.Windows.Forms.Label();
            this.lbMoistureGain1 = new System.Windows.Forms.Label();
            this.lbMoistureOffset1 = new System.Windows.Forms.Label();
            this.lbPrewetMoistureGain = new System.Windows.Forms.Label();
            this.lbPrewetMoistureOffset = new System.Windows.Forms.Label();
            this.lbCalculationModeSettings = new System.Windows.Forms.Label();
            this.panMixControl = new System.Windows.Forms.Panel();
            this.btViewCalibrationMix = new CustomControls.DalvevioButton();
            this.txUnscaledMode = new System.Windows.Forms.TextBox();
            this.lbUnscaledMode = new System.Windows.Forms.Label();
            this.lbMinusTolPercentage = new System.Windows.Forms.Label();
            this.lbPlusTolPercentage = new System.Windows.Forms.Label();
            this.lbPrewetTargetPercentage = new System.Windows.Forms.Label();
            this.lbMoistureTargetPercentage = new System.Windows.Forms.Label();
            this.nudMinusTolerance = new System.Windows.Forms.NumericUpDown();
            this.nudPlusTolerance = new System.Windows.Forms.NumericUpDown();
            this.lbMinusTolerance = new System.Windows.Forms.Label();
            this.lbPlusTolerance = new System.Windows.Forms.Label();
            this.nudPrewetMoistureTArget = new System.Windows.Forms.NumericUpDown();
            this.nudMoistureTarget = new System.Windows.Forms.NumericUpDown();
            this.lbPrewetMoistureTarget = new System.Windows.Forms.Label();
            this.lbMoistureTarget = new System.Windows.Forms.Label();
            this.lbMixControl = new System.Windows.Forms.Label();
            this.PanLocalAuto = new System.Windows.Forms.Panel();
            this.nudAutoTrackPrewetMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackInitialMixDeviation = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackInitialMixTime = new System.Windows.Forms.NumericUpDown();
            this.lbautoTrackwetMixDevUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackWetMixTimeUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackDryMixDeviationUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackDryMixTimeUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackPrewetMixDevUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackPrewetMixTimeUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackInitialMixDevUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackInitalMixTimeUnit = new System.Windows.Forms.Label();
            this.lbAutoTrackWetMixDeviation = new System.Windows.Forms.Label();
            this.lbAutoTrackWetMixTime = new System.Windows.Forms.Label();
            this.lbAutoTrackDryMixDeviation = new System.Windows.Forms.Label();
            this.lbAutoTrackDryMixTime = new System.Windows.Forms.Label();
            this.lbAutoTrackPrewetMixDeviation = new System.Windows.Forms.Label();
            this.lbAutoTrackPrewetMixTime = new System.Windows.Forms.Label();
            this.lbAutoTrackInitialMixDeviation = new System.Windows.Forms.Label();
            this.LbAutoTrackInitialMixTime = new System.Windows.Forms.Label();
            this.nudAutoTrackWetMixDev = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackwetMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackDryMixDeviation = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackDryMixTime = new System.Windows.Forms.NumericUpDown();
            this.nudAutoTrackPrewetMixDev = new System.Windows.Forms.NumericUpDown();
            this.chLocalAutoTrackControl = new System.Windows.Forms.CheckBox();
            this.chWetMixEnabled = new System.Windows.Forms.CheckBox();
            this.chInitialMixEnabled = new System.Windows.Forms.CheckBox();
            this.chPrewetEnabled = new System.Windows.Forms.CheckBox();
            this.chDryMixEnabled = new System.Windows.Forms.CheckBox();
            this.lbAutoTrackSettings = new System.Windows.Forms.Label();
            this.nudRecipeNumber = new System.Windows.Forms.NumericUpDown();
            this.btnCancelChanges = new CustomControls.DalvevioButton();
            this.btnSaveChanges = new CustomControls.DalvevioButton();
            this.tbCalibrationMixID = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetWaterLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWaterLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWaterTrim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDryWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCementWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCementTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInitialMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDryMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudWetMixTime)).BeginInit();
            this.panAutoControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudProportionalGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudIntergralGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDerviativeGain)).BeginInit();
            this.PanWaterAddition.SuspendLayout();
            this.panMaterialAddition.SuspendLayout();
            this.panAddMix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudAdmixAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAdmixEnable)).BeginInit();
            this.panTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTemperatureCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTemperatureSetPoint)).BeginInit();
            this.panCalculationMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureGain2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureOffset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureGain1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureOffset)).BeginInit();
            this.panMixControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMinusTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPlusTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureTArget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureTarget)).BeginInit();
            this.PanLocalAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackPrewetMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackInitialMixDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackInitialMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackWetMixDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackwetMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackDryMixDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackDryMixTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackPrewetMixDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRecipeNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lbRecipeNumber
            // 
            this.lbRecipeNumber.AutoSize = true;
            this.lbRecipeNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbRecipeNumber.Location = new System.Drawing.Point(31, 15);
            this.lbRecipeNumber.Name = "lbRecipeNumber";
            this.lbRecipeNumber.Size = new System.Drawing.Size(81, 13);
            this.lbRecipeNumber.TabIndex = 2;
            this.lbRecipeNumber.Text = "Recipe Number";
            // 
            // lbRecipeDescription
            // 
            this.lbRecipeDescription.AutoSize = true;
            this.lbRecipeDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbRecipeDescription.Location = new System.Drawing.Point(235, 15);
            this.lbRecipeDescription.Name = "lbRecipeDescription";
            this.lbRecipeDescription.Size = new System.Drawing.Size(69, 13);
            this.lbRecipeDescription.TabIndex = 3;
            this.lbRecipeDescription.Text = "Recipe Desc";
            // 
            // lbRecipeName
            // 
            this.lbRecipeName.AutoSize = true;
            this.lbRecipeName.BackColor = System.Drawing.Color.Transparent;
            this.lbRecipeName.Location = new System.Drawing.Point(606, 15);
            this.lbRecipeName.Name = "lbRecipeName";
            this.lbRecipeName.Size = new System.Drawing.Size(72, 13);
            this.lbRecipeName.TabIndex = 4;
            this.lbRecipeName.Text = "Recipe Name";
            // 
            // txRecipeDesc
            // 
            this.txRecipeDesc.Location = new System.Drawing.Point(326, 12);
            this.txRecipeDesc.MaxLength = 255;
            this.txRecipeDesc.Name = "txRecipeDesc";
            this.txRecipeDesc.Size = new System.Drawing.Size(255, 20);
            this.txRecipeDesc.TabIndex = 2;
            this.txRecipeDesc.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txRecipeName
            // 
            this.txRecipeName.Location = new System.Drawing.Point(699, 12);
            this.txRecipeName.MaxLength = 25;
            this.txRecipeName.Name = "txRecipeName";
            this.txRecipeName.Size = new System.Drawing.Size(239, 20);
            this.txRecipeName.TabIndex = 3;
            this.txRecipeName.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbPrewetWater
            // 
            this.lbPrewetWater.AutoSize = true;
            this.lbPrewetWater.BackColor = System.Drawing.Color.Transparent;
            this.lbPrewetWater.Location = new System.Drawing.Point(16, 17);
            this.lbPrewetWater.Name = "lbPrewetWater";
            this.lbPrewetWater.Size = new System.Drawing.Size(72, 13);
            this.lbPrewetWater.TabIndex = 8;
            this.lbPrewetWater.Text = "Prewet Water";
            // 
            // lbPrewetWaterLimit
            // 
            this.lbPrewetWaterLimit.AutoSize = true;
            this.lbPrewetWaterLimit.BackColor = System.Drawing.Color.Transparent;
            this.lbPrewetWaterLimit.Location = new System.Drawing.Point(15, 50);
            this.lbPrewetWaterLimit.Name = "lbPrewetWaterLimit";
            this.lbPrewetWaterLimit.Size = new System.Drawing.Size(96, 13);
            this.lbPrewetWaterLimit.TabIndex = 9;
            this.lbPrewetWaterLimit.Text = "Prewet Water Limit";
            // 
            // lbMainWater
            // 
            this.lbMainWater.AutoSize = true;
            this.lbMainWater.BackColor = System.Drawing.Color.Transparent;
            this.lbMainWater.Location = new System.Drawing.Point(15, 91);
            this.lbMainWater.Name = "lbMainWater";
            this.lbMainWater.Size = new System.Drawing.Size(62, 13);
            this.lbMainWater.TabIndex = 10;
            this.lbMainWater.Text = "Main Water";
            // 
            // lbMainWaterLimit
            // 
            this.lbMainWaterLimit.AutoSize = true;
            this.lbMainWaterLimit.BackColor = System.Drawing.Color.Transparent;
            this.lbMainWaterLimit.Location = new System.Drawing.Point(15, 128);
            this.lbMainWaterLimit.Name = "lbMainWaterLimit";
            this.lbMainWaterLimit.Size = new System.Drawing.Size(86, 13);
            this.lbMainWaterLimit.TabIndex = 11;
            this.lbMainWaterLimit.Text = "Main Water Limit";
            // 
            // lbMainWaterTrim
            // 
            this.lbMainWaterTrim.AutoSize = true;
            this.lbMainWaterTrim.BackColor = System.Drawing.Color.Transparent;
            this.lbMainWaterTrim.Location = new System.Drawing.Point(15, 164);
            this.lbMainWaterTrim.Name = "lbMainWaterTrim";
            this.lbMainWaterTrim.Size = new System.Drawing.Size(85, 13);
            this.lbMainWaterTrim.TabIndex = 12;
            this.lbMainWaterTrim.Text = "Main Water Trim";
            // 
            // nudPrewetWater
            // 
            this.nudPrewetWater.DecimalPlaces = 1;
            this.nudPrewetWater.Location = new System.Drawing.Point(117, 15);
            this.nudPrewetWater.Maximum = new decimal(new int[]{9999, 0, 0, 65536});
            this.nudPrewetWater.Name = "nudPrewetWater";
            this.nudPrewetWater.Size = new System.Drawing.Size(120, 20);
            this.nudPrewetWater.TabIndex = 10;
            this.nudPrewetWater.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPrewetWater.Leave += new System.EventHandler(this.nudPrewetWater_Leave);
            // 
            // nudPrewetWaterLimit
            // 
            this.nudPrewetWaterLimit.DecimalPlaces = 1;
            this.nudPrewetWaterLimit.Location = new System.Drawing.Point(117, 50);
            this.nudPrewetWaterLimit.Maximum = new decimal(new int[]{9999, 0, 0, 65536});
            this.nudPrewetWaterLimit.Name = "nudPrewetWaterLimit";
            this.nudPrewetWaterLimit.Size = new System.Drawing.Size(120, 20);
            this.nudPrewetWaterLimit.TabIndex = 11;
            this.nudPrewetWaterLimit.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPrewetWaterLimit.Leave += new System.EventHandler(this.nudPrewetWater_Leave);
            // 
            // nudMainWater
            // 
            this.nudMainWater.DecimalPlaces = 1;
            this.nudMainWater.Location = new System.Drawing.Point(117, 91);
            this.nudMainWater.Maximum = new decimal(new int[]{9999, 0, 0, 65536});
            this.nudMainWater.Name = "nudMainWater";
            this.nudMainWater.Size = new System.Drawing.Size(120, 20);
            this.nudMainWater.TabIndex = 12;
            this.nudMainWater.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMainWater.Leave += new System.EventHandler(this.nudMainWater_Leave);
            // 
            // nudMainWaterLimit
            // 
            this.nudMainWaterLimit.DecimalPlaces = 1;
            this.nudMainWaterLimit.Location = new System.Drawing.Point(117, 128);
            this.nudMainWaterLimit.Maximum = new decimal(new int[]{9999, 0, 0, 65536});
            this.nudMainWaterLimit.Name = "nudMainWaterLimit";
            this.nudMainWaterLimit.Size = new System.Drawing.Size(120, 20);
            this.nudMainWaterLimit.TabIndex = 13;
            this.nudMainWaterLimit.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMainWaterLimit.Leave += new System.EventHandler(this.nudMainWater_Leave);
            // 
            // nudMainWaterTrim
            // 
            this.nudMainWaterTrim.DecimalPlaces = 1;
            this.nudMainWaterTrim.Location = new System.Drawing.Point(117, 164);
            this.nudMainWaterTrim.Maximum = new decimal(new int[]{9999, 0, 0, 65536});
            this.nudMainWaterTrim.Minimum = new decimal(new int[]{9999, 0, 0, -2147418112});
            this.nudMainWaterTrim.Name = "nudMainWaterTrim";
            this.nudMainWaterTrim.Size = new System.Drawing.Size(120, 20);
            this.nudMainWaterTrim.TabIndex = 14;
            this.nudMainWaterTrim.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbDryWeight
            // 
            this.lbDryWeight.AutoSize = true;
            this.lbDryWeight.BackColor = System.Drawing.Color.Transparent;
            this.lbDryWeight.Location = new System.Drawing.Point(21, 17);
            this.lbDryWeight.Name = "lbDryWeight";
            this.lbDryWeight.Size = new System.Drawing.Size(57, 13);
            this.lbDryWeight.TabIndex = 18;
            this.lbDryWeight.Text = "Dry weight";
            // 
            // lbCementWeight
            // 
            this.lbCementWeight.AutoSize = true;
            this.lbCementWeight.BackColor = System.Drawing.Color.Transparent;
            this.lbCementWeight.Location = new System.Drawing.Point(21, 40);
            this.lbCementWeight.Name = "lbCementWeight";
            this.lbCementWeight.Size = new System.Drawing.Size(80, 13);
            this.lbCementWeight.TabIndex = 19;
            this.lbCementWeight.Text = "Cement Weight";
            // 
            // lbCementTimout
            // 
            this.lbCementTimout.AutoSize = true;
            this.lbCementTimout.BackColor = System.Drawing.Color.Transparent;
            this.lbCementTimout.Location = new System.Drawing.Point(21, 63);
            this.lbCementTimout.Name = "lbCementTimout";
            this.lbCementTimout.Size = new System.Drawing.Size(84, 13);
            this.lbCementTimout.TabIndex = 20;
            this.lbCementTimout.Text = "Cement Timeout";
            // 
            // lbInitialMixTime
            // 
            this.lbInitialMixTime.AutoSize = true;
            this.lbInitialMixTime.BackColor = System.Drawing.Color.Transparent;
            this.lbInitialMixTime.Location = new System.Drawing.Point(21, 86);
            this.lbInitialMixTime.Name = "lbInitialMixTime";
            this.lbInitialMixTime.Size = new System.Drawing.Size(76, 13);
            this.lbInitialMixTime.TabIndex = 21;
            this.lbInitialMixTime.Text = "Initial Mix Time";
            // 
            // lbPrewetMixTime
            // 
            this.lbPrewetMixTime.AutoSize = true;
            this.lbPrewetMixTime.BackColor = System.Drawing.Color.Transparent;
            this.lbPrewetMixTime.Location = new System.Drawing.Point(21, 108);
            this.lbPrewetMixTime.Name = "lbPrewetMixTime";
            this.lbPrewetMixTime.Size = new System.Drawing.Size(85, 13);
            this.lbPrewetMixTime.TabIndex = 22;
            this.lbPrewetMixTime.Text = "Prewet Mix Time";
            // 
            // lbDryMixTime
            // 
            this.lbDryMixTime.AutoSize = true;
            this.lbDryMixTime.BackColor = System.Drawing.Color.Transparent;
            this.lbDryMixTime.Location = new System.Drawing.Point(21, 130);
            this.lbDryMixTime.Name = "lbDryMixTime";
            this.lbDryMixTime.Size = new System.Drawing.Size(68, 13);
            this.lbDryMixTime.TabIndex = 23;
            this.lbDryMixTime.Text = "Dry Mix Time";
            // 
            // lbWetMixTime
            // 
            this.lbWetMixTime.AutoSize = true;
            this.lbWetMixTime.BackColor = System.Drawing.Color.Transparent;
            this.lbWetMixTime.Location = new System.Drawing.Point(21, 153);
            this.lbWetMixTime.Name = "lbWetMixTime";
            this.lbWetMixTime.Size = new System.Drawing.Size(72, 13);
            this.lbWetMixTime.TabIndex = 24;
            this.lbWetMixTime.Text = "Wet Mix Time";
            // 
            // nudDryWeight
            // 
            this.nudDryWeight.Location = new System.Drawing.Point(112, 15);
            this.nudDryWeight.Maximum = new decimal(new int[]{99999, 0, 0, 0});
            this.nudDryWeight.Name = "nudDryWeight";
            this.nudDryWeight.Size = new System.Drawing.Size(120, 20);
            this.nudDryWeight.TabIndex = 21;
            this.nudDryWeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudCementWeight
            // 
            this.nudCementWeight.Location = new System.Drawing.Point(112, 39);
            this.nudCementWeight.Maximum = new decimal(new int[]{99999, 0, 0, 0});
            this.nudCementWeight.Name = "nudCementWeight";
            this.nudCementWeight.Size = new System.Drawing.Size(120, 20);
            this.nudCementWeight.TabIndex = 22;
            this.nudCementWeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudCementTimeout
            // 
            this.nudCementTimeout.Location = new System.Drawing.Point(112, 61);
            this.nudCementTimeout.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudCementTimeout.Name = "nudCementTimeout";
            this.nudCementTimeout.Size = new System.Drawing.Size(120, 20);
            this.nudCementTimeout.TabIndex = 23;
            this.nudCementTimeout.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudInitialMixTime
            // 
            this.nudInitialMixTime.Location = new System.Drawing.Point(112, 84);
            this.nudInitialMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudInitialMixTime.Name = "nudInitialMixTime";
            this.nudInitialMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudInitialMixTime.TabIndex = 24;
            this.nudInitialMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudPrewetMixTime
            // 
            this.nudPrewetMixTime.Location = new System.Drawing.Point(112, 106);
            this.nudPrewetMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudPrewetMixTime.Name = "nudPrewetMixTime";
            this.nudPrewetMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudPrewetMixTime.TabIndex = 25;
            this.nudPrewetMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudDryMixTime
            // 
            this.nudDryMixTime.Location = new System.Drawing.Point(112, 128);
            this.nudDryMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudDryMixTime.Name = "nudDryMixTime";
            this.nudDryMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudDryMixTime.TabIndex = 26;
            this.nudDryMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudWetMixTime
            // 
            this.nudWetMixTime.Location = new System.Drawing.Point(112, 151);
            this.nudWetMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudWetMixTime.Name = "nudWetMixTime";
            this.nudWetMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudWetMixTime.TabIndex = 27;
            this.nudWetMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbControlMethod
            // 
            this.cbControlMethod.FormattingEnabled = true;
            this.cbControlMethod.Location = new System.Drawing.Point(136, 12);
            this.cbControlMethod.Name = "cbControlMethod";
            this.cbControlMethod.Size = new System.Drawing.Size(121, 21);
            this.cbControlMethod.TabIndex = 4;
            this.cbControlMethod.SelectedValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbPrewetControlMethod
            // 
            this.cbPrewetControlMethod.FormattingEnabled = true;
            this.cbPrewetControlMethod.Location = new System.Drawing.Point(136, 38);
            this.cbPrewetControlMethod.Name = "cbPrewetControlMethod";
            this.cbPrewetControlMethod.Size = new System.Drawing.Size(121, 21);
            this.cbPrewetControlMethod.TabIndex = 5;
            this.cbPrewetControlMethod.SelectedValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbControlMethod
            // 
            this.lbControlMethod.AutoSize = true;
            this.lbControlMethod.BackColor = System.Drawing.Color.Transparent;
            this.lbControlMethod.Location = new System.Drawing.Point(14, 15);
            this.lbControlMethod.Name = "lbControlMethod";
            this.lbControlMethod.Size = new System.Drawing.Size(79, 13);
            this.lbControlMethod.TabIndex = 34;
            this.lbControlMethod.Text = "Control Method";
            // 
            // lbPrewetControlMethod
            // 
            this.lbPrewetControlMethod.AutoSize = true;
            this.lbPrewetControlMethod.BackColor = System.Drawing.Color.Transparent;
            this.lbPrewetControlMethod.Location = new System.Drawing.Point(14, 41);
            this.lbPrewetControlMethod.Name = "lbPrewetControlMethod";
            this.lbPrewetControlMethod.Size = new System.Drawing.Size(115, 13);
            this.lbPrewetControlMethod.TabIndex = 35;
            this.lbPrewetControlMethod.Text = "Prewet Control Method";
            // 
            // panAutoControl
            // 
            this.panAutoControl.BackColor = System.Drawing.Color.Transparent;
            this.panAutoControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panAutoControl.Controls.Add(this.nudProportionalGain);
            this.panAutoControl.Controls.Add(this.nudIntergralGain);
            this.panAutoControl.Controls.Add(this.lbDervivativeGain);
            this.panAutoControl.Controls.Add(this.nudDerviativeGain);
            this.panAutoControl.Controls.Add(this.lbIntegralGain);
            this.panAutoControl.Controls.Add(this.lbProportionalGain);
            this.panAutoControl.Controls.Add(this.chLocalAutoControl);
            this.panAutoControl.Location = new System.Drawing.Point(37, 341);
            this.panAutoControl.Name = "panAutoControl";
            this.panAutoControl.Size = new System.Drawing.Size(290, 119);
            this.panAutoControl.TabIndex = 36;
            // 
            // nudProportionalGain
            // 
            this.nudProportionalGain.DecimalPlaces = 1;
            this.nudProportionalGain.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudProportionalGain.Location = new System.Drawing.Point(117, 31);
            this.nudProportionalGain.Name = "nudProportionalGain";
            this.nudProportionalGain.Size = new System.Drawing.Size(120, 20);
            this.nudProportionalGain.TabIndex = 16;
            this.nudProportionalGain.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudIntergralGain
            // 
            this.nudIntergralGain.DecimalPlaces = 1;
            this.nudIntergralGain.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudIntergralGain.Location = new System.Drawing.Point(117, 60);
            this.nudIntergralGain.Name = "nudIntergralGain";
            this.nudIntergralGain.Size = new System.Drawing.Size(120, 20);
            this.nudIntergralGain.TabIndex = 17;
            this.nudIntergralGain.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbDervivativeGain
            // 
            this.lbDervivativeGain.AutoSize = true;
            this.lbDervivativeGain.Location = new System.Drawing.Point(6, 87);
            this.lbDervivativeGain.Name = "lbDervivativeGain";
            this.lbDervivativeGain.Size = new System.Drawing.Size(80, 13);
            this.lbDervivativeGain.TabIndex = 4;
            this.lbDervivativeGain.Text = "Derivative Gain";
            // 
            // nudDerviativeGain
            // 
            this.nudDerviativeGain.DecimalPlaces = 1;
            this.nudDerviativeGain.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudDerviativeGain.Location = new System.Drawing.Point(117, 85);
            this.nudDerviativeGain.Name = "nudDerviativeGain";
            this.nudDerviativeGain.Size = new System.Drawing.Size(120, 20);
            this.nudDerviativeGain.TabIndex = 18;
            this.nudDerviativeGain.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbIntegralGain
            // 
            this.lbIntegralGain.AutoSize = true;
            this.lbIntegralGain.Location = new System.Drawing.Point(6, 62);
            this.lbIntegralGain.Name = "lbIntegralGain";
            this.lbIntegralGain.Size = new System.Drawing.Size(67, 13);
            this.lbIntegralGain.TabIndex = 3;
            this.lbIntegralGain.Text = "Integral Gain";
            // 
            // lbProportionalGain
            // 
            this.lbProportionalGain.AutoSize = true;
            this.lbProportionalGain.Location = new System.Drawing.Point(6, 33);
            this.lbProportionalGain.Name = "lbProportionalGain";
            this.lbProportionalGain.Size = new System.Drawing.Size(88, 13);
            this.lbProportionalGain.TabIndex = 2;
            this.lbProportionalGain.Text = "Proportional Gain";
            // 
            // chLocalAutoControl
            // 
            this.chLocalAutoControl.AutoSize = true;
            this.chLocalAutoControl.Location = new System.Drawing.Point(124, 8);
            this.chLocalAutoControl.Name = "chLocalAutoControl";
            this.chLocalAutoControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chLocalAutoControl.Size = new System.Drawing.Size(113, 17);
            this.chLocalAutoControl.TabIndex = 15;
            this.chLocalAutoControl.Text = "Local Auto Control";
            this.chLocalAutoControl.UseVisualStyleBackColor = true;
            this.chLocalAutoControl.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbAutoModeSettings
            // 
            this.lbAutoModeSettings.AutoSize = true;
            this.lbAutoModeSettings.BackColor = System.Drawing.Color.Transparent;
            this.lbAutoModeSettings.Location = new System.Drawing.Point(49, 336);
            this.lbAutoModeSettings.Name = "lbAutoModeSettings";
            this.lbAutoModeSettings.Size = new System.Drawing.Size(100, 13);
            this.lbAutoModeSettings.TabIndex = 37;
            this.lbAutoModeSettings.Text = "Auto Mode Settings";
            // 
            // PanWaterAddition
            // 
            this.PanWaterAddition.BackColor = System.Drawing.Color.Transparent;
            this.PanWaterAddition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanWaterAddition.Controls.Add(this.lbMainWaterTrimUnit);
            this.PanWaterAddition.Controls.Add(this.lbMainWaterLimitUnit);
            this.PanWaterAddition.Controls.Add(this.lbMainWaterUnit);
            this.PanWaterAddition.Controls.Add(this.lbPrewetWtareLimitUnit);
            this.PanWaterAddition.Controls.Add(this.lbPrewetWaterUnit);
            this.PanWaterAddition.Controls.Add(this.nudPrewetWaterLimit);
            this.PanWaterAddition.Controls.Add(this.lbPrewetWater);
            this.PanWaterAddition.Controls.Add(this.nudMainWaterTrim);
            this.PanWaterAddition.Controls.Add(this.nudMainWaterLimit);
            this.PanWaterAddition.Controls.Add(this.lbPrewetWaterLimit);
            this.PanWaterAddition.Controls.Add(this.nudMainWater);
            this.PanWaterAddition.Controls.Add(this.nudPrewetWater);
            this.PanWaterAddition.Controls.Add(this.lbMainWater);
            this.PanWaterAddition.Controls.Add(this.lbMainWaterTrim);
            this.PanWaterAddition.Controls.Add(this.lbMainWaterLimit);
            this.PanWaterAddition.Location = new System.Drawing.Point(37, 128);
            this.PanWaterAddition.Name = "PanWaterAddition";
            this.PanWaterAddition.Size = new System.Drawing.Size(289, 201);
            this.PanWaterAddition.TabIndex = 38;
            // 
            // lbMainWaterTrimUnit
            // 
            this.lbMainWaterTrimUnit.AutoSize = true;
            this.lbMainWaterTrimUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMainWaterTrimUnit.Location = new System.Drawing.Point(243, 164);
            this.lbMainWaterTrimUnit.Name = "lbMainWaterTrimUnit";
            this.lbMainWaterTrimUnit.Size = new System.Drawing.Size(15, 16);
            this.lbMainWaterTrimUnit.TabIndex = 22;
            this.lbMainWaterTrimUnit.Text = "L";
            // 
            // lbMainWaterLimitUnit
            // 
            this.lbMainWaterLimitUnit.AutoSize = true;
            this.lbMainWaterLimitUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMainWaterLimitUnit.Location = new System.Drawing.Point(243, 128);
            this.lbMainWaterLimitUnit.Name = "lbMainWaterLimitUnit";
            this.lbMainWaterLimitUnit.Size = new System.Drawing.Size(15, 16);
            this.lbMainWaterLimitUnit.TabIndex = 21;
            this.lbMainWaterLimitUnit.Text = "L";
            // 
            // lbMainWaterUnit
            // 
            this.lbMainWaterUnit.AutoSize = true;
            this.lbMainWaterUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMainWaterUnit.Location = new System.Drawing.Point(243, 91);
            this.lbMainWaterUnit.Name = "lbMainWaterUnit";
            this.lbMainWaterUnit.Size = new System.Drawing.Size(15, 16);
            this.lbMainWaterUnit.TabIndex = 20;
            this.lbMainWaterUnit.Text = "L";
            // 
            // lbPrewetWtareLimitUnit
            // 
            this.lbPrewetWtareLimitUnit.AutoSize = true;
            this.lbPrewetWtareLimitUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPrewetWtareLimitUnit.Location = new System.Drawing.Point(243, 49);
            this.lbPrewetWtareLimitUnit.Name = "lbPrewetWtareLimitUnit";
            this.lbPrewetWtareLimitUnit.Size = new System.Drawing.Size(15, 16);
            this.lbPrewetWtareLimitUnit.TabIndex = 19;
            this.lbPrewetWtareLimitUnit.Text = "L";
            // 
            // lbPrewetWaterUnit
            // 
            this.lbPrewetWaterUnit.AutoSize = true;
            this.lbPrewetWaterUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPrewetWaterUnit.Location = new System.Drawing.Point(243, 15);
            this.lbPrewetWaterUnit.Name = "lbPrewetWaterUnit";
            this.lbPrewetWaterUnit.Size = new System.Drawing.Size(15, 16);
            this.lbPrewetWaterUnit.TabIndex = 18;
            this.lbPrewetWaterUnit.Text = "L";
            // 
            // lbWaterAddition
            // 
            this.lbWaterAddition.AutoSize = true;
            this.lbWaterAddition.BackColor = System.Drawing.Color.Transparent;
            this.lbWaterAddition.Location = new System.Drawing.Point(49, 122);
            this.lbWaterAddition.Name = "lbWaterAddition";
            this.lbWaterAddition.Size = new System.Drawing.Size(77, 13);
            this.lbWaterAddition.TabIndex = 39;
            this.lbWaterAddition.Text = "Water Addition";
            // 
            // panMaterialAddition
            // 
            this.panMaterialAddition.BackColor = System.Drawing.Color.Transparent;
            this.panMaterialAddition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panMaterialAddition.Controls.Add(this.lbWetMixTimeUnit);
            this.panMaterialAddition.Controls.Add(this.lbDryMixTimeUnit);
            this.panMaterialAddition.Controls.Add(this.lbPrewtMixTimeUnit);
            this.panMaterialAddition.Controls.Add(this.lbINitialMixTimeUnit);
            this.panMaterialAddition.Controls.Add(this.lbCementTimoutUnit);
            this.panMaterialAddition.Controls.Add(this.lbCementWeightUnit);
            this.panMaterialAddition.Controls.Add(this.lbDryWeightUnit);
            this.panMaterialAddition.Controls.Add(this.nudInitialMixTime);
            this.panMaterialAddition.Controls.Add(this.nudCementWeight);
            this.panMaterialAddition.Controls.Add(this.nudPrewetMixTime);
            this.panMaterialAddition.Controls.Add(this.lbDryWeight);
            this.panMaterialAddition.Controls.Add(this.nudCementTimeout);
            this.panMaterialAddition.Controls.Add(this.nudDryMixTime);
            this.panMaterialAddition.Controls.Add(this.lbCementWeight);
            this.panMaterialAddition.Controls.Add(this.nudWetMixTime);
            this.panMaterialAddition.Controls.Add(this.nudDryWeight);
            this.panMaterialAddition.Controls.Add(this.lbCementTimout);
            this.panMaterialAddition.Controls.Add(this.lbWetMixTime);
            this.panMaterialAddition.Controls.Add(this.lbDryMixTime);
            this.panMaterialAddition.Controls.Add(this.lbInitialMixTime);
            this.panMaterialAddition.Controls.Add(this.lbPrewetMixTime);
            this.panMaterialAddition.Location = new System.Drawing.Point(347, 128);
            this.panMaterialAddition.Name = "panMaterialAddition";
            this.panMaterialAddition.Size = new System.Drawing.Size(278, 201);
            this.panMaterialAddition.TabIndex = 40;
            // 
            // lbWetMixTimeUnit
            // 
            this.lbWetMixTimeUnit.AutoSize = true;
            this.lbWetMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbWetMixTimeUnit.Location = new System.Drawing.Point(238, 153);
            this.lbWetMixTimeUnit.Name = "lbWetMixTimeUnit";
            this.lbWetMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbWetMixTimeUnit.TabIndex = 38;
            this.lbWetMixTimeUnit.Text = "s";
            // 
            // lbDryMixTimeUnit
            // 
            this.lbDryMixTimeUnit.AutoSize = true;
            this.lbDryMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbDryMixTimeUnit.Location = new System.Drawing.Point(238, 130);
            this.lbDryMixTimeUnit.Name = "lbDryMixTimeUnit";
            this.lbDryMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbDryMixTimeUnit.TabIndex = 37;
            this.lbDryMixTimeUnit.Text = "s";
            // 
            // lbPrewtMixTimeUnit
            // 
            this.lbPrewtMixTimeUnit.AutoSize = true;
            this.lbPrewtMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPrewtMixTimeUnit.Location = new System.Drawing.Point(238, 108);
            this.lbPrewtMixTimeUnit.Name = "lbPrewtMixTimeUnit";
            this.lbPrewtMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbPrewtMixTimeUnit.TabIndex = 36;
            this.lbPrewtMixTimeUnit.Text = "s";
            // 
            // lbINitialMixTimeUnit
            // 
            this.lbINitialMixTimeUnit.AutoSize = true;
            this.lbINitialMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbINitialMixTimeUnit.Location = new System.Drawing.Point(238, 86);
            this.lbINitialMixTimeUnit.Name = "lbINitialMixTimeUnit";
            this.lbINitialMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbINitialMixTimeUnit.TabIndex = 35;
            this.lbINitialMixTimeUnit.Text = "s";
            // 
            // lbCementTimoutUnit
            // 
            this.lbCementTimoutUnit.AutoSize = true;
            this.lbCementTimoutUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbCementTimoutUnit.Location = new System.Drawing.Point(238, 61);
            this.lbCementTimoutUnit.Name = "lbCementTimoutUnit";
            this.lbCementTimoutUnit.Size = new System.Drawing.Size(15, 16);
            this.lbCementTimoutUnit.TabIndex = 34;
            this.lbCementTimoutUnit.Text = "s";
            // 
            // lbCementWeightUnit
            // 
            this.lbCementWeightUnit.AutoSize = true;
            this.lbCementWeightUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbCementWeightUnit.Location = new System.Drawing.Point(238, 39);
            this.lbCementWeightUnit.Name = "lbCementWeightUnit";
            this.lbCementWeightUnit.Size = new System.Drawing.Size(23, 16);
            this.lbCementWeightUnit.TabIndex = 33;
            this.lbCementWeightUnit.Text = "kg";
            // 
            // lbDryWeightUnit
            // 
            this.lbDryWeightUnit.AutoSize = true;
            this.lbDryWeightUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbDryWeightUnit.Location = new System.Drawing.Point(238, 15);
            this.lbDryWeightUnit.Name = "lbDryWeightUnit";
            this.lbDryWeightUnit.Size = new System.Drawing.Size(23, 16);
            this.lbDryWeightUnit.TabIndex = 32;
            this.lbDryWeightUnit.Text = "kg";
            // 
            // lbMaterialAddition
            // 
            this.lbMaterialAddition.AutoSize = true;
            this.lbMaterialAddition.BackColor = System.Drawing.Color.Transparent;
            this.lbMaterialAddition.Location = new System.Drawing.Point(361, 122);
            this.lbMaterialAddition.Name = "lbMaterialAddition";
            this.lbMaterialAddition.Size = new System.Drawing.Size(151, 13);
            this.lbMaterialAddition.TabIndex = 41;
            this.lbMaterialAddition.Text = "Material Addition/Mixing Times";
            // 
            // panAddMix
            // 
            this.panAddMix.BackColor = System.Drawing.Color.Transparent;
            this.panAddMix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panAddMix.Controls.Add(this.lbAdmixAmountUnit);
            this.panAddMix.Controls.Add(this.lbPercent);
            this.panAddMix.Controls.Add(this.nudAdmixAmount);
            this.panAddMix.Controls.Add(this.nudAdmixEnable);
            this.panAddMix.Controls.Add(this.lbAdmixAmount);
            this.panAddMix.Controls.Add(this.lbAdmixEnable);
            this.panAddMix.Location = new System.Drawing.Point(37, 476);
            this.panAddMix.Name = "panAddMix";
            this.panAddMix.Size = new System.Drawing.Size(290, 73);
            this.panAddMix.TabIndex = 42;
            // 
            // lbAdmixAmountUnit
            // 
            this.lbAdmixAmountUnit.AutoSize = true;
            this.lbAdmixAmountUnit.Location = new System.Drawing.Point(248, 62);
            this.lbAdmixAmountUnit.Name = "lbAdmixAmountUnit";
            this.lbAdmixAmountUnit.Size = new System.Drawing.Size(0, 13);
            this.lbAdmixAmountUnit.TabIndex = 5;
            // 
            // lbPercent
            // 
            this.lbPercent.AutoSize = true;
            this.lbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPercent.Location = new System.Drawing.Point(262, 13);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(20, 16);
            this.lbPercent.TabIndex = 4;
            this.lbPercent.Text = "%";
            // 
            // nudAdmixAmount
            // 
            this.nudAdmixAmount.DecimalPlaces = 1;
            this.nudAdmixAmount.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAdmixAmount.Location = new System.Drawing.Point(136, 41);
            this.nudAdmixAmount.Maximum = new decimal(new int[]{9990, 0, 0, 65536});
            this.nudAdmixAmount.Name = "nudAdmixAmount";
            this.nudAdmixAmount.Size = new System.Drawing.Size(120, 20);
            this.nudAdmixAmount.TabIndex = 20;
            this.nudAdmixAmount.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudAdmixEnable
            // 
            this.nudAdmixEnable.Location = new System.Drawing.Point(136, 13);
            this.nudAdmixEnable.Name = "nudAdmixEnable";
            this.nudAdmixEnable.Size = new System.Drawing.Size(120, 20);
            this.nudAdmixEnable.TabIndex = 19;
            this.nudAdmixEnable.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbAdmixAmount
            // 
            this.lbAdmixAmount.AutoSize = true;
            this.lbAdmixAmount.Location = new System.Drawing.Point(6, 41);
            this.lbAdmixAmount.Name = "lbAdmixAmount";
            this.lbAdmixAmount.Size = new System.Drawing.Size(73, 13);
            this.lbAdmixAmount.TabIndex = 1;
            this.lbAdmixAmount.Text = "Admix amount";
            // 
            // lbAdmixEnable
            // 
            this.lbAdmixEnable.AutoSize = true;
            this.lbAdmixEnable.Location = new System.Drawing.Point(6, 15);
            this.lbAdmixEnable.Name = "lbAdmixEnable";
            this.lbAdmixEnable.Size = new System.Drawing.Size(71, 13);
            this.lbAdmixEnable.TabIndex = 0;
            this.lbAdmixEnable.Text = "Admix Enable";
            // 
            // lbAdmixsettings
            // 
            this.lbAdmixsettings.AutoSize = true;
            this.lbAdmixsettings.BackColor = System.Drawing.Color.Transparent;
            this.lbAdmixsettings.Location = new System.Drawing.Point(49, 470);
            this.lbAdmixsettings.Name = "lbAdmixsettings";
            this.lbAdmixsettings.Size = new System.Drawing.Size(76, 13);
            this.lbAdmixsettings.TabIndex = 43;
            this.lbAdmixsettings.Text = "Admix Settings";
            // 
            // panTemperature
            // 
            this.panTemperature.BackColor = System.Drawing.Color.Transparent;
            this.panTemperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panTemperature.Controls.Add(this.lbTemperatureCoefficientUnit);
            this.panTemperature.Controls.Add(this.lbTemperatureSetPointUnit);
            this.panTemperature.Controls.Add(this.nudTemperatureCoefficient);
            this.panTemperature.Controls.Add(this.nudTemperatureSetPoint);
            this.panTemperature.Controls.Add(this.lbTemperatureCoefficient);
            this.panTemperature.Controls.Add(this.lbTemperatureSetPoint);
            this.panTemperature.Location = new System.Drawing.Point(631, 128);
            this.panTemperature.Name = "panTemperature";
            this.panTemperature.Size = new System.Drawing.Size(374, 87);
            this.panTemperature.TabIndex = 44;
            // 
            // lbTemperatureCoefficientUnit
            // 
            this.lbTemperatureCoefficientUnit.AutoSize = true;
            this.lbTemperatureCoefficientUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbTemperatureCoefficientUnit.Location = new System.Drawing.Point(277, 47);
            this.lbTemperatureCoefficientUnit.Name = "lbTemperatureCoefficientUnit";
            this.lbTemperatureCoefficientUnit.Size = new System.Drawing.Size(37, 16);
            this.lbTemperatureCoefficientUnit.TabIndex = 5;
            this.lbTemperatureCoefficientUnit.Text = "%/°C";
            // 
            // lbTemperatureSetPointUnit
            // 
            this.lbTemperatureSetPointUnit.AutoSize = true;
            this.lbTemperatureSetPointUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbTemperatureSetPointUnit.Location = new System.Drawing.Point(277, 15);
            this.lbTemperatureSetPointUnit.Name = "lbTemperatureSetPointUnit";
            this.lbTemperatureSetPointUnit.Size = new System.Drawing.Size(21, 16);
            this.lbTemperatureSetPointUnit.TabIndex = 4;
            this.lbTemperatureSetPointUnit.Text = "°C";
            // 
            // nudTemperatureCoefficient
            // 
            this.nudTemperatureCoefficient.DecimalPlaces = 2;
            this.nudTemperatureCoefficient.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudTemperatureCoefficient.Location = new System.Drawing.Point(152, 47);
            this.nudTemperatureCoefficient.Name = "nudTemperatureCoefficient";
            this.nudTemperatureCoefficient.Size = new System.Drawing.Size(120, 20);
            this.nudTemperatureCoefficient.TabIndex = 36;
            this.nudTemperatureCoefficient.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudTemperatureCoefficient.Leave += new System.EventHandler(this.nudTemperatureCoefficient_Leave);
            // 
            // nudTemperatureSetPoint
            // 
            this.nudTemperatureSetPoint.DecimalPlaces = 1;
            this.nudTemperatureSetPoint.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudTemperatureSetPoint.Location = new System.Drawing.Point(152, 15);
            this.nudTemperatureSetPoint.Name = "nudTemperatureSetPoint";
            this.nudTemperatureSetPoint.Size = new System.Drawing.Size(120, 20);
            this.nudTemperatureSetPoint.TabIndex = 35;
            this.nudTemperatureSetPoint.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbTemperatureCoefficient
            // 
            this.lbTemperatureCoefficient.AutoSize = true;
            this.lbTemperatureCoefficient.Location = new System.Drawing.Point(11, 49);
            this.lbTemperatureCoefficient.Name = "lbTemperatureCoefficient";
            this.lbTemperatureCoefficient.Size = new System.Drawing.Size(125, 13);
            this.lbTemperatureCoefficient.TabIndex = 1;
            this.lbTemperatureCoefficient.Text = "Temperature Coefficients";
            // 
            // lbTemperatureSetPoint
            // 
            this.lbTemperatureSetPoint.AutoSize = true;
            this.lbTemperatureSetPoint.Location = new System.Drawing.Point(11, 17);
            this.lbTemperatureSetPoint.Name = "lbTemperatureSetPoint";
            this.lbTemperatureSetPoint.Size = new System.Drawing.Size(113, 13);
            this.lbTemperatureSetPoint.TabIndex = 0;
            this.lbTemperatureSetPoint.Text = "Temperature Set Point";
            // 
            // lbTemperatureCorrection
            // 
            this.lbTemperatureCorrection.AutoSize = true;
            this.lbTemperatureCorrection.BackColor = System.Drawing.Color.Transparent;
            this.lbTemperatureCorrection.Location = new System.Drawing.Point(663, 122);
            this.lbTemperatureCorrection.Name = "lbTemperatureCorrection";
            this.lbTemperatureCorrection.Size = new System.Drawing.Size(159, 13);
            this.lbTemperatureCorrection.TabIndex = 45;
            this.lbTemperatureCorrection.Text = "Temperature Correction Settings";
            // 
            // panCalculationMode
            // 
            this.panCalculationMode.BackColor = System.Drawing.Color.Transparent;
            this.panCalculationMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panCalculationMode.Controls.Add(this.lbCalcGain);
            this.panCalculationMode.Controls.Add(this.lbCalcOffset);
            this.panCalculationMode.Controls.Add(this.nudMoistureGain2);
            this.panCalculationMode.Controls.Add(this.txCalGain);
            this.panCalculationMode.Controls.Add(this.txCalOffset);
            this.panCalculationMode.Controls.Add(this.nudMoistureOffset2);
            this.panCalculationMode.Controls.Add(this.nudMoistureGain1);
            this.panCalculationMode.Controls.Add(this.nudMoistureOffset1);
            this.panCalculationMode.Controls.Add(this.nudPrewetMoistureGain);
            this.panCalculationMode.Controls.Add(this.nudPrewetMoistureOffset);
            this.panCalculationMode.Controls.Add(this.btnResetCal);
            this.panCalculationMode.Controls.Add(this.chUsePrewetWaterForMainWater);
            this.panCalculationMode.Controls.Add(this.lbMoistureGain2);
            this.panCalculationMode.Controls.Add(this.lbMoistureOffset2);
            this.panCalculationMode.Controls.Add(this.lbMoistureGain1);
            this.panCalculationMode.Controls.Add(this.lbMoistureOffset1);
            this.panCalculationMode.Controls.Add(this.lbPrewetMoistureGain);
            this.panCalculationMode.Controls.Add(this.lbPrewetMoistureOffset);
            this.panCalculationMode.Location = new System.Drawing.Point(347, 341);
            this.panCalculationMode.Name = "panCalculationMode";
            this.panCalculationMode.Size = new System.Drawing.Size(278, 275);
            this.panCalculationMode.TabIndex = 46;
            // 
            // lbCalcGain
            // 
            this.lbCalcGain.AutoSize = true;
            this.lbCalcGain.Location = new System.Drawing.Point(22, 189);
            this.lbCalcGain.Name = "lbCalcGain";
            this.lbCalcGain.Size = new System.Drawing.Size(53, 13);
            this.lbCalcGain.TabIndex = 63;
            this.lbCalcGain.Text = "Calc Gain";
            // 
            // lbCalcOffset
            // 
            this.lbCalcOffset.AutoSize = true;
            this.lbCalcOffset.Location = new System.Drawing.Point(22, 164);
            this.lbCalcOffset.Name = "lbCalcOffset";
            this.lbCalcOffset.Size = new System.Drawing.Size(59, 13);
            this.lbCalcOffset.TabIndex = 62;
            this.lbCalcOffset.Text = "Calc Offset";
            // 
            // nudMoistureGain2
            // 
            this.nudMoistureGain2.DecimalPlaces = 4;
            this.nudMoistureGain2.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMoistureGain2.Location = new System.Drawing.Point(151, 138);
            this.nudMoistureGain2.Minimum = new decimal(new int[]{5, 0, 0, 196608});
            this.nudMoistureGain2.Name = "nudMoistureGain2";
            this.nudMoistureGain2.Size = new System.Drawing.Size(120, 20);
            this.nudMoistureGain2.TabIndex = 61;
            this.nudMoistureGain2.Value = new decimal(new int[]{5, 0, 0, 131072});
            this.nudMoistureGain2.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMoistureGain2.Leave += new System.EventHandler(this.nudMoistureGain2_Leave);
            // 
            // txCalGain
            // 
            this.txCalGain.Location = new System.Drawing.Point(151, 187);
            this.txCalGain.Name = "txCalGain";
            this.txCalGain.ReadOnly = true;
            this.txCalGain.Size = new System.Drawing.Size(120, 20);
            this.txCalGain.TabIndex = 53;
            // 
            // txCalOffset
            // 
            this.txCalOffset.Location = new System.Drawing.Point(151, 162);
            this.txCalOffset.Name = "txCalOffset";
            this.txCalOffset.ReadOnly = true;
            this.txCalOffset.Size = new System.Drawing.Size(120, 20);
            this.txCalOffset.TabIndex = 54;
            // 
            // nudMoistureOffset2
            // 
            this.nudMoistureOffset2.DecimalPlaces = 4;
            this.nudMoistureOffset2.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMoistureOffset2.Location = new System.Drawing.Point(151, 113);
            this.nudMoistureOffset2.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudMoistureOffset2.Name = "nudMoistureOffset2";
            this.nudMoistureOffset2.Size = new System.Drawing.Size(120, 20);
            this.nudMoistureOffset2.TabIndex = 60;
            this.nudMoistureOffset2.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMoistureOffset2.Leave += new System.EventHandler(this.nudMoistureOffset2_Leave);
            // 
            // nudMoistureGain1
            // 
            this.nudMoistureGain1.DecimalPlaces = 4;
            this.nudMoistureGain1.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMoistureGain1.Location = new System.Drawing.Point(151, 87);
            this.nudMoistureGain1.Minimum = new decimal(new int[]{5, 0, 0, 196608});
            this.nudMoistureGain1.Name = "nudMoistureGain1";
            this.nudMoistureGain1.Size = new System.Drawing.Size(120, 20);
            this.nudMoistureGain1.TabIndex = 59;
            this.nudMoistureGain1.Value = new decimal(new int[]{5, 0, 0, 131072});
            this.nudMoistureGain1.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMoistureGain1.Leave += new System.EventHandler(this.nudMoistureGain1_Leave);
            // 
            // nudMoistureOffset1
            // 
            this.nudMoistureOffset1.DecimalPlaces = 4;
            this.nudMoistureOffset1.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMoistureOffset1.Location = new System.Drawing.Point(151, 65);
            this.nudMoistureOffset1.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudMoistureOffset1.Name = "nudMoistureOffset1";
            this.nudMoistureOffset1.Size = new System.Drawing.Size(120, 20);
            this.nudMoistureOffset1.TabIndex = 58;
            this.nudMoistureOffset1.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudPrewetMoistureGain
            // 
            this.nudPrewetMoistureGain.DecimalPlaces = 4;
            this.nudPrewetMoistureGain.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudPrewetMoistureGain.Location = new System.Drawing.Point(151, 40);
            this.nudPrewetMoistureGain.Minimum = new decimal(new int[]{5, 0, 0, 196608});
            this.nudPrewetMoistureGain.Name = "nudPrewetMoistureGain";
            this.nudPrewetMoistureGain.Size = new System.Drawing.Size(120, 20);
            this.nudPrewetMoistureGain.TabIndex = 57;
            this.nudPrewetMoistureGain.Value = new decimal(new int[]{5, 0, 0, 131072});
            this.nudPrewetMoistureGain.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPrewetMoistureGain.Leave += new System.EventHandler(this.nudPrewetMoistureGain_Leave);
            // 
            // nudPrewetMoistureOffset
            // 
            this.nudPrewetMoistureOffset.DecimalPlaces = 4;
            this.nudPrewetMoistureOffset.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudPrewetMoistureOffset.Location = new System.Drawing.Point(151, 17);
            this.nudPrewetMoistureOffset.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudPrewetMoistureOffset.Name = "nudPrewetMoistureOffset";
            this.nudPrewetMoistureOffset.Size = new System.Drawing.Size(120, 20);
            this.nudPrewetMoistureOffset.TabIndex = 56;
            this.nudPrewetMoistureOffset.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPrewetMoistureOffset.Leave += new System.EventHandler(this.nudPrewetMoistureOffset_Leave);
            // 
            // btnResetCal
            // 
            this.btnResetCal.BaseColor = System.Drawing.Color.Empty;
            this.btnResetCal.BorderColor = System.Drawing.Color.Empty;
            this.btnResetCal.CornerSize = new System.Drawing.Size(5, 5);
            this.btnResetCal.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnResetCal.HoldDownRepeatAction = false;
            this.btnResetCal.Location = new System.Drawing.Point(62, 238);
            this.btnResetCal.Name = "btnResetCal";
            this.btnResetCal.RepeatActionSpeed = 0;
            this.btnResetCal.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnResetCal.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnResetCal.Size = new System.Drawing.Size(150, 30);
            this.btnResetCal.TabIndex = 52;
            this.btnResetCal.Click += new System.EventHandler(this.btnResetCal_Click);
            // 
            // chUsePrewetWaterForMainWater
            // 
            this.chUsePrewetWaterForMainWater.AutoSize = true;
            this.chUsePrewetWaterForMainWater.Location = new System.Drawing.Point(24, 215);
            this.chUsePrewetWaterForMainWater.Name = "chUsePrewetWaterForMainWater";
            this.chUsePrewetWaterForMainWater.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chUsePrewetWaterForMainWater.Size = new System.Drawing.Size(187, 17);
            this.chUsePrewetWaterForMainWater.TabIndex = 34;
            this.chUsePrewetWaterForMainWater.Text = "Use Prewet Value For Main Water";
            this.chUsePrewetWaterForMainWater.UseVisualStyleBackColor = true;
            this.chUsePrewetWaterForMainWater.CheckStateChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbMoistureGain2
            // 
            this.lbMoistureGain2.AutoSize = true;
            this.lbMoistureGain2.Location = new System.Drawing.Point(22, 137);
            this.lbMoistureGain2.Name = "lbMoistureGain2";
            this.lbMoistureGain2.Size = new System.Drawing.Size(81, 13);
            this.lbMoistureGain2.TabIndex = 5;
            this.lbMoistureGain2.Text = "Moisture Gain 2";
            // 
            // lbMoistureOffset2
            // 
            this.lbMoistureOffset2.AutoSize = true;
            this.lbMoistureOffset2.Location = new System.Drawing.Point(22, 113);
            this.lbMoistureOffset2.Name = "lbMoistureOffset2";
            this.lbMoistureOffset2.Size = new System.Drawing.Size(87, 13);
            this.lbMoistureOffset2.TabIndex = 4;
            this.lbMoistureOffset2.Text = "Moisture Offset 2";
            // 
            // lbMoistureGain1
            // 
            this.lbMoistureGain1.AutoSize = true;
            this.lbMoistureGain1.Location = new System.Drawing.Point(22, 87);
            this.lbMoistureGain1.Name = "lbMoistureGain1";
            this.lbMoistureGain1.Size = new System.Drawing.Size(81, 13);
            this.lbMoistureGain1.TabIndex = 3;
            this.lbMoistureGain1.Text = "Moisture Gain 1";
            // 
            // lbMoistureOffset1
            // 
            this.lbMoistureOffset1.AutoSize = true;
            this.lbMoistureOffset1.Location = new System.Drawing.Point(22, 66);
            this.lbMoistureOffset1.Name = "lbMoistureOffset1";
            this.lbMoistureOffset1.Size = new System.Drawing.Size(87, 13);
            this.lbMoistureOffset1.TabIndex = 2;
            this.lbMoistureOffset1.Text = "Moisture Offset 1";
            // 
            // lbPrewetMoistureGain
            // 
            this.lbPrewetMoistureGain.AutoSize = true;
            this.lbPrewetMoistureGain.Location = new System.Drawing.Point(22, 40);
            this.lbPrewetMoistureGain.Name = "lbPrewetMoistureGain";
            this.lbPrewetMoistureGain.Size = new System.Drawing.Size(108, 13);
            this.lbPrewetMoistureGain.TabIndex = 1;
            this.lbPrewetMoistureGain.Text = "Prewet Moisture Gain";
            // 
            // lbPrewetMoistureOffset
            // 
            this.lbPrewetMoistureOffset.AutoSize = true;
            this.lbPrewetMoistureOffset.Location = new System.Drawing.Point(22, 18);
            this.lbPrewetMoistureOffset.Name = "lbPrewetMoistureOffset";
            this.lbPrewetMoistureOffset.Size = new System.Drawing.Size(114, 13);
            this.lbPrewetMoistureOffset.TabIndex = 0;
            this.lbPrewetMoistureOffset.Text = "Prewet Moisture Offset";
            // 
            // lbCalculationModeSettings
            // 
            this.lbCalculationModeSettings.AutoSize = true;
            this.lbCalculationModeSettings.BackColor = System.Drawing.Color.Transparent;
            this.lbCalculationModeSettings.Location = new System.Drawing.Point(363, 334);
            this.lbCalculationModeSettings.Name = "lbCalculationModeSettings";
            this.lbCalculationModeSettings.Size = new System.Drawing.Size(130, 13);
            this.lbCalculationModeSettings.TabIndex = 47;
            this.lbCalculationModeSettings.Text = "Calculation Mode Settings";
            // 
            // panMixControl
            // 
            this.panMixControl.BackColor = System.Drawing.Color.Transparent;
            this.panMixControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panMixControl.Controls.Add(this.tbCalibrationMixID);
            this.panMixControl.Controls.Add(this.btViewCalibrationMix);
            this.panMixControl.Controls.Add(this.txUnscaledMode);
            this.panMixControl.Controls.Add(this.lbUnscaledMode);
            this.panMixControl.Controls.Add(this.lbMinusTolPercentage);
            this.panMixControl.Controls.Add(this.lbPlusTolPercentage);
            this.panMixControl.Controls.Add(this.lbPrewetTargetPercentage);
            this.panMixControl.Controls.Add(this.lbMoistureTargetPercentage);
            this.panMixControl.Controls.Add(this.nudMinusTolerance);
            this.panMixControl.Controls.Add(this.nudPlusTolerance);
            this.panMixControl.Controls.Add(this.lbMinusTolerance);
            this.panMixControl.Controls.Add(this.lbPlusTolerance);
            this.panMixControl.Controls.Add(this.nudPrewetMoistureTArget);
            this.panMixControl.Controls.Add(this.nudMoistureTarget);
            this.panMixControl.Controls.Add(this.lbPrewetMoistureTarget);
            this.panMixControl.Controls.Add(this.lbMoistureTarget);
            this.panMixControl.Controls.Add(this.cbControlMethod);
            this.panMixControl.Controls.Add(this.lbControlMethod);
            this.panMixControl.Controls.Add(this.lbPrewetControlMethod);
            this.panMixControl.Controls.Add(this.cbPrewetControlMethod);
            this.panMixControl.Location = new System.Drawing.Point(37, 45);
            this.panMixControl.Name = "panMixControl";
            this.panMixControl.Size = new System.Drawing.Size(968, 74);
            this.panMixControl.TabIndex = 48;
            // 
            // btViewCalibrationMix
            // 
            this.btViewCalibrationMix.BaseColor = System.Drawing.Color.Empty;
            this.btViewCalibrationMix.BorderColor = System.Drawing.Color.Empty;
            this.btViewCalibrationMix.CornerSize = new System.Drawing.Size(5, 5);
            this.btViewCalibrationMix.FirstShade = System.Drawing.Color.SteelBlue;
            this.btViewCalibrationMix.HoldDownRepeatAction = false;
            this.btViewCalibrationMix.Location = new System.Drawing.Point(805, 38);
            this.btViewCalibrationMix.Name = "btViewCalibrationMix";
            this.btViewCalibrationMix.RepeatActionSpeed = 0;
            this.btViewCalibrationMix.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btViewCalibrationMix.SecondShade = System.Drawing.Color.SkyBlue;
            this.btViewCalibrationMix.Size = new System.Drawing.Size(150, 29);
            this.btViewCalibrationMix.TabIndex = 50;
            this.btViewCalibrationMix.Click += new System.EventHandler(this.btViewCalibrationMix_Click);
            // 
            // txUnscaledMode
            // 
            this.txUnscaledMode.Location = new System.Drawing.Point(895, 13);
            this.txUnscaledMode.Name = "txUnscaledMode";
            this.txUnscaledMode.ReadOnly = true;
            this.txUnscaledMode.Size = new System.Drawing.Size(62, 20);
            this.txUnscaledMode.TabIndex = 49;
            // 
            // lbUnscaledMode
            // 
            this.lbUnscaledMode.AutoSize = true;
            this.lbUnscaledMode.Location = new System.Drawing.Point(807, 17);
            this.lbUnscaledMode.Name = "lbUnscaledMode";
            this.lbUnscaledMode.Size = new System.Drawing.Size(82, 13);
            this.lbUnscaledMode.TabIndex = 48;
            this.lbUnscaledMode.Text = "Unscaled Mode";
            // 
            // lbMinusTolPercentage
            // 
            this.lbMinusTolPercentage.AutoSize = true;
            this.lbMinusTolPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMinusTolPercentage.Location = new System.Drawing.Point(723, 42);
            this.lbMinusTolPercentage.Name = "lbMinusTolPercentage";
            this.lbMinusTolPercentage.Size = new System.Drawing.Size(20, 16);
            this.lbMinusTolPercentage.TabIndex = 47;
            this.lbMinusTolPercentage.Text = "%";
            // 
            // lbPlusTolPercentage
            // 
            this.lbPlusTolPercentage.AutoSize = true;
            this.lbPlusTolPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPlusTolPercentage.Location = new System.Drawing.Point(723, 16);
            this.lbPlusTolPercentage.Name = "lbPlusTolPercentage";
            this.lbPlusTolPercentage.Size = new System.Drawing.Size(20, 16);
            this.lbPlusTolPercentage.TabIndex = 46;
            this.lbPlusTolPercentage.Text = "%";
            // 
            // lbPrewetTargetPercentage
            // 
            this.lbPrewetTargetPercentage.AutoSize = true;
            this.lbPrewetTargetPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPrewetTargetPercentage.Location = new System.Drawing.Point(494, 41);
            this.lbPrewetTargetPercentage.Name = "lbPrewetTargetPercentage";
            this.lbPrewetTargetPercentage.Size = new System.Drawing.Size(20, 16);
            this.lbPrewetTargetPercentage.TabIndex = 45;
            this.lbPrewetTargetPercentage.Text = "%";
            // 
            // lbMoistureTargetPercentage
            // 
            this.lbMoistureTargetPercentage.AutoSize = true;
            this.lbMoistureTargetPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMoistureTargetPercentage.Location = new System.Drawing.Point(494, 15);
            this.lbMoistureTargetPercentage.Name = "lbMoistureTargetPercentage";
            this.lbMoistureTargetPercentage.Size = new System.Drawing.Size(20, 16);
            this.lbMoistureTargetPercentage.TabIndex = 44;
            this.lbMoistureTargetPercentage.Text = "%";
            // 
            // nudMinusTolerance
            // 
            this.nudMinusTolerance.DecimalPlaces = 1;
            this.nudMinusTolerance.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMinusTolerance.Location = new System.Drawing.Point(625, 43);
            this.nudMinusTolerance.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudMinusTolerance.Name = "nudMinusTolerance";
            this.nudMinusTolerance.Size = new System.Drawing.Size(90, 20);
            this.nudMinusTolerance.TabIndex = 9;
            this.nudMinusTolerance.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMinusTolerance.Leave += new System.EventHandler(this.nudMinusTolerance_Leave);
            // 
            // nudPlusTolerance
            // 
            this.nudPlusTolerance.DecimalPlaces = 1;
            this.nudPlusTolerance.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudPlusTolerance.Location = new System.Drawing.Point(625, 13);
            this.nudPlusTolerance.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudPlusTolerance.Name = "nudPlusTolerance";
            this.nudPlusTolerance.Size = new System.Drawing.Size(90, 20);
            this.nudPlusTolerance.TabIndex = 8;
            this.nudPlusTolerance.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPlusTolerance.Leave += new System.EventHandler(this.nudPlusTolerance_Leave);
            // 
            // lbMinusTolerance
            // 
            this.lbMinusTolerance.AutoSize = true;
            this.lbMinusTolerance.Location = new System.Drawing.Point(526, 45);
            this.lbMinusTolerance.Name = "lbMinusTolerance";
            this.lbMinusTolerance.Size = new System.Drawing.Size(86, 13);
            this.lbMinusTolerance.TabIndex = 41;
            this.lbMinusTolerance.Text = "Minus Tolerance";
            // 
            // lbPlusTolerance
            // 
            this.lbPlusTolerance.AutoSize = true;
            this.lbPlusTolerance.Location = new System.Drawing.Point(526, 15);
            this.lbPlusTolerance.Name = "lbPlusTolerance";
            this.lbPlusTolerance.Size = new System.Drawing.Size(78, 13);
            this.lbPlusTolerance.TabIndex = 40;
            this.lbPlusTolerance.Text = "Plus Tolerance";
            // 
            // nudPrewetMoistureTArget
            // 
            this.nudPrewetMoistureTArget.DecimalPlaces = 1;
            this.nudPrewetMoistureTArget.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudPrewetMoistureTArget.Location = new System.Drawing.Point(399, 43);
            this.nudPrewetMoistureTArget.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudPrewetMoistureTArget.Name = "nudPrewetMoistureTArget";
            this.nudPrewetMoistureTArget.Size = new System.Drawing.Size(90, 20);
            this.nudPrewetMoistureTArget.TabIndex = 7;
            this.nudPrewetMoistureTArget.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudPrewetMoistureTArget.Leave += new System.EventHandler(this.nudPrewetMoistureTArget_Leave);
            // 
            // nudMoistureTarget
            // 
            this.nudMoistureTarget.DecimalPlaces = 1;
            this.nudMoistureTarget.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudMoistureTarget.Location = new System.Drawing.Point(399, 13);
            this.nudMoistureTarget.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudMoistureTarget.Name = "nudMoistureTarget";
            this.nudMoistureTarget.Size = new System.Drawing.Size(90, 20);
            this.nudMoistureTarget.TabIndex = 6;
            this.nudMoistureTarget.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudMoistureTarget.Leave += new System.EventHandler(this.nudMoistureTarget_Leave);
            // 
            // lbPrewetMoistureTarget
            // 
            this.lbPrewetMoistureTarget.AutoSize = true;
            this.lbPrewetMoistureTarget.Location = new System.Drawing.Point(277, 45);
            this.lbPrewetMoistureTarget.Name = "lbPrewetMoistureTarget";
            this.lbPrewetMoistureTarget.Size = new System.Drawing.Size(117, 13);
            this.lbPrewetMoistureTarget.TabIndex = 37;
            this.lbPrewetMoistureTarget.Text = "Prewet Moisture Target";
            // 
            // lbMoistureTarget
            // 
            this.lbMoistureTarget.AutoSize = true;
            this.lbMoistureTarget.Location = new System.Drawing.Point(277, 15);
            this.lbMoistureTarget.Name = "lbMoistureTarget";
            this.lbMoistureTarget.Size = new System.Drawing.Size(81, 13);
            this.lbMoistureTarget.TabIndex = 36;
            this.lbMoistureTarget.Text = "Moisture Target";
            // 
            // lbMixControl
            // 
            this.lbMixControl.AutoSize = true;
            this.lbMixControl.BackColor = System.Drawing.Color.Transparent;
            this.lbMixControl.Location = new System.Drawing.Point(53, 39);
            this.lbMixControl.Name = "lbMixControl";
            this.lbMixControl.Size = new System.Drawing.Size(59, 13);
            this.lbMixControl.TabIndex = 49;
            this.lbMixControl.Text = "Mix Control";
            // 
            // PanLocalAuto
            // 
            this.PanLocalAuto.BackColor = System.Drawing.Color.Transparent;
            this.PanLocalAuto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackPrewetMixTime);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackInitialMixDeviation);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackInitialMixTime);
            this.PanLocalAuto.Controls.Add(this.lbautoTrackwetMixDevUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackWetMixTimeUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackDryMixDeviationUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackDryMixTimeUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackPrewetMixDevUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackPrewetMixTimeUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackInitialMixDevUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackInitalMixTimeUnit);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackWetMixDeviation);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackWetMixTime);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackDryMixDeviation);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackDryMixTime);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackPrewetMixDeviation);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackPrewetMixTime);
            this.PanLocalAuto.Controls.Add(this.lbAutoTrackInitialMixDeviation);
            this.PanLocalAuto.Controls.Add(this.LbAutoTrackInitialMixTime);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackWetMixDev);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackwetMixTime);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackDryMixDeviation);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackDryMixTime);
            this.PanLocalAuto.Controls.Add(this.nudAutoTrackPrewetMixDev);
            this.PanLocalAuto.Controls.Add(this.chLocalAutoTrackControl);
            this.PanLocalAuto.Controls.Add(this.chWetMixEnabled);
            this.PanLocalAuto.Controls.Add(this.chInitialMixEnabled);
            this.PanLocalAuto.Controls.Add(this.chPrewetEnabled);
            this.PanLocalAuto.Controls.Add(this.chDryMixEnabled);
            this.PanLocalAuto.Location = new System.Drawing.Point(631, 229);
            this.PanLocalAuto.Name = "PanLocalAuto";
            this.PanLocalAuto.Size = new System.Drawing.Size(374, 387);
            this.PanLocalAuto.TabIndex = 50;
            // 
            // nudAutoTrackPrewetMixTime
            // 
            this.nudAutoTrackPrewetMixTime.Location = new System.Drawing.Point(202, 171);
            this.nudAutoTrackPrewetMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudAutoTrackPrewetMixTime.Name = "nudAutoTrackPrewetMixTime";
            this.nudAutoTrackPrewetMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackPrewetMixTime.TabIndex = 44;
            this.nudAutoTrackPrewetMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudAutoTrackInitialMixDeviation
            // 
            this.nudAutoTrackInitialMixDeviation.DecimalPlaces = 2;
            this.nudAutoTrackInitialMixDeviation.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackInitialMixDeviation.Location = new System.Drawing.Point(202, 144);
            this.nudAutoTrackInitialMixDeviation.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudAutoTrackInitialMixDeviation.Name = "nudAutoTrackInitialMixDeviation";
            this.nudAutoTrackInitialMixDeviation.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackInitialMixDeviation.TabIndex = 43;
            this.nudAutoTrackInitialMixDeviation.Value = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackInitialMixDeviation.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudAutoTrackInitialMixDeviation.Leave += new System.EventHandler(this.nudAutoTrackInitialMixDeviation_Leave);
            // 
            // nudAutoTrackInitialMixTime
            // 
            this.nudAutoTrackInitialMixTime.Location = new System.Drawing.Point(202, 114);
            this.nudAutoTrackInitialMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudAutoTrackInitialMixTime.Name = "nudAutoTrackInitialMixTime";
            this.nudAutoTrackInitialMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackInitialMixTime.TabIndex = 42;
            this.nudAutoTrackInitialMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbautoTrackwetMixDevUnit
            // 
            this.lbautoTrackwetMixDevUnit.AutoSize = true;
            this.lbautoTrackwetMixDevUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbautoTrackwetMixDevUnit.Location = new System.Drawing.Point(328, 311);
            this.lbautoTrackwetMixDevUnit.Name = "lbautoTrackwetMixDevUnit";
            this.lbautoTrackwetMixDevUnit.Size = new System.Drawing.Size(20, 16);
            this.lbautoTrackwetMixDevUnit.TabIndex = 28;
            this.lbautoTrackwetMixDevUnit.Text = "%";
            // 
            // lbAutoTrackWetMixTimeUnit
            // 
            this.lbAutoTrackWetMixTimeUnit.AutoSize = true;
            this.lbAutoTrackWetMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackWetMixTimeUnit.Location = new System.Drawing.Point(328, 287);
            this.lbAutoTrackWetMixTimeUnit.Name = "lbAutoTrackWetMixTimeUnit";
            this.lbAutoTrackWetMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbAutoTrackWetMixTimeUnit.TabIndex = 27;
            this.lbAutoTrackWetMixTimeUnit.Text = "s";
            // 
            // lbAutoTrackDryMixDeviationUnit
            // 
            this.lbAutoTrackDryMixDeviationUnit.AutoSize = true;
            this.lbAutoTrackDryMixDeviationUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackDryMixDeviationUnit.Location = new System.Drawing.Point(328, 260);
            this.lbAutoTrackDryMixDeviationUnit.Name = "lbAutoTrackDryMixDeviationUnit";
            this.lbAutoTrackDryMixDeviationUnit.Size = new System.Drawing.Size(20, 16);
            this.lbAutoTrackDryMixDeviationUnit.TabIndex = 26;
            this.lbAutoTrackDryMixDeviationUnit.Text = "%";
            // 
            // lbAutoTrackDryMixTimeUnit
            // 
            this.lbAutoTrackDryMixTimeUnit.AutoSize = true;
            this.lbAutoTrackDryMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackDryMixTimeUnit.Location = new System.Drawing.Point(328, 229);
            this.lbAutoTrackDryMixTimeUnit.Name = "lbAutoTrackDryMixTimeUnit";
            this.lbAutoTrackDryMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbAutoTrackDryMixTimeUnit.TabIndex = 25;
            this.lbAutoTrackDryMixTimeUnit.Text = "s";
            // 
            // lbAutoTrackPrewetMixDevUnit
            // 
            this.lbAutoTrackPrewetMixDevUnit.AutoSize = true;
            this.lbAutoTrackPrewetMixDevUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackPrewetMixDevUnit.Location = new System.Drawing.Point(328, 200);
            this.lbAutoTrackPrewetMixDevUnit.Name = "lbAutoTrackPrewetMixDevUnit";
            this.lbAutoTrackPrewetMixDevUnit.Size = new System.Drawing.Size(20, 16);
            this.lbAutoTrackPrewetMixDevUnit.TabIndex = 24;
            this.lbAutoTrackPrewetMixDevUnit.Text = "%";
            // 
            // lbAutoTrackPrewetMixTimeUnit
            // 
            this.lbAutoTrackPrewetMixTimeUnit.AutoSize = true;
            this.lbAutoTrackPrewetMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackPrewetMixTimeUnit.Location = new System.Drawing.Point(328, 173);
            this.lbAutoTrackPrewetMixTimeUnit.Name = "lbAutoTrackPrewetMixTimeUnit";
            this.lbAutoTrackPrewetMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbAutoTrackPrewetMixTimeUnit.TabIndex = 23;
            this.lbAutoTrackPrewetMixTimeUnit.Text = "s";
            // 
            // lbAutoTrackInitialMixDevUnit
            // 
            this.lbAutoTrackInitialMixDevUnit.AutoSize = true;
            this.lbAutoTrackInitialMixDevUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackInitialMixDevUnit.Location = new System.Drawing.Point(328, 141);
            this.lbAutoTrackInitialMixDevUnit.Name = "lbAutoTrackInitialMixDevUnit";
            this.lbAutoTrackInitialMixDevUnit.Size = new System.Drawing.Size(20, 16);
            this.lbAutoTrackInitialMixDevUnit.TabIndex = 22;
            this.lbAutoTrackInitialMixDevUnit.Text = "%";
            // 
            // lbAutoTrackInitalMixTimeUnit
            // 
            this.lbAutoTrackInitalMixTimeUnit.AutoSize = true;
            this.lbAutoTrackInitalMixTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbAutoTrackInitalMixTimeUnit.Location = new System.Drawing.Point(328, 112);
            this.lbAutoTrackInitalMixTimeUnit.Name = "lbAutoTrackInitalMixTimeUnit";
            this.lbAutoTrackInitalMixTimeUnit.Size = new System.Drawing.Size(15, 16);
            this.lbAutoTrackInitalMixTimeUnit.TabIndex = 21;
            this.lbAutoTrackInitalMixTimeUnit.Text = "s";
            // 
            // lbAutoTrackWetMixDeviation
            // 
            this.lbAutoTrackWetMixDeviation.AutoSize = true;
            this.lbAutoTrackWetMixDeviation.Location = new System.Drawing.Point(11, 317);
            this.lbAutoTrackWetMixDeviation.Name = "lbAutoTrackWetMixDeviation";
            this.lbAutoTrackWetMixDeviation.Size = new System.Drawing.Size(94, 13);
            this.lbAutoTrackWetMixDeviation.TabIndex = 20;
            this.lbAutoTrackWetMixDeviation.Text = "Wet Mix Deviation";
            // 
            // lbAutoTrackWetMixTime
            // 
            this.lbAutoTrackWetMixTime.AutoSize = true;
            this.lbAutoTrackWetMixTime.Location = new System.Drawing.Point(11, 290);
            this.lbAutoTrackWetMixTime.Name = "lbAutoTrackWetMixTime";
            this.lbAutoTrackWetMixTime.Size = new System.Drawing.Size(72, 13);
            this.lbAutoTrackWetMixTime.TabIndex = 19;
            this.lbAutoTrackWetMixTime.Text = "Wet Mix Time";
            // 
            // lbAutoTrackDryMixDeviation
            // 
            this.lbAutoTrackDryMixDeviation.AutoSize = true;
            this.lbAutoTrackDryMixDeviation.Location = new System.Drawing.Point(11, 263);
            this.lbAutoTrackDryMixDeviation.Name = "lbAutoTrackDryMixDeviation";
            this.lbAutoTrackDryMixDeviation.Size = new System.Drawing.Size(90, 13);
            this.lbAutoTrackDryMixDeviation.TabIndex = 18;
            this.lbAutoTrackDryMixDeviation.Text = "Dry Mix Deviation";
            // 
            // lbAutoTrackDryMixTime
            // 
            this.lbAutoTrackDryMixTime.AutoSize = true;
            this.lbAutoTrackDryMixTime.Location = new System.Drawing.Point(11, 232);
            this.lbAutoTrackDryMixTime.Name = "lbAutoTrackDryMixTime";
            this.lbAutoTrackDryMixTime.Size = new System.Drawing.Size(68, 13);
            this.lbAutoTrackDryMixTime.TabIndex = 17;
            this.lbAutoTrackDryMixTime.Text = "Dry Mix Time";
            // 
            // lbAutoTrackPrewetMixDeviation
            // 
            this.lbAutoTrackPrewetMixDeviation.AutoSize = true;
            this.lbAutoTrackPrewetMixDeviation.Location = new System.Drawing.Point(11, 202);
            this.lbAutoTrackPrewetMixDeviation.Name = "lbAutoTrackPrewetMixDeviation";
            this.lbAutoTrackPrewetMixDeviation.Size = new System.Drawing.Size(107, 13);
            this.lbAutoTrackPrewetMixDeviation.TabIndex = 16;
            this.lbAutoTrackPrewetMixDeviation.Text = "Prewet Mix Deviation";
            // 
            // lbAutoTrackPrewetMixTime
            // 
            this.lbAutoTrackPrewetMixTime.AutoSize = true;
            this.lbAutoTrackPrewetMixTime.Location = new System.Drawing.Point(11, 173);
            this.lbAutoTrackPrewetMixTime.Name = "lbAutoTrackPrewetMixTime";
            this.lbAutoTrackPrewetMixTime.Size = new System.Drawing.Size(85, 13);
            this.lbAutoTrackPrewetMixTime.TabIndex = 15;
            this.lbAutoTrackPrewetMixTime.Text = "Prewet Mix Time";
            // 
            // lbAutoTrackInitialMixDeviation
            // 
            this.lbAutoTrackInitialMixDeviation.AutoSize = true;
            this.lbAutoTrackInitialMixDeviation.Location = new System.Drawing.Point(11, 147);
            this.lbAutoTrackInitialMixDeviation.Name = "lbAutoTrackInitialMixDeviation";
            this.lbAutoTrackInitialMixDeviation.Size = new System.Drawing.Size(98, 13);
            this.lbAutoTrackInitialMixDeviation.TabIndex = 14;
            this.lbAutoTrackInitialMixDeviation.Text = "Initial Mix Deviation";
            // 
            // LbAutoTrackInitialMixTime
            // 
            this.LbAutoTrackInitialMixTime.AutoSize = true;
            this.LbAutoTrackInitialMixTime.Location = new System.Drawing.Point(11, 118);
            this.LbAutoTrackInitialMixTime.Name = "LbAutoTrackInitialMixTime";
            this.LbAutoTrackInitialMixTime.Size = new System.Drawing.Size(76, 13);
            this.LbAutoTrackInitialMixTime.TabIndex = 13;
            this.LbAutoTrackInitialMixTime.Text = "Initial Mix Time";
            // 
            // nudAutoTrackWetMixDev
            // 
            this.nudAutoTrackWetMixDev.DecimalPlaces = 2;
            this.nudAutoTrackWetMixDev.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackWetMixDev.Location = new System.Drawing.Point(202, 314);
            this.nudAutoTrackWetMixDev.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudAutoTrackWetMixDev.Name = "nudAutoTrackWetMixDev";
            this.nudAutoTrackWetMixDev.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackWetMixDev.TabIndex = 49;
            this.nudAutoTrackWetMixDev.Value = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackWetMixDev.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudAutoTrackWetMixDev.Leave += new System.EventHandler(this.nudAutoTrackWetMixDev_Leave);
            // 
            // nudAutoTrackwetMixTime
            // 
            this.nudAutoTrackwetMixTime.Location = new System.Drawing.Point(202, 287);
            this.nudAutoTrackwetMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudAutoTrackwetMixTime.Name = "nudAutoTrackwetMixTime";
            this.nudAutoTrackwetMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackwetMixTime.TabIndex = 48;
            this.nudAutoTrackwetMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudAutoTrackDryMixDeviation
            // 
            this.nudAutoTrackDryMixDeviation.DecimalPlaces = 2;
            this.nudAutoTrackDryMixDeviation.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackDryMixDeviation.Location = new System.Drawing.Point(202, 260);
            this.nudAutoTrackDryMixDeviation.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudAutoTrackDryMixDeviation.Name = "nudAutoTrackDryMixDeviation";
            this.nudAutoTrackDryMixDeviation.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackDryMixDeviation.TabIndex = 47;
            this.nudAutoTrackDryMixDeviation.Value = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackDryMixDeviation.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudAutoTrackDryMixDeviation.Leave += new System.EventHandler(this.nudAutoTrackDryMixDeviation_Leave);
            // 
            // nudAutoTrackDryMixTime
            // 
            this.nudAutoTrackDryMixTime.Location = new System.Drawing.Point(202, 229);
            this.nudAutoTrackDryMixTime.Maximum = new decimal(new int[]{999, 0, 0, 0});
            this.nudAutoTrackDryMixTime.Name = "nudAutoTrackDryMixTime";
            this.nudAutoTrackDryMixTime.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackDryMixTime.TabIndex = 46;
            this.nudAutoTrackDryMixTime.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudAutoTrackPrewetMixDev
            // 
            this.nudAutoTrackPrewetMixDev.DecimalPlaces = 2;
            this.nudAutoTrackPrewetMixDev.Increment = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackPrewetMixDev.Location = new System.Drawing.Point(202, 200);
            this.nudAutoTrackPrewetMixDev.Minimum = new decimal(new int[]{100, 0, 0, -2147483648});
            this.nudAutoTrackPrewetMixDev.Name = "nudAutoTrackPrewetMixDev";
            this.nudAutoTrackPrewetMixDev.Size = new System.Drawing.Size(120, 20);
            this.nudAutoTrackPrewetMixDev.TabIndex = 45;
            this.nudAutoTrackPrewetMixDev.Value = new decimal(new int[]{1, 0, 0, 65536});
            this.nudAutoTrackPrewetMixDev.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudAutoTrackPrewetMixDev.Leave += new System.EventHandler(this.nudAutoTrackPrewetMixDev_Leave);
            // 
            // chLocalAutoTrackControl
            // 
            this.chLocalAutoTrackControl.Location = new System.Drawing.Point(205, 32);
            this.chLocalAutoTrackControl.Name = "chLocalAutoTrackControl";
            this.chLocalAutoTrackControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chLocalAutoTrackControl.Size = new System.Drawing.Size(144, 17);
            this.chLocalAutoTrackControl.TabIndex = 41;
            this.chLocalAutoTrackControl.Text = "Local Auto-Track Control";
            this.chLocalAutoTrackControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chLocalAutoTrackControl.UseVisualStyleBackColor = true;
            this.chLocalAutoTrackControl.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chWetMixEnabled
            // 
            this.chWetMixEnabled.Location = new System.Drawing.Point(4, 73);
            this.chWetMixEnabled.Name = "chWetMixEnabled";
            this.chWetMixEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chWetMixEnabled.Size = new System.Drawing.Size(177, 20);
            this.chWetMixEnabled.TabIndex = 40;
            this.chWetMixEnabled.Text = "Wet Mix Enabled";
            this.chWetMixEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chWetMixEnabled.UseVisualStyleBackColor = true;
            this.chWetMixEnabled.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chInitialMixEnabled
            // 
            this.chInitialMixEnabled.Location = new System.Drawing.Point(3, 8);
            this.chInitialMixEnabled.Name = "chInitialMixEnabled";
            this.chInitialMixEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chInitialMixEnabled.Size = new System.Drawing.Size(177, 17);
            this.chInitialMixEnabled.TabIndex = 37;
            this.chInitialMixEnabled.Text = "Initial Mix Enabled";
            this.chInitialMixEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chInitialMixEnabled.UseVisualStyleBackColor = true;
            this.chInitialMixEnabled.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chPrewetEnabled
            // 
            this.chPrewetEnabled.Location = new System.Drawing.Point(3, 27);
            this.chPrewetEnabled.Name = "chPrewetEnabled";
            this.chPrewetEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chPrewetEnabled.Size = new System.Drawing.Size(178, 22);
            this.chPrewetEnabled.TabIndex = 38;
            this.chPrewetEnabled.Text = "Pre-wet Enabled";
            this.chPrewetEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chPrewetEnabled.UseVisualStyleBackColor = true;
            this.chPrewetEnabled.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chDryMixEnabled
            // 
            this.chDryMixEnabled.Location = new System.Drawing.Point(3, 53);
            this.chDryMixEnabled.Name = "chDryMixEnabled";
            this.chDryMixEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chDryMixEnabled.Size = new System.Drawing.Size(178, 16);
            this.chDryMixEnabled.TabIndex = 39;
            this.chDryMixEnabled.Text = "Dry Mix Enabled";
            this.chDryMixEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chDryMixEnabled.UseVisualStyleBackColor = true;
            this.chDryMixEnabled.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbAutoTrackSettings
            // 
            this.lbAutoTrackSettings.AutoSize = true;
            this.lbAutoTrackSettings.BackColor = System.Drawing.Color.Transparent;
            this.lbAutoTrackSettings.Location = new System.Drawing.Point(663, 223);
            this.lbAutoTrackSettings.Name = "lbAutoTrackSettings";
            this.lbAutoTrackSettings.Size = new System.Drawing.Size(128, 13);
            this.lbAutoTrackSettings.TabIndex = 51;
            this.lbAutoTrackSettings.Text = "Local Auto-Track settings";
            // 
            // nudRecipeNumber
            // 
            this.nudRecipeNumber.Location = new System.Drawing.Point(132, 12);
            this.nudRecipeNumber.Maximum = new decimal(new int[]{32000, 0, 0, 0});
            this.nudRecipeNumber.Minimum = new decimal(new int[]{1, 0, 0, 0});
            this.nudRecipeNumber.Name = "nudRecipeNumber";
            this.nudRecipeNumber.Size = new System.Drawing.Size(71, 20);
            this.nudRecipeNumber.TabIndex = 55;
            this.nudRecipeNumber.Value = new decimal(new int[]{1, 0, 0, 0});
            this.nudRecipeNumber.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.nudRecipeNumber.Leave += new System.EventHandler(this.nudRecipeNumber_Leave);
            // 
            // btnCancelChanges
            // 
            this.btnCancelChanges.BaseColor = System.Drawing.Color.Empty;
            this.btnCancelChanges.BorderColor = System.Drawing.Color.Empty;
            this.btnCancelChanges.CornerSize = new System.Drawing.Size(5, 5);
            this.btnCancelChanges.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnCancelChanges.HoldDownRepeatAction = false;
            this.btnCancelChanges.Location = new System.Drawing.Point(186, 570);
            this.btnCancelChanges.Name = "btnCancelChanges";
            this.btnCancelChanges.RepeatActionSpeed = 51;
            this.btnCancelChanges.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnCancelChanges.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnCancelChanges.Size = new System.Drawing.Size(125, 30);
            this.btnCancelChanges.TabIndex = 1;
            this.btnCancelChanges.Click += new System.EventHandler(this.btnCancelChanges_Click);
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.BaseColor = System.Drawing.Color.Empty;
            this.btnSaveChanges.BorderColor = System.Drawing.Color.Empty;
            this.btnSaveChanges.CornerSize = new System.Drawing.Size(5, 5);
            this.btnSaveChanges.FirstShade = System.Drawing.Color.SteelBlue;
            this.btnSaveChanges.HoldDownRepeatAction = false;
            this.btnSaveChanges.Location = new System.Drawing.Point(37, 570);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.RepeatActionSpeed = 0;
            this.btnSaveChanges.ScrollDirection = CustomControls.DalvevioButton.ScrollType.None;
            this.btnSaveChanges.SecondShade = System.Drawing.Color.SkyBlue;
            this.btnSaveChanges.Size = new System.Drawing.Size(131, 30);
            this.btnSaveChanges.TabIndex = 50;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // tbCalibrationMixID
            // 
            this.tbCalibrationMixID.Location = new System.Drawing.Point(749, 43);
            this.tbCalibrationMixID.Name = "tbCalibrationMixID";
            this.tbCalibrationMixID.ReadOnly = true;
            this.tbCalibrationMixID.Size = new System.Drawing.Size(50, 20);
            this.tbCalibrationMixID.TabIndex = 51;
            this.tbCalibrationMixID.Visible = false;
            // 
            // RecipeEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1017, 682);
            this.Controls.Add(this.nudRecipeNumber);
            this.Controls.Add(this.lbAutoTrackSettings);
            this.Controls.Add(this.PanLocalAuto);
            this.Controls.Add(this.lbMixControl);
            this.Controls.Add(this.panMixControl);
            this.Controls.Add(this.lbCalculationModeSettings);
            this.Controls.Add(this.panCalculationMode);
            this.Controls.Add(this.lbTemperatureCorrection);
            this.Controls.Add(this.panTemperature);
            this.Controls.Add(this.lbAdmixsettings);
            this.Controls.Add(this.panAddMix);
            this.Controls.Add(this.lbAutoModeSettings);
            this.Controls.Add(this.lbMaterialAddition);
            this.Controls.Add(this.panMaterialAddition);
            this.Controls.Add(this.lbWaterAddition);
            this.Controls.Add(this.PanWaterAddition);
            this.Controls.Add(this.panAutoControl);
            this.Controls.Add(this.txRecipeName);
            this.Controls.Add(this.txRecipeDesc);
            this.Controls.Add(this.lbRecipeName);
            this.Controls.Add(this.lbRecipeDescription);
            this.Controls.Add(this.lbRecipeNumber);
            this.Controls.Add(this.btnCancelChanges);
            this.Controls.Add(this.btnSaveChanges);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1033, 720);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1033, 650);
            this.Name = "RecipeEditForm";
            this.Text = "Recipe Edit Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecipeEditForm_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RecipeEditForm_Paint);
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetWaterLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWaterLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMainWaterTrim)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDryWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCementWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCementTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInitialMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDryMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudWetMixTime)).EndInit();
            this.panAutoControl.ResumeLayout(false);
            this.panAutoControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudProportionalGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudIntergralGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDerviativeGain)).EndInit();
            this.PanWaterAddition.ResumeLayout(false);
            this.PanWaterAddition.PerformLayout();
            this.panMaterialAddition.ResumeLayout(false);
            this.panMaterialAddition.PerformLayout();
            this.panAddMix.ResumeLayout(false);
            this.panAddMix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudAdmixAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAdmixEnable)).EndInit();
            this.panTemperature.ResumeLayout(false);
            this.panTemperature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTemperatureCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTemperatureSetPoint)).EndInit();
            this.panCalculationMode.ResumeLayout(false);
            this.panCalculationMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureGain2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureOffset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureGain1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureOffset)).EndInit();
            this.panMixControl.ResumeLayout(false);
            this.panMixControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMinusTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPlusTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPrewetMoistureTArget)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMoistureTarget)).EndInit();
            this.PanLocalAuto.ResumeLayout(false);
            this.PanLocalAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackPrewetMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackInitialMixDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackInitialMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackWetMixDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackwetMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackDryMixDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackDryMixTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudAutoTrackPrewetMixDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRecipeNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbRecipeNumber;
        private System.Windows.Forms.TextBox txRecipeDesc;
        private System.Windows.Forms.TextBox txRecipeName;
        private System.Windows.Forms.Label lbRecipeDescription;
        private System.Windows.Forms.Label lbRecipeName;
        private System.Windows.Forms.Label lbPrewetWater;
        private System.Windows.Forms.Label lbPrewetWaterLimit;
        private System.Windows.Forms.Label lbMainWater;
        private System.Windows.Forms.Label lbMainWaterLimit;
        private System.Windows.Forms.Label lbMainWaterTrim;
        private System.Windows.Forms.NumericUpDown nudPrewetWater;
        private System.Windows.Forms.NumericUpDown nudPrewetWaterLimit;
        private System.Windows.Forms.NumericUpDown nudMainWater;
        private System.Windows.Forms.NumericUpDown nudMainWaterLimit;
        private System.Windows.Forms.NumericUpDown nudMainWaterTrim;
        private System.Windows.Forms.Label lbDryWeight;
        private System.Windows.Forms.Label lbCementWeight;
        private System.Windows.Forms.Label lbCementTimout;
        private System.Windows.Forms.Label lbInitialMixTime;
        private System.Windows.Forms.Label lbPrewetMixTime;
        private System.Windows.Forms.Label lbDryMixTime;
        private System.Windows.Forms.Label lbWetMixTime;
        private System.Windows.Forms.NumericUpDown nudDryWeight;
        private System.Windows.Forms.NumericUpDown nudCementWeight;
        private System.Windows.Forms.NumericUpDown nudCementTimeout;
        private System.Windows.Forms.NumericUpDown nudInitialMixTime;
        private System.Windows.Forms.NumericUpDown nudPrewetMixTime;
        private System.Windows.Forms.NumericUpDown nudDryMixTime;
        private System.Windows.Forms.NumericUpDown nudWetMixTime;
        private System.Windows.Forms.ComboBox cbControlMethod;
        private System.Windows.Forms.ComboBox cbPrewetControlMethod;
        private System.Windows.Forms.Label lbControlMethod;
        private System.Windows.Forms.Label lbPrewetControlMethod;
        private System.Windows.Forms.Panel panAutoControl;
        private System.Windows.Forms.Label lbAutoModeSettings;
        private System.Windows.Forms.Label lbProportionalGain;
        private System.Windows.Forms.Label lbDervivativeGain;
        private System.Windows.Forms.Label lbIntegralGain;
        private System.Windows.Forms.CheckBox chLocalAutoControl;
        private System.Windows.Forms.NumericUpDown nudProportionalGain;
        private System.Windows.Forms.NumericUpDown nudIntergralGain;
        private System.Windows.Forms.NumericUpDown nudDerviativeGain;
        private System.Windows.Forms.Panel PanWaterAddition;
        private System.Windows.Forms.Label lbWaterAddition;
        private System.Windows.Forms.Label lbPrewetWaterUnit;
        private System.Windows.Forms.Label lbMainWaterUnit;
        private System.Windows.Forms.Label lbPrewetWtareLimitUnit;
        private System.Windows.Forms.Label lbMainWaterTrimUnit;
        private System.Windows.Forms.Label lbMainWaterLimitUnit;
        private System.Windows.Forms.Panel panMaterialAddition;
        private System.Windows.Forms.Label lbMaterialAddition;
        private System.Windows.Forms.Label lbWetMixTimeUnit;
        private System.Windows.Forms.Label lbDryMixTimeUnit;
        private System.Windows.Forms.Label lbPrewtMixTimeUnit;
        private System.Windows.Forms.Label lbINitialMixTimeUnit;
        private System.Windows.Forms.Label lbCementTimoutUnit;
        private System.Windows.Forms.Label lbCementWeightUnit;
        private System.Windows.Forms.Label lbDryWeightUnit;
        private System.Windows.Forms.Panel panAddMix;
        private System.Windows.Forms.NumericUpDown nudAdmixAmount;
        private System.Windows.Forms.NumericUpDown nudAdmixEnable;
        private System.Windows.Forms.Label lbAdmixAmount;
        private System.Windows.Forms.Label lbAdmixEnable;
        private System.Windows.Forms.Label lbAdmixsettings;
        private System.Windows.Forms.Label lbPercent;
        private System.Windows.Forms.Panel panTemperature;
        private System.Windows.Forms.NumericUpDown nudTemperatureCoefficient;
        private System.Windows.Forms.NumericUpDown nudTemperatureSetPoint;
        private System.Windows.Forms.Label lbTemperatureCoefficient;
        private System.Windows.Forms.Label lbTemperatureSetPoint;
        private System.Windows.Forms.Label lbTemperatureCorrection;
        private System.Windows.Forms.Label lbTemperatureCoefficientUnit;
        private System.Windows.Forms.Label lbTemperatureSetPointUnit;
        private System.Windows.Forms.Label lbAdmixAmountUnit;
        private System.Windows.Forms.Panel panCalculationMode;
        private System.Windows.Forms.Label lbCalculationModeSettings;
        private CustomControls.DalvevioButton btnResetCal;
        private System.Windows.Forms.CheckBox chUsePrewetWaterForMainWater;
        private System.Windows.Forms.Label lbMoistureGain2;
        private System.Windows.Forms.Label lbMoistureOffset2;
        private System.Windows.Forms.Label lbMoistureGain1;
        private System.Windows.Forms.Label lbMoistureOffset1;
        private System.Windows.Forms.Label lbPrewetMoistureGain;
        private System.Windows.Forms.Label lbPrewetMoistureOffset;
        private System.Windows.Forms.TextBox txCalOffset;
        private System.Windows.Forms.Label lbCalcOffset;
        private System.Windows.Forms.TextBox txCalGain;
        private System.Windows.Forms.Label lbCalcGain;
        private System.Windows.Forms.NumericUpDown nudMoistureGain2;
        private System.Windows.Forms.NumericUpDown nudMoistureOffset2;
        private System.Windows.Forms.NumericUpDown nudMoistureGain1;
        private System.Windows.Forms.NumericUpDown nudMoistureOffset1;
        private System.Windows.Forms.NumericUpDown nudPrewetMoistureGain;
        private System.Windows.Forms.NumericUpDown nudPrewetMoistureOffset;
        private System.Windows.Forms.Panel panMixControl;
        private CustomControls.DalvevioButton btViewCalibrationMix;
        private System.Windows.Forms.TextBox txUnscaledMode;
        private System.Windows.Forms.Label lbUnscaledMode;
        private System.Windows.Forms.Label lbMinusTolPercentage;
        private System.Windows.Forms.Label lbPlusTolPercentage;
        private System.Windows.Forms.Label lbPrewetTargetPercentage;
        private System.Windows.Forms.Label lbMoistureTargetPercentage;
        private System.Windows.Forms.NumericUpDown nudMinusTolerance;
        private System.Windows.Forms.NumericUpDown nudPlusTolerance;
        private System.Windows.Forms.Label lbMinusTolerance;
        private System.Windows.Forms.Label lbPlusTolerance;
        private System.Windows.Forms.NumericUpDown nudPrewetMoistureTArget;
        private System.Windows.Forms.NumericUpDown nudMoistureTarget;
        private System.Windows.Forms.Label lbPrewetMoistureTarget;
        private System.Windows.Forms.Label lbMoistureTarget;
        private System.Windows.Forms.Label lbMixControl;
        private System.Windows.Forms.Panel PanLocalAuto;
        private System.Windows.Forms.Label lbAutoTrackSettings;
        private CustomControls.DalvevioButton btnSaveChanges;
        private System.Windows.Forms.CheckBox chWetMixEnabled;
        private System.Windows.Forms.CheckBox chDryMixEnabled;
        private System.Windows.Forms.CheckBox chPrewetEnabled;
        private System.Windows.Forms.CheckBox chInitialMixEnabled;
        private System.Windows.Forms.CheckBox chLocalAutoTrackControl;
        private System.Windows.Forms.NumericUpDown nudAutoTrackInitialMixDeviation;
        private System.Windows.Forms.NumericUpDown nudAutoTrackInitialMixTime;
        private System.Windows.Forms.Label lbAutoTrackWetMixDeviation;
        private System.Windows.Forms.Label lbAutoTrackWetMixTime;
        private System.Windows.Forms.Label lbAutoTrackDryMixDeviation;
        private System.Windows.Forms.Label lbAutoTrackDryMixTime;
        private System.Windows.Forms.Label lbAutoTrackPrewetMixDeviation;
        private System.Windows.Forms.Label lbAutoTrackPrewetMixTime;
        private System.Windows.Forms.Label lbAutoTrackInitialMixDeviation;
        private System.Windows.Forms.Label LbAutoTrackInitialMixTime;
        private System.Windows.Forms.NumericUpDown nudAutoTrackPrewetMixTime;
        private System.Windows.Forms.NumericUpDown nudAutoTrackWetMixDev;
        private System.Windows.Forms.NumericUpDown nudAutoTrackwetMixTime;
        private System.Windows.Forms.NumericUpDown nudAutoTrackDryMixDeviation;
        private System.Windows.Forms.NumericUpDown nudAutoTrackDryMixTime;
        private System.Windows.Forms.NumericUpDown nudAutoTrackPrewetMixDev;
        private System.Windows.Forms.Label lbautoTrackwetMixDevUnit;
        private System.Windows.Forms.Label lbAutoTrackWetMixTimeUnit;
        private System.Windows.Forms.Label lbAutoTrackDryMixDeviationUnit;
        private System.Windows.Forms.Label lbAutoTrackDryMixTimeUnit;
        private System.Windows.Forms.Label lbAutoTrackPrewetMixDevUnit;
        private System.Windows.Forms.Label lbAutoTrackPrewetMixTimeUnit;
        private System.Windows.Forms.Label lbAutoTrackInitialMixDevUnit;
        private System.Windows.Forms.Label lbAutoTrackInitalMixTimeUnit;
        private System.Windows.Forms.TextBox tbCalibrationMixID;
        private System.Windows.Forms.NumericUpDown nudRecipeNumber;
        private CustomControls.DalvevioButton btnCancelChanges;
    }
}
