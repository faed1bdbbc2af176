namespace CLEAR.core
{
    /// <summary>
    /// The active interface language, set by EN_en.langEN and RU_ru.langRU.
    /// </summary>
    public class lang
    {
        public static langModel language { get; set; }
    }
}
