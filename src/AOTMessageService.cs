/*
 * Sends user-facing messages through one swappable static handler. The default shows a WPF message
 * box titled with the program name, and the silent variant writes to the log instead.
 * SetMessageService replaces the handler for all later calls, and null makes HandleMessage do
 * nothing.
 */
using AspenTech.AspenOperatorTraining.Localization;
using System.Windows;


namespace IS.Helper
{
    public class AOTMessageService
    {
        private static IAOTMessageService _message = new AOTDefalultMessageService();
        public static void SetMessageService(IAOTMessageService service)
        {
            _message = service;
        }

        public static void HandleMessage(string message)
        {
            if (_message != null)
                _message.HandleMessage(message);
        }
    }

    public class AOTDefalultMessageService : IAOTMessageService
    {
        public virtual void HandleMessage(string message)
        {
            MessageBox.Show(message, AOTResource.PROGRAM_NAME, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public virtual MessageBoxResult HandleMessageWithMSStyle(string message, MessageBoxButton choice, MessageBoxImage choosenimage)
        {
            return MessageBox.Show(message, AOTResource.PROGRAM_NAME, choice, choosenimage);
        }
    }


    public class AOTSilenceMessageService : IAOTMessageService
    {
        public virtual void HandleMessage(string message)
        {
            // Every message is logged as Information, so nothing waits on a user.
            Logs.CurrentLog.AddNew(message, LogType.Information);
        }

        public virtual MessageBoxResult HandleMessageWithMSStyle(string message, MessageBoxButton choice, MessageBoxImage choosenimage)
        {
           LogType type=LogType.Information;
            // Error (also Hand or Stop) maps to Error, and Warning (also Exclamation) maps to
            // Warning. None stays None, while Information, Question and the rest become
            // Information.
            switch (choosenimage)
            {
                case MessageBoxImage.None:
                    type = LogType.None;
                    break;
                case MessageBoxImage.Error:
                    {
                        type = LogType.Error;
                    }
                    break;
                case MessageBoxImage.Warning:
                    {
                        type = LogType.Warning;
                    }
                    break;
                default:
                    type = LogType.Information;
                    break;
            }
            
            Logs.CurrentLog.AddNew(message, type);
            // This always returns OK, so Yes/No or OK/Cancel callers proceed as if accepted.
            return MessageBoxResult.OK;
        }


    }
}
