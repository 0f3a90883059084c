/*
 * Starts the sync service inside the test process and checks, through a separate card handle, what
 * it writes to the card. The tests cover saved settings, the reload on the named event, the
 * periodic sync and its end on stop, and a start with nothing saved; one test runs the built
 * executable under mono. Every test stops the service in finally, so its named event is gone
 * before the next test starts it again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using mxirigcs;
using mxSyncTimeSvc;
using Xunit;

namespace mxIrigTests
{
    public class ServiceTests
    {
        /// <summary>What the service sets on the card, read through a handle of its own.</summary>
        static string CardSettings()
        {
            // Getters take ref arguments, so one that writes nothing leaves the starting value,
            // e.g. pps -1 or TYPE_UNKNOWN, and the comparison string shows it.
            IntPtr card = mxIrig.mxIrigbOpen(0);
            string text = "";
            for (int port = 0; port <= 1; port++)
            {
                _SIGNAL_TYPE_ type = _SIGNAL_TYPE_.TYPE_UNKNOWN;
                bool invert = false;
                _PARITY_CHECK_MODE_ parity = _PARITY_CHECK_MODE_.PARITY_CHECK_EVEN;
                mxIrig.mxIrigbGetInputSignalType(card, (_PORT_LIST_)port, ref type, ref invert);
                // Input parity is keyed by sync source rather than port: port 0 uses source 1, the
                // fiber source, and port 1 uses source 2, the port 1 source.
                mxIrig.mxIrigbGetInputParityCheckMode(card, (_RTC_SYNC_SOURCE_)(port + 1), ref parity);
                text += string.Format("in{0} {1} {2} {3}; ", port, type, invert, parity);
            }
            for (int port = 1; port <= 4; port++)
            {
                _SIGNAL_TYPE_ type = _SIGNAL_TYPE_.TYPE_UNKNOWN;
                _OUTPUT_MODE_ mode = _OUTPUT_MODE_.MODE_UNKNOWN;
                bool invert = false;
                mxIrig.mxIrigbGetOutputSignalType(card, (_PORT_LIST_)port, ref type, ref mode, ref invert);
                text += string.Format("out{0} {1} {2} {3}; ", port, type, mode, invert);
            }
            int pps = -1;
            _PARITY_CHECK_MODE_ outParity = _PARITY_CHECK_MODE_.PARITY_CHECK_EVEN;
            _RTC_SYNC_SOURCE_ source = _RTC_SYNC_SOURCE_.TIMESRC_UNKNOWN;
            mxIrig.mxIrigbGetPpsWidth(card, ref pps);
            mxIrig.mxIrigbGetOutputParityCheckMode(card, ref outParity);
            mxIrig.mxIrigbGetSyncTimeSrc(card, ref source);
            mxIrig.mxIrigbClose(card);
            return text + string.Format("pps {0} {1} {2}", pps, outParity, source);
        }

        static ServiceSyncTime Started()
        {
            var service = new ServiceSyncTime();
            // StartService runs on the test thread and returns, so the card is set up once this
            // call ends.
            service.StartService(new string[0]);
            return service;
        }

        [Fact]
        public void SavedSettingsReachTheCard()
        {
            TestCard.Reset();
            using (RegistryKey key = TestCard.Saved())
            {
                key.SetValue("InPortFiberInverse", 1);
                key.SetValue("InPortFiberParity", 2);
                key.SetValue("InPort1SignalType", 1);
                key.SetValue("InPort1Parity", 1);
                for (int port = 1; port <= 4; port++)
                {
                    // Mode is port minus 1 and type alternates by port: port 1 gets mode 0 and
                    // type 1, port 4 mode 3 and type 0, giving the modes and types expected below.
                    key.SetValue("OutPort" + port + "OutputMode", port - 1);
                    key.SetValue("OutPort" + port + "SignalType", port % 2);
                }
                key.SetValue("OutPort3Inverse", 1);
                // Not a DWORD: the group falls back to its defaults, inverted.
                key.SetValue("OutPort4Inverse", "yes");
                key.SetValue("PpsOutputWidth", 250);
                key.SetValue("IrigBOutputParity", 1);
                key.SetValue("SyncTimeSource", 2);
            }
            ServiceSyncTime service = Started();
            try
            {
                // Fiber input type is not saved and stays TTL; saved parity 2 reads back NONE, 1
                // reads ODD, and source 2 reads TIMESRC_PORT1.
                Assert.Equal("in0 TYPE_TTL True PARITY_CHECK_NONE; in1 TYPE_DIFFERENTIAL False PARITY_CHECK_ODD; " +
                             "out1 TYPE_DIFFERENTIAL MODE_FROM_FIBER_IN False; out2 TYPE_TTL MODE_FROM_PORT1_IN False; " +
                             "out3 TYPE_DIFFERENTIAL MODE_IRIGB True; out4 TYPE_TTL MODE_FROM_FIBER_IN True; " +
                             "pps 250 PARITY_CHECK_ODD TIMESRC_PORT1", CardSettings());
            }
            finally
            {
                service.StopService();
            }
        }

        [Fact]
        public void PeriodicSyncBringsTheRtcBackToTheMachineClock()
        {
            TestCard.Reset();
            using (RegistryKey key = TestCard.Saved())
            {
                key.SetValue("SyncTime", 1);
                key.SetValue("SyncTimeEnable", 1);
            }
            ServiceSyncTime service = Started();
            IntPtr card = mxIrig.mxIrigbOpen(0);
            try
            {
                // The RTC is set an hour ahead of UTC, and the check passes only after the service
                // pulls it back to within 2 seconds of UTC inside WaitFor's five seconds.
                DateTime off = DateTime.UtcNow.AddHours(1);
                var rtc = new RTCTIME { year = off.Year, mon = off.Month, mday = off.Day, hour = off.Hour, min = off.Minute, sec = off.Second };
                Assert.True(mxIrig.mxIrigbSetTime(card, ref rtc));
                TestCard.WaitFor(() =>
                {
                    mxIrig.mxIrigbGetTime(card, out rtc);
                    var now = new DateTime(rtc.year, rtc.mon, rtc.mday, rtc.hour, rtc.min, rtc.sec);
                    return Math.Abs((now - DateTime.UtcNow).TotalSeconds) < 2;
                });
            }
            finally
            {
                mxIrig.mxIrigbClose(card);
                service.StopService();
            }

            // Stopped, it syncs no more and lets go of its reload event.
            TextWriter console = Console.Out;
            var written = new StringWriter();
            Console.SetOut(written);
            try
            {
                // 1.5 seconds is longer than the saved 1-second period, so any sync still running
                // would print "Sync. Time" here.
                Thread.Sleep(1500);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.DoesNotContain("Sync. Time", written.ToString());
            // OpenExisting throws this exception only when no event of that name exists.
            Assert.Throws<WaitHandleCannotBeOpenedException>(() => EventWaitHandle.OpenExisting("Global\\mxSyncTime"));
        }

        [Fact]
        public void WithoutArgumentsMainHandsTheServiceToTheServiceManager()
        {
            // The program as built beside the tests, not its shadow copy.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mxSyncTimeSvc.exe") + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // Found through LD_LIBRARY_PATH, as the README's commands set it.
            start.EnvironmentVariables["LD_PRELOAD"] = "libkernel32.so";
            using (Process process = Process.Start(start))
            {
                // Closing stdin means a console loop waiting for Q would get end of input rather
                // than a key.
                process.StandardInput.Close();
                // The ten-second bound and Kill keep a hung process from outliving the test;
                // exited is asserted last, so the output checks fail first and say more.
                bool exited = process.WaitForExit(10000);
                if (!exited) process.Kill();
                Assert.DoesNotContain("Press Q to quit", process.StandardOutput.ReadToEnd());
                // Mono's ServiceBase.Run, reached outside a service manager.
                Assert.Contains("Use mono-service", process.StandardError.ReadToEnd());
                Assert.True(exited);
            }
        }

        [Fact]
        public void NamedEventMakesTheServiceApplyChangedSettings()
        {
            TestCard.Reset();
            using (RegistryKey key = TestCard.Saved())
                key.SetValue("PpsOutputWidth", 100);
            ServiceSyncTime service = Started();
            try
            {
                // With only the width saved, output parity and source read back as EVEN and
                // FREERUN.
                Assert.EndsWith("pps 100 PARITY_CHECK_EVEN TIMESRC_FREERUN", CardSettings());
                using (RegistryKey key = TestCard.Saved())
                    key.SetValue("PpsOutputWidth", 700);
                // The reload runs on a pool thread; the signal is repeated until the card shows it.
                TestCard.WaitFor(() =>
                {
                    // OpenExisting throws if the service no longer holds the event, which fails
                    // the test at once instead of timing out.
                    EventWaitHandle.OpenExisting("Global\\mxSyncTime").Set();
                    return CardSettings().EndsWith("pps 700 PARITY_CHECK_EVEN TIMESRC_FREERUN");
                });
            }
            finally
            {
                service.StopService();
            }
        }

        [Fact]
        public void WithoutSavedSettingsTheCardKeepsItsOwn()
        {
            TestCard.Reset();
            IntPtr card = mxIrig.mxIrigbOpen(0);
            // The card is given values that differ from the ones checked elsewhere, and no key
            // exists after Reset.
            mxIrig.mxIrigbSetPpsWidth(card, 333);
            mxIrig.mxIrigbSetOutputSignalType(card, _PORT_LIST_.PORT_2, _SIGNAL_TYPE_.TYPE_DIFFERENTIAL, _OUTPUT_MODE_.MODE_PPS, true);
            mxIrig.mxIrigbClose(card);
            string before = CardSettings();

            ServiceSyncTime service = Started();
            service.StopService();

            // An unchanged string after start and stop shows the service writes nothing to the
            // card when no settings are saved.
            Assert.Equal(before, CardSettings());
        }
    }
}
