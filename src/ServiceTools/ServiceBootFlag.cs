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
    /// The values follow the Windows service start types, so they must not be renumbered.
    /// </summary>
    public enum ServiceBootFlag
    {
        Start = 0,
        SystemStart = 1,
        AutoStart = 2,
        DemandStart = 3,
        Disabled = 4
    }
}
