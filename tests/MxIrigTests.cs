/*
 * Exercises the card library directly, with no form or service. A time with every flag field set
 * is written and read back: the read time must lie 0 to 2 seconds after the set one, since the RTC
 * keeps running, and the eight flag bytes must return unchanged. The FPGA build date read back
 * must equal the number given in MXIRIG_FPGA as hex text. The handle is closed in finally.
 */
using System;
using mxirigcs;
using Xunit;

namespace mxIrigTests
{
    public class MxIrigTests
    {
        [Fact]
        public void CallsNeitherProgramMakesReachTheCard()
        {
            TestCard.Reset();
            Environment.SetEnvironmentVariable("MXIRIG_FPGA", "0x20240131");
            IntPtr card = mxIrig.mxIrigbOpen(0);
            try
            {
                var set = new RTCTIME { year = 2030, mon = 6, mday = 15, hour = 10, min = 20, sec = 30, nanosec = 0,
                                        lsp = 1, ls = 0, dsp = 1, dst = 1, tzs = 1, tzh = 5, tz = 30, tq = 4 };
                Assert.True(mxIrig.mxIrigbSetTime(card, ref set));
                RTCTIME got;
                Assert.True(mxIrig.mxIrigbGetTime(card, out got));
                var when = new DateTime(got.year, got.mon, got.mday, got.hour, got.min, got.sec);
                Assert.InRange((when - new DateTime(2030, 6, 15, 10, 20, 30)).TotalSeconds, 0, 2);
                Assert.Equal(new byte[] { 1, 0, 1, 1, 1, 5, 30, 4 },
                             new[] { got.lsp, got.ls, got.dsp, got.dst, got.tzs, got.tzh, got.tz, got.tq });

                uint buildDate = 0;
                Assert.True(mxIrig.mxIrigbGetFpgaBuildDate(card, ref buildDate));
                Assert.Equal(0x20240131u, buildDate);
            }
            finally
            {
                mxIrig.mxIrigbSyncTime(card, false);
                mxIrig.mxIrigbClose(card);
            }
        }
    }
}
