// Stand-in for UnityEngine.SystemInfo (Unity isn't on this machine): a desktop with no battery.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static float batteryLevel => -1f;
        public static BatteryStatus batteryStatus => BatteryStatus.Unknown;
        public static string deviceModel => "Desktop";
        public static string deviceUniqueIdentifier => ((uint)Environment.MachineName.GetHashCode()).ToString("x8");
    }

    public enum BatteryStatus
    {
        Unknown,
        Charging,
        Discharging,
        NotCharging,
        Full
    }
}
