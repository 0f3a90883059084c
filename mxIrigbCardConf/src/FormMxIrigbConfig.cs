/*
 * Runs a dialog that opens the IRIG-B card at index 0 through the mxIrig wrapper, then shows and
 * edits that card's settings. Load picks a port layout from the hardware ID, writes the saved
 * registry settings onto the card with GetParameter, and reads each port back from the card into
 * PortInfo objects. The combo handlers then edit those objects in place. Apply checks two text
 * boxes, writes the PortInfo lists and the other controls to the registry with SetParameter, and
 * then sets a named global event. Background workers poll signal status, time and digital inputs
 * and pass results to the UI thread with Invoke; closing the form stops them before the card
 * handle is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using mxirigcs;
using System.Threading;
using Microsoft.Win32;
using System.Security.AccessControl;


namespace mxIrigbCardConf
{
    public partial class FormMxIrigbConfig : Form
    {
        /// <summary>
        /// The handle from mxIrigbOpen(0) is used by the UI thread and by all three workers. It is
        /// closed only in FormMxIrigbConfig_FormClosed, after every worker has stopped.
        /// </summary>
        private IntPtr irigbCardHandle;
        /// <summary>
        /// Polls port status and card time in a loop until cancellation is requested in
        /// FormClosing.
        /// </summary>
        private BackgroundWorker workerReportStatus;
        /// <summary>
        /// Polls the four digital inputs. It is created only when the Digital In group is enabled,
        /// so this field can stay null for the whole life of the form.
        /// </summary>
        private BackgroundWorker workerReportDiStatus;
        /// <summary>
        /// Created in Load but started only by the set-time button, so it is idle most of the time.
        /// </summary>
        private BackgroundWorker workerSetTimeToRtc;
        /// <summary>
        /// Item i of comboBoxInputPort matches element i of this list, because the items are added
        /// while walking the list. The handlers rely on this when they call
        /// ElementAt(SelectedIndex); outPortList pairs with comboBoxOutputPort in the same way.
        /// </summary>
        private LinkedList<PortInfo> inPortList;
        private LinkedList<PortInfo> outPortList;

        /// <summary>
        /// Each combo is filled from one of these arrays in order, and the code moves between combo
        /// position and enum value with a plain cast. The position of each string is therefore
        /// taken as the integer value of the matching enum member.
        /// </summary>
        private string[] irigSignalTypeString = { "TTL", "Differential" };
        private string[] irigSignalPolarityString = { "Normal", "Inverse" };
        /// <summary>
        /// Input parity offers three choices and output parity offers two. The output parity combo
        /// is set straight from the card's value by a cast.
        /// </summary>
        private string[] irigSignalInputParityString = { "Even", "Odd", "None" };
        private string[] irigSignalOutputParityString = { "Even", "Odd" };
        private string[] irigSignalOutputModeString = { "From Fiber In", "From Port 1 In", "IRIG-B from internal RTC", "PPS from internal RTC" };
        private string[] irigSyncSourceString = { "Free run", "Fiber In", "Port 1 In" };
        /// <summary>
        /// Indexed by (int)signalStatus in the status worker to give the text for the Fiber and
        /// Port1 boxes.
        /// </summary>
        private string[] irigSignalStatusString = { "Normal", "Off Line", "Frame Error", "Parity Error" };
        /// <summary>
        /// Sixteen entries, indexed directly by rtctime.tq in the status worker, so tq is expected
        /// to lie in 0..15.
        /// </summary>
        private string[] irigTimeQualityString = { "Normal operation", "Accuracy < 1ns", "Accuracy < 10ns", "Accuracy < 100ns",
                                                    "Accuracy < 1us", "Accuracy < 10us", "Accuracy < 100us", "Accuracy < 1ms",
                                                    "Accuracy < 10ms", "Accuracy < 100ms", "Accuracy < 1s", "Accuracy < 10s",
                                                    "Unknown accuracy, 0xC", "Unknown accuracy, 0xD", "Unknown accuracy, 0xE",
                                                    "Time not reliable"};

        /// <summary>
        /// Holds the working settings of one port. The input and output lists use separate objects
        /// even when both name PORT_1, so the input and output settings of that port stay apart.
        /// The combo handlers change these fields, and SetParameter writes them to the registry.
        /// The UNKNOWN defaults are replaced after the card is read in Load.
        /// </summary>
        private class PortInfo
        {
            public string name;
            public _PORT_LIST_ port = _PORT_LIST_.PORT_UNKNOWN;
            /// <summary>
            /// Checked only by the input signal-type handler, which uses it to reject Differential
            /// for a port that lacks it.
            /// </summary>
            public bool supportDifferential = true;
            public _PARITY_CHECK_MODE_ parityCheckMode = _PARITY_CHECK_MODE_.PARITY_CHECK_EVEN;
            public _SIGNAL_TYPE_ signalType = _SIGNAL_TYPE_.TYPE_UNKNOWN;
            public _OUTPUT_MODE_ outputMode = _OUTPUT_MODE_.MODE_UNKNOWN;
            public bool inverse = false;
        }

        /// <summary>
        /// Only wires the form's lifecycle events. All card access waits for Load, and the control
        /// events are attached there only after the combos have been filled.
        /// </summary>
        public FormMxIrigbConfig()
        {
            InitializeComponent();
            Load += new EventHandler(FormMxIrigbConfig_Load);
            FormClosed += new FormClosedEventHandler(FormMxIrigbConfig_FormClosed);
            FormClosing += new FormClosingEventHandler(FormMxIrigbConfig_FormClosing);
        }

        /// <summary>
        /// Only asks the workers to stop. Each one checks CancellationPending at the top of its
        /// next pass, which for the status worker can be up to about 1000 ms later because of its
        /// sleep.
        /// </summary>
        private void FormMxIrigbConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (workerReportStatus != null)
                if (workerReportStatus.IsBusy)
                    workerReportStatus.CancelAsync();
            if (workerReportDiStatus != null)
                if (workerReportDiStatus.IsBusy)
                    workerReportDiStatus.CancelAsync();
            if (workerSetTimeToRtc != null)
                if (workerSetTimeToRtc.IsBusy)
                    workerSetTimeToRtc.CancelAsync();
        }

        private void FormMxIrigbConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Spins with DoEvents until the worker has left DoWork, then disposes the worker and
            // clears the field so no later code sees a disposed worker.
            if (workerReportStatus != null)
            {
                while (workerReportStatus.IsBusy) Application.DoEvents();
                workerReportStatus.Dispose();
                workerReportStatus = null;
            }

            if (workerReportDiStatus != null)
            {
                while (workerReportDiStatus.IsBusy) Application.DoEvents();
                workerReportDiStatus.Dispose();
                workerReportDiStatus = null;
            }

            if (workerSetTimeToRtc != null)
            {
                while (workerSetTimeToRtc.IsBusy) Application.DoEvents();
                workerSetTimeToRtc.Dispose();
                workerSetTimeToRtc = null;
            }

            // The handle is closed after the workers have left their loops and are disposed, so no
            // worker is inside a native call then. The UI thread pumps while it waits, since the
            // polling workers Invoke onto it.
            mxIrig.mxIrigbClose(irigbCardHandle);
        }

        /// <summary>
        /// Starts as a value that none of the branches in Load accepts. Load overwrites it through
        /// the ID query, and the status worker and SetParameter branch on it afterwards.
        /// </summary>
        private int hardwareId = (int)_IRIGB_BOARD_HWID_.MAX_BOARD_HWID;
        
        /// <summary>
        /// The order here is required. Open the card, pick a port layout from the hardware ID, fill
        /// the combos, write the registry to the card, and read the card back into PortInfo. Then
        /// select the first ports, which fills the detail combos, start the workers, and finally
        /// wire the buttons. Any failure to open or identify the card shows a message and closes
        /// the form before anything else is set up.
        /// </summary>
        private void FormMxIrigbConfig_Load(object sender, EventArgs e)
        {
            irigbCardHandle = mxIrig.mxIrigbOpen(0);

            // A handle of either 0 or -1 is treated as a failed open.
            if ((irigbCardHandle.ToInt32() == -1) || (irigbCardHandle.ToInt32() == 0))
            {
                MessageBox.Show("Selmeria Irig-B device not found!");
                this.Close();
            }
            else
            {
                inPortList = new LinkedList<PortInfo>();
                outPortList = new LinkedList<PortInfo>();
                PortInfo p;

                // Port lists and combo contents depend on the hardware ID. If the ID query fails,
                // the device is reported as not found, as for an unknown ID.
                if (mxIrig.mxIrigbGetHardwareID(irigbCardHandle, ref hardwareId))
                {
                    if (hardwareId == (int)_IRIGB_BOARD_HWID_.DA_IRIGB_S)
                    {
                        //DA-IRIGB_S
                        this.Text += " (DA-IRIGB-S)";

                        // Two inputs are set up: the fiber slot, which has no differential option,
                        // and port 1. There are four outputs. Both digital I/O groups are
                        // disabled, so no DI worker is created and the digital outputs are never
                        // read.
                        p = new PortInfo();
                        p.name = "Fiber"; p.port = _PORT_LIST_.PORT_FIBER; p.supportDifferential = false;
                        inPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 1"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        inPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 1"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 2"; p.port = _PORT_LIST_.PORT_2; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 3"; p.port = _PORT_LIST_.PORT_3; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 4"; p.port = _PORT_LIST_.PORT_4; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        groupBoxDin.Enabled = false;
                        groupBoxDout.Enabled = false;

                        comboBoxTimeSyncSrc.Items.AddRange(irigSyncSourceString);
                        comboBoxOutputMode.Items.AddRange(irigSignalOutputModeString);
                    }
                    else if (hardwareId == (int)_IRIGB_BOARD_HWID_.DA_IRIGB_4DIO_PCI104)
                    {
                        //DA-IRIGB-4DIO-PCI104
                        this.Text += " (DA-IRIGB-4DIO-PCI104)";

                        // Only port 1 exists in each direction. The output groups are disabled,
                        // fiber status is hidden and the fourth digital input is hidden. The
                        // sync-source combo gets only two entries, so its positions no longer
                        // equal enum values; they are mapped by hand below and in SetParameter.
                        p = new PortInfo();
                        p.name = "Port 1"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        inPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "Port 1"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        groupBoxOutput.Enabled = false;
                        groupBoxInternalRtcOutput.Enabled = false;
                        textBoxStatusPortFiber.Visible = false;
                        labelStatusIrig0.Visible = false;
                        checkBoxDin3.Visible = false;

                        comboBoxTimeSyncSrc.Items.Add(irigSyncSourceString[0]);
                        comboBoxTimeSyncSrc.Items.Add(irigSyncSourceString[2]);

                        comboBoxOutputMode.Items.AddRange(irigSignalOutputModeString);
                    }
                    else if (hardwareId == (int)_IRIGB_BOARD_HWID_.DE2_IRIGB_4DIO)
                    {
                        //DE2_IRIGB_4DIO
                        this.Text += " (DE2-IRIGB-4DIO)";

                        // The input labelled TTL uses the PORT_FIBER slot and DIFF uses PORT_1.
                        // With one fixed output, the output port picker and the input signal-type
                        // picker are hidden, and only three output modes are listed.
                        p = new PortInfo();
                        p.name = "TTL"; p.port = _PORT_LIST_.PORT_FIBER; p.supportDifferential = false;
                        inPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "DIFF"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        inPortList.AddLast(p);

                        p = new PortInfo();
                        p.name = "DIFF"; p.port = _PORT_LIST_.PORT_1; p.supportDifferential = true;
                        outPortList.AddLast(p);

                        labelOutputPort.Visible = false;
                        comboBoxOutputPort.Visible = false;
                        labelInputInterface.Visible = false;
                        comboBoxInputSignalType.Visible = false;
                        labelStatusIrig0.Text = "TTL:";
                        labelStatusIrig1.Text = "DIFF:";
                        labelOutputPpsWidth.Visible = false;
                        textBoxPpsWidth.Visible = false;

                        comboBoxTimeSyncSrc.Items.AddRange(new string[] { "Free run", "TTL In", "DIFF In" });
                        comboBoxOutputMode.Items.AddRange(new string[] { "From TTL In", "From DIFF In", "IRIG-B from internal RTC" });
                    }
                    else
                    {
                        MessageBox.Show("Selmeria Irig-B device not found!");
                        this.Close();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Selmeria Irig-B device not found!");
                    this.Close();
                    return;
                }

                // The common combos are filled before any SelectedIndex is set, because setting an
                // index past the end of Items throws ArgumentOutOfRangeException.
                comboBoxInputSignalType.Items.AddRange(irigSignalTypeString);
                comboBoxInputPolarity.Items.AddRange(irigSignalPolarityString);
                comboBoxInputParityMode.Items.AddRange(irigSignalInputParityString);
                comboBoxOutputSignalType.Items.AddRange(irigSignalTypeString);
                comboBoxOutputPolarity.Items.AddRange(irigSignalPolarityString);
                comboBoxOutputParityMode.Items.AddRange(irigSignalOutputParityString);

                // Registry values are written to the card first, so the reads that follow show the
                // saved settings as the card now holds them. If the registry key is missing, the
                // card's current settings are shown unchanged.
                GetParameter();

                foreach (PortInfo x in inPortList)
                {
                    mxIrig.mxIrigbGetInputSignalType(irigbCardHandle, x.port, ref x.signalType, ref x.inverse);
                    // The parity query names the port by sync-source enum: the fiber slot maps to
                    // TIMESRC_FIBER and every other port maps to TIMESRC_PORT1.
                    mxIrig.mxIrigbGetInputParityCheckMode(irigbCardHandle, (x.port == _PORT_LIST_.PORT_FIBER) ? _RTC_SYNC_SOURCE_.TIMESRC_FIBER : _RTC_SYNC_SOURCE_.TIMESRC_PORT1, ref x.parityCheckMode);
                    // An unknown type becomes TTL so that the later cast to a combo index lands on
                    // a listed entry.
                    if (x.signalType == _SIGNAL_TYPE_.TYPE_UNKNOWN) x.signalType = _SIGNAL_TYPE_.TYPE_TTL;
                    comboBoxInputPort.Items.Add(x.name);
                }

                // Handlers are attached after the combos are filled and the ports read, but before
                // SelectedIndex = 0. That assignment fires the port handler, which sets the three
                // detail combos; their handlers then store the same values back into the first
                // PortInfo. The detail handlers find the port through
                // comboBoxInputPort.SelectedIndex, so they must not fire before a port has been
                // selected.
                comboBoxInputSignalType.SelectedIndexChanged += new EventHandler(comboBoxInputSignalType_SelectedIndexChanged);
                comboBoxInputPolarity.SelectedIndexChanged += new EventHandler(comboBoxInputPolarity_SelectedIndexChanged);
                comboBoxInputParityMode.SelectedIndexChanged += new EventHandler(comboBoxInputParityMode_SelectedIndexChanged);
                comboBoxInputPort.SelectedIndexChanged += new EventHandler(comboBoxInputPort_SelectedIndexChanged);
                comboBoxInputPort.SelectedIndex = 0;

                foreach (PortInfo x in outPortList)
                {
                    mxIrig.mxIrigbGetOutputSignalType(irigbCardHandle, x.port, ref x.signalType, ref x.outputMode, ref x.inverse);
                    if (x.signalType == _SIGNAL_TYPE_.TYPE_UNKNOWN) x.signalType = _SIGNAL_TYPE_.TYPE_TTL;
                    // An unknown mode falls back to MODE_FROM_PORT1_IN, for the same reason as the
                    // TTL fallback: the cast to a combo index must hit a listed entry.
                    if (x.outputMode == _OUTPUT_MODE_.MODE_UNKNOWN) x.outputMode = _OUTPUT_MODE_.MODE_FROM_PORT1_IN;
                    comboBoxOutputPort.Items.Add(x.name);
                }

                comboBoxOutputSignalType.SelectedIndexChanged += new EventHandler(comboBoxOutputSignalType_SelectedIndexChanged);
                comboBoxOutputPolarity.SelectedIndexChanged += new EventHandler(comboBoxOutputPolarity_SelectedIndexChanged);
                comboBoxOutputMode.SelectedIndexChanged += new EventHandler(comboBoxOutputMode_SelectedIndexChanged);
                comboBoxOutputPort.SelectedIndexChanged += new EventHandler(comboBoxOutputPort_SelectedIndexChanged);
                comboBoxOutputPort.SelectedIndex = 0;
                _PARITY_CHECK_MODE_ parityMode = _PARITY_CHECK_MODE_.PARITY_CHECK_EVEN;
                _RTC_SYNC_SOURCE_ rtcSrc = _RTC_SYNC_SOURCE_.TIMESRC_FREERUN;
                int ppsWidth = 0;

                // Output parity, PPS width and sync source are read once into controls that have
                // no handlers. Their values leave the form only through SetParameter on Apply.
                mxIrig.mxIrigbGetOutputParityCheckMode(irigbCardHandle, ref parityMode);
                comboBoxOutputParityMode.SelectedIndex = (int)parityMode;

                mxIrig.mxIrigbGetPpsWidth(irigbCardHandle, ref ppsWidth);
                textBoxPpsWidth.Text = ppsWidth.ToString();

                mxIrig.mxIrigbGetSyncTimeSrc(irigbCardHandle, ref rtcSrc);
                // This board's combo has two entries. TIMESRC_PORT1 goes to position 1 and any
                // other source goes to position 0, "Free run". Other boards use the enum value
                // itself as the position.
                if (hardwareId == (int)_IRIGB_BOARD_HWID_.DA_IRIGB_4DIO_PCI104)
                {
                    switch (rtcSrc)
                    {
                        case _RTC_SYNC_SOURCE_.TIMESRC_PORT1:
                            comboBoxTimeSyncSrc.SelectedIndex = 1;
                            break;
                        default:
                            comboBoxTimeSyncSrc.SelectedIndex = 0;
                            break;
                    }
                }
                else
                    comboBoxTimeSyncSrc.SelectedIndex = (int)rtcSrc;

                // Created here but started only by buttonSetTimeToRtc_Click, so the click handler
                // can test IsBusy on a worker that always exists.
                workerSetTimeToRtc = new BackgroundWorker();
                workerSetTimeToRtc.WorkerSupportsCancellation = true;
                workerSetTimeToRtc.DoWork += new DoWorkEventHandler(workerSetTimeToRtc_DoWork);
                workerSetTimeToRtc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerSetTimeToRtc_RunWorkerCompleted);
            
                workerReportStatus = new BackgroundWorker();
                workerReportStatus.WorkerSupportsCancellation = true;
                workerReportStatus.DoWork += new DoWorkEventHandler(workerReportStatus_DoWork);
                // Runs from now until FormClosing requests cancellation.
                workerReportStatus.RunWorkerAsync();

                // Among the boards accepted above, only the first branch disables this group, so
                // the DI worker exists for the other two boards.
                if (groupBoxDin.Enabled)
                {
                    workerReportDiStatus = new BackgroundWorker();
                    workerReportDiStatus.WorkerSupportsCancellation = true;
                    workerReportDiStatus.DoWork += new DoWorkEventHandler(workerReportDiStatus_DoWork);
                    workerReportDiStatus.RunWorkerAsync();
                }

                // Reads the four digital outputs; a value above 0 means checked. The handlers are
                // attached only after this, so setting Checked here does not write the values
                // straight back to the card.
                if (groupBoxDout.Enabled)
                {
                    int value = 0;

                    mxIrig.mxIrigbGetDigitalOutputSignal(irigbCardHandle, 0, ref value);
                    checkBoxDout0.Checked = (value > 0);
                    mxIrig.mxIrigbGetDigitalOutputSignal(irigbCardHandle, 1, ref value);
                    checkBoxDout1.Checked = (value > 0);
                    mxIrig.mxIrigbGetDigitalOutputSignal(irigbCardHandle, 2, ref value);
                    checkBoxDout2.Checked = (value > 0);
                    mxIrig.mxIrigbGetDigitalOutputSignal(irigbCardHandle, 3, ref value);
                    checkBoxDout3.Checked = (value > 0);

                    checkBoxDout0.CheckedChanged += new EventHandler(checkBoxDout_CheckedChanged);
                    checkBoxDout1.CheckedChanged += new EventHandler(checkBoxDout_CheckedChanged);
                    checkBoxDout2.CheckedChanged += new EventHandler(checkBoxDout_CheckedChanged);
                    checkBoxDout3.CheckedChanged += new EventHandler(checkBoxDout_CheckedChanged);
                }

                // The buttons are wired last. If Load returned early, Apply and the set-time
                // button have no click handlers, and Cancel still closes the form through
                // CancelButton.
                buttonOk.Click += new EventHandler(buttonOk_Click);
                buttonCancel.Click += new EventHandler(buttonCancel_Click);
                buttonSetTimeToRtc.Click += new EventHandler(buttonSetTimeToRtc_Click);
            }
        }

        /// <summary>
        /// Finds the output index 0..3 by comparing control names and writes 1 or 0 to the card at
        /// once. The other settings, by contrast, reach only the registry on Apply. A sender that
        /// matches none of the four names returns without writing.
        /// </summary>
        private void checkBoxDout_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            int value;
            int index = -1;

            if (checkBox.Name == checkBoxDout0.Name)
                index = 0;
            else if (checkBox.Name == checkBoxDout1.Name)
                index = 1;
            else if (checkBox.Name == checkBoxDout2.Name)
                index = 2;
            else if (checkBox.Name == checkBoxDout3.Name)
                index = 3;
            else
                return;

            value = (checkBox.Checked) ? 1 : 0;
            mxIrig.mxIrigbSetDigitalOutputSignal(irigbCardHandle, index, value);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks both numbers before anything is saved. The PPS width must parse and be at least
        /// 0, and the designer limits it to three characters. The sync period must parse and be
        /// above 0. For example, "" or "abc" makes Convert.ToInt32 throw, and "0" fails the period
        /// test; each case shows the message and returns.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(textBoxPpsWidth.Text);
                if (value < 0)
                {
                    MessageBox.Show("Invalid Value!");
                    return;
                }

            }
            catch
            {
                MessageBox.Show("Invalid Value!");
                return;
            }

            try
            {
                int value = Convert.ToInt32(textBoxSyncPerSec.Text);
                if (value <= 0)
                {
                    MessageBox.Show("Invalid Value!");
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Invalid Value!");
                return;
            }

            // The registry is written before the event is set, so anything woken by the event
            // finds the new values there. SetParameter does not send these settings to the card
            // itself.
            SetParameter();
            try
            {
                EventWaitHandle syncEvent = null;
                string eventName = "Global\\mxSyncTime";

                // The first open asks only for ReadPermissions and ChangePermissions, which is
                // enough to rewrite the event's ACL. A Deny rule for Modify and Synchronize on the
                // current user is removed and a matching Allow rule is added. The plain
                // OpenExisting that follows requests Synchronize and Modify, and Set needs Modify.
                // If anything fails (no such event, or access refused), the catch shows the
                // not-running message.
                syncEvent = EventWaitHandle.OpenExisting(eventName, EventWaitHandleRights.ReadPermissions | EventWaitHandleRights.ChangePermissions);
                EventWaitHandleSecurity eventSecurity = syncEvent.GetAccessControl();

                string user = Environment.UserDomainName + "\\" + Environment.UserName;
                EventWaitHandleAccessRule rule = new EventWaitHandleAccessRule(user, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Deny);

                eventSecurity.RemoveAccessRule(rule);
                rule = new EventWaitHandleAccessRule(user, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Allow);
                eventSecurity.AddAccessRule(rule);

                syncEvent.SetAccessControl(eventSecurity);
                syncEvent.Close();
                syncEvent = EventWaitHandle.OpenExisting(eventName);
                syncEvent.Set();
                syncEvent.Close();
            }
            catch
            {
                MessageBox.Show("mxIrigSyncTime Service is not running!");
            }
        }

        /// <summary>
        /// The button stays disabled until RunWorkerCompleted enables it again, so repeated clicks
        /// cannot start the worker twice; the IsBusy test covers a click that slips through.
        /// </summary>
        private void buttonSetTimeToRtc_Click(object sender, EventArgs e)
        {
            buttonSetTimeToRtc.Enabled = false;
            if (!workerSetTimeToRtc.IsBusy)
                workerSetTimeToRtc.RunWorkerAsync();
        }

        /// <summary>
        /// Copies the chosen port's PortInfo into the three detail combos. Their handlers write the
        /// same values back to that port. Each detail handler writes to whichever port is currently
        /// selected, so edits made to another port are kept in its own PortInfo.
        /// </summary>
        private void comboBoxOutputPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = outPortList.ElementAt(comboBox.SelectedIndex);
            
            comboBoxOutputSignalType.SelectedIndex = (int)x.signalType;
            comboBoxOutputPolarity.SelectedIndex = (x.inverse) ? 1 : 0;
            comboBoxOutputMode.SelectedIndex = (int)x.outputMode;
        }

        private void comboBoxOutputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = outPortList.ElementAt(comboBoxOutputPort.SelectedIndex);

            // The combo position is cast straight to _OUTPUT_MODE_, so the list order must follow
            // the enum order.
            x.outputMode = (_OUTPUT_MODE_)comboBox.SelectedIndex;
        }

        private void comboBoxOutputPolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = outPortList.ElementAt(comboBoxOutputPort.SelectedIndex);

            // Position 0 is "Normal"; any other position means inverse.
            x.inverse = (comboBox.SelectedIndex == 0) ? false : true;
        }

        private void comboBoxOutputSignalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = outPortList.ElementAt(comboBoxOutputPort.SelectedIndex);

            x.signalType = (_SIGNAL_TYPE_)comboBox.SelectedIndex;
        }

        private void comboBoxInputPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = inPortList.ElementAt(comboBox.SelectedIndex);

            comboBoxInputSignalType.SelectedIndex = (int)x.signalType;
            comboBoxInputPolarity.SelectedIndex = (x.inverse) ? 1 : 0;
            comboBoxInputParityMode.SelectedIndex = (int)x.parityCheckMode;
        }

        /// <summary>
        /// If Differential is picked for a port without support, the combo snaps back to position
        /// 0. Setting SelectedIndex re-enters this handler, which stores TTL, and the outer call
        /// then stores position 0 again. For example, picking "Differential" on a fiber slot
        /// returns the combo to "TTL".
        /// </summary>
        private void comboBoxInputSignalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = inPortList.ElementAt(comboBoxInputPort.SelectedIndex);

            if (comboBox.SelectedIndex == 1)
            {
                if (!x.supportDifferential)
                {
                    comboBox.SelectedIndex = 0;
                }
            }

            x.signalType = (_SIGNAL_TYPE_)comboBox.SelectedIndex;
        }

        private void comboBoxInputParityMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = inPortList.ElementAt(comboBoxInputPort.SelectedIndex);

            x.parityCheckMode = (_PARITY_CHECK_MODE_)comboBox.SelectedIndex;
        }

        private void comboBoxInputPolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            PortInfo x = inPortList.ElementAt(comboBoxInputPort.SelectedIndex);

            x.inverse = (comboBox.SelectedIndex == 0) ? false : true;
        }

        /// <summary>
        /// Each pass checks for cancellation, reads the fiber status (skipped on the PCI104 board,
        /// which has no fiber port in its list), then port 1 status, then the card time. Invoke
        /// blocks until the UI thread has run the update, which is why FormClosed pumps messages
        /// while it waits. The direct branches run only if called on the UI thread.
        /// </summary>
        private void workerReportStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            RTCTIME rtctime = new RTCTIME();
            int tickcount = 0;

            do
            {
                if (worker.CancellationPending)
                {
                    return;
                }

                // The same variable serves both status queries. The delegates capture it, but
                // Invoke is synchronous, so each text is taken before the next query changes the
                // value.
                _IRIG_SIGNAL_STATUS_ signalStatus = _IRIG_SIGNAL_STATUS_.IRIG_STATUS_UNKNOWN;
                if (hardwareId != (int)_IRIGB_BOARD_HWID_.DA_IRIGB_4DIO_PCI104)
                {
                    if (mxIrig.mxIrigbGetSignalStatus(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_FIBER, ref signalStatus))
                    {
                        if (textBoxStatusPortFiber.InvokeRequired)
                        {
                            textBoxStatusPortFiber.Invoke(new MethodInvoker(delegate() { textBoxStatusPortFiber.Text = irigSignalStatusString[(int)signalStatus]; }));
                        }
                        else
                        {
                            textBoxStatusPortFiber.Text = irigSignalStatusString[(int)signalStatus];
                        }
                    }
                }

                if (mxIrig.mxIrigbGetSignalStatus(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_PORT1, ref signalStatus))
                {
                    if (textBoxStatusPort1.InvokeRequired)
                    {
                        textBoxStatusPort1.Invoke(new MethodInvoker(delegate() { textBoxStatusPort1.Text = irigSignalStatusString[(int)signalStatus]; }));
                    }
                    else
                    {
                        textBoxStatusPort1.Text = irigSignalStatusString[(int)signalStatus];
                    }
                }

                if (mxIrig.mxIrigbGetTime(irigbCardHandle, out rtctime))
                {
                    string timestr = string.Format("{0:0000}/{1:00}/{2:00} ", rtctime.year, rtctime.mon, rtctime.mday) +
                                     string.Format("{0:00}:{1:00}:{2:00}", rtctime.hour, rtctime.min, rtctime.sec);

                    // Sleeps until about the next whole second. For example, nanosec 250,000,000
                    // gives 250 ms, so tickcount is 750. If the time read fails, tickcount keeps
                    // its last value.
                    tickcount = 1000 - (rtctime.nanosec/1000000);

                    if (textBoxStatusTime.InvokeRequired)
                    {
                        textBoxStatusTime.Invoke(new MethodInvoker(delegate() { textBoxStatusTime.Text = timestr; }));
                    }
                    else
                    {
                        textBoxStatusTime.Text = timestr;
                    }

                    // A tzs above 0 gives a minus sign, tz supplies the whole hours, and a tzh
                    // above 0 adds ".5". For example, tzs 1, tz 3 and tzh 1 give "-3.5".
                    string timezonestr = "";
                    if (rtctime.tzs > 0) timezonestr += "-";
                    else timezonestr += "+";
                    timezonestr += rtctime.tz.ToString();
                    if (rtctime.tzh > 0) timezonestr += ".5";

                    if (textBoxStatusTimeZone.InvokeRequired)
                    {
                        textBoxStatusTimeZone.Invoke(new MethodInvoker(delegate() { textBoxStatusTimeZone.Text = timezonestr; }));
                    }
                    else
                    {
                        textBoxStatusTimeZone.Text = timezonestr;
                    }

                    if (textBoxStatusTimeQuality.InvokeRequired)
                    {
                        textBoxStatusTimeQuality.Invoke(new MethodInvoker(delegate() { textBoxStatusTimeQuality.Text = irigTimeQualityString[rtctime.tq]; }));
                    }
                    else
                    {
                        textBoxStatusTimeQuality.Text = irigTimeQualityString[rtctime.tq];
                    }

                    // The designer sets AutoCheck to false on these radios, so clicks do not
                    // change them; only this worker sets them, and a flag above 0 means checked.
                    if (radioButtonStatusLsp.InvokeRequired)
                    {
                        radioButtonStatusLsp.Invoke(new MethodInvoker(delegate() { radioButtonStatusLsp.Checked = (rtctime.lsp > 0); }));
                    }
                    else
                    {
                        radioButtonStatusLsp.Checked = (rtctime.lsp > 0);
                    }

                    if (radioButtonStatusLs.InvokeRequired)
                    {
                        radioButtonStatusLs.Invoke(new MethodInvoker(delegate() { radioButtonStatusLs.Checked = (rtctime.ls > 0); }));
                    }
                    else
                    {
                        radioButtonStatusLs.Checked = (rtctime.ls > 0);
                    }

                    if (radioButtonStatusDsp.InvokeRequired)
                    {
                        radioButtonStatusDsp.Invoke(new MethodInvoker(delegate() { radioButtonStatusDsp.Checked = (rtctime.dsp > 0); }));
                    }
                    else
                    {
                        radioButtonStatusDsp.Checked = (rtctime.dsp > 0);
                    }

                    if (radioButtonStatusDst.InvokeRequired)
                    {
                        radioButtonStatusDst.Invoke(new MethodInvoker(delegate() { radioButtonStatusDst.Checked = (rtctime.dst > 0); }));
                    }
                    else
                    {
                        radioButtonStatusDst.Checked = (rtctime.dst > 0);
                    }
                }

                Thread.Sleep(tickcount);
            }
            while (true);
        }

        /// <summary>
        /// Reads the four inputs every 200 ms. The value variable is shared, but Invoke is
        /// synchronous, so each checkbox gets its own reading. A failed read leaves its checkbox as
        /// it was. Channel 3 is still read on the board where its checkbox is hidden.
        /// </summary>
        private void workerReportDiStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            do
            {
                if (worker.CancellationPending)
                {
                    return;
                }

                int value = 0;

                if (mxIrig.mxIrigbGetDigitalInputSignal(irigbCardHandle, 0, ref value))
                {
                    if (checkBoxDin0.InvokeRequired)
                    {
                        checkBoxDin0.Invoke(new MethodInvoker(delegate() { checkBoxDin0.Checked = (value > 0); }));
                    }
                    else
                    {
                        checkBoxDin0.Checked = (value > 0);
                    }
                }

                if (mxIrig.mxIrigbGetDigitalInputSignal(irigbCardHandle, 1, ref value))
                {
                    if (checkBoxDin1.InvokeRequired)
                    {
                        checkBoxDin1.Invoke(new MethodInvoker(delegate() { checkBoxDin1.Checked = (value > 0); }));
                    }
                    else
                    {
                        checkBoxDin1.Checked = (value > 0);
                    }
                }

                if (mxIrig.mxIrigbGetDigitalInputSignal(irigbCardHandle, 2, ref value))
                {
                    if (checkBoxDin2.InvokeRequired)
                    {
                        checkBoxDin2.Invoke(new MethodInvoker(delegate() { checkBoxDin2.Checked = (value > 0); }));
                    }
                    else
                    {
                        checkBoxDin2.Checked = (value > 0);
                    }
                }

                if (mxIrig.mxIrigbGetDigitalInputSignal(irigbCardHandle, 3, ref value))
                {
                    if (checkBoxDin3.InvokeRequired)
                    {
                        checkBoxDin3.Invoke(new MethodInvoker(delegate() { checkBoxDin3.Checked = (value > 0); }));
                    }
                    else
                    {
                        checkBoxDin3.Checked = (value > 0);
                    }
                }

                Thread.Sleep(200);
            }
            while (true);
        }

        /// <summary>
        /// This runs on the UI thread because the worker was started from there, so the button can
        /// be touched directly.
        /// </summary>
        private void workerSetTimeToRtc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonSetTimeToRtc.Enabled = true;
        }

        /// <summary>
        /// There is no cancellation check. The call runs to the end, and FormClosed waits for it
        /// before closing the handle.
        /// </summary>
        private void workerSetTimeToRtc_DoWork(object sender, DoWorkEventArgs e)
        {
            mxIrig.mxIrigbSyncTime(irigbCardHandle, true);
        }

        /// <summary>
        /// Reads the saved settings under HKLM and writes each one to the card. If the key is
        /// missing, it returns without touching the card or the sync controls, so the period box
        /// keeps the designer's "10". In each group a missing value name yields the default 0, but
        /// a value that is not an int makes the cast throw, and then the whole group takes the
        /// catch values.
        /// </summary>
        private void GetParameter()
        {
            string regPath = "SOFTWARE\\SELMERIA\\IRIGPCI";
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rsubk = rk.OpenSubKey(regPath);

            if (rsubk == null)
                return;
            
            int signalType, parityMode, inv, outMode;

            try
            {
                // The fiber input settings are written to the card whatever the board, even when
                // the port list has no fiber slot.
                signalType = (int)rsubk.GetValue("InPortFiberSignalType", 0);
                inv = (int)rsubk.GetValue("InPortFiberInverse", 0);
                parityMode = (int)rsubk.GetValue("InPortFiberParity", 0);
            }
            catch
            {
                signalType = 0;
                inv = 0;
                parityMode = 0;
            }

            mxIrig.mxIrigbSetInputSignalType(irigbCardHandle, _PORT_LIST_.PORT_FIBER, (_SIGNAL_TYPE_)signalType, (inv == 0) ? false : true);
            mxIrig.mxIrigbSetInputParityCheckMode(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_FIBER, (_PARITY_CHECK_MODE_)parityMode);

            try
            {
                signalType = (int)rsubk.GetValue("InPort1SignalType", 0);
                inv = (int)rsubk.GetValue("InPort1Inverse", 0);
                parityMode = (int)rsubk.GetValue("InPort1Parity", 0);
            }
            catch
            {
                signalType = 0;
                inv = 0;
                parityMode = 0;
            }

            mxIrig.mxIrigbSetInputSignalType(irigbCardHandle, _PORT_LIST_.PORT_1, (_SIGNAL_TYPE_)signalType, (inv == 0) ? false : true);
            mxIrig.mxIrigbSetInputParityCheckMode(irigbCardHandle, _RTC_SYNC_SOURCE_.TIMESRC_PORT1, (_PARITY_CHECK_MODE_)parityMode);

            try
            {
                outMode = (int)rsubk.GetValue("OutPort1OutputMode", 0);
                signalType = (int)rsubk.GetValue("OutPort1SignalType", 0);
                inv = (int)rsubk.GetValue("OutPort1Inverse", 0);
            }
            catch
            {
                // When the cast throws, inverse falls back to 1 here, while a missing value name
                // gives 0.
                outMode = 0;
                signalType = 0;
                inv = 1;
            }

            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_1, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outMode, (inv == 0) ? false : true);

            try
            {
                outMode = (int)rsubk.GetValue("OutPort2OutputMode", 0);
                signalType = (int)rsubk.GetValue("OutPort2SignalType", 0);
                inv = (int)rsubk.GetValue("OutPort2Inverse", 0);
            }
            catch
            {
                outMode = 0;
                signalType = 0;
                inv = 1;
            }

            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_2, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outMode, (inv == 0) ? false : true);

            try
            {
                outMode = (int)rsubk.GetValue("OutPort3OutputMode", 0);
                signalType = (int)rsubk.GetValue("OutPort3SignalType", 0);
                inv = (int)rsubk.GetValue("OutPort3Inverse", 0);
            }
            catch
            {
                outMode = 0;
                signalType = 0;
                inv = 1;
            }

            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_3, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outMode, (inv == 0) ? false : true);

            try
            {
                outMode = (int)rsubk.GetValue("OutPort4OutputMode", 0);
                signalType = (int)rsubk.GetValue("OutPort4SignalType", 0);
                inv = (int)rsubk.GetValue("OutPort4Inverse", 0);
            }
            catch
            {
                outMode = 0;
                signalType = 0;
                inv = 1;
            }

            mxIrig.mxIrigbSetOutputSignalType(irigbCardHandle, _PORT_LIST_.PORT_4, (_SIGNAL_TYPE_)signalType, (_OUTPUT_MODE_)outMode, (inv == 0) ? false : true);
            
            // The PPS width, output parity and sync source each have their own try block, so one
            // bad value only leaves that one at 0.
            int ppsWidth = 0;
            try
            {
                ppsWidth = (int)rsubk.GetValue("PpsOutputWidth", 0);
            }
            catch
            {
                ;
            }

            mxIrig.mxIrigbSetPpsWidth(irigbCardHandle, ppsWidth);

            int mode = 0;
            try
            {
                mode = (int)rsubk.GetValue("IrigBOutputParity", 0);
            }
            catch
            {
                ;
            }

            mxIrig.mxIrigbSetOutputParityCheckMode(irigbCardHandle, (_PARITY_CHECK_MODE_)mode);

            int syncSrc = 0;
            try
            {
                syncSrc = (int)rsubk.GetValue("SyncTimeSource", 0);
            }
            catch
            {
                ;
            }
            // Written to the card as a raw enum value. SetParameter stores enum values rather than
            // combo positions even for the two-entry board, so no mapping is needed here.
            mxIrig.mxIrigbSetSyncTimeSrc(irigbCardHandle, (_RTC_SYNC_SOURCE_)syncSrc);

            int TimeSyncPeriodSecs = 0;
            int TimeSyncPeriodSecsEnable = 0;
            try
            {
                TimeSyncPeriodSecs = (int)rsubk.GetValue("SyncTime", 0);
                TimeSyncPeriodSecsEnable = (int)rsubk.GetValue("SyncTimeEnable", 0);
            }
            catch
            {
            }

            // These two go only to the form's controls, not to the card. If the key exists but
            // SyncTime is absent, the box shows "0", and Apply rejects that until it is changed.
            textBoxSyncPerSec.Text = TimeSyncPeriodSecs.ToString();
            checkBoxSyncPerTime.Checked = (TimeSyncPeriodSecsEnable > 0);

            rsubk.Close();
            rsubk = null;
        }

        /// <summary>
        /// Opens the key for writing and creates it if it is absent. Each group of writes has its
        /// own try block, so a group that throws stops there without a message while the other
        /// groups still write. The key is closed at the end.
        /// </summary>
        private void SetParameter()
        {
            string regPath = "SOFTWARE\\SELMERIA\\IRIGPCI";
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rsubk = rk.OpenSubKey(regPath, true);

            if (rsubk == null)
            {
                rsubk = rk.CreateSubKey(regPath);
            }

            if (rsubk == null)
                return;

            int enable = 0;

            try
            {
                // The fiber slot maps to "Fiber" and PORT_1 maps to "1", giving names such as
                // InPortFiberSignalType that GetParameter reads back. Any other port is skipped. A
                // throw ends the rest of the loop.
                foreach (PortInfo p in inPortList)
                {
                    string port = "";
                    if (p.port == _PORT_LIST_.PORT_FIBER) port = "Fiber";
                    else if (p.port == _PORT_LIST_.PORT_1) port = "1";
                    else continue;

                    rsubk.SetValue(string.Format("InPort{0}SignalType", port), p.signalType, RegistryValueKind.DWord);
                    if (p.inverse) enable = 1; else enable = 0;
                    rsubk.SetValue(string.Format("InPort{0}Inverse", port), enable, RegistryValueKind.DWord);
                    rsubk.SetValue(string.Format("InPort{0}Parity", port), p.parityCheckMode, RegistryValueKind.DWord);
                }
            }
            catch
            {
            }

            try
            {
                // Ports 1 to 4 map to OutPort1 through OutPort4. Two of the boards list only
                // PORT_1, so on those the values for ports 2 to 4 in the registry are left as they
                // were.
                foreach (PortInfo p in outPortList)
                {
                    string port = "";
                    if (p.port == _PORT_LIST_.PORT_1) port = "1";
                    else if (p.port == _PORT_LIST_.PORT_2) port = "2";
                    else if (p.port == _PORT_LIST_.PORT_3) port = "3";
                    else if (p.port == _PORT_LIST_.PORT_4) port = "4";
                    else continue;

                    rsubk.SetValue(string.Format("OutPort{0}OutputMode", port), p.outputMode, RegistryValueKind.DWord);
                    rsubk.SetValue(string.Format("OutPort{0}SignalType", port), p.signalType, RegistryValueKind.DWord);
                    if (p.inverse) enable = 1; else enable = 0;
                    rsubk.SetValue(string.Format("OutPort{0}Inverse", port), enable, RegistryValueKind.DWord);
                }
            }
            catch
            {
            }

            try
            {
                int val = 0;
                // The text is parsed again here; Apply has already checked it, so the parse
                // normally succeeds.
                val = Convert.ToInt32(textBoxPpsWidth.Text);
                rsubk.SetValue("PpsOutputWidth", val, RegistryValueKind.DWord);
            }
            catch
            {
            }

            try
            {
                int val = 0;
                val = comboBoxOutputParityMode.SelectedIndex;
                rsubk.SetValue("IrigBOutputParity", val, RegistryValueKind.DWord);
            }
            catch
            {
            }

            try
            {
                int syncSrc = 0;
                int val = 0;
                // The reverse of the mapping in Load. Position 1 becomes TIMESRC_PORT1 and
                // anything else becomes TIMESRC_FREERUN, so the stored value is always an enum
                // value that GetParameter can pass straight to the card.
                if (hardwareId == (int)_IRIGB_BOARD_HWID_.DA_IRIGB_4DIO_PCI104)
                {
                    switch (comboBoxTimeSyncSrc.SelectedIndex)
                    {
                        case 1:
                            syncSrc = (int)_RTC_SYNC_SOURCE_.TIMESRC_PORT1;
                            break;
                        default:
                            syncSrc = (int)_RTC_SYNC_SOURCE_.TIMESRC_FREERUN;
                            break;
                    }
                }
                else
                {
                    syncSrc = comboBoxTimeSyncSrc.SelectedIndex;
                }

                rsubk.SetValue("SyncTimeSource", syncSrc, RegistryValueKind.DWord);
                // If this parse throws, SyncTimeSource has already been written but SyncTime and
                // SyncTimeEnable are skipped. Apply checks the text first, so this normally does
                // not happen.
                val = Convert.ToInt32(textBoxSyncPerSec.Text);
                rsubk.SetValue("SyncTime", val, RegistryValueKind.DWord);
                if (checkBoxSyncPerTime.Checked) val = 1; else val = 0;
                rsubk.SetValue("SyncTimeEnable", val, RegistryValueKind.DWord);                    
            }
            catch
            {
            }

            rsubk.Close();
            rsubk = null;
        }
    }
}
