/*
 * Lets the user pick a single date and time from two pickers. StartBoundary reads the date part
 * from one picker and the time of day from the other, and setting it fills both. A change in
 * either picker is passed on as this control's ValueChanged event.
 */
namespace UnityDBTool
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ctlScheduleOneTime : UserControl
    {
        private IContainer components;
        private Label lblDate;
        private Label lblTime;
        private DateTimePicker txtDate;
        private DateTimePicker txtTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDate = new Label();
            this.lblTime = new Label();
            this.txtDate = new DateTimePicker();
            this.txtTime = new DateTimePicker();
            base.SuspendLayout();
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(-3, 7);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(30, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date";
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(154, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(30, 13);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "Time";
            this.txtDate.Format = DateTimePickerFormat.Short;
            this.txtDate.Location = new Point(33, 3);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new Size(86, 20);
            this.txtDate.TabIndex = 2;
            this.txtDate.ValueChanged += new EventHandler(this.txtDate_ValueChanged);
            this.txtTime.CustomFormat = "hh:mm tt";
            this.txtTime.Format = DateTimePickerFormat.Custom;
            this.txtTime.Location = new Point(190, 3);
            this.txtTime.Name = "txtTime";
            this.txtTime.ShowUpDown = true;
            this.txtTime.Size = new Size(80, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.ValueChanged += new EventHandler(this.txtTime_ValueChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.txtTime);
            base.Controls.Add(this.txtDate);
            base.Controls.Add(this.lblTime);
            base.Controls.Add(this.lblDate);
            base.Name = "ctlScheduleOneTime";
            base.Size = new Size(391, 154);
            base.Load += new EventHandler(this.ctlScheduleOneTime_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ctlScheduleOneTime()
        {
            this.InitializeComponent();
            this.lblDate.Text = clsLanguage.getText("Date", "Date");
            this.lblTime.Text = clsLanguage.getText("Time", "Time");
            // Replaces the designer's fixed 12-hour format with the current culture's short time
            // pattern.
            this.txtTime.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
        }

        public DateTime StartBoundary
        {
            get
            {
                // The year, month and day come from txtDate and the hour, minute and second from
                // txtTime, so milliseconds are dropped.
                return new DateTime(this.txtDate.Value.Year, this.txtDate.Value.Month, this.txtDate.Value.Day, this.txtTime.Value.Hour, this.txtTime.Value.Minute, this.txtTime.Value.Second);
            }
            set
            {
                // Both pickers are reset to now first, so if the new value is outside a picker's
                // allowed range and the assignment throws, the pickers keep the current time.
                this.txtDate.Value = DateTime.Now;
                this.txtTime.Value = DateTime.Now;
                try
                {
                    this.txtDate.Value = value;
                    this.txtTime.Value = value;
                }
                catch (Exception)
                {
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Both picker handlers raise ValueChanged with this control as the sender.
        /// </summary>
        private void txtDate_ValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void txtTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void ctlScheduleOneTime_Load(object sender, EventArgs e)
        {
        }
    }
}
