using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

using Microsoft.Win32;
using mxirigcs;

namespace mxSyncTimeSvc
{
    /// <summary>
    /// The time sync service: applies the saved settings to the card and syncs the clock
    /// </summary>
    public class ServiceSyncTime : ServiceBase
    {
        #region Variables
        /// <summary>Container witch contains all components in specific class</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>To store IRIG-B card handle</summary>
        IntPtr irigbCardHandle;
        /// <summary>To set sync time per time interval</summary>
        Timer timerSyncPeriod;
        /// <summary>reload event handle</summary>
        WaitHandle waitHandle;
        /// <summary>registered wait on the reload event</summary>
        RegisteredWaitHandle registeredWaitHandle;
        #endregion

        #region Method Declarations
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize service componments, like name
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "mxIrigSyncTime";
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructor to create an instance of this object
        /// </summary>
        public ServiceSyncTime()
        {
            InitializeComponent();
        }
        #endregion

        #region Set API
        /// <summary>
        /// Start service
        /// </summary>
        /// <param name="args">Arguements to OnStart method in base</param>
        public void StartService(string[] args)
        {
            // StartService and StopService expose the protected OnStart and OnStop so the console
            // branch of Main can drive the service without the service control manager.
            this.OnStart(args);
        }
        /// <summary>
        /// Stop service
        /// </summary>
        public void StopService()
        {
            this.OnStop();
        }
        #endregion

        #region Operate Method
        /// <summary>
        /// Start service attached to PC architecture. Acquire IRIG-B card handle and input/output init setting.
        /// </summary>
        /// <param name="args">Arguements to OnStart method in base</param>
        protected override void OnStart(string[] args)
        {
            Console.WriteLine("+++Services start");
            irigbCardHandle = mxIrig.mxIrigbOpen(0);
            // A handle of -1 or 0 means no card was opened. Nothing else in this method runs then:
            // no clock restore, no settings, no reload event and no periodic timer.
            if ((irigbCardHandle.ToInt32() == -1) || (irigbCardHandle.ToInt32() == 0))
            {
                // Not detect IRIG card => Nop...
            }
            else
            {
                // Restore the last IRIG-B sync. system time
                mxIrig.mxIrigbSyncTime(irigbCardHandle, true);
                // Init
                Init();
                // Create reload event
                bool exists;
                // The named event lives in the Global namespace, so a process in another session
                // can signal a settings reload. AutoReset clears it after each wake, so every Set
                // triggers one reload.
                waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, "Global\\mxSyncTime", out exists);
                // Passing false for executeOnlyOnce keeps the wait registered, so ReInitSyncTime
                // runs on a thread-pool thread for every signal. With an infinite timeout,
                // timedOut is never true.
                registeredWaitHandle = ThreadPool.RegisterWaitForSingleObject(waitHandle, ReInitSyncTime, null, Timeout.Infinite, false);

                Console.WriteLine("---Services start");
            } // else
        }
        /// <summary>
        /// Stop service attached to PC architecture.
        /// </summary>
        protected override void OnStop()
        {
            Console.WriteLine("+++Services stop");
            
            // The registered wait, the event and the timer are released before the card handle is
            // closed. The lock lets a reload that is running finish first.
            lock (this)
            {
                if (registeredWaitHandle != null) registeredWaitHandle.Unregister(null);
                if (waitHandle != null) waitHandle.Close();
                if (timerSyncPeriod != null) timerSyncPeriod.Dispose();
            }
            mxIrig.mxIrigbClose(irigbCardHandle);

            Console.WriteLine("---Services stop");
        }
        /// <summary>
        /// Init status
        /// </summary>
        private void Init()
        {
            string keyName = @"SOFTWARE\SELMERIA\IRIGPCI";
            RegistryKey localMachineKey = Registry.LocalMachine;
            RegistryKey irigPciKey = localMachineKey.OpenSubKey(keyName);
            // Without the key, Init returns before touching the card or the timer, so a reload
            // leaves the current settings and any running timer in place.
            if (irigPciKey == null) return;
            int signalType = 0;
            int inverse = 0;
            int parity = 0;
            int outputMode = 0;

            try
            {
                // GetValue returns the default 0 for a missing value. A value stored as anything
                // other than a DWORD fails the int cast, and the catch then resets all three
                // values of this group together.
                signalType = (int)irigPciKey.GetValue("InPortFiberSignalType", 0);
                inverse = (int)irigPciKey.GetValue("InPortFiberInverse", 0);
                parity = (int)irigPciKey.GetValue("InPortFiberParity", 0);              
            }
            catch
            {
                signalType = 0;
                inverse = 0;
                parity = 0;
            }
            Console.WriteLine("InPortFiberSignalType={0}", signalType);
            Console.WriteLine("InPortFiberInverse={0}", inverse);
            Console.WriteLine("InPortFiberParity={0}", parity);
            mxIrig.mxIrigbSetInputSignalType(irigbCardHandle, _PORT_LIST_.PORT_FIBER, (_SIGNAL_TYPE_)signalType, (inverse == 0) ? false : true);
            // The fiber input pairs with the fiber sync source for its parity check. InPort1
            // below pairs port 1 with the port 1 source.
            mxIrig.mxIrigbSetInputParityCheckMode(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_FIBER, (_PARITY_CHECK_MODE_)parity);

            try
            {
                signalType = (int)irigPciKey.GetValue("InPort1SignalType", 0);
                inverse = (int)irigPciKey.GetValue("InPort1Inverse", 0);
                parity = (int)irigPciKey.GetValue("InPort1Parity", 0);
            }
            catch
            {
                Console.WriteLine("InPort1Signal faile");
                signalType = 0;
                inverse = 0;
                parity = 0;
            }
            Console.WriteLine("InPort1SignalType={0}", signalType);
            Console.WriteLine("InPort1Inverse={0}", inverse);
            Console.WriteLine("InPort1Parity={0}", parity);
            mxIrig.mxIrigbSetInputSignalType(irigbCardHandle, _PORT_LIST_.PORT_1, (_SIGNAL_TYPE_)signalType, (inverse == 0) ? false : true);
            mxIrig.mxIrigbSetInputParityCheckMode(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_PORT1, (_PARITY_CHECK_MODE_)parity);

            try
            {
                outputMode = (int)irigPciKey.GetValue("OutPort1OutputMode", 0);
                signalType = (int)irigPciKey.GetValue("OutPort1SignalType", 0);
                inverse = (int)irigPciKey.GetValue("OutPort1Inverse", 0);
            }
            catch
            {
                Console.WriteLine("OutPort1Output faile");
                outputMode = 0;
                signalType = 0;
                // A failed read on an output group sets inverse to 1. An absent value reads as 0
                // and so is not inverted.
                inverse = 1;
            }
            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_1, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outputMode, (inverse == 0) ? false : true);

            try
            {
                outputMode = (int)irigPciKey.GetValue("OutPort2OutputMode", 0);
                signalType = (int)irigPciKey.GetValue("OutPort2SignalType", 0);
                inverse = (int)irigPciKey.GetValue("OutPort2Inverse", 0);
            }
            catch
            {
                Console.WriteLine("OutPort2Output faile");
                outputMode = 0;
                signalType = 0;
                inverse = 1;
            }
            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_2, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outputMode, (inverse == 0) ? false : true);

            try
            {
                outputMode = (int)irigPciKey.GetValue("OutPort3OutputMode", 0);
                signalType = (int)irigPciKey.GetValue("OutPort3SignalType", 0);
                inverse = (int)irigPciKey.GetValue("OutPort3Inverse", 0);
            }
            catch
            {
                Console.WriteLine("OutPort3Output faile");
                outputMode = 0;
                signalType = 0;
                inverse = 1;
            }
            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_3, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outputMode, (inverse == 0) ? false : true);

            try
            {
                outputMode = (int)irigPciKey.GetValue("OutPort4OutputMode", 0);
                signalType = (int)irigPciKey.GetValue("OutPort4SignalType", 0);
                inverse = (int)irigPciKey.GetValue("OutPort4Inverse", 0);
            }
            catch
            {
                Console.WriteLine("OutPort4Output faile");
                outputMode = 0;
                signalType = 0;
                inverse = 1;
            }
            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_4, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outputMode, (inverse == 0) ? false : true);

            int ppsWidth = 0;
            try
            {
                ppsWidth = (int)irigPciKey.GetValue("PpsOutputWidth", 0);
            }
            catch
            {
            }
            // An unreadable PpsOutputWidth leaves ppsWidth at 0, which is still sent to the
            // card. The same holds for the two reads below.
            mxIrig.mxIrigbSetPpsWidth(irigbCardHandle, ppsWidth);


            int irigbOutputParity = 0;
            try
            {
                irigbOutputParity = (int)irigPciKey.GetValue("IrigBOutputParity", 0);
            }
            catch
            {
            }
            mxIrig.mxIrigbSetOutputParityCheckMode(irigbCardHandle, (_PARITY_CHECK_MODE_)irigbOutputParity);

            int sourceIndex = 0;
            try
            {
                sourceIndex = (int)irigPciKey.GetValue("SyncTimeSource", 0);
            }
            catch
            {
            }
            mxIrig.mxIrigbSetSyncTimeSrc(irigbCardHandle, (_RTC_SYNC_SOURCE_)sourceIndex);

            int second = 0;
            int enable = 0;
            try
            {
                second = (int)irigPciKey.GetValue("SyncTime", 0);
                enable = (int)irigPciKey.GetValue("SyncTimeEnable", 0);
            }
            catch
            {
            }

            // Close the key before the timer is built. Nothing after this line reads the registry.
            irigPciKey.Close();
            irigPciKey = null;

            // Dispose the previous timer before a reload so a second one never runs alongside it.
            // If the new settings disable syncing, no timer remains.
            if (timerSyncPeriod != null)
            {
                timerSyncPeriod.Dispose();
                timerSyncPeriod = null;
            }

            // Both SyncTimeEnable and SyncTime must be positive. A due time of 0 runs the first
            // sync at once, and SyncTime=60 gives a 60000 ms period. The product must fit in an
            // int, which allows at most 2147483 seconds.
            if ((enable > 0) && (second > 0))
            {
                timerSyncPeriod = new Timer(new TimerCallback(TimerCallback), null, 0, second * 1000);  // seconds to milliseconds
            }
        }
        /// <summary>
        /// Time period callback method
        /// </summary>
        /// <param name="o">Unused object state</param>
        private void TimerCallback(object o)
        {
            Console.WriteLine("Sync. Time From IRIG RTC...");
            // The timer passes false here, whereas OnStart passes true when it restores the clock.
            mxIrig.mxIrigbSyncTime(irigbCardHandle, false);
        }
        /// <summary>
        /// Call back method run on a thread-pool thread each time the reload event is signalled.
        /// </summary>
        /// <param name="state">Unused object state</param>
        /// <param name="timedOut">true if the wait timed out, which an infinite wait never does</param>
        private void ReInitSyncTime(object state, bool timedOut)
        {
            Console.WriteLine("ReInitSyncTime...");
            // Reloads run one at a time, so two signals cannot build two timers.
            lock (this)
            {
                this.Init();
            }
        }
        #endregion
    }

    /// <summary>
    /// Project installing
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        #region variables
        /// <summary>required designer variable</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>Process info variable</summary>
        private ServiceProcessInstaller serviceProcessInstaller1;
        /// <summary>Service info variable</summary>
        private ServiceInstaller serviceInstaller1;
        #endregion

        #region Method Declarations
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Init project installer information.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceInstaller1 = new ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "Sync. Time from Selmeria IRIG-B CARD";
            this.serviceInstaller1.DisplayName = "mxIrigSyncTime";
            this.serviceInstaller1.ServiceName = "mxIrigSyncTime";
            this.serviceInstaller1.StartType = ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {this.serviceProcessInstaller1, this.serviceInstaller1 });

        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectInstaller()
        {
            InitializeComponent();
        }
        #endregion
    }

    /// <summary>
    /// Service class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Allocates a new console for the calling process.
        /// </summary>
        /// <returns>If the function succeeds, the return value is nonzero. If the function fails, the return value is zero.</returns>
        [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
        public static extern bool AllocConsole();
        /// <summary>
        /// Detaches the calling process from its console.
        /// </summary>
        /// <returns>If the function succeeds, the return value is nonzero. If the function fails, the return value is zero.</returns>
        [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
        public static extern bool FreeConsole();
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // A service starts with its current directory set to the system folder. This makes
            // relative paths resolve against the executable's folder instead.
            Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);

            // console debug flage
            bool isDebug = false;

            // install/uninstall service
            AllocConsole();
            if (args.Length > 0)
            {
                if (args[0].ToLower() == "-c")
                {
                    isDebug = true;
                }
                // Only the first argument is checked, without regard to case, in either dash or
                // slash form. Install and uninstall return without starting the service.
                if (args[0].ToLower() == "-i" || args[0].ToLower() == "/i")
                {
                    Install(false, args);
                    return;
                }
                if (args[0].ToLower() == "-u" || args[0].ToLower() == "/u")
                {
                    Install(true, args);
                    return;
                }
            }

            if (isDebug)
            {
                ServiceSyncTime svc = new ServiceSyncTime();
                svc.StartService(args);
                Console.WriteLine("Press Q to quit");
                // Any key other than Q or q is ignored. StopService runs only after Q.
                do
                {
                } while (char.ToUpper(Console.ReadKey().KeyChar) != 'Q');
                svc.StopService();
            }
            else
            {
                // service operator
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[]
			    {
				    new ServiceSyncTime()
			    };
                // Run blocks until every listed service has stopped.
                ServiceBase.Run(ServicesToRun);
                Console.ReadLine();
                FreeConsole();
            }
        }

        /// <summary>
        /// Service install or uninstall mode
        /// </summary>
        /// <param name="undo">
        /// Service operator
        /// false - install;
        /// True - uninstall
        /// </param>
        /// <param name="args">Unused, default value</param>
        static void Install(bool undo, string[] args)
        {
            try
            {
                string[] cmdline;
                if (undo)
                {
                    cmdline = new string[] { "/u", "/LogFile=" };
                }
                else
                {
                    cmdline = new string[] { "/LogFile=" };
                }
                Console.WriteLine(undo ? "uninstalling" : "installing");
                // AssemblyInstaller runs the installers in this assembly marked
                // [RunInstaller(true)], which here is ProjectInstaller.
                using (AssemblyInstaller inst = new AssemblyInstaller(typeof(Program).Assembly, cmdline))
                {
                    IDictionary state = new Hashtable();
                    inst.UseNewContext = true;
                    try
                    {
                        if (undo)
                        {
                            inst.Uninstall(state);
                        }
                        else
                        {
                            inst.Install(state);
                            // Commit runs only after Install returns without an exception. The
                            // shared state dictionary carries data from one step to the next.
                            inst.Commit(state);
                        }
                    }
                    catch
                    {
                        try
                        {
                            // A failure inside Rollback is swallowed so that the original
                            // exception is the one rethrown.
                            inst.Rollback(state);
                        }
                        catch { }
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is printed, and the process then ends normally whatever the
                // outcome.
                Console.Error.WriteLine(ex.Message);
            }
        }
    }
}
