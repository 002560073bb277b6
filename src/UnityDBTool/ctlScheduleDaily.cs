using System;
using System.Globalization;
using System.Windows.Forms;

namespace UnityDBTool
{
    public partial class ctlScheduleDaily : UserControl
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public ctlScheduleDaily()
        {
            InitializeComponent();

            // These replace the designer's fixed English captions, so any caption changed in the
            // designer is overwritten here at run time.
            lblOccursEvery.Text = clsLanguage.getText("Recurs_Every", "Recurs every");
            lblDays.Text = clsLanguage.getText("Days", "Day(s)");
            lblDailyFrequency.Text = clsLanguage.getText("Daily_Frequency", "Daily frequency");
            txtOccursOnceAt.Text = clsLanguage.getText("Occurs_Once_At", "Occurs once at");
            txtOccursEvery.Text = clsLanguage.getText("Occurs_Every", "Occurs every");
            lblStartingAt.Text = clsLanguage.getText("Starting_At", "Starting at");
            lblEndingAt.Text = clsLanguage.getText("Ending_At", "Ending at");
            txtDuration.Text = clsLanguage.getText("Duration", "Duration");
            lblStartDate.Text = clsLanguage.getText("Start_Date", "Start date");
            txtbEndDate.Text = clsLanguage.getText("End_Date", "End date");
            txtbNoEndDate.Text = clsLanguage.getText("No_End_Date", "No end date");

            // Setting Checked here already runs the CheckedChanged handlers, which set which
            // pickers are enabled; nothing is subscribed to ValueChanged yet, so no outside
            // notification goes out.
            txtbEndDate.Checked = true;
            txtOccursOnceAt.Checked = true;

            // Each item carries the numeric value of clsSchedules.Units, which OccursEveryUnits
            // casts back, so the order of the items does not matter to the getter.
            txtOccursEveryUnits.Items.Add(new Library.ListItem((Int32)clsSchedules.Units.Hour, clsLanguage.getText("Hours", "Hour(s)")));
            txtOccursEveryUnits.Items.Add(new Library.ListItem((Int32)clsSchedules.Units.Minute, clsLanguage.getText("Minutes", "Minute(s)")));
            txtOccursEveryUnits.Items.Add(new Library.ListItem((Int32)clsSchedules.Units.Seconds, clsLanguage.getText("Seconds", "Second(s)")));
            // Index 0 is Hours, so that is the default unit, and OccursEveryUnits always finds a
            // selected item after construction.
            txtOccursEveryUnits.SelectedIndex = 0;

            // This overrides the designer's "HH:mm" with the current culture's short time pattern,
            // so a 12-hour culture shows AM/PM.
            txtOccursOnceAtTime.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
            txtStartingAt.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
            txtEndingAt.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
        } // Constructor de la clase


        /// <summary>
        /// Obtiene el tiempo en que debe repetirse la tarea
        /// </summary>
        public Int16 RecurEvery
        {
            // txtRecursEvery has Minimum 1 and the default Maximum of 100, so the value read here
            // stays within 1 to 100.
            get { return Library.DB_ReadShort(txtRecursEvery.Value); }
            set
            {
                // The control is first reset to 1, so an assignment that throws because the value
                // falls outside Minimum and Maximum leaves 1 rather than the previous value. For
                // example, 0 or 500 both end up as 1.
                txtRecursEvery.Value = 1;
                try { txtRecursEvery.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Obtiene la fecha de inicio
        /// </summary>
        public DateTime StartBoundary
        {
            get
            {
                // The time of day is dropped, so a pick of 3 March at 14:35 returns 3 March at
                // 00:00.
                return new DateTime(txtStartDate.Value.Year, txtStartDate.Value.Month, txtStartDate.Value.Day, 0, 0, 0);
            }
            set
            {
                // The control is first set to now, so a value outside the picker's MinDate and
                // MaxDate, which makes the assignment throw, leaves today's date instead of the
                // old one.
                txtStartDate.Value = System.DateTime.Now;
                try { txtStartDate.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Obtiene una variable booleana que determina si la tarea tiene restricción por fecha
        /// </summary>
        public Boolean HasEndBoundary
        {
            get
            {
                return txtbEndDate.Checked;
            }
            set
            {
                // Both radio buttons are set explicitly so that the pair always agrees with the
                // value passed, whichever one was checked before.
                txtbEndDate.Checked = value;
                txtbNoEndDate.Checked = !(value);
            }
        }


        /// <summary>
        /// Obtiene la fecha de fin de la tarea
        /// </summary>
        public DateTime EndBoundary
        {
            get
            {
                // The time of day is dropped, just as in StartBoundary; the end is midnight at the
                // start of the chosen day.
                return new DateTime(txtEndDate.Value.Year, txtEndDate.Value.Month, txtEndDate.Value.Day, 0, 0, 0);
            }
            set
            {
                // The control is first set to now, so an out-of-range value leaves today's date.
                txtEndDate.Value = System.DateTime.Now;
                try { txtEndDate.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Obtiene una variable booleana que determina si la tarea se occure una sola vez
        /// </summary>
        public Boolean OccursOnce
        {
            get
            {
                return txtOccursOnceAt.Checked;
            }
            set
            {
                // Both radio buttons are set so the once and every modes never show as checked
                // together.
                txtOccursOnceAt.Checked = value;
                txtOccursEvery.Checked = !(value);
            }
        }


        /// <summary>
        /// Obtiene la hora en que debe ejecutarse la tarea
        /// </summary>
        public DateTime OccursOnceAtTime
        {
            get
            {
                // The date and time are rebuilt down to whole seconds, so milliseconds are
                // discarded; 10:15:30.750 comes back as 10:15:30.
                return new DateTime(txtOccursOnceAtTime.Value.Year, txtOccursOnceAtTime.Value.Month, txtOccursOnceAtTime.Value.Day, txtOccursOnceAtTime.Value.Hour, txtOccursOnceAtTime.Value.Minute, txtOccursOnceAtTime.Value.Second);
            }
            set
            {
                // The control is first set to now, so a value the picker rejects leaves the
                // current time.
                txtOccursOnceAtTime.Value = System.DateTime.Now;
                try { txtOccursOnceAtTime.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Obtiene el valor de las veces que ocurre la tarea en el intervalo elegido
        /// </summary>
        public Int32 OccursEveryCounter
        {
            get { return Library.DB_ReadInt(txtOccursEveryCounter.Value); }
            set
            {
                // The control is first reset to 1, so zero or a negative value leaves 1. A saved
                // value above the control's maximum raises the maximum, so it is kept.
                txtOccursEveryCounter.Maximum = Math.Max(txtOccursEveryCounter.Maximum, value);
                txtOccursEveryCounter.Value = 1;
                if (value > 0) { txtOccursEveryCounter.Value = value; }
            }
        }


        /// <summary>
        /// Obtiene un clsSchedules.Units con el intervalo de repetición de una tarea
        /// </summary>
        public clsSchedules.Units OccursEveryUnits
        {
            get
            {
                return (clsSchedules.Units)((Library.ListItem)(txtOccursEveryUnits.SelectedItem)).id;
            }
            set
            {
                // A value with no matching item leaves the current selection unchanged.
                for (Int32 i = 0; i < txtOccursEveryUnits.Items.Count; i++)
                {
                    if (((Library.ListItem)(txtOccursEveryUnits.Items[i])).id == (Int32)value)
                    {
                        txtOccursEveryUnits.SelectedIndex = i;
                    }
                }
            }
        }


        /// <summary>
        /// Obtiene la hora en la que inicia la tarea
        /// </summary>
        public DateTime StartingAt
        {
            get
            {
                // Milliseconds are discarded here, just as in OccursOnceAtTime.
                return new DateTime(txtStartingAt.Value.Year, txtStartingAt.Value.Month, txtStartingAt.Value.Day, txtStartingAt.Value.Hour, txtStartingAt.Value.Minute, txtStartingAt.Value.Second);
            }
            set
            {
                // The control is first set to now, so a rejected value leaves the current time.
                txtStartingAt.Value = System.DateTime.Now;
                try { txtStartingAt.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Obtiene la hora en la que finaliza la tarea
        /// </summary>
        public DateTime EndingAt
        {
            get
            {
                // Milliseconds are discarded. No check keeps this time after StartingAt.
                return new DateTime(txtEndingAt.Value.Year, txtEndingAt.Value.Month, txtEndingAt.Value.Day, txtEndingAt.Value.Hour, txtEndingAt.Value.Minute, txtEndingAt.Value.Second);
            }
            set
            {
                // The control is first set to now, so a rejected value leaves the current time.
                txtEndingAt.Value = System.DateTime.Now;
                try { txtEndingAt.Value = value; }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Determina cuando se ha cambiado alguna propiedad del ctl
        /// </summary>
        public event EventHandler ValueChanged;


        /// <summary>
        /// Evento que salta cuando se cambia la fecha de inicio
        /// </summary>
        private void txtStartDate_ValueChanged(object sender, EventArgs e)
        {
            // The event is raised with this control as the sender, so subscribers see
            // ctlScheduleDaily and not the inner picker; every editor below follows the same
            // pattern.
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia la fecha de inicio


        /// <summary>
        /// Evento que salta cuando se cambia la fecha de fin
        /// </summary>
        private void txtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia la fecha de fin


        /// <summary>
        /// Evento que salta cuando se cambia un radioButton para elegir si el trabajo tendrá una fecha de fin
        /// </summary>
        private void txtbEndDate_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, and this handler enables the
            // end date picker in either case.
            txtEndDate.Enabled = true;
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia un radioButton para elegir si el trabajo tendrá una fecha de fin


        /// <summary>
        /// Evento que salta cuando se cambia un radioButton para elegir si el trabajo no tendrá una fecha de fin
        /// </summary>
        private void txtbNoEndDate_CheckedChanged(object sender, EventArgs e)
        {
            // This handler disables the end date picker whenever the radio button's state changes,
            // whether it is being checked or unchecked.
            txtEndDate.Enabled = false;
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia un radioButton para elegir si el trabajo no tendrá una fecha de fin


        /// <summary>
        /// Evento que salta cuando se cambia un radioButton para elegir si el trabajo tendrá una sola fecha de ocurrencia
        /// </summary>
        private void txtOccursOnceAt_CheckedChanged(object sender, EventArgs e)
        {
            // In once mode only the single time picker is editable, and the interval and window
            // controls are disabled.
            txtOccursOnceAtTime.Enabled = true;
            txtOccursEveryCounter.Enabled = false;
            txtOccursEveryUnits.Enabled = false;
            txtEndingAt.Enabled = false;
            txtStartingAt.Enabled = false;
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia un radioButton para elegir si el trabajo tendrá una sola fecha de ocurrencia


        /// <summary>
        /// Evento que salta cuando se cambia la fecha en la que debe ejecutarse la tarea
        /// </summary>
        private void txtOccursOnceAtTime_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia la fecha en la que debe ejecutarse la tarea


        /// <summary>
        /// Evento que salta cuando se cambia un radioButton para elegir si el trabajo ocurrrirá más de una vez
        /// </summary>
        private void txtOccursEvery_CheckedChanged(object sender, EventArgs e)
        {
            // In repeating mode the interval count, its unit and the start and end times of the
            // window are editable, and the single time picker is disabled.
            txtOccursOnceAtTime.Enabled = false;
            txtOccursEveryCounter.Enabled = true;
            txtOccursEveryUnits.Enabled = true;
            txtEndingAt.Enabled = true;
            txtStartingAt.Enabled = true;
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia un radioButton para elegir si el trabajo ocurrrirá más de una vez


        /// <summary>
        /// Evento que salta cuando se cambia el tiempo en que se debe reptir el trabajo
        /// </summary>
        private void txtOccursEveryCounter_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia el tiempo en que se debe reptir el trabajo


        /// <summary>
        /// Evento que salta cuando se cambia el tiempo de repetición de la tarea
        /// </summary>
        private void txtOccursEveryUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia el tiempo de repetición de la tarea


        /// <summary>
        /// Evento que salta  cuando se cambia la hora de incio de la tarea
        /// </summary>
        private void txtStartingAt_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta  cuando se cambia la hora de incio de la tarea


        /// <summary>
        /// Evento que salta cuando se cambia la hora de finalización de la tarea
        /// </summary>
        private void txtEndingAt_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia la hora de finalización de la tarea


        /// <summary>
        /// Evento que salta cuando se cambia la cantidad de intervalos del patrón de repetición del trabajo
        /// </summary>
        private void txtRecursEvery_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) { ValueChanged(this, e); }
        } // Evento que salta cuando se cambia la cantidad de intervalos del patrón de repetición del trabajo


        /// <summary>
        /// This handler is wired in InitializeComponent, so removing it also requires removing that
        /// subscription.
        /// </summary>
        private void txtDuration_Enter(object sender, EventArgs e)
        {

        } // void txtDuration_Enter(object sender, EventArgs e)

        /// <summary>
        /// This handler is wired in InitializeComponent, so removing it also requires removing that
        /// subscription.
        /// </summary>
        private void ctlScheduleDaily_Load(object sender, EventArgs e)
        {

        } // void ctlScheduleDaily_Load(object sender, EventArgs e)

    } // public partial class ctlScheduleDaily : UserControl
} // namespace UnityDBTool
