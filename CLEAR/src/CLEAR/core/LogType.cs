namespace CLEAR.core
{
    /// <summary>
    /// Различные типы логирования
    /// </summary>
    enum LogType
    {
        Information, // CLEAR отчитывается о своей работе
        Error // Произошла ошибка
    }
}
