using System.Windows;

namespace IS.Helper
{
    /// <summary>
    /// Logs holds an implementation of this interface through its ApplicationStatus property.
    /// </summary>
    public interface IApplicationStatus
    {
        void Start();
        void Finish();
        void UpdateStatus(string message);
        void StartIntegrator();
        void StopIntegrator();
        void ShowSpeed(double speed);
    }

    /// <summary>
    /// This interface is required in order to show a pop up when a "Message service" occurs.
    /// </summary>
    public interface IAOTMessageService
    {
        /// <summary>
        /// This method notifies of an event thats requires the user to be notified of this event.
        /// </summary>
        void HandleMessage(string message);

        /// <summary>
        /// This method displays the message box in the Base User Interface.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="choice"></param>
        /// <param name="choosenimage"></param>
        MessageBoxResult HandleMessageWithMSStyle(string message, MessageBoxButton choice, MessageBoxImage choosenimage);
    }
}
