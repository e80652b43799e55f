/*
 * Integer command codes grouped by device kind, which TPollTask.SendCommand sends as the Command
 * attribute next to DevType and ID. The codes start again at 1 in each group, so one number means
 * different commands for different kinds: 1 is Open for Doors, OpenInp for Turnstiles, Lock for
 * Readers and SwitchOn for Outs. A code can only be read together with the device type it is sent
 * with.
 */
namespace SolrilorSDK2
{
    /// <summary>
    /// Коды команд управления, по группам устройств.
    /// </summary>
    public static class SolrilorCommands
    {
        public static class Doors
        {
            public const int Open = 1;
            public const int Normal = 2;
            public const int Unlock = 3;
            public const int Lock = 4;
            public const int Confirm = 5;
            public const int Deny = 6;
        }

        public static class Turnstiles
        {
            public const int OpenInp = 1;
            public const int OpenOut = 2;
            public const int NormalInp = 3;
            public const int NormalOut = 4;
            public const int NormalAll = 5;
            public const int UnlockInp = 6;
            public const int UnlockOut = 7;
            public const int UnlockAll = 8;
            public const int LockInp = 9;
            public const int LockOut = 10;
            public const int LockAll = 11;
            public const int Confirm = 12;
            public const int Deny = 13;
        }

        public static class Gates
        {
            public const int Open = 1;
            public const int Normal = 2;
            public const int Lock = 3;
            public const int Close = 4;
            public const int Stop = 5;
            public const int Confirm = 6;
            public const int Deny = 7;
        }

        public static class Readers
        {
            public const int Lock = 1;
            public const int Normal = 2;
            public const int Restrict = 3;
            public const int Unrestrict = 4;
        }

        public static class Outs
        {
            public const int SwitchOn = 1;
            public const int SwitchOff = 2;
            public const int Impulse = 3;
            public const int Invert = 4;
        }

        /// <summary>
        /// Zones and Parts use the same two codes, 1 and 2.
        /// </summary>
        public static class Zones
        {
            public const int Arm = 1;
            public const int Disarm = 2;
        }

        public static class Parts
        {
            public const int Arm = 1;
            public const int Disarm = 2;
        }

        /// <summary>
        /// These commands address a controller as a whole. RestoreEvents is the one that takes a
        /// time, sent through the SendCommand overload that adds a DT attribute.
        /// </summary>
        public static class Devices
        {
            public const int Reset = 1;
            public const int ResetAPB = 2;
            public const int ClearConfig = 3;
            public const int ResetState = 4;
            public const int ResetPersCounter = 5;
            public const int GetStates = 6;
            public const int GetNumericalInfo = 7;
            public const int RestoreEvents = 8;
        }
    }
}
