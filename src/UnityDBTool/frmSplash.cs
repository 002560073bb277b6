/*
 * Shows a modal splash screen while a background thread queries the available SQL servers into
 * global.oTableSQLServers. A second thread advances the progress bar once a second during the
 * query. Both threads change the bar and close the form through Invoke, so the controls are only
 * touched on the UI thread. When the query returns, the ticker is aborted, the bar is stepped to
 * full, and the form closes, which ends View.
 */
namespace UnityDBTool
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Splash screen class.
    /// </summary>
    public partial class frmSplash : Form
    {
        private Thread oThread, oThreadProgressBar;
        private delegate void UIThreadCallback();

        public frmSplash()
        {
            this.InitializeComponent();
            System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.lblVersion.Text = clsLanguage.getText("Version", "Version") + ": " + version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;
            this.lblMessageWait.Text = clsLanguage.getText("Wait_Application_Loading", "Please, wait while the application is loading...");
            this.lblTitle.Text = clsLanguage.getText("Backup_Restore", "Unity Backup/Restore Utility");
        }

        public void View()
        {
            // ShowDialog blocks the caller until CloseWindow closes the form.
            this.ShowDialog();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            // Two threads start here. One looks for servers and then closes the form; the other
            // advances the progress bar every second while waiting. The ticker starts first,
            // since startLoad stops it.
            this.oThreadProgressBar = new Thread(new ThreadStart(this.startProgress));
            this.oThreadProgressBar.Start();

            this.oThread = new Thread(new ThreadStart(this.startLoad));
            this.oThread.Start();

        }

        private void startLoad()
        {
            try
            {
                // If the query throws, oTableSQLServers keeps whatever value it had before.
                global.oTableSQLServers = DataBaseSQL.getAvailableServers();

            }
            catch (Exception) { }

            // Stopping the ticker first keeps two threads from stepping the bar at the same time.
            this.oThreadProgressBar.Abort();
            // Starting from 6, this takes four half-second steps, about two seconds. The loop ends
            // when the bar reaches 10, and it does not run at all if the bar is already full.
            while (ctlProgresBar.Value < 10)
            {
                addProgressValue();
                System.Threading.Thread.Sleep(500);
            }
            // The full bar stays visible for one second before the form closes.
            System.Threading.Thread.Sleep(1000);

            CloseWindow();
        }

        private void startProgress()
        {
            while (true)
            {
                System.Threading.Thread.Sleep(1000);
                addProgressValue();
            }

        }
        private void addProgressValue()
        {
            if (this.InvokeRequired == true)
            {
                UIThreadCallback d = new UIThreadCallback(addProgressValue);
                // Invoke blocks until the UI thread has run the same method, where InvokeRequired
                // is false.
                this.Invoke(d, new object[] { });
            }
            else
            {
                // The bar wraps to 1 instead of 0, so while the query runs the bar keeps cycling
                // from 1 to 10.
                if (ctlProgresBar.Value == 10)
                {
                    ctlProgresBar.Value = 1;
                }
                else
                {
                    ctlProgresBar.Value = ctlProgresBar.Value + 1;
                }
            }
        }
        private void CloseWindow()
        {
            if (this.InvokeRequired == true)
            {
                UIThreadCallback d = new UIThreadCallback(CloseWindow);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.Close();
            }
        }
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
