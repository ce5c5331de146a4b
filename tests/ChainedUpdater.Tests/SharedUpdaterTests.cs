/*
 * Checks that a CustomUpdater.Updater running in a separate application domain reaches a
 * SharedUpdaterCommunicator over an IPC channel, and that a SharedUpdaterForm follows the
 * communicator's signals. The first test registers the channel and activated type and subscribes
 * to the static CommunicationEvents. It then has EngineDriver create and drive an Updater in a new
 * domain, and expects the events in order. The second test drives the form through a communicator
 * created locally, pumping until each change shows. Handlers are removed in finally because static
 * events would otherwise keep them for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using CustomUpdater;
using CustomUpdater.Communications;
using Kjs.AppLife.Update.Engine.Core;
using SharedUpdater;
using Xunit;
using static ChainedUpdater.Tests.ApplicationTests;

namespace ChainedUpdater.Tests
{
    // Drives CustomUpdater.Updater as the update engine does, in an application domain of its own as the
    // engine runs in a process of its own.
    public class EngineDriver : MarshalByRefObject
    {
        public bool Run(Exception error)
        {
            // Set by the Closed handler during Close, and returned so the test domain can learn
            // whether Closed fired.
            bool closed = false;
            Updater updater = new Updater();
            updater.Closed += (sender, e) => closed = true;
            updater.Open();
            // The values 3 and 10 come back to the test as the "3 of 10" progress signal.
            updater.Update(UpdateUIState.Normal, UpdateState.Running, "ChainedUpdater.exe", 3, 10);
            // The exception arrives here as a serialized copy from the test domain, and its
            // Message "Disk full" is expected back as e.Error.Message.
            updater.Finish(Kjs.AppLife.Update.Engine.Core.UpdateResult.Fail, error.Message, error);
            updater.Close();
            return closed;
        }
    }

    public class SharedUpdaterTests
    {
        [Fact]
        public void UpdaterSignalsTheSharedUpdaterOverIpc()
        {
            // Hosted as SharedUpdater.exe hosts it.
            ChannelServices.RegisterChannel(new IpcChannel("AppLifeUpdate.ChainedUpdater.DemoApplication.RemotingChannel"), false);
            // Makes SharedUpdaterCommunicator available for client activation over the channel
            // registered above.
            RemotingConfiguration.RegisterActivatedServiceType(typeof(SharedUpdaterCommunicator));
            List<string> signals = new List<string>();
            EventHandler started = (sender, e) => signals.Add("started");
            EventHandler<UpdateProgressEventArgs> progress = (sender, e) => signals.Add(e.ProgressValue + " of " + e.ProgressMaximum);
            EventHandler<UpdateFinishedEventArgs> finished = (sender, e) => signals.Add(e.Result + ": " + e.Error.Message);
            CommunicationEvents.UpdateStarted += started;
            CommunicationEvents.Progress += progress;
            CommunicationEvents.UpdateFinished += finished;
            // The handlers and the signals list exist only in this domain, so the list can fill
            // only if the Updater's calls cross back into it.
            AppDomain engine = AppDomain.CreateDomain("UpdateEngine", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                EngineDriver driver = (EngineDriver)engine.CreateInstanceAndUnwrap(typeof(EngineDriver).Assembly.FullName, typeof(EngineDriver).FullName);
                Assert.True(driver.Run(new IOException("Disk full")));
                Assert.Equal(new[] { "started", "3 of 10", "Fail: Disk full" }, signals);
                // A new Updater in the test domain is expected to answer No.
                Assert.Equal(YesNoResponse.No, new Updater().ShowYesNoPrompt("Restart?"));
            }
            finally
            {
                AppDomain.Unload(engine);
                CommunicationEvents.UpdateStarted -= started;
                CommunicationEvents.Progress -= progress;
                CommunicationEvents.UpdateFinished -= finished;
            }
        }

        [Fact]
        public void SharedUpdaterShowsTheChainAndClosesWhenTheApplicationRestarts()
        {
            // The 2 is the chain length: after the second SignalUpdateStarted the label reads
            // "Installing update 2 of 2".
            using (SharedUpdaterForm form = new SharedUpdaterForm(2))
            {
                form.Show();
                SharedUpdaterCommunicator communicator = new SharedUpdaterCommunicator();
                communicator.SignalUpdateStarted();
                communicator.SignalUpdateStarted();
                // PumpUntil, imported statically from ApplicationTests, is used here rather than a
                // direct assert because the check waits on the form changing.
                PumpUntil(() => Find(form, "lblStatus").Text == "Installing update 2 of 2");
                communicator.SignalProgress(4, 8);
                PumpUntil(() => ((ProgressBar)Find(form, "prgProgress")).Value == 4);

                communicator.SignalUpdateFinished(CustomUpdater.Communications.UpdateResult.Fail, new IOException("Disk full"));
                PumpUntil(() => Find(form, "lblError").Text == "Disk full");
                // After a failed update the close button must be enabled.
                Assert.True(Find(form, "btnClose").Enabled);

                communicator.SignalAppRestarting();
                // SignalAppRestarting is expected to end with the form disposed.
                PumpUntil(() => form.IsDisposed);
            }
        }
    }
}
