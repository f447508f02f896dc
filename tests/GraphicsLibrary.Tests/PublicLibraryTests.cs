/*
 * Exercises PublicLibrary's shared helpers: the static Data market store and its lookup by code,
 * GoldMarket's copy into the live quote structs, and DataConversion's date, number-text and
 * byte-record conversions. Data holds markets between calls, so a market created here stays
 * visible to later lookups in the same run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PublicLibrary;
using PublicLibrary.TimeManager;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class PublicLibraryTests
    {
        [Fact]
        public void MarketStoreKeepsMarketsAndFindsInstruments()
        {
            Market first = null, again = null;
            Data.GetMarket("STORE1", ref first);
            // A second request with the same name returns the same Market object rather than a new
            // one.
            Data.GetMarket("STORE1", ref again);
            Assert.Same(first, again);
            Assert.Equal("STORE1", first.m_marketName);
            Assert.Empty(first.m_glodArray);

            first.m_glodArray = new[] { new GoldMarket { code = "X1" }, new GoldMarket { code = "X2" } };
            // The lookup searches the stored markets by code and returns the market name plus the
            // code's position in m_glodArray, here 1 for X2. An unknown code leaves marketname
            // null.
            Q_Index index = Data.GetQIndex("X2");
            Assert.Equal("STORE1", index.marketname);
            Assert.Equal(1, index.index);
            Assert.Null(Data.GetQIndex("NONE").marketname);

            Market hk1 = null;
            // The name HK1 resolves to the static Mark.m_cHK1 instance.
            Data.GetMarket("HK1", ref hk1);
            Assert.Same(hk1, Mark.m_cHK1);
        }

        [Fact]
        public void QuoteCopiesIntoTheLiveStructs()
        {
            GoldMarket quote = new GoldMarket { last = 10.5m, high = 11, low = 9, lastClose = 10 };
            Q_NowBase now = new Q_NowBase();
            Q_NowCompute compute = new Q_NowCompute();
            Q_NowStatic stat = new Q_NowStatic();
            // last, high and low land in now as zxj, zgj and zdj, and lastClose lands in stat as
            // qsp.
            quote.ToStruct(ref now, ref compute, ref stat);
            Assert.Equal(new[] { 10.5f, 11f, 9f, 10f }, new[] { now.zxj, now.zgj, now.zdj, stat.qsp });
        }

        [Fact]
        public void DatesAndTimesConvertBothWays()
        {
            // Dates stored as yyyymmdd integers convert both ways, and DateTimeToInt32 drops the
            // time of day.
            Assert.Equal(new DateTime(2026, 3, 9), DataConversion.Int32ToDate(20260309));
            Assert.Equal(20261214, DataConversion.DateTimeToInt32(new DateTime(2026, 12, 14, 13, 0, 0)));
            // The unsigned form counts seconds from the Unix epoch, so one day and 61 seconds give
            // 86400 + 61.
            Assert.Equal(86400u + 61u, DataConversion.DateTimeToUInt32(new DateTime(1970, 1, 2, 0, 1, 1)));
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0), DataConversion.UInt32ToDateTime(DataConversion.DateTimeToUInt32(new DateTime(2026, 12, 14, 9, 30, 0))));
            // Low word 1, high word 2.
            Assert.Equal(0x00020001, DataConversion.MAKELPARAM(1, 2));
            Assert.Equal("分时", DataConversion.CycleTostring(PublicLibrary.Struct.CycleType.MIN));
            Assert.Equal("日线", DataConversion.CycleTostring(PublicLibrary.Struct.CycleType.cycle_day));
        }

        [Fact]
        public void LargeNumbersUseTenThousandsAndHundredMillions()
        {
            // Values below 10000 are formatted as they are. From 10000 the value is divided by
            // 10000 and given the unit 万, or the unit text passed in instead. From 100000000 it is
            // divided by that and suffixed 亿, and the unit text is ignored. The sign is kept.
            Assert.Equal("9999", DataConversion.LargeNumberToText(9999, "0"));
            Assert.Equal("1.50万", DataConversion.LargeNumberToText(15000, "0.00"));
            Assert.Equal("1.50万手", DataConversion.LargeNumberToText(15000, "0.00", "万手"));
            Assert.Equal("2.5亿", DataConversion.LargeNumberToText(250000000, "0.0", "万手"));
            Assert.Equal("-2.0万", DataConversion.LargeNumberToText(-20000, "0.0"));
        }

        [Fact]
        public void RecordsAreReadFromBytes()
        {
            q_dayBase[] bars = { new q_dayBase { date = 5, spj = 1.5f }, new q_dayBase { date = 6, cjl = 7 } };
            // Each record is marshalled to unmanaged memory and then copied into one buffer, one
            // Size-byte slot after another.
            byte[] bytes = new byte[q_dayBase.Size * 2];
            for (int i = 0; i < 2; i++)
            {
                IntPtr p = Marshal.AllocHGlobal(q_dayBase.Size);
                Marshal.StructureToPtr(bars[i], p, false);
                Marshal.Copy(p, bytes, i * q_dayBase.Size, q_dayBase.Size);
                Marshal.FreeHGlobal(p);
            }
            Assert.Equal(40, q_dayBase.Size);
            List<q_dayBase> all = new List<q_dayBase>();
            // Offset 0 with count -1 reads every whole record into the existing list.
            DataConversion.SetFromBytesToList(ref all, q_dayBase.Size, bytes, 0, -1);
            Assert.Equal(bars, all);
            List<q_dayBase> second = null;
            // A null list is replaced by a new one. Offset one record with count 1 reads only the
            // second record.
            DataConversion.SetFromBytesToList(ref second, q_dayBase.Size, bytes, q_dayBase.Size, 1);
            Assert.Equal(new[] { bars[1] }, second);
        }
    }
}
