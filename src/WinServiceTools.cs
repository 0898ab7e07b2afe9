using System;
using System.ServiceProcess;

namespace IS.Helper
{
    /// <summary>
    /// Class dealing with Win Services.
    /// </summary>
    public class WinServiceTools
    {
        /* Ctor. */
        WinServiceTools()
        { }

        /// <summary>
        /// Try to Start a given service without getting its status.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="timeoutMilliseconds">Timeout of the request in milliseconds.</param>
        /// <returns>Success if the service started with success, otherwise returns the error message of the failed event.</returns>
        public static string StartService(string serviceName, int timeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // Start throws if the service is already running, so the caller then gets that
                // message instead of "Success".
                service.Start();
                // When the timeout elapses, WaitForStatus throws, and the message is returned.
                // Callers compare the result with "Success".
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "Success";
        }
        
        /// <summary>
        /// Stops a given service if it is running, otherwise does nothing.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="timeoutMilliseconds">Timeout of the request in milliseconds.</param>
        /// <returns>Success if the service stoped with success, otherwise returns the error message of the failed event.</returns>
        public static string StopService(string serviceName, int timeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                // Status is read once. A paused or pending service is left alone and still
                // reported as "Success".
                if ( service.Status == ServiceControllerStatus.Running)
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                    service.Stop();

                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "Success";
        }

        /// <summary>
        /// Restarts a given service.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="timeoutMilliseconds">Timeout of the request in milliseconds.</param>
        /// <returns>Success if the service restarted with success, otherwise returns the error message of the failed event.</returns>
        /// <remarks>If the service does not exist or if it is disabled, this API fails and returns the error message.</remarks>
        public static string RestartService(string serviceName, int timeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                // Only a running service is stopped first; a stopped one is just started. Each
                // wait gets the full timeout, so the total can reach twice the value.
                if (service.Status == ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "Success";
        }
    }
}
