using System;
using System.Collections.Generic;
using System.Text;
using BrinoVex;
using Google.Protobuf.Collections;
using ProtoVO;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// Small shared helpers: time and number formatting, random picks, conversions.
    /// Times are in seconds unless named milliseconds.
    /// </summary>
    public static class Utils
    {
        [Flags]
        public enum TimeFormatFlags
        {
            Day = 1,
            Hour = 2,
            Minute = 4,
            Seconds = 8,
            All = Day | Hour | Minute | Seconds,
        }

        /// <summary>
        /// A duration split into days, hours, minutes and seconds.
        /// </summary>
        public class DateItem
        {
            public int day;
            public int hour;
            public int min;
            public int secNum;

            public DateItem(int day, int hour, int min, int secNum)
            {
                this.day = day;
                this.hour = hour;
                this.min = min;
                this.secNum = secNum;
            }
        }

        private static readonly System.Random s_random = new System.Random();
        private static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Random int in [min, max).
        /// </summary>
        public static int Rnd(int min, int max)
        {
            return s_random.Next(min, max);
        }

        public static float Rnd(float min, float max)
        {
            return min + (float)s_random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Row index of table picked by the weights in column 1.
        /// </summary>
        public static int GetRandomIndex(int[,] table)
        {
            int rows = table.GetLength(0);
            int total = 0;
            for (int i = 0; i < rows; i++) total += table[i, 1];
            int r = Rnd(0, Math.Max(total, 1));
            for (int i = 0; i < rows; i++)
            {
                r -= table[i, 1];
                if (r < 0) return i;
            }
            return rows - 1;
        }

        /// <summary>
        /// Keeps value in [min, max], wrapping past either end.
        /// </summary>
        public static int LoopMixMax(int value, int min, int max)
        {
            if (value > max) return min;
            if (value < min) return max;
            return value;
        }

        /// <summary>
        /// The list in random order (shuffled in place).
        /// </summary>
        public static List<T> RandomSortList<T>(List<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = Rnd(0, i + 1);
                T t = list[i];
                list[i] = list[j];
                list[j] = t;
            }
            return list;
        }

        // The derived stats from the four base points: vit (体力) gives hp, str (力量) attack, tgh (体质)
        // defence and dex (敏捷) speed. No coefficients are in this code: each takes its own point one to one.
        public static int GetHp(int vit, int str, int tgh, int dex)
        {
            return vit;
        }

        public static int GetAttack(int vit, int str, int tgh, int dex)
        {
            return str;
        }

        public static int GetDef(int vit, int str, int tgh, int dex)
        {
            return tgh;
        }

        public static int GetQuick(int vit, int str, int tgh, int dex)
        {
            return dex;
        }

        public static bool IsAround(Vector2Int a, Vector2Int b, int range)
        {
            return Math.Abs(a.x - b.x) <= range && Math.Abs(a.y - b.y) <= range;
        }

        /// <summary>
        /// Refills map with the key/value pairs of the message list.
        /// </summary>
        public static void KeyValuePairs(Dictionary<int, int> map, RepeatedField<KeyValueMap> list)
        {
            map.Clear();
            foreach (var kv in list)
                map[kv.AttrKey] = kv.AttrValue;
        }

        /// <summary>
        /// Config values are stored as hundredths.
        /// </summary>
        public static float ConvertIntToFloat(int value)
        {
            return value / 100f;
        }

        public static float ConvertDoubleToFloat(double value)
        {
            return (float)value;
        }

        /// <summary>
        /// At most two decimals, without trailing zeros: 2.50 gives "2.5".
        /// </summary>
        public static string FloatFormat(float value)
        {
            return value.ToString("0.##");
        }

        public static string FilterEnterChar(string text)
        {
            return string.IsNullOrEmpty(text) ? text : text.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Comma separated list.
        /// </summary>
        public static List<string> GetStringList(string text)
        {
            return string.IsNullOrEmpty(text) ? new List<string>() : new List<string>(text.Split(','));
        }

        /// <summary>
        /// Pads text with spaces to the given byte length, a Chinese character counting two.
        /// </summary>
        public static string PadRightByByteLength(string text, int length)
        {
            int bytes = 0;
            foreach (char c in text) bytes += c > 0x7f ? 2 : 1;
            return bytes >= length ? text : text + new string(' ', length - bytes);
        }

        private static readonly string[] s_chineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        /// <summary>
        /// 1 gives "一", 10 gives "十", 12 gives "十二", 25 gives "二十五".
        /// </summary>
        public static string GetChineseNumbers(int num)
        {
            if (num < 10) return s_chineseDigits[Math.Max(num, 0)];
            if (num < 100)
            {
                int tens = num / 10, ones = num % 10;
                return (tens > 1 ? s_chineseDigits[tens] : "") + "十" + (ones > 0 ? s_chineseDigits[ones] : "");
            }
            return num.ToString();
        }

        public static long UnixNowTicks()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Local time of a timestamp in seconds.
        /// </summary>
        public static DateTime ConvertIntToDateTime(long seconds)
        {
            return s_epoch.AddSeconds(seconds).ToLocalTime();
        }

        public static DateTime ConvertIntToDateTime(this int seconds)
        {
            return ConvertIntToDateTime((long)seconds);
        }

        /// <summary>
        /// Local time of a timestamp in milliseconds.
        /// </summary>
        public static DateTime StampToDateTime(long milliseconds)
        {
            return s_epoch.AddMilliseconds(milliseconds).ToLocalTime();
        }

        /// <summary>
        /// Whole days from a timestamp in milliseconds to the server's now.
        /// </summary>
        public static int getDateTimeDiffDay(long milliseconds)
        {
            var then = StampToDateTime(milliseconds).Date;
            var now = ConvertIntToDateTime(HotSingleton<ZeroTimerManager>.Ins.ServerTime).Date;
            return Math.Max(0, (int)(now - then).TotalDays);
        }

        /// <summary>
        /// Minutes since midnight of the server's now.
        /// </summary>
        public static int GetCurrentTimeForMinute()
        {
            var now = ConvertIntToDateTime(HotSingleton<ZeroTimerManager>.Ins.ServerTime);
            return now.Hour * 60 + now.Minute;
        }

        /// <summary>
        /// An activity's time range from its start and end timestamps in milliseconds, as
        /// "yyyy.MM.dd HH:mm-yyyy.MM.dd HH:mm", or the dates only when onlyDate.
        /// </summary>
        public static string ReturnActivityTime(this long startTime, long endTime, bool onlyDate = false)
        {
            string format = onlyDate ? "yyyy.MM.dd" : "yyyy.MM.dd HH:mm";
            return StampToDateTime(startTime).ToString(format) + "-" + StampToDateTime(endTime).ToString(format);
        }

        public static DateItem TimeDayHourMinuteSec(long seconds, DateItem item)
        {
            if (seconds < 0) seconds = 0;
            if (item == null) item = new DateItem(0, 0, 0, 0);
            item.day = (int)(seconds / 86400);
            item.hour = (int)(seconds % 86400 / 3600);
            item.min = (int)(seconds % 3600 / 60);
            item.secNum = (int)(seconds % 60);
            return item;
        }

        /// <summary>
        /// "HH:mm:ss" (hours not limited to a day), or "mm:ss" without hours when showHour is off.
        /// </summary>
        public static string TimeHourMinuteSec(int seconds, bool showHour = true)
        {
            if (seconds < 0) seconds = 0;
            if (!showHour) return TimeMinuteSec(seconds);
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// "mm:ss" (minutes not limited to an hour).
        /// </summary>
        public static string TimeMinuteSec(int seconds)
        {
            if (seconds < 0) seconds = 0;
            return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// The parts of a duration that flags names, e.g. "1天02时03分04秒" for All.
        /// </summary>
        public static string TimeFormat(this int seconds, TimeFormatFlags flags = TimeFormatFlags.All)
        {
            var item = TimeDayHourMinuteSec(seconds, null);
            var sb = new StringBuilder();
            if ((flags & TimeFormatFlags.Day) != 0 && item.day > 0) sb.Append(item.day).Append("天");
            if ((flags & TimeFormatFlags.Hour) != 0) sb.Append(item.hour.ToString("00")).Append("时");
            if ((flags & TimeFormatFlags.Minute) != 0) sb.Append(item.min.ToString("00")).Append("分");
            if ((flags & TimeFormatFlags.Seconds) != 0) sb.Append(item.secNum.ToString("00")).Append("秒");
            if (sb.Length == 0 && (flags & TimeFormatFlags.Day) != 0) sb.Append(item.day).Append("天");
            return sb.ToString();
        }

        /// <summary>
        /// One part of a duration as two digits: the days, hours, minutes or seconds.
        /// </summary>
        public static string TimeFormatCount(long seconds, TimeFormatFlags part)
        {
            var item = TimeDayHourMinuteSec(seconds, null);
            switch (part)
            {
                case TimeFormatFlags.Day: return item.day.ToString("00");
                case TimeFormatFlags.Hour: return item.hour.ToString("00");
                case TimeFormatFlags.Minute: return item.min.ToString("00");
                default: return item.secNum.ToString("00");
            }
        }

        /// <summary>
        /// Time left: days and hours when a day or more is left, else "HH:mm:ss".
        /// </summary>
        public static string TimeFormatLeft(int seconds, TimeFormatFlags flags = TimeFormatFlags.All)
        {
            if (seconds >= 86400) return TimeFormat(seconds, flags & (TimeFormatFlags.Day | TimeFormatFlags.Hour));
            return TimeHourMinuteSec(seconds);
        }

        /// <summary>
        /// Time left of a countdown of remainTime seconds received at server time updateTime;
        /// leftTime gets the seconds left (0 when over). type 1 shows days for long times.
        /// </summary>
        public static string LeftTimeStr(int remainTime, long updateTime, out int leftTime, int type = 0)
        {
            leftTime = (int)(remainTime - (HotSingleton<ZeroTimerManager>.Ins.ServerTime - updateTime));
            if (leftTime < 0) leftTime = 0;
            if (type == 1 && leftTime >= 86400) return TimeFormat(leftTime, TimeFormatFlags.Day | TimeFormatFlags.Hour);
            return TimeHourMinuteSec(leftTime);
        }
    }
}
