/*
 * Shows one window of progress for a whole chain of updates, driven by the static
 * CommunicationEvents. Their signals come on remoting threads, and each is marshaled to the form's
 * thread with BeginInvoke. Subscriptions last from construction until OnFormClosed. A canceled or
 * failed update leaves the form open with its error and Close enabled, and AppRestarting closes
 * it.
 */
using System;
using System.Windows.Forms;
using CustomUpdater.Communications;

namespace SharedUpdater
{
    public partial class SharedUpdaterForm : Form
    {
        #region Constructor

        public SharedUpdaterForm(int updateCount)
        {
            InitializeComponent();

            mUpdateCount = updateCount;

            // Signals may arrive before the form is shown.
            CreateHandle();
            // The handle exists from here on, so BeginInvoke in the handlers does not throw even
            // when a signal comes before Application.Run shows the form.
            CommunicationEvents.UpdateStarted += communicationEvents_UpdateStarted;
            CommunicationEvents.Progress += communicationEvents_Progress;
            CommunicationEvents.UpdateFinished += communicationEvents_UpdateFinished;
            CommunicationEvents.AppRestarting += communicationEvents_AppRestarting;
        }

        #endregion

        #region OnFormClosed

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The events are static: without this, they would keep the closed form alive, and
            // later signals would BeginInvoke on a disposed form.
            CommunicationEvents.UpdateStarted -= communicationEvents_UpdateStarted;
            CommunicationEvents.Progress -= communicationEvents_Progress;
            CommunicationEvents.UpdateFinished -= communicationEvents_UpdateFinished;
            CommunicationEvents.AppRestarting -= communicationEvents_AppRestarting;

            base.OnFormClosed(e);
        }

        #endregion

        #region CommunicationEvents callbacks

        // The signals arrive on remoting threads: each is handled on the form's own thread.

        void communicationEvents_UpdateStarted(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                // Starts at zero, so the first update shows as 1 of N.
                mCurrentUpdate++;
                lblStatus.Text = string.Format("Installing update {0} of {1}", mCurrentUpdate, mUpdateCount);
                prgProgress.Value = 0;
            }));
        }

        void communicationEvents_Progress(object sender, UpdateProgressEventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                // Maximum goes first so that the new Value is in range: from a bar at 5 of 5, a
                // report of 8 of 10 would throw if Value were set first.
                prgProgress.Maximum = e.ProgressMaximum;
                prgProgress.Value = e.ProgressValue;
            }));
        }

        void communicationEvents_UpdateFinished(object sender, UpdateFinishedEventArgs e)
        {
            if (e.Result == UpdateResult.Success)
            {
                return;
            }
            BeginInvoke(new MethodInvoker(() =>
            {
                lblStatus.Text = e.Result == UpdateResult.Canceled ? "The update was canceled." : "The update failed.";
                lblError.Text = e.Error == null ? string.Empty : e.Error.Message;
                btnClose.Enabled = true;
            }));
        }

        void communicationEvents_AppRestarting(object sender, EventArgs e)
        {
            // The chain is over.
            BeginInvoke(new MethodInvoker(Close));
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Private member vars

        private int mUpdateCount;
        private int mCurrentUpdate;

        #endregion
    }
}
