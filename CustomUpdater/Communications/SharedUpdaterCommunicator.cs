/*
 * Forwards each signal to the matching static event. Deriving from MarshalByRefObject lets
 * remoting host it in another process, so calls made through a proxy raise the events in that
 * process.
 */
using System;

namespace CustomUpdater.Communications
{
	public class SharedUpdaterCommunicator : MarshalByRefObject
	{
		public void SignalUpdateStarted()
		{
			CommunicationEvents.RaiseUpdateStarted(EventArgs.Empty);
		}

		public void SignalUpdateFinished(UpdateResult result, Exception error)
		{
			CommunicationEvents.RaiseUpdateFinished(new UpdateFinishedEventArgs(result, error));
		}

		public void SignalAppRestarting()
		{
			CommunicationEvents.RaiseAppRestarting(EventArgs.Empty);
		}

		public void SignalProgress(int progressValue, int progressMaximum)
		{
			CommunicationEvents.RaiseProgress(new UpdateProgressEventArgs(progressValue, progressMaximum));
		}
	}
}
