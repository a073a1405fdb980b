namespace SysaVan.Base.Enums
{
    /// <summary>
    /// LicenceRequired means an update exists but cannot be taken without a licence, unlike None.
    /// </summary>
    public enum UpdateResults
    {
        /// <summary>
        /// Gerekli versiyon güncellemesi yakalanamamıştır.
        /// </summary>
        None,
        /// <summary>
        /// Gerekli versiyon güncellemesi alınabilir durumdadır.
        /// </summary>
        Updatable,
        /// <summary>
        /// Gerekli versiyon güncellemesi için lisans gereklidir.
        /// </summary>
        LicenceRequired

    }
}
