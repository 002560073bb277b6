namespace UnityDBTool {
	partial class ctlScheduleMonthly {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.txtDuration = new System.Windows.Forms.GroupBox();
			this.txtbNoEndDate = new System.Windows.Forms.RadioButton();
			this.txtbEndDate = new System.Windows.Forms.RadioButton();
			this.txtEndDate = new System.Windows.Forms.DateTimePicker();
			this.txtStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblDailyFrequency = new System.Windows.Forms.GroupBox();
			this.lblEndingAt = new System.Windows.Forms.Label();
			this.lblStartingAt = new System.Windows.Forms.Label();
			this.txtEndingAt = new System.Windows.Forms.DateTimePicker();
			this.txtStartingAt = new System.Windows.Forms.DateTimePicker();
			this.txtOccursEveryUnits = new System.Windows.Forms.ComboBox();
			this.txtOccursEveryCounter = new System.Windows.Forms.NumericUpDown();
			this.txtOccursEvery = new System.Windows.Forms.RadioButton();
			this.txtOccursOnceAt = new System.Windows.Forms.RadioButton();
			this.txtOccursOnceAtTime = new System.Windows.Forms.DateTimePicker();
			this.txtOccurDay = new System.Windows.Forms.NumericUpDown();
			this.lblOccursDay = new System.Windows.Forms.Label();
			this.txtDuration.SuspendLayout();
			this.lblDailyFrequency.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOccursEveryCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOccurDay)).BeginInit();
			this.SuspendLayout();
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
			this.txtDuration.Size = new System.Drawing.Size(403, 81);
			this.txtDuration.TabIndex = 17;
			this.txtDuration.TabStop = false;
			this.txtDuration.Text = "Duration";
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
			this.lblDailyFrequency.Size = new System.Drawing.Size(403, 108);
			this.lblDailyFrequency.TabIndex = 16;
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
			this.txtOccursEveryCounter.Name = "txtOccursEveryCounter";
			this.txtOccursEveryCounter.Size = new System.Drawing.Size(65, 20);
			this.txtOccursEveryCounter.TabIndex = 10;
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
			// txtOccurDay
			// 
			this.txtOccurDay.Location = new System.Drawing.Point(95, 2);
			this.txtOccurDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.txtOccurDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtOccurDay.Name = "txtOccurDay";
			this.txtOccurDay.Size = new System.Drawing.Size(61, 20);
			this.txtOccurDay.TabIndex = 15;
			this.txtOccurDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtOccurDay.ValueChanged += new System.EventHandler(this.txtOccurDay_ValueChanged);
			// 
			// lblOccursDay
			// 
			this.lblOccursDay.AutoSize = true;
			this.lblOccursDay.Location = new System.Drawing.Point(8, 4);
			this.lblOccursDay.Name = "lblOccursDay";
			this.lblOccursDay.Size = new System.Drawing.Size(61, 13);
			this.lblOccursDay.TabIndex = 14;
			this.lblOccursDay.Text = "Occurs day";
			// 
			// ctlScheduleMonthly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtDuration);
			this.Controls.Add(this.lblDailyFrequency);
			this.Controls.Add(this.txtOccurDay);
			this.Controls.Add(this.lblOccursDay);
			this.Name = "ctlScheduleMonthly";
			this.Size = new System.Drawing.Size(406, 421);
			this.txtDuration.ResumeLayout(false);
			this.txtDuration.PerformLayout();
			this.lblDailyFrequency.ResumeLayout(false);
			this.lblDailyFrequency.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOccursEveryCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOccurDay)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox txtDuration;
		private System.Windows.Forms.RadioButton txtbNoEndDate;
		private System.Windows.Forms.RadioButton txtbEndDate;
		private System.Windows.Forms.DateTimePicker txtEndDate;
		private System.Windows.Forms.DateTimePicker txtStartDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.GroupBox lblDailyFrequency;
		private System.Windows.Forms.Label lblEndingAt;
		private System.Windows.Forms.Label lblStartingAt;
		private System.Windows.Forms.DateTimePicker txtEndingAt;
		private System.Windows.Forms.DateTimePicker txtStartingAt;
		private System.Windows.Forms.ComboBox txtOccursEveryUnits;
		private System.Windows.Forms.NumericUpDown txtOccursEveryCounter;
		private System.Windows.Forms.RadioButton txtOccursEvery;
		private System.Windows.Forms.RadioButton txtOccursOnceAt;
		private System.Windows.Forms.DateTimePicker txtOccursOnceAtTime;
		private System.Windows.Forms.NumericUpDown txtOccurDay;
		private System.Windows.Forms.Label lblOccursDay;
	}
}
