/*
 * Holds the event payloads and process-wide static events for update start, progress, finish and
 * app restart. The raise methods are internal, so outside code can only subscribe. Each one copies
 * the delegate to a local before the null check, so a handler removed on another thread cannot
 * cause a null call, and passes a null sender since no instance owns the event.
 */
using System;

namespace CustomUpdater.Communications
{

	/// <summary>
	/// The explicit values matter because callers cast the engine's result to this enum by integer,
	/// so 0, 1 and 2 must stay aligned.
	/// </summary>
	public enum UpdateResult { Success=0, Canceled=1, Fail=2};

	public class UpdateFinishedEventArgs : EventArgs
			{
         private UpdateResult mResult;
         private Exception mError;

         public UpdateFinishedEventArgs(UpdateResult result, Exception error)
         {
            this.mResult = result;
            this.mError = error;
         }

         public UpdateResult Result
         {
            get { return this.mResult; }
         }

         public Exception Error
         {
            get { return this.mError; }
         }
			}

	public class UpdateProgressEventArgs : EventArgs
			{
         /// <summary>
         /// Progress is kept as a raw pair, so 30 of 120 lets a subscriber show 25%; there is no
         /// range check, so a zero maximum passes through.
         /// </summary>
         private int mProgressValue;
         private int mProgressMaximum;

         public UpdateProgressEventArgs(int progressValue, int progressMaximum)
         {
            this.mProgressValue = progressValue;
            this.mProgressMaximum = progressMaximum;
         }

         public int ProgressValue
         {
            get { return this.mProgressValue; }
         }

         public int ProgressMaximum
         {
            get { return this.mProgressMaximum; }
         }
			}

	public static class CommunicationEvents
	{
		public static event EventHandler UpdateStarted;
		public static event EventHandler<UpdateFinishedEventArgs> UpdateFinished;
		public static event EventHandler AppRestarting;
		public static event EventHandler<UpdateProgressEventArgs> Progress;

		internal static void RaiseUpdateStarted (EventArgs e)
		{
			EventHandler handler = UpdateStarted;

			if(handler != null)
			{
				handler(null, e);
			}
		}
		internal static void RaiseUpdateFinished (UpdateFinishedEventArgs e)
		{
			EventHandler<UpdateFinishedEventArgs> handler = UpdateFinished;

			if(handler != null)
			{
				handler(null, e);
			}
		}
		internal static void RaiseAppRestarting (EventArgs e)
		{
			EventHandler handler = AppRestarting;

			if(handler != null)
			{
				handler(null, e);
			}
		}
		internal static void RaiseProgress (UpdateProgressEventArgs e)
		{
			EventHandler<UpdateProgressEventArgs> handler = Progress;

			if(handler != null)
			{
				handler(null, e);
			}
		}
	}
}
