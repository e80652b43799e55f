namespace HWConfig
{
    /// <summary>
    /// Конфигурация оборудования Solrilor.
    /// </summary>
    public static class SolrilorConfig
    {
        /// <summary>
        /// Коды типов устройств, которыми адресуются команды.
        /// </summary>
        public static class DevTypes
        {
            public const int dtCU = 1;
            public const int dtDoor = 2;
            public const int dtTurn = 3;
            public const int dtGate = 4;
            public const int dtReader = 5;
            public const int dtZone = 6;
            public const int dtPart = 7;
            public const int dtPartGroup = 8;
            public const int dtOut = 9;
        }
    }
}
