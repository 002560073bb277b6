/*
 * A WinForms user control for editing a weekly schedule: which weekdays, either one time per day
 * or a repeating interval inside a time window, and a start date with an optional end date. The
 * constructor builds the child controls, localizes their captions and sets the defaults: end date
 * on, single-time mode and Hour units. Public properties convert between the controls and plain
 * values: a day-letter string, midnight-based date boundaries, times cut to whole seconds, a
 * counter and a clsSchedules.Units value. Every child control's change handler re-raises the one
 * ValueChanged event. The two radio-button pairs also enable or disable the pickers that belong to
 * the chosen option. The date and time setters first reset their picker to the current time, so a
 * rejected value leaves the current time in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace UnityDBTool
{
	public class ctlScheduleWeekly : UserControl
	{

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			txtDuration = new System.Windows.Forms.GroupBox();
			txtbNoEndDate = new System.Windows.Forms.RadioButton();
			txtbEndDate = new System.Windows.Forms.RadioButton();
			txtEndDate = new System.Windows.Forms.DateTimePicker();
			txtStartDate = new System.Windows.Forms.DateTimePicker();
			lblStartDate = new System.Windows.Forms.Label();
			lblDailyFrequency = new System.Windows.Forms.GroupBox();
			lblEndingAt = new System.Windows.Forms.Label();
			lblStartingAt = new System.Windows.Forms.Label();
			txtEndingAt = new System.Windows.Forms.DateTimePicker();
			txtStartingAt = new System.Windows.Forms.DateTimePicker();
			txtOccursEveryUnits = new System.Windows.Forms.ComboBox();
			txtOccursEveryCounter = new System.Windows.Forms.NumericUpDown();
			txtOccursEvery = new System.Windows.Forms.RadioButton();
			txtOccursOnceAt = new System.Windows.Forms.RadioButton();
			txtOccursOnceAtTime = new System.Windows.Forms.DateTimePicker();
			lblOccurs = new System.Windows.Forms.Label();
			txtMonday = new System.Windows.Forms.CheckBox();
			txtTuesday = new System.Windows.Forms.CheckBox();
			txtWednesday = new System.Windows.Forms.CheckBox();
			txtThursday = new System.Windows.Forms.CheckBox();
			txtFriday = new System.Windows.Forms.CheckBox();
			txtSaturday = new System.Windows.Forms.CheckBox();
			txtSunday = new System.Windows.Forms.CheckBox();
			txtDuration.SuspendLayout();
			lblDailyFrequency.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtOccursEveryCounter).BeginInit();
			SuspendLayout();
			//
			//txtDuration
			//
			txtDuration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtDuration.Controls.Add(txtbNoEndDate);
			txtDuration.Controls.Add(txtbEndDate);
			txtDuration.Controls.Add(txtEndDate);
			txtDuration.Controls.Add(txtStartDate);
			txtDuration.Controls.Add(lblStartDate);
			txtDuration.Location = new System.Drawing.Point(0, 170);
			txtDuration.Name = "txtDuration";
			txtDuration.Size = new System.Drawing.Size(416, 81);
			txtDuration.TabIndex = 16;
			txtDuration.TabStop = false;
			txtDuration.Text = "Duration";
			//
			//txtbNoEndDate
			//
			txtbNoEndDate.AutoSize = true;
			txtbNoEndDate.Location = new System.Drawing.Point(201, 48);
			txtbNoEndDate.Name = "txtbNoEndDate";
			txtbNoEndDate.Size = new System.Drawing.Size(84, 17);
			txtbNoEndDate.TabIndex = 12;
			txtbNoEndDate.TabStop = true;
			txtbNoEndDate.Text = "No end date";
			txtbNoEndDate.UseVisualStyleBackColor = true;
			txtbNoEndDate.CheckedChanged += new System.EventHandler(txtbNoEndDate_CheckedChanged);
			//
			//txtbEndDate
			//
			txtbEndDate.AutoSize = true;
			txtbEndDate.Location = new System.Drawing.Point(201, 24);
			txtbEndDate.Name = "txtbEndDate";
			txtbEndDate.Size = new System.Drawing.Size(68, 17);
			txtbEndDate.TabIndex = 11;
			txtbEndDate.TabStop = true;
			txtbEndDate.Text = "End date";
			txtbEndDate.UseVisualStyleBackColor = true;
			txtbEndDate.CheckedChanged += new System.EventHandler(txtbEndDate_CheckedChanged);
			//
			//txtEndDate
			//
			txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			txtEndDate.Location = new System.Drawing.Point(305, 24);
			txtEndDate.Name = "txtEndDate";
			txtEndDate.Size = new System.Drawing.Size(86, 20);
			txtEndDate.TabIndex = 10;
			txtEndDate.ValueChanged += new System.EventHandler(txtEndDate_ValueChanged);
			//
			//txtStartDate
			//
			txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			txtStartDate.Location = new System.Drawing.Point(100, 24);
			txtStartDate.Name = "txtStartDate";
			txtStartDate.Size = new System.Drawing.Size(86, 20);
			txtStartDate.TabIndex = 8;
			txtStartDate.ValueChanged += new System.EventHandler(txtStartDate_ValueChanged);
			//
			//lblStartDate
			//
			lblStartDate.AutoSize = true;
			lblStartDate.Location = new System.Drawing.Point(16, 28);
			lblStartDate.Name = "lblStartDate";
			lblStartDate.Size = new System.Drawing.Size(53, 13);
			lblStartDate.TabIndex = 7;
			lblStartDate.Text = "Start date";
			//
			//lblDailyFrequency
			//
			lblDailyFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblDailyFrequency.Controls.Add(lblEndingAt);
			lblDailyFrequency.Controls.Add(lblStartingAt);
			lblDailyFrequency.Controls.Add(txtEndingAt);
			lblDailyFrequency.Controls.Add(txtStartingAt);
			lblDailyFrequency.Controls.Add(txtOccursEveryUnits);
			lblDailyFrequency.Controls.Add(txtOccursEveryCounter);
			lblDailyFrequency.Controls.Add(txtOccursEvery);
			lblDailyFrequency.Controls.Add(txtOccursOnceAt);
			lblDailyFrequency.Controls.Add(txtOccursOnceAtTime);
			lblDailyFrequency.Location = new System.Drawing.Point(0, 54);
			lblDailyFrequency.Name = "lblDailyFrequency";
			lblDailyFrequency.Size = new System.Drawing.Size(416, 108);
			lblDailyFrequency.TabIndex = 15;
			lblDailyFrequency.TabStop = false;
			lblDailyFrequency.Text = "Daily frequency";
			//
			//lblEndingAt
			//
			lblEndingAt.AutoSize = true;
			lblEndingAt.Location = new System.Drawing.Point(259, 80);
			lblEndingAt.Name = "lblEndingAt";
			lblEndingAt.Size = new System.Drawing.Size(52, 13);
			lblEndingAt.TabIndex = 15;
			lblEndingAt.Text = "Ending at";
			//
			//lblStartingAt
			//
			lblStartingAt.AutoSize = true;
			lblStartingAt.Location = new System.Drawing.Point(97, 80);
			lblStartingAt.Name = "lblStartingAt";
			lblStartingAt.Size = new System.Drawing.Size(55, 13);
			lblStartingAt.TabIndex = 14;
			lblStartingAt.Text = "Starting at";
			//
			//txtEndingAt
			//
			txtEndingAt.CustomFormat = "HH:mm";
			txtEndingAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			txtEndingAt.Location = new System.Drawing.Point(314, 77);
			txtEndingAt.Name = "txtEndingAt";
			txtEndingAt.ShowUpDown = true;
			txtEndingAt.Size = new System.Drawing.Size(80, 20);
			txtEndingAt.TabIndex = 13;
			txtEndingAt.ValueChanged += new System.EventHandler(txtEndingAt_ValueChanged);
			//
			//txtStartingAt
			//
			txtStartingAt.CustomFormat = "HH:mm";
			txtStartingAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			txtStartingAt.Location = new System.Drawing.Point(178, 77);
			txtStartingAt.Name = "txtStartingAt";
			txtStartingAt.ShowUpDown = true;
			txtStartingAt.Size = new System.Drawing.Size(80, 20);
			txtStartingAt.TabIndex = 12;
			txtStartingAt.ValueChanged += new System.EventHandler(txtStartingAt_ValueChanged);
			//
			//txtOccursEveryUnits
			//
			txtOccursEveryUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			txtOccursEveryUnits.FormattingEnabled = true;
			txtOccursEveryUnits.Location = new System.Drawing.Point(207, 47);
			txtOccursEveryUnits.Name = "txtOccursEveryUnits";
			txtOccursEveryUnits.Size = new System.Drawing.Size(98, 21);
			txtOccursEveryUnits.TabIndex = 11;
			txtOccursEveryUnits.SelectedIndexChanged += new System.EventHandler(txtOccursEveryUnits_SelectedIndexChanged);
			//
			//txtOccursEveryCounter
			//
			txtOccursEveryCounter.Location = new System.Drawing.Point(137, 49);
			txtOccursEveryCounter.Name = "txtOccursEveryCounter";
			txtOccursEveryCounter.Size = new System.Drawing.Size(65, 20);
			txtOccursEveryCounter.TabIndex = 10;
			txtOccursEveryCounter.ValueChanged += new System.EventHandler(txtOccursEveryCounter_ValueChanged);
			//
			//txtOccursEvery
			//
			txtOccursEvery.AutoSize = true;
			txtOccursEvery.Location = new System.Drawing.Point(11, 47);
			txtOccursEvery.Name = "txtOccursEvery";
			txtOccursEvery.Size = new System.Drawing.Size(88, 17);
			txtOccursEvery.TabIndex = 1;
			txtOccursEvery.TabStop = true;
			txtOccursEvery.Text = "Occurs every";
			txtOccursEvery.UseVisualStyleBackColor = true;
			txtOccursEvery.CheckedChanged += new System.EventHandler(txtOccursEvery_CheckedChanged);
			//
			//txtOccursOnceAt
			//
			txtOccursOnceAt.AutoSize = true;
			txtOccursOnceAt.Location = new System.Drawing.Point(11, 23);
			txtOccursOnceAt.Name = "txtOccursOnceAt";
			txtOccursOnceAt.Size = new System.Drawing.Size(98, 17);
			txtOccursOnceAt.TabIndex = 0;
			txtOccursOnceAt.TabStop = true;
			txtOccursOnceAt.Text = "Occurs once at";
			txtOccursOnceAt.UseVisualStyleBackColor = true;
			txtOccursOnceAt.CheckedChanged += new System.EventHandler(txtOccursOnceAt_CheckedChanged);
			//
			//txtOccursOnceAtTime
			//
			txtOccursOnceAtTime.CustomFormat = "HH:mm";
			txtOccursOnceAtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			txtOccursOnceAtTime.Location = new System.Drawing.Point(137, 23);
			txtOccursOnceAtTime.Name = "txtOccursOnceAtTime";
			txtOccursOnceAtTime.ShowUpDown = true;
			txtOccursOnceAtTime.Size = new System.Drawing.Size(80, 20);
			txtOccursOnceAtTime.TabIndex = 7;
			txtOccursOnceAtTime.ValueChanged += new System.EventHandler(txtOccursOnceAtTime_ValueChanged);
			//
			//lblOccurs
			//
			lblOccurs.AutoSize = true;
			lblOccurs.Location = new System.Drawing.Point(8, 4);
			lblOccurs.Name = "lblOccurs";
			lblOccurs.Size = new System.Drawing.Size(41, 13);
			lblOccurs.TabIndex = 13;
			lblOccurs.Text = "Occurs";
			//
			//txtMonday
			//
			txtMonday.AutoSize = true;
			txtMonday.Location = new System.Drawing.Point(113, 4);
			txtMonday.Name = "txtMonday";
			txtMonday.Size = new System.Drawing.Size(64, 17);
			txtMonday.TabIndex = 17;
			txtMonday.Text = "Monday";
			txtMonday.UseVisualStyleBackColor = true;
			txtMonday.CheckStateChanged += new System.EventHandler(txtMonday_CheckStateChanged);
			//
			//txtTuesday
			//
			txtTuesday.AutoSize = true;
			txtTuesday.Location = new System.Drawing.Point(113, 27);
			txtTuesday.Name = "txtTuesday";
			txtTuesday.Size = new System.Drawing.Size(67, 17);
			txtTuesday.TabIndex = 18;
			txtTuesday.Text = "Tuesday";
			txtTuesday.UseVisualStyleBackColor = true;
			txtTuesday.CheckStateChanged += new System.EventHandler(txtTuesday_CheckStateChanged);
			//
			//txtWednesday
			//
			txtWednesday.AutoSize = true;
			txtWednesday.Location = new System.Drawing.Point(194, 4);
			txtWednesday.Name = "txtWednesday";
			txtWednesday.Size = new System.Drawing.Size(83, 17);
			txtWednesday.TabIndex = 19;
			txtWednesday.Text = "Wednesday";
			txtWednesday.UseVisualStyleBackColor = true;
			txtWednesday.CheckStateChanged += new System.EventHandler(txtWednesday_CheckStateChanged);
			//
			//txtThursday
			//
			txtThursday.AutoSize = true;
			txtThursday.Location = new System.Drawing.Point(194, 27);
			txtThursday.Name = "txtThursday";
			txtThursday.Size = new System.Drawing.Size(70, 17);
			txtThursday.TabIndex = 20;
			txtThursday.Text = "Thursday";
			txtThursday.UseVisualStyleBackColor = true;
			txtThursday.CheckStateChanged += new System.EventHandler(txtThursday_CheckStateChanged);
			//
			//txtFriday
			//
			txtFriday.AutoSize = true;
			txtFriday.Location = new System.Drawing.Point(288, 4);
			txtFriday.Name = "txtFriday";
			txtFriday.Size = new System.Drawing.Size(54, 17);
			txtFriday.TabIndex = 21;
			txtFriday.Text = "Friday";
			txtFriday.UseVisualStyleBackColor = true;
			txtFriday.CheckStateChanged += new System.EventHandler(txtFriday_CheckStateChanged);
			//
			//txtSaturday
			//
			txtSaturday.AutoSize = true;
			txtSaturday.Location = new System.Drawing.Point(356, 4);
			txtSaturday.Name = "txtSaturday";
			txtSaturday.Size = new System.Drawing.Size(68, 17);
			txtSaturday.TabIndex = 22;
			txtSaturday.Text = "Saturday";
			txtSaturday.UseVisualStyleBackColor = true;
			txtSaturday.CheckStateChanged += new System.EventHandler(txtSaturday_CheckStateChanged);
			//
			//txtSunday
			//
			txtSunday.AutoSize = true;
			txtSunday.Location = new System.Drawing.Point(356, 27);
			txtSunday.Name = "txtSunday";
			txtSunday.Size = new System.Drawing.Size(62, 17);
			txtSunday.TabIndex = 23;
			txtSunday.Text = "Sunday";
			txtSunday.UseVisualStyleBackColor = true;
			txtSunday.CheckStateChanged += new System.EventHandler(txtSunday_CheckStateChanged);
			//
			//ctlScheduleWeekly
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(txtSunday);
			Controls.Add(txtSaturday);
			Controls.Add(txtFriday);
			Controls.Add(txtThursday);
			Controls.Add(txtWednesday);
			Controls.Add(txtTuesday);
			Controls.Add(txtMonday);
			Controls.Add(txtDuration);
			Controls.Add(lblDailyFrequency);
			Controls.Add(lblOccurs);
			Name = "ctlScheduleWeekly";
			Size = new System.Drawing.Size(419, 304);
			Load += new System.EventHandler(ctlScheduleWeekly_Load);
			txtDuration.ResumeLayout(false);
			txtDuration.PerformLayout();
			lblDailyFrequency.ResumeLayout(false);
			lblDailyFrequency.PerformLayout();
			((System.ComponentModel.ISupportInitialize)txtOccursEveryCounter).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// These controls are internal, so other code in the assembly can read or change them
		/// directly without going through the properties below.
		/// </summary>
		internal System.Windows.Forms.GroupBox txtDuration;
		internal System.Windows.Forms.RadioButton txtbNoEndDate;
		internal System.Windows.Forms.RadioButton txtbEndDate;
		internal System.Windows.Forms.DateTimePicker txtEndDate;
		internal System.Windows.Forms.DateTimePicker txtStartDate;
		internal System.Windows.Forms.Label lblStartDate;
		internal System.Windows.Forms.GroupBox lblDailyFrequency;
		internal System.Windows.Forms.Label lblEndingAt;
		internal System.Windows.Forms.Label lblStartingAt;
		internal System.Windows.Forms.DateTimePicker txtEndingAt;
		internal System.Windows.Forms.DateTimePicker txtStartingAt;
		internal System.Windows.Forms.ComboBox txtOccursEveryUnits;
		internal System.Windows.Forms.NumericUpDown txtOccursEveryCounter;
		internal System.Windows.Forms.RadioButton txtOccursEvery;
		internal System.Windows.Forms.RadioButton txtOccursOnceAt;
		internal System.Windows.Forms.DateTimePicker txtOccursOnceAtTime;
		internal System.Windows.Forms.Label lblOccurs;
		internal System.Windows.Forms.CheckBox txtMonday;
		internal System.Windows.Forms.CheckBox txtTuesday;
		internal System.Windows.Forms.CheckBox txtWednesday;
		internal System.Windows.Forms.CheckBox txtThursday;
		internal System.Windows.Forms.CheckBox txtFriday;
		internal System.Windows.Forms.CheckBox txtSaturday;
		internal System.Windows.Forms.CheckBox txtSunday;

		/// <summary>
		/// Raised with the child control's EventArgs whenever any editing control changes,
		/// including changes made through the property setters. A setter that resets to
		/// DateTime.Now before applying its value can raise it twice.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Builds the controls, then localizes the captions, fills the units list and sets the
		/// defaults. Each later step depends on the controls and event wiring that
		/// InitializeComponent creates.
		/// </summary>
		public ctlScheduleWeekly() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			lblOccurs.Text = clsLanguage.getText("Occurs_day", "Occurs");
			lblDailyFrequency.Text = clsLanguage.getText("Daily_Frequency", "Daily frequency");
			txtOccursOnceAt.Text = clsLanguage.getText("Occurs_Once_At", "Occurs once at");
			txtOccursEvery.Text = clsLanguage.getText("Occurs_Every", "Occurs every");
			lblStartingAt.Text = clsLanguage.getText("Starting_At", "Starting at");
			lblEndingAt.Text = clsLanguage.getText("Ending_At", "Ending at");
			txtDuration.Text = clsLanguage.getText("Duration", "Duration");
			lblStartDate.Text = clsLanguage.getText("Start_Date", "Start date");
			txtbEndDate.Text = clsLanguage.getText("End_Date", "End date");
			txtbNoEndDate.Text = clsLanguage.getText("No_End_Date", "No end date");

			txtSunday.Text = clsLanguage.getText("Sunday", "Sunday");
			txtMonday.Text = clsLanguage.getText("Monday", "Monday");
			txtTuesday.Text = clsLanguage.getText("Tuesday", "Tuesday");
			txtWednesday.Text = clsLanguage.getText("Wednesday", "Wednesday");
			txtThursday.Text = clsLanguage.getText("Thursday", "Thursday");
			txtFriday.Text = clsLanguage.getText("Friday", "Friday");
			txtSaturday.Text = clsLanguage.getText("Saturday", "Saturday");

			// Checking these buttons runs their CheckedChanged handlers. The control therefore
			// starts with the end date picker enabled and the counter, units and window pickers
			// disabled.
			txtbEndDate.Checked = true;
			txtOccursOnceAt.Checked = true;

			// Each item pairs a clsSchedules.Units value, stored as an int, with its caption.
			// OccursEveryUnits matches on that id in both directions.
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Hour, clsLanguage.getText("Hours", "Hour(s)")));
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Minute, clsLanguage.getText("Minutes", "Minute(s)")));
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Seconds, clsLanguage.getText("Seconds", "Second(s)")));
			// Index 0 is the Hour item added first, so a new control defaults to hours.
			txtOccursEveryUnits.SelectedIndex = 0;

			// Replaces the designer's fixed HH:mm with the current culture's short time pattern,
			// so all three time pickers follow the user's locale. For example, en-US shows h:mm
			// tt.
			txtOccursOnceAtTime.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
			txtStartingAt.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
			txtEndingAt.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;

		}

		public string WeekDays
		{
			get
			{
				// Appends, through Library.iif, one entry per day from Monday to Sunday: the day's
				// letter when its box is checked, a space otherwise. Monday, Wednesday and Friday
				// checked give "M W F  ".
				string strDays = "";
				strDays += Library.iif(txtMonday.Checked, "M", " ");
				strDays += Library.iif(txtTuesday.Checked, "T", " ");
				strDays += Library.iif(txtWednesday.Checked, "W", " ");
				strDays += Library.iif(txtThursday.Checked, "H", " ");
				strDays += Library.iif(txtFriday.Checked, "F", " ");
				strDays += Library.iif(txtSaturday.Checked, "S", " ");
				strDays += Library.iif(txtSunday.Checked, "U", " ");
				return strDays;

			}
			set
			{
				// A day is checked when its letter appears anywhere in value, so position and
				// spaces are ignored and every day needs its own letter. T and S already mean
				// Tuesday and Saturday, so Thursday is H and Sunday is U. A null value throws at
				// the first IndexOf.
				txtMonday.Checked = (value.IndexOf("M") >= 0);
				txtTuesday.Checked = (value.IndexOf("T") >= 0);
				txtWednesday.Checked = (value.IndexOf("W") >= 0);
				txtThursday.Checked = (value.IndexOf("H") >= 0);
				txtFriday.Checked = (value.IndexOf("F") >= 0);
				txtSaturday.Checked = (value.IndexOf("S") >= 0);
				txtSunday.Checked = (value.IndexOf("U") >= 0);
			}
		}

		public DateTime StartBoundary
		{
			get
			{
				// Drops the time of day: a picker showing 15:42 on some date returns 00:00 of that
				// date.
				return new DateTime(txtStartDate.Value.Year, txtStartDate.Value.Month, txtStartDate.Value.Day, 0, 0, 0);
			}
			set
			{
				// Resetting to now first matters when value lies outside the picker's MinDate to
				// MaxDate range. The exception is swallowed, and today's date remains instead of
				// the previous value.
				txtStartDate.Value = DateTime.Now;
				try
				{
					txtStartDate.Value = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public bool HasEndBoundary
		{
			get
			{
				return txtbEndDate.Checked;
			}
			set
			{
				// Both buttons are set as a pair, and their CheckedChanged handlers turn the end
				// date picker on or off.
				txtbEndDate.Checked = value;
				txtbNoEndDate.Checked = !value;
			}
		}

		public DateTime EndBoundary
		{
			get
			{
				// As with StartBoundary, the time part is cut to midnight.
				return new DateTime(txtEndDate.Value.Year, txtEndDate.Value.Month, txtEndDate.Value.Day, 0, 0, 0);
			}
			set
			{
				// Same fallback as StartBoundary: if value is rejected, the current date stays.
				txtEndDate.Value = DateTime.Now;
				try
				{
					txtEndDate.Value = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public bool OccursOnce
		{
			get
			{
				return txtOccursOnceAt.Checked;
			}
			set
			{
				// Sets both buttons as a pair. Their CheckedChanged handlers then enable the
				// controls of the chosen option and disable the others.
				txtOccursOnceAt.Checked = value;
				txtOccursEvery.Checked = !value;
			}
		}

		public System.DateTime OccursOnceAtTime
		{
			get
			{
				// Rebuilds the value down to whole seconds and keeps the picker's date part.
				// 14:30:05.250 comes back as 14:30:05 with DateTimeKind.Unspecified.
				return new DateTime(txtOccursOnceAtTime.Value.Year, txtOccursOnceAtTime.Value.Month, txtOccursOnceAtTime.Value.Day, txtOccursOnceAtTime.Value.Hour, txtOccursOnceAtTime.Value.Minute, txtOccursOnceAtTime.Value.Second);
			}
			set
			{
				txtOccursOnceAtTime.Value = DateTime.Now;
				try
				{
					txtOccursOnceAtTime.Value = value;
				}
				catch (Exception)
				{

				}
			}
		}

		public int OccursEveryCounter
		{
			get
			{
				// Converts the control's decimal Value to an int through Library.DB_ReadInt.
				return Library.DB_ReadInt(txtOccursEveryCounter.Value);
			}
			// Zero or negative input leaves the counter at 1. Only a positive value replaces it. A
			// saved value above the control's maximum raises the maximum, so it is kept.
			set
			{
				// This must run before either assignment below, because NumericUpDown throws when
				// Value is set above Maximum. A saved 250 against the default maximum of 100 lifts
				// the maximum to 250 first.
				txtOccursEveryCounter.Maximum = Math.Max(txtOccursEveryCounter.Maximum, value);
				txtOccursEveryCounter.Value = 1;
				if (value > 0)
				{
					txtOccursEveryCounter.Value = value;
				}
			}
		}

		/// <summary>
		/// Each list item's id is the value of its clsSchedules.Units, so it is cast straight back.
		/// </summary>
		public clsSchedules.Units OccursEveryUnits
		{
			get
			{
				return (clsSchedules.Units)((Library.ListItem)txtOccursEveryUnits.SelectedItem).id;
			}
			set
			{
				// Scans every item and selects the one whose id matches. A value with no matching
				// item leaves the current selection unchanged.
				for (int n = 0; n <= txtOccursEveryUnits.Items.Count - 1; n++)
				{
					if (((Library.ListItem)txtOccursEveryUnits.Items[n]).id == (int)value)
					{
						txtOccursEveryUnits.SelectedIndex = n;
					}
				}
			}
		}

		public System.DateTime StartingAt
		{
			get
			{
				// Same whole-second rebuild as OccursOnceAtTime. The picker shows only the time,
				// but its date part is returned as well.
				return new DateTime(txtStartingAt.Value.Year, txtStartingAt.Value.Month, txtStartingAt.Value.Day, txtStartingAt.Value.Hour, txtStartingAt.Value.Minute, txtStartingAt.Value.Second);
			}
			set
			{
				txtStartingAt.Value = DateTime.Now;
				try
				{
					txtStartingAt.Value = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public System.DateTime EndingAt
		{
			get
			{
				return new DateTime(txtEndingAt.Value.Year, txtEndingAt.Value.Month, txtEndingAt.Value.Day, txtEndingAt.Value.Hour, txtEndingAt.Value.Minute, txtEndingAt.Value.Second);
			}
			set
			{
				// Same fallback as the other setters: a rejected value leaves the current time.
				txtEndingAt.Value = DateTime.Now;
				try
				{
					txtEndingAt.Value = value;
				}
				catch (Exception)
				{
				}
			}
		}


		private void ctlScheduleWeekly_Load(object sender, System.EventArgs e)
		{

		}

		private void txtOccursOnceAt_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switches the panel to single-time mode: the once-at picker becomes editable and the
			// counter, units and window pickers are disabled.
			txtOccursOnceAtTime.Enabled = true;
			txtOccursEveryCounter.Enabled = false;
			txtOccursEveryUnits.Enabled = false;
			txtEndingAt.Enabled = false;
			txtStartingAt.Enabled = false;

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtOccursEvery_CheckedChanged(object sender, System.EventArgs e)
		{
			// The reverse of the handler above: enables the interval counter, units and start/end
			// pickers, and disables the single-time picker.
			txtOccursOnceAtTime.Enabled = false;
			txtOccursEveryCounter.Enabled = true;
			txtOccursEveryUnits.Enabled = true;
			txtEndingAt.Enabled = true;
			txtStartingAt.Enabled = true;

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtOccursOnceAtTime_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtOccursEveryCounter_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtOccursEveryUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtStartingAt_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtEndingAt_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtbEndDate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the end date picker; txtbNoEndDate_CheckedChanged disables it again.
			txtEndDate.Enabled = true;

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtbNoEndDate_CheckedChanged(object sender, System.EventArgs e)
		{
			txtEndDate.Enabled = false;

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		/// <summary>
		/// The seven day handlers only forward the change. WeekDays reads the check boxes directly,
		/// so nothing else needs updating here.
		/// </summary>
		private void txtMonday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtTuesday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtWednesday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtThursday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtFriday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtSaturday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtSunday_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}

}
