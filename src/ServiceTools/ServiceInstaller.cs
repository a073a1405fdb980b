/*
 * Installs a Windows service if it is absent and starts it, by calling the advapi32 service
 * control manager through P/Invoke. InstallAndStart opens the manager, opens or creates the
 * service, starts it, and then closes both handles in nested finally blocks, the service handle
 * first. Win32 failures become an ApplicationException carrying the last error code. A service
 * that is already running counts as success.
 */
namespace ServiceTools
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Installs and starts Windows services through the service control manager.
    /// </summary>
    public static class ServiceInstaller
    {
        /// <summary>
        /// Access rights asked of the manager, combined by OR at the call: connect, plus create so
        /// that a missing service can be added.
        /// </summary>
        private const uint SC_MANAGER_CONNECT = 0x0001;
        private const uint SC_MANAGER_CREATE_SERVICE = 0x0002;
        /// <summary>
        /// Full access on the service handle, which covers starting it whether the handle came from
        /// OpenService or CreateService.
        /// </summary>
        private const uint SERVICE_ALL_ACCESS = 0xF01FF;
        private const uint SERVICE_WIN32_OWN_PROCESS = 0x00000010;
        /// <summary>
        /// The code StartService reports for a running service; InstallAndStart treats it as
        /// success rather than an error.
        /// </summary>
        private const int ERROR_SERVICE_ALREADY_RUNNING = 1056;

        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read each call's own failure code;
        /// without it the thrown messages could carry an unrelated code.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr scManager, string serviceName, uint desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr CreateService(IntPtr scManager, string serviceName, string displayName, uint desiredAccess, uint serviceType,
            ServiceBootFlag startType, ServiceError errorControl, string binaryPathName, string loadOrderGroup, IntPtr tagId,
            string dependencies, string serviceStartName, string password);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool StartService(IntPtr service, int numServiceArgs, string[] serviceArgVectors);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CloseServiceHandle(IntPtr scObject);

        /// <summary>
        /// Creates the service as an automatic, own-process service unless it exists already, then
        /// starts it. Throws when the service cannot be created or started.
        /// </summary>
        public static void InstallAndStart(string serviceName, string displayName, string fileName)
        {
            // Null machine and database names select the local machine's active services database.
            IntPtr scm = OpenSCManager(null, null, SC_MANAGER_CONNECT | SC_MANAGER_CREATE_SERVICE);
            if (scm == IntPtr.Zero)
                throw new ApplicationException(string.Format("Could not open the service manager. Error: {0}", Marshal.GetLastWin32Error()));

            try
            {
                // An existing service is reused as it is, so a second install neither fails nor
                // creates a duplicate, and its configuration is not updated.
                IntPtr service = OpenService(scm, serviceName, SERVICE_ALL_ACCESS);
                // The null arguments mean no load order group, no dependencies, and the
                // LocalSystem account with no password.
                if (service == IntPtr.Zero)
                    service = CreateService(scm, serviceName, displayName, SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS,
                        ServiceBootFlag.AutoStart, ServiceError.Normal, fileName, null, IntPtr.Zero, null, null, null);
                // Still zero only when opening and creating both failed, so the error code read
                // here is CreateService's.
                if (service == IntPtr.Zero)
                    throw new ApplicationException(string.Format("Could not install the service {0}. Error: {1}", serviceName, Marshal.GetLastWin32Error()));

                try
                {
                    // No arguments are passed to the service's entry point.
                    if (!StartService(service, 0, null))
                    {
                        int error = Marshal.GetLastWin32Error();
                        // For example, starting an already running service gives 1056 and returns
                        // quietly, while any other code throws with the service name.
                        if (error != ERROR_SERVICE_ALREADY_RUNNING)
                            throw new ApplicationException(string.Format("Could not start the service {0}. Error: {1}", serviceName, error));
                    }
                }
                finally
                {
                    // Closed before the manager handle it was opened through; the finally also
                    // runs when the start throws.
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scm);
            }
        }
    }
}
