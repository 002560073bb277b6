namespace UnityDBTool
{
    partial class ctlScheduleDaily
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOccursOnceAtTime = new System.Windows.Forms.DateTimePicker();
            this.lblOccursEvery = new System.Windows.Forms.Label();
            this.txtRecursEvery = new System.Windows.Forms.NumericUpDown();
            this.lblDailyFrequency = new System.Windows.Forms.GroupBox();
            this.lblEndingAt = new System.Windows.Forms.Label();
            this.lblStartingAt = new System.Windows.Forms.Label();
            this.txtEndingAt = new System.Windows.Forms.DateTimePicker();
            this.txtStartingAt = new System.Windows.Forms.DateTimePicker();
            this.txtOccursEveryUnits = new System.Windows.Forms.ComboBox();
            this.txtOccursEveryCounter = new System.Windows.Forms.NumericUpDown();
            this.txtOccursEvery = new System.Windows.Forms.RadioButton();
            this.txtOccursOnceAt = new System.Windows.Forms.RadioButton();
            this.txtDuration = new System.Windows.Forms.GroupBox();
            this.txtbNoEndDate = new System.Windows.Forms.RadioButton();
            this.txtbEndDate = new System.Windows.Forms.RadioButton();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecursEvery)).BeginInit();
            this.lblDailyFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccursEveryCounter)).BeginInit();
            this.txtDuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtOccursOnceAtTime
            // 
            this.txtOccursOnceAtTime.CustomFormat = "HH:mm";
            this.txtOccursOnceAtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtOccursOnceAtTime.Location = new System.Drawing.Point(137, 23);
            this.txtOccursOnceAtTime.Name = "txtOccursOnceAtTime";
            this.txtOccursOnceAtTime.ShowUpDown = true;
            this.txtOccursOnceAtTime.Size = new System.Drawing.Size(80, 20);
            this.txtOccursOnceAtTime.TabIndex = 7;
            this.txtOccursOnceAtTime.ValueChanged += new System.EventHandler(this.txtOccursOnceAtTime_ValueChanged);
            // 
            // lblOccursEvery
            // 
            this.lblOccursEvery.AutoSize = true;
            this.lblOccursEvery.Location = new System.Drawing.Point(8, 4);
            this.lblOccursEvery.Name = "lblOccursEvery";
            this.lblOccursEvery.Size = new System.Drawing.Size(70, 13);
            this.lblOccursEvery.TabIndex = 8;
            this.lblOccursEvery.Text = "Recurs every";
            // 
            // txtRecursEvery
            // 
            this.txtRecursEvery.Location = new System.Drawing.Point(95, 2);
            this.txtRecursEvery.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRecursEvery.Name = "txtRecursEvery";
            this.txtRecursEvery.Size = new System.Drawing.Size(61, 20);
            this.txtRecursEvery.TabIndex = 9;
            this.txtRecursEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRecursEvery.ValueChanged += new System.EventHandler(this.txtRecursEvery_ValueChanged);
            // 
            // lblDailyFrequency
            // 
            this.lblDailyFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDailyFrequency.Controls.Add(this.lblEndingAt);
            this.lblDailyFrequency.Controls.Add(this.lblStartingAt);
            this.lblDailyFrequency.Controls.Add(this.txtEndingAt);
            this.lblDailyFrequency.Controls.Add(this.txtStartingAt);
            this.lblDailyFrequency.Controls.Add(this.txtOccursEveryUnits);
            this.lblDailyFrequency.Controls.Add(this.txtOccursEveryCounter);
            this.lblDailyFrequency.Controls.Add(this.txtOccursEvery);
            this.lblDailyFrequency.Controls.Add(this.txtOccursOnceAt);
            this.lblDailyFrequency.Controls.Add(this.txtOccursOnceAtTime);
            this.lblDailyFrequency.Location = new System.Drawing.Point(0, 27);
            this.lblDailyFrequency.Name = "lblDailyFrequency";
            this.lblDailyFrequency.Size = new System.Drawing.Size(491, 108);
            this.lblDailyFrequency.TabIndex = 11;
            this.lblDailyFrequency.TabStop = false;
            this.lblDailyFrequency.Text = "Daily frequency";
            // 
            // lblEndingAt
            // 
            this.lblEndingAt.AutoSize = true;
            this.lblEndingAt.Location = new System.Drawing.Point(259, 80);
            this.lblEndingAt.Name = "lblEndingAt";
            this.lblEndingAt.Size = new System.Drawing.Size(52, 13);
            this.lblEndingAt.TabIndex = 15;
            this.lblEndingAt.Text = "Ending at";
            // 
            // lblStartingAt
            // 
            this.lblStartingAt.AutoSize = true;
            this.lblStartingAt.Location = new System.Drawing.Point(97, 80);
            this.lblStartingAt.Name = "lblStartingAt";
            this.lblStartingAt.Size = new System.Drawing.Size(55, 13);
            this.lblStartingAt.TabIndex = 14;
            this.lblStartingAt.Text = "Starting at";
            // 
            // txtEndingAt
            // 
            this.txtEndingAt.CustomFormat = "HH:mm";
            this.txtEndingAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtEndingAt.Location = new System.Drawing.Point(314, 77);
            this.txtEndingAt.Name = "txtEndingAt";
            this.txtEndingAt.ShowUpDown = true;
            this.txtEndingAt.Size = new System.Drawing.Size(80, 20);
            this.txtEndingAt.TabIndex = 13;
            this.txtEndingAt.ValueChanged += new System.EventHandler(this.txtEndingAt_ValueChanged);
            // 
            // txtStartingAt
            // 
            this.txtStartingAt.CustomFormat = "HH:mm";
            this.txtStartingAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtStartingAt.Location = new System.Drawing.Point(178, 77);
            this.txtStartingAt.Name = "txtStartingAt";
            this.txtStartingAt.ShowUpDown = true;
            this.txtStartingAt.Size = new System.Drawing.Size(80, 20);
            this.txtStartingAt.TabIndex = 12;
            this.txtStartingAt.ValueChanged += new System.EventHandler(this.txtStartingAt_ValueChanged);
            // 
            // txtOccursEveryUnits
            // 
            this.txtOccursEveryUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtOccursEveryUnits.FormattingEnabled = true;
            this.txtOccursEveryUnits.Location = new System.Drawing.Point(207, 47);
            this.txtOccursEveryUnits.Name = "txtOccursEveryUnits";
            this.txtOccursEveryUnits.Size = new System.Drawing.Size(98, 21);
            this.txtOccursEveryUnits.TabIndex = 11;
            this.txtOccursEveryUnits.SelectedIndexChanged += new System.EventHandler(this.txtOccursEveryUnits_SelectedIndexChanged);
            // 
            // txtOccursEveryCounter
            // 
            this.txtOccursEveryCounter.Location = new System.Drawing.Point(137, 49);
            this.txtOccursEveryCounter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtOccursEveryCounter.Name = "txtOccursEveryCounter";
            this.txtOccursEveryCounter.Size = new System.Drawing.Size(65, 20);
            this.txtOccursEveryCounter.TabIndex = 10;
            this.txtOccursEveryCounter.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtOccursEveryCounter.ValueChanged += new System.EventHandler(this.txtOccursEveryCounter_ValueChanged);
            // 
            // txtOccursEvery
            // 
            this.txtOccursEvery.AutoSize = true;
            this.txtOccursEvery.Location = new System.Drawing.Point(11, 47);
            this.txtOccursEvery.Name = "txtOccursEvery";
            this.txtOccursEvery.Size = new System.Drawing.Size(88, 17);
            this.txtOccursEvery.TabIndex = 1;
            this.txtOccursEvery.TabStop = true;
            this.txtOccursEvery.Text = "Occurs every";
            this.txtOccursEvery.UseVisualStyleBackColor = true;
            this.txtOccursEvery.CheckedChanged += new System.EventHandler(this.txtOccursEvery_CheckedChanged);
            // 
            // txtOccursOnceAt
            // 
            this.txtOccursOnceAt.AutoSize = true;
            this.txtOccursOnceAt.Location = new System.Drawing.Point(11, 23);
            this.txtOccursOnceAt.Name = "txtOccursOnceAt";
            this.txtOccursOnceAt.Size = new System.Drawing.Size(98, 17);
            this.txtOccursOnceAt.TabIndex = 0;
            this.txtOccursOnceAt.TabStop = true;
            this.txtOccursOnceAt.Text = "Occurs once at";
            this.txtOccursOnceAt.UseVisualStyleBackColor = true;
            this.txtOccursOnceAt.CheckedChanged += new System.EventHandler(this.txtOccursOnceAt_CheckedChanged);
            // 
            // txtDuration
            // 
            this.txtDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDuration.Controls.Add(this.txtbNoEndDate);
            this.txtDuration.Controls.Add(this.txtbEndDate);
            this.txtDuration.Controls.Add(this.txtEndDate);
            this.txtDuration.Controls.Add(this.txtStartDate);
            this.txtDuration.Controls.Add(this.lblStartDate);
            this.txtDuration.Location = new System.Drawing.Point(0, 143);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(491, 81);
            this.txtDuration.TabIndex = 12;
            this.txtDuration.TabStop = false;
            this.txtDuration.Text = "Duration";
            this.txtDuration.Enter += new System.EventHandler(this.txtDuration_Enter);
            // 
            // txtbNoEndDate
            // 
            this.txtbNoEndDate.AutoSize = true;
            this.txtbNoEndDate.Location = new System.Drawing.Point(201, 48);
            this.txtbNoEndDate.Name = "txtbNoEndDate";
            this.txtbNoEndDate.Size = new System.Drawing.Size(84, 17);
            this.txtbNoEndDate.TabIndex = 12;
            this.txtbNoEndDate.TabStop = true;
            this.txtbNoEndDate.Text = "No end date";
            this.txtbNoEndDate.UseVisualStyleBackColor = true;
            this.txtbNoEndDate.CheckedChanged += new System.EventHandler(this.txtbNoEndDate_CheckedChanged);
            // 
            // txtbEndDate
            // 
            this.txtbEndDate.AutoSize = true;
            this.txtbEndDate.Location = new System.Drawing.Point(201, 24);
            this.txtbEndDate.Name = "txtbEndDate";
            this.txtbEndDate.Size = new System.Drawing.Size(68, 17);
            this.txtbEndDate.TabIndex = 11;
            this.txtbEndDate.TabStop = true;
            this.txtbEndDate.Text = "End date";
            this.txtbEndDate.UseVisualStyleBackColor = true;
            this.txtbEndDate.CheckedChanged += new System.EventHandler(this.txtbEndDate_CheckedChanged);
            // 
            // txtEndDate
            // 
            this.txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtEndDate.Location = new System.Drawing.Point(305, 24);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(86, 20);
            this.txtEndDate.TabIndex = 10;
            this.txtEndDate.ValueChanged += new System.EventHandler(this.txtEndDate_ValueChanged);
            // 
            // txtStartDate
            // 
            this.txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtStartDate.Location = new System.Drawing.Point(100, 24);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(86, 20);
            this.txtStartDate.TabIndex = 8;
            this.txtStartDate.ValueChanged += new System.EventHandler(this.txtStartDate_ValueChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(16, 28);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(53, 13);
            this.lblStartDate.TabIndex = 7;
            this.lblStartDate.Text = "Start date";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(162, 4);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(35, 13);
            this.lblDays.TabIndex = 13;
            this.lblDays.Text = "day(s)";
            // 
            // ctlScheduleDaily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDuration);
            this.Controls.Add(this.lblDailyFrequency);
            this.Controls.Add(this.txtRecursEvery);
            this.Controls.Add(this.lblOccursEvery);
            this.Load += new System.EventHandler(this.ctlScheduleDaily_Load);
            this.Name = "ctlScheduleDaily";
            this.Size = new System.Drawing.Size(494, 402);
            ((System.ComponentModel.ISupportInitialize)(this.txtRecursEvery)).EndInit();
            this.lblDailyFrequency.ResumeLayout(false);
            this.lblDailyFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccursEveryCounter)).EndInit();
            this.txtDuration.ResumeLayout(false);
            this.txtDuration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker txtOccursOnceAtTime;
        private System.Windows.Forms.Label lblOccursEvery;
        private System.Windows.Forms.NumericUpDown txtRecursEvery;
        private System.Windows.Forms.GroupBox lblDailyFrequency;
        private System.Windows.Forms.RadioButton txtOccursEvery;
        private System.Windows.Forms.RadioButton txtOccursOnceAt;
        private System.Windows.Forms.ComboBox txtOccursEveryUnits;
        private System.Windows.Forms.NumericUpDown txtOccursEveryCounter;
        private System.Windows.Forms.Label lblEndingAt;
        private System.Windows.Forms.Label lblStartingAt;
        private System.Windows.Forms.DateTimePicker txtEndingAt;
        private System.Windows.Forms.DateTimePicker txtStartingAt;
        private System.Windows.Forms.GroupBox txtDuration;
        private System.Windows.Forms.DateTimePicker txtEndDate;
        private System.Windows.Forms.DateTimePicker txtStartDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.RadioButton txtbNoEndDate;
        private System.Windows.Forms.RadioButton txtbEndDate;
        private System.Windows.Forms.Label lblDays;
    }
}
