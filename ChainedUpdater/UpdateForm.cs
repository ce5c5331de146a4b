/*
 * Runs a chain of updates through the update controller. The constructor starts an asynchronous
 * check from Program.Version. The check handler collects a sequence of updates, each found from
 * the version of the one before. The updates are then downloaded one at a time: beginDownload
 * starts each download, and the download-completed handler moves on to the next. When all are
 * downloaded, the apply button copies the shared updater to the temp folder, starts it and applies
 * the first update. The form only hides itself on close until enableClose sets mCanClose after a
 * final outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Kjs.AppLife.Update.Controller;
using Kjs.AppLife.Update;

namespace ChainedUpdater
{
    public partial class UpdateForm : Form
    {
        #region Constructor, destructor

        public UpdateForm()
        {
            InitializeComponent();

            // The version is set before the check starts, so the check is made against the running
            // program's version.
            mStartingVersion = Program.Version;
            updateController.Version = mStartingVersion;
            updateController.CheckForUpdateAsync();
        }

        #endregion

        #region OnClosing, OnClosed

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // We only allow the user to close the form when we show that they can, at the end of the update process.
            // Until then, we'll just hide the form.
            if (!mCanClose)
            {
                // Cancelling the close keeps the form and its controller alive so the background
                // check or download can go on while the window is hidden.
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Disposing here also disposes the components container, which owns the update
            // controller.
            Dispose();
        }

        #endregion

        #region updateController event callbacks

        void updateController_CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Each pass takes the first available update and moves the controller's Version to
                // it, so the next pass looks for the update after that one. An update whose
                // CustomData is exactly "stop" is kept but ends the chain.
                mFoundUpdates = new List<UpdateInformation>();
                List<string> historical = new List<string>();
                bool stop = false;
                while (!stop && updateController.AvailableUpdates != null && updateController.AvailableUpdates.Count > 0)
                {
                    UpdateInformation update = updateController.AvailableUpdates[0];
                    mFoundUpdates.Add(update);
                    historical.Add(update.HistoricalSummary);
                    updateController.Version = update.Version;
                    if (string.Compare(update.CustomData, "stop") == 0)
                    {
                        stop = true;
                    }
                }

                // On success this only changes the indicator; the form does not become closable
                // yet when updates were found.
                showCheckForUpdateComplete(true, null);

                // Make sure to show the found updates.
                if (mFoundUpdates.Count > 0)
                {
                    pnlUpdateFound.Visible = true;
                    // The version label shows the last update in the chain, which is the version
                    // the user ends up on.
                    lblLastFoundVersion.Text = mFoundUpdates[mFoundUpdates.Count - 1].Version.ToString();

                    StringBuilder details = new StringBuilder();

                    UpdateInformation update = mFoundUpdates[mFoundUpdates.Count - 1];
                    details.AppendFormat("Update to version {0}, published {1:d}", update.Version, update.PostedDate);

                    // Summaries are appended from last to first, so the newest release notes
                    // appear first under the heading line.
                    for (int i = historical.Count - 1; i >= 0; i--)
                    {
                        details.AppendLine();
                        details.AppendLine();
                        details.Append(historical[i]);
                    }

                    txtUpdateDetails.Text = details.ToString();
                    pnlUpdateDetails.Visible = true;

                    // Init total data.
                    mTotalDownloadSize = 0;
                    mTotalDownloaded = 0;
                    foreach (UpdateInformation u in mFoundUpdates)
                    {
                        mTotalDownloadSize += u.FileSize;
                    }
                    // Progress bars count in kilobytes so that byte totals fit into int. For
                    // example, updates of 2,097,152 and 3,145,728 bytes give a Maximum of 5120.
                    prgTotal.Maximum = (int)(mTotalDownloadSize / 1024);

                    // Start download.
                    beginDownload(0);
                }
                else
                {
                    pnlNoUpdate.Visible = true;

                    // Allow form to be closed.
                    enableClose();
                }
            }
            else
            {
                showCheckForUpdateComplete(false, e.Error.Message);
            }
        }

        void updateController_DownloadUpdateProgressChanged(object sender, DownloadUpdateProgressChangedEventArgs e)
        {
            prgFile.Value = (int)(e.DownloadedBytes / 1024);
            // Overall progress is the bytes of finished updates plus the current file's bytes.
            // Continuing the example, with the first update done and 1,048,576 bytes of the second
            // downloaded, this gives 3072.
            prgTotal.Value = (int)((mTotalDownloaded + e.DownloadedBytes) / 1024);
        }

        void updateController_DownloadUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // The full FileSize is added instead of the last progress value, so the total
                // stays exact even if progress reports stopped short.
                mTotalDownloaded += mFoundUpdates[mCurrentDownloadIndex].FileSize;
                prgFile.Value = prgFile.Maximum;
                prgTotal.Value = (int)(mTotalDownloaded / 1024);

                // Done with updates, or do we start the next one?
                if (mCurrentDownloadIndex < mFoundUpdates.Count - 1)
                {
                    // Downloads run strictly one after another; the next one starts only from this
                    // completion handler.
                    beginDownload(mCurrentDownloadIndex + 1);
                }
                else
                {
                    showDownloadUpdateComplete(true, null);
                    pnlApplyUpdate.Visible = true;
                }
            }
            else
            {
                // A failed download stops the chain, and the form becomes closable through
                // showDownloadUpdateComplete.
                showDownloadUpdateComplete(false, e.Error.Message);
            }
        }

        #endregion

        #region Private impl

        private void beginDownload(int updateIndex)
        {
            mCurrentDownloadIndex = updateIndex;

            prgFile.Value = 0;
            // The file bar is reset before its Maximum changes, so a value left over from a larger
            // previous file is not kept.
            prgFile.Maximum = (int) (mFoundUpdates[mCurrentDownloadIndex].FileSize / 1024);

            // CurrentUpdate must be set before DownloadUpdateAsync, because the download acts on
            // the controller's current update.
            updateController.CurrentUpdate = mFoundUpdates[mCurrentDownloadIndex];
            updateController.DownloadUpdateAsync();
        }

        private void showCheckForUpdateComplete(bool success, string errorText)
        {
            // Setting the form's regular font takes the bold off the step label, marking the step
            // as finished.
            lblCheckingForUpdate.Font = Font;
            if (success)
            {
                picCheckingForUpdate.Image = Properties.Resources.CompleteIndicator;
            }
            else
            {
                picCheckingForUpdate.Image = Properties.Resources.ErrorIndicator;
                pnlCheckForUpdateError.Visible = true;
                lblCheckForUpdateError.Text = errorText;

                // Allow form to be closed.
                enableClose();
            }
        }

        private void showDownloadUpdateComplete(bool success, string errorText)
        {
            lblDownloadingUpdate.Font = Font;
            if (success)
            {
                picDownloadingUpdate.Image = Properties.Resources.CompleteIndicator;
            }
            else
            {
                picDownloadingUpdate.Image = Properties.Resources.ErrorIndicator;
                pnlDownloadUpdateError.Visible = true;
                lblDownloadUpdateError.Text = errorText;

                // Allow form to be closed.
                enableClose();
            }
        }

        private void enableClose()
        {
            mCanClose = true;
            // The Hide button becomes a real Close once OnClosing stops cancelling.
            btnClose.Text = "Close";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // First, we must move the shared updater executable and the custom updater assembly to a different
            // location, because they are part of the app we are going to replace.
            // We'll put them in a temp directory, and then start the shared updater from there.
            string targetDir = Path.GetTempPath();
            // Copies overwrite any earlier copies left in the temp folder.
            string currentDir = Application.StartupPath;
            File.Copy(Path.Combine(currentDir, "SharedUpdater.exe"), Path.Combine(targetDir, "SharedUpdater.exe"), true);
            File.Copy(Path.Combine(currentDir, "CustomUpdater.dll"), Path.Combine(targetDir, "CustomUpdater.dll"), true);

            // Start the shared updater, passing the number of updates we found.
            Process.Start(Path.Combine(targetDir, "SharedUpdater.exe"), mFoundUpdates.Count.ToString(CultureInfo.InvariantCulture));

            // Re-init the version to the origin version. Then go update!
            updateController.Version = Program.Version;
            // The version is set back to the starting version and the first update in the chain is
            // made current, so applying starts from the beginning of the chain. The started
            // updater receives the number of chained updates as an invariant-culture string.
            updateController.CurrentUpdate = mFoundUpdates[0];
            updateController.ApplyUpdate(ApplyUpdateOptions.UpdateBackgroundAppOnly);
        }

        #endregion

        #region Private member vars

        private Version mStartingVersion;
        /// <summary>
        /// Filled in chain order by the check handler; indexes in mCurrentDownloadIndex refer to
        /// this list.
        /// </summary>
        private List<UpdateInformation> mFoundUpdates;
        private int mCurrentDownloadIndex;

        /// <summary>
        /// Byte counts; they are divided by 1024 only when they are written to the progress bars.
        /// </summary>
        private long mTotalDownloadSize;
        private long mTotalDownloaded;

        private bool mCanClose;
        #endregion
    }
}
