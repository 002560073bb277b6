/*
 * A user control that edits a monthly schedule: the day of the month, either a single run time or
 * a repeating interval between two times, and a start date with an optional end date. The
 * constructor localizes the captions through clsLanguage.getText, which takes a key and a default,
 * then sets defaults and fills the unit list. Properties map each schedule field to and from a
 * child control. Every child change raises ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace UnityDBTool {
	public partial class ctlScheduleMonthly : UserControl
	{
		public ctlScheduleMonthly()
		{
			InitializeComponent();
			lblOccursDay.Text = clsLanguage.getText("Occurs_day", "Occurs day");
			lblDailyFrequency.Text = clsLanguage.getText("Daily_Frequency", "Daily frequency");
			txtOccursOnceAt.Text = clsLanguage.getText("Occurs_Once_At", "Occurs once at");
			txtOccursEvery.Text = clsLanguage.getText("Occurs_Every", "Occurs every");
			lblStartingAt.Text = clsLanguage.getText("Starting_At", "Starting at");
			lblEndingAt.Text = clsLanguage.getText("Ending_At", "Ending at");
			txtDuration.Text = clsLanguage.getText("Duration", "Duration");
			lblStartDate.Text = clsLanguage.getText("Start_Date", "Start date");
			txtbEndDate.Text = clsLanguage.getText("End_Date", "End date");
			txtbNoEndDate.Text = clsLanguage.getText("No_End_Date", "No end date");

			// Checking these radios runs their CheckedChanged handlers, which set the enabled
			// state of the dependent inputs. ValueChanged cannot have subscribers yet.
			txtbEndDate.Checked = true;
			txtOccursOnceAt.Checked = true;
			// Each unit is stored as a ListItem holding the enum cast to int, and OccursEveryUnits
			// maps it back through id.
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Hour, clsLanguage.getText("Hours", "Hour(s)")));
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Minute, clsLanguage.getText("Minutes", "Minute(s)")));
			txtOccursEveryUnits.Items.Add(new Library.ListItem((int)clsSchedules.Units.Seconds, clsLanguage.getText("Seconds", "Second(s)")));
			txtOccursEveryUnits.SelectedIndex=0;
			// Replaces the designer's HH:mm with the current culture's short time pattern.
			txtOccursOnceAtTime.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
			txtStartingAt.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
			txtEndingAt.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
		}

		/// <summary>
		/// The picker holds a decimal limited to 1..31, and the setter passes the value straight to
		/// it.
		/// </summary>
		public int OccursDay {
			get { return Library.DB_ReadInt(txtOccurDay.Value); }
			set { txtOccurDay.Value=value;}
		}
		public DateTime StartBoundary{
			// Drops the time of day, so the boundary is always midnight.
			get { return new DateTime(txtStartDate.Value.Year, txtStartDate.Value.Month, txtStartDate.Value.Day, 0, 0, 0); }
			// Sets the picker to now before trying the new value, so a value the picker rejects
			// leaves today instead of the previous date.
			set { txtStartDate.Value = DateTime.Now; try { txtStartDate.Value = value; } catch (Exception) { } }
		}
		public bool HasEndBoundary{
			get { return txtbEndDate.Checked;}
			// Sets both radios, so the pair always agrees.
			set { txtbEndDate.Checked=value; txtbNoEndDate.Checked=!value;}
		}
		public DateTime EndBoundary{
			get { return new DateTime(txtEndDate.Value.Year, txtEndDate.Value.Month, txtEndDate.Value.Day, 0, 0, 0); }
			set { txtEndDate.Value = DateTime.Now; try { txtEndDate.Value = value; } catch (Exception) { } }
		}
		public bool OccursOnce {
			get { return txtOccursOnceAt.Checked; }
			set { txtOccursOnceAt.Checked=value; txtOccursEvery.Checked=!value; }
		}
		public DateTime OccursOnceAtTime{
			// Copies to whole seconds, dropping milliseconds.
			get { return new DateTime(txtOccursOnceAtTime.Value.Year, txtOccursOnceAtTime.Value.Month, txtOccursOnceAtTime.Value.Day, txtOccursOnceAtTime.Value.Hour, txtOccursOnceAtTime.Value.Minute, txtOccursOnceAtTime.Value.Second); }
			set { txtOccursOnceAtTime.Value = DateTime.Now; try { txtOccursOnceAtTime.Value = value; } catch (Exception) { } }
		}
		/// <summary>
		/// The setter resets the value to 1 and applies only positive values. For example, 0 or -5
		/// leaves 1, while 500 with a maximum of 100 raises the maximum to 500 and shows 500.
		/// </summary>
		public int OccursEveryCounter {
			get { return Library.DB_ReadInt(txtOccursEveryCounter.Value); }
			// A saved value above the control's maximum raises the maximum, so it is kept.
			set { txtOccursEveryCounter.Maximum=Math.Max(txtOccursEveryCounter.Maximum, value); txtOccursEveryCounter.Value=1; if (value>0) txtOccursEveryCounter.Value=value;}
		}
		public clsSchedules.Units OccursEveryUnits {
			get {
				// The constructor selects index 0, so an item is selected unless it is cleared
				// later.
				return (clsSchedules.Units)((Library.ListItem)txtOccursEveryUnits.SelectedItem).id;
			}
			set{
				// If no item matches, the selection stays unchanged. If ids repeat, the last match
				// wins.
				for (int i=0; i<txtOccursEveryUnits.Items.Count; i++)
					if (((Library.ListItem)txtOccursEveryUnits.Items[i]).id == (int)value) txtOccursEveryUnits.SelectedIndex=i;
			}
		}
		public DateTime StartingAt {
			get { return new DateTime(txtStartingAt.Value.Year, txtStartingAt.Value.Month, txtStartingAt.Value.Day, txtStartingAt.Value.Hour, txtStartingAt.Value.Minute, txtStartingAt.Value.Second); }
			set { txtStartingAt.Value  = DateTime.Now; try {txtStartingAt.Value=value;} catch(Exception){}}
		}
		public DateTime EndingAt {
			get { return new DateTime(txtEndingAt.Value.Year, txtEndingAt.Value.Month, txtEndingAt.Value.Day, txtEndingAt.Value.Hour, txtEndingAt.Value.Minute, txtEndingAt.Value.Second); }
			set { txtEndingAt.Value = DateTime.Now; try { txtEndingAt.Value = value; } catch (Exception) { } }
		}

		/// <summary>
		/// Raised with this control as sender for any edit in a child control, including changes
		/// made through the property setters.
		/// </summary>
		public event EventHandler ValueChanged;

		private void txtOccurDay_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		/// <summary>
		/// Once mode: enables only the single time picker and disables the interval and its start
		/// and end times.
		/// </summary>
		private void txtOccursOnceAt_CheckedChanged(object sender, EventArgs e) {
			txtOccursOnceAtTime.Enabled=true;
			txtOccursEveryCounter.Enabled=false;
			txtOccursEveryUnits.Enabled=false;
			txtEndingAt.Enabled=false;
			txtStartingAt.Enabled=false;
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		/// <summary>
		/// Interval mode: the reverse of once mode.
		/// </summary>
		private void txtOccursEvery_CheckedChanged(object sender, EventArgs e) {
			txtOccursOnceAtTime.Enabled=false;
			txtOccursEveryCounter.Enabled=true;
			txtOccursEveryUnits.Enabled=true;
			txtEndingAt.Enabled=true;
			txtStartingAt.Enabled=true;
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtOccursOnceAtTime_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtOccursEveryCounter_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtOccursEveryUnits_SelectedIndexChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtStartingAt_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtEndingAt_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
		private void txtStartDate_ValueChanged(object sender, EventArgs e) {
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		/// <summary>
		/// The end date picker is editable only while "End date" is chosen.
		/// </summary>
		private void txtbEndDate_CheckedChanged(object sender, EventArgs e) {
			txtEndDate.Enabled=true;
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void txtbNoEndDate_CheckedChanged(object sender, EventArgs e) {
			txtEndDate.Enabled=false;
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		
	}
}
