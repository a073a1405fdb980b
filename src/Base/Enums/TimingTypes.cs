namespace SysaVan.Base.Enums
{
    /// <summary>
    /// Each value sets the repeat period of a task; there is no one-off option, so every task
    /// repeats.
    /// </summary>
    public enum TimingTypes
    {
        /// <summary>
        /// Zaman içerisinde belirli periyodlarla taskın tekrarlanmasını işaretler
        /// </summary>
        Daily,
        /// <summary>
        /// Zaman içerisinde belirli periyodlarla haftalık olarak tekrarlanmasını işaretler
        /// </summary>
        Weekly,
        /// <summary>
        /// Zaman içerisinde belirli periyodlarla aylık olarak tekrarlanmasını işaretler
        /// </summary>
        Monthly,
    }
}
