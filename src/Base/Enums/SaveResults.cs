namespace SysaVan.Base.Enums
{
    /// <summary>
    /// Nothing separates "no change to save" from a failure.
    /// </summary>
    public enum SaveResults
    {
        SaveSuccessfully, // Kayıt işlemi başarılı olmuştur
        SaveFailed, // Kayıt işlemi sırasında bir hata oluşmuştur
        Nothing // Kayıtlı olan objeye ilgili dataerider ya da obje üzerinde değişiklik yapılmamıştır
    }
}
