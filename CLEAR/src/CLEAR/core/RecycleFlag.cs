namespace CLEAR.core
{
    /// <summary>
    /// Параметры для функции корзины Windows
    /// </summary>
    enum RecycleFlag
    {
        /// <summary>
        /// Не отображать диалоговое окно содтверждения
        /// </summary>
        SHERB_NOCONFIRMATION = 0x00000001,

        /// <summary>
        /// Не отображать процесс удаления
        /// </summary>
        SHERB_NOPROGRESSUI = 0x00000002,

        /// <summary>
        /// Не проигрывать звук после очистки
        /// </summary>
        SHERB_NOSOUND = 0x00000004,

    }
}
