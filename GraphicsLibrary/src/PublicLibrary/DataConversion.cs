using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PublicLibrary.Struct;

namespace PublicLibrary
{
    public static class DataConversion
    {
        private static readonly DateTime epoch = new DateTime(1970, 1, 1);

        public static string CycleTostring(CycleType cycle)
        {
            return cycle == CycleType.MIN ? "分时" : "日线";
        }

        public static int MAKELPARAM(int low, int high)
        {
            return (high << 16) | (low & 0xFFFF);
        }

        /// <summary>
        /// Appends the records of size bytes found in data from start on; count -1 reads every
        /// whole record.
        /// </summary>
        public static void SetFromBytesToList<T>(ref List<T> list, int size, byte[] data, int start, int count) where T : struct
        {
            if (list == null)
                list = new List<T>();
            if (count < 0)
                count = (data.Length - start) / size;
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                IntPtr p = handle.AddrOfPinnedObject();
                for (int i = 0; i < count; i++)
                    list.Add((T)Marshal.PtrToStructure(IntPtr.Add(p, start + i * size), typeof(T)));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// The factor the average price is divided by; every instrument here quotes in whole units.
        /// </summary>
        public static int getComputerPrecision(string code)
        {
            return 1;
        }

        public static DateTime Int32ToDate(int date)
        {
            return new DateTime(date / 10000, date / 100 % 100, date % 100);
        }

        public static int DateTimeToInt32(DateTime date)
        {
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// Seconds since 1970-01-01, without a time-zone shift.
        /// </summary>
        public static UInt32 DateTimeToUInt32(DateTime time)
        {
            return (UInt32)(time - epoch).TotalSeconds;
        }

        public static DateTime UInt32ToDateTime(UInt32 time)
        {
            return epoch.AddSeconds(time);
        }

        public static string LargeNumberToText(double value, string format)
        {
            return LargeNumberToText(value, format, "万");
        }

        /// <summary>
        /// Values of 100,000,000 and more are shown in 亿, values of 10,000 and more in ten
        /// thousands followed by unit, smaller values as they are.
        /// </summary>
        public static string LargeNumberToText(double value, string format, string unit)
        {
            if (Math.Abs(value) >= 100000000)
                return (value / 100000000).ToString(format) + "亿";
            if (Math.Abs(value) >= 10000)
                return (value / 10000).ToString(format) + unit;
            return value.ToString(format);
        }
    }
}
