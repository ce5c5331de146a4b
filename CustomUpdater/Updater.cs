/*
 * Acts as a headless update UI that forwards engine callbacks to another process over an IPC
 * remoting channel. Open registers the communicator type for remote activation, so each later new
 * in Update and Finish builds a proxy whose calls raise events in the host process.
 */
using System;
using Kjs.AppLife.Update.Engine.Core;

namespace CustomUpdater
{
	public class Updater : IUpdateUI
	{
		public void Open()
		{
			string portName = "AppLifeUpdate.ChainedUpdater.DemoApplication.RemotingChannel";
			string url = "ipc://" + portName;

			System.Runtime.Remoting.RemotingConfiguration.RegisterActivatedClientType(typeof(Communications.SharedUpdaterCommunicator), url);

			Communications.SharedUpdaterCommunicator communicator = new Communications.SharedUpdaterCommunicator();
			communicator.SignalUpdateStarted();
		}

		public YesNoResponse ShowYesNoPrompt(string message)
		{
			return YesNoResponse.No;
		}

		public void Update(UpdateUIState uiState, UpdateState updateState, string description, int progressValue, int progressMaximum)
		{
			Communications.SharedUpdaterCommunicator communicator = new Communications.SharedUpdaterCommunicator();
			communicator.SignalProgress(progressValue, progressMaximum);
		}

		public event EventHandler Closed;

		public void Close()
		{
			this.OnClosed(EventArgs.Empty);
		}

		public void Finish(UpdateResult result, string description, Exception updateError)
		{
			Communications.SharedUpdaterCommunicator communicator = new Communications.SharedUpdaterCommunicator();
			// The cast maps by integer value, so it depends on the engine's result values matching
			// 0, 1 and 2.
			communicator.SignalUpdateFinished((Communications.UpdateResult)result, updateError);
		}

		/// <summary>
		/// The empty accessors drop subscribers, so the engine never receives cancel, pause or
		/// resume requests from this UI.
		/// </summary>
		event EventHandler IUpdateUI.RequestCancel
		{
			add { }
			remove { }
		}

		event EventHandler IUpdateUI.RequestPause
		{
			add { }
			remove { }
		}

		event EventHandler IUpdateUI.RequestResume
		{
			add { }
			remove { }
		}

		protected virtual void OnClosed(EventArgs e)
		{
			EventHandler handler = Closed;
			if(handler != null)
			{
				handler(this, e);
			}
		}
	}
}
