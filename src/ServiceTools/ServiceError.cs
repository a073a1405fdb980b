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
    /// The values follow the Windows service error control levels and are passed on unchanged.
    /// </summary>
    public enum ServiceError
    {
        Ignore = 0,
        Normal = 1,
        Severe = 2,
        Critical = 3
    }
}
