namespace SysaVan.Base.Enums
{
    /// <summary>
    /// Listed in the order a backup run moves through, ending in SuccesfullyCompleted or Failed.
    /// </summary>
    public enum BackupStatus
    {
        Waiting, // Beklemede
        Running, // Çalışıyor
        BackupSuccessfull, // Yedekleme başarılı
        BackupSaveToMedia, // Yedek hedef dizinine kaydedildi
        SendNotify, // Bildirim gönderildi
        SuccesfullyCompleted, // Görev başarı ile tamamlandı
        ReTry, // Tekrar dene
        Failed // Başarısız
    }
}
