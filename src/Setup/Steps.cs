namespace SysaVan.Setup
{
    #region USING

    #region SYSTEM


    #endregion SYSTEM

    #endregion USING

    /// <summary>
    /// The installer pages in the order they are shown.
    /// </summary>
    internal enum Steps
    {
        Startup,
        Licence,
        FileSettings,
        Setup,
        Finish
    }
}
