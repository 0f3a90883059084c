using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The stand-in card is one per process, so the tests take it in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mxIrigTests
{
    /// <summary>
    /// The stand-in card's environment and the saved settings, kept out of the machine's registry.
    /// </summary>
    static class TestCard
    {
        public const string KeyName = @"SOFTWARE\SELMERIA\IRIGPCI";

        static TestCard()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "mxirig-registry-" + Guid.NewGuid()));
        }

        /// <summary>A card with this hardware ID ("0": none), its inputs at rest, nothing saved.</summary>
        public static void Reset(string hardwareId = "7")
        {
            Environment.SetEnvironmentVariable("MXIRIG_HWID", hardwareId);
            Environment.SetEnvironmentVariable("MXIRIG_STATUS", null);
            Environment.SetEnvironmentVariable("MXIRIG_DI", null);
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
        }

        public static RegistryKey Saved()
        {
            return Registry.LocalMachine.CreateSubKey(KeyName);
        }

        /// <summary>Pumps the UI thread until the condition holds, five seconds at most.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>Runs the action, closing each message box it shows; returns how many there were.</summary>
        public static int ClosingMessageBoxes(Action action)
        {
            int shown = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown++;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
