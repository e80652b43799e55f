namespace DutyPoll
{
    /// <summary>
    /// Адресаты изменений СКУД.
    /// </summary>
    public enum TChangeDevices
    {
        /// <summary>Все контроллеры дерева устройств.</summary>
        cdAllDevices,
        /// <summary>Контроллеры, чьи MBDev/ID указаны в списке.</summary>
        cdDevices,
        /// <summary>Считыватели, чьи ID указаны в списке, через контроллеры, к которым они подключены.</summary>
        cdReaders
    }
}
