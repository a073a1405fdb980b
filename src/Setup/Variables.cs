/*
 * Process-wide static state for setup: the chosen Version, registered key, serial number and
 * install path, shared by any code that reads or assigns them.
 */
using System;
using SysaVan.Entity.Register;

namespace SysaVan.Setup
{
    public static class Variables
    {
        public static SysaVan.Entity.Update.Version Version { get; set; }

        public static string RegisteredKey { get; set; }

        public static string SerialNumber { get; set; }

        public static string InstallationPath { get; set; }

        public static int MSSqlProductID = 1;

        /// <summary>
        /// Parsed once during type initialization. Both product values are public mutable fields,
        /// not properties.
        /// </summary>
        public static Guid MSSqlProductGroupNo = Guid.Parse("d6ac8dec-9400-4e2e-bc46-fac8f42813fa");
    }
}
