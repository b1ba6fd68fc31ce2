/*
 * Hands out increasing instance ids seeded once from the current UTC ticks.
 */
using System;
using System.Linq;

using UnityEngine;

namespace BrinoVex
{
    public static class IdFactory
    {
        public static long BaseRevertTicks { get; set; }
        public static long NewInstanceId()
        {
            if (BaseRevertTicks == 0)
            {
                var baseTicks = DateTime.UtcNow.Ticks;
                // Reverses the decimal digits of the ticks, e.g. 638000001234 becomes
                // 432100000836, then each call adds one.
                BaseRevertTicks = long.Parse(new string(baseTicks.ToString().Reverse().ToArray()));
            }

            BaseRevertTicks += 1;
            return BaseRevertTicks;
        }
    }
}
