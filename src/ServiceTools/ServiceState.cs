namespace ServiceTools
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.SymbolStore;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.ServiceProcess;

    /// <summary>
    /// Unknown (-1) and NotFound (0) fall outside the running states so callers can tell a missing
    /// service apart.
    /// </summary>
    public enum ServiceState
    { 
        Unknown = -1,
        NotFound = 0,
        Stop = 1,
        Run = 2,
        Stopping = 3,
        Starting = 4
    }
}
