/*
 * Declares the Windows Script Host shortcut object as a managed interface, so .NET code can read
 * and set a shortcut's properties and then write it to disk. Calls go to the COM object through
 * the interface ID and dispatch IDs given on the declaration. The usual order is to set
 * TargetPath, WorkingDirectory, Description, IconLocation or RelativePath first and then call
 * Save. Property changes reach the file only through that call.
 */
namespace IWshRuntimeLibrary
{
    /// <summary>
    /// ComImport marks this as a COM interface that the runtime does not implement; calls go to the
    /// object that carries this GUID. TypeIdentifier enables type equivalence, so this local
    /// declaration matches the same interface declared in another assembly. DefaultMember names
    /// FullName, which has dispatch ID 0, the default value member in COM late binding.
    /// </summary>
    [System.Reflection.DefaultMember("FullName"), System.Runtime.InteropServices.TypeIdentifier, System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Runtime.InteropServices.ComImport]
    public interface IWshShortcut
    {
        // Methods
        [System.Runtime.InteropServices.DispId(2001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();

        // Properties
        [System.Runtime.InteropServices.DispId(0)]
        string FullName { [System.Runtime.InteropServices.DispId(0), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; }
        /// <summary>
        /// Icon source for the shortcut, read and written as a BSTR string. It can be set at any
        /// time before Save.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x3eb)]
        string IconLocation { [System.Runtime.InteropServices.DispId(0x3eb), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispId(0x3eb), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [param: System.Runtime.InteropServices.In]
        set; }
        /// <summary>
        /// Free-text description stored in the shortcut. Both get and set are marshalled as BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1001)]
        string Description { [System.Runtime.InteropServices.DispId(1001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispId(1001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [param: System.Runtime.InteropServices.In]
        set; }
        /// <summary>
        /// Declared with a setter only. Code can assign the relative path, but no getter exists, so
        /// reading it back through this interface does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x3ec)]
        string RelativePath { [System.Runtime.InteropServices.DispId(0x3ec), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [param: System.Runtime.InteropServices.In]
        set; }
        /// <summary>
        /// Path that the shortcut opens. It is marshalled as BSTR in both directions and is usually
        /// set before Save.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x3ed)]
        string TargetPath { [System.Runtime.InteropServices.DispId(0x3ed), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispId(0x3ed), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [param: System.Runtime.InteropServices.In]
        set; }
        /// <summary>
        /// Folder the target starts in when launched through the shortcut. It can be read and
        /// written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x3ef)]
        string WorkingDirectory { [System.Runtime.InteropServices.DispId(0x3ef), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispId(0x3ef), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [param: System.Runtime.InteropServices.In]
        set; }
    }
}
