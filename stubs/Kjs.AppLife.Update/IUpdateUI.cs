// Stand-in for AppLife Update's engine core types (Kjs.AppLife.Update.Engine.Core): the interface through
// which the update engine drives a custom update UI, as CustomUpdater.Updater implements it.
using System;

namespace Kjs.AppLife.Update.Engine.Core
{
    public enum YesNoResponse { Yes, No }

    public enum UpdateUIState { Normal }

    public enum UpdateState { Running }

    public enum UpdateResult { Success = 0, Canceled = 1, Fail = 2 }

    public interface IUpdateUI
    {
        event EventHandler Closed;
        event EventHandler RequestCancel;
        event EventHandler RequestPause;
        event EventHandler RequestResume;

        void Open();
        YesNoResponse ShowYesNoPrompt(string message);
        void Update(UpdateUIState uiState, UpdateState updateState, string description, int progressValue, int progressMaximum);
        void Finish(UpdateResult result, string description, Exception updateError);
        void Close();
    }
}
