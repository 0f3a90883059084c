namespace mxIrigbCardConf
{
    partial class FormMxIrigbConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelInputPort = new System.Windows.Forms.Label();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.comboBoxInputParityMode = new System.Windows.Forms.ComboBox();
            this.labelInputParityMode = new System.Windows.Forms.Label();
            this.comboBoxInputPolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxInputSignalType = new System.Windows.Forms.ComboBox();
            this.labelInputPolarity = new System.Windows.Forms.Label();
            this.comboBoxInputPort = new System.Windows.Forms.ComboBox();
            this.labelInputInterface = new System.Windows.Forms.Label();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.comboBoxOutputMode = new System.Windows.Forms.ComboBox();
            this.comboBoxOutputPolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxOutputSignalType = new System.Windows.Forms.ComboBox();
            this.labelOutputMode = new System.Windows.Forms.Label();
            this.labelOutputPolarity = new System.Windows.Forms.Label();
            this.comboBoxOutputPort = new System.Windows.Forms.ComboBox();
            this.labelOutputInterface = new System.Windows.Forms.Label();
            this.labelOutputPort = new System.Windows.Forms.Label();
            this.textBoxPpsWidth = new System.Windows.Forms.TextBox();
            this.labelOutputPpsWidth = new System.Windows.Forms.Label();
            this.groupBoxSyncTime = new System.Windows.Forms.GroupBox();
            this.buttonSetTimeToRtc = new System.Windows.Forms.Button();
            this.comboBoxTimeSyncSrc = new System.Windows.Forms.ComboBox();
            this.labelTimeSource = new System.Windows.Forms.Label();
            this.textBoxSyncPerSec = new System.Windows.Forms.TextBox();
            this.checkBoxSyncPerTime = new System.Windows.Forms.CheckBox();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.textBoxStatusTimeQuality = new System.Windows.Forms.TextBox();
            this.textBoxStatusPort1 = new System.Windows.Forms.TextBox();
            this.textBoxStatusPortFiber = new System.Windows.Forms.TextBox();
            this.radioButtonStatusDst = new System.Windows.Forms.RadioButton();
            this.radioButtonStatusDsp = new System.Windows.Forms.RadioButton();
            this.radioButtonStatusLs = new System.Windows.Forms.RadioButton();
            this.labelStatusIrig0 = new System.Windows.Forms.Label();
            this.radioButtonStatusLsp = new System.Windows.Forms.RadioButton();
            this.labelTimeQuality = new System.Windows.Forms.Label();
            this.textBoxStatusTimeZone = new System.Windows.Forms.TextBox();
            this.labelStatusTimeZone = new System.Windows.Forms.Label();
            this.textBoxStatusTime = new System.Windows.Forms.TextBox();
            this.labelStatusTime = new System.Windows.Forms.Label();
            this.labelStatusIrig1 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxDout = new System.Windows.Forms.GroupBox();
            this.checkBoxDout0 = new System.Windows.Forms.CheckBox();
            this.checkBoxDout1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDout2 = new System.Windows.Forms.CheckBox();
            this.checkBoxDout3 = new System.Windows.Forms.CheckBox();
            this.groupBoxDin = new System.Windows.Forms.GroupBox();
            this.checkBoxDin0 = new System.Windows.Forms.CheckBox();
            this.checkBoxDin1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDin2 = new System.Windows.Forms.CheckBox();
            this.checkBoxDin3 = new System.Windows.Forms.CheckBox();
            this.labelOutputParityMode = new System.Windows.Forms.Label();
            this.comboBoxOutputParityMode = new System.Windows.Forms.ComboBox();
            this.groupBoxInternalRtcOutput = new System.Windows.Forms.GroupBox();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxSyncTime.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxDout.SuspendLayout();
            this.groupBoxDin.SuspendLayout();
            this.groupBoxInternalRtcOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInputPort
            // 
            this.labelInputPort.AutoSize = true;
            this.labelInputPort.Location = new System.Drawing.Point(6, 20);
            this.labelInputPort.Name = "labelInputPort";
            this.labelInputPort.Size = new System.Drawing.Size(27, 12);
            this.labelInputPort.TabIndex = 0;
            this.labelInputPort.Text = "Port:";
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.comboBoxInputParityMode);
            this.groupBoxInput.Controls.Add(this.labelInputParityMode);
            this.groupBoxInput.Controls.Add(this.comboBoxInputPolarity);
            this.groupBoxInput.Controls.Add(this.comboBoxInputSignalType);
            this.groupBoxInput.Controls.Add(this.labelInputPolarity);
            this.groupBoxInput.Controls.Add(this.comboBoxInputPort);
            this.groupBoxInput.Controls.Add(this.labelInputInterface);
            this.groupBoxInput.Controls.Add(this.labelInputPort);
            this.groupBoxInput.Location = new System.Drawing.Point(229, 11);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(224, 138);
            this.groupBoxInput.TabIndex = 1;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Input";
            // 
            // comboBoxInputParityMode
            // 
            this.comboBoxInputParityMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputParityMode.FormattingEnabled = true;
            this.comboBoxInputParityMode.Location = new System.Drawing.Point(85, 108);
            this.comboBoxInputParityMode.Name = "comboBoxInputParityMode";
            this.comboBoxInputParityMode.Size = new System.Drawing.Size(129, 20);
            this.comboBoxInputParityMode.TabIndex = 9;
            // 
            // labelInputParityMode
            // 
            this.labelInputParityMode.AutoSize = true;
            this.labelInputParityMode.Location = new System.Drawing.Point(6, 93);
            this.labelInputParityMode.Name = "labelInputParityMode";
            this.labelInputParityMode.Size = new System.Drawing.Size(104, 12);
            this.labelInputParityMode.TabIndex = 8;
            this.labelInputParityMode.Text = "IRIG-B Parity Mode:";
            // 
            // comboBoxInputPolarity
            // 
            this.comboBoxInputPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputPolarity.FormattingEnabled = true;
            this.comboBoxInputPolarity.Location = new System.Drawing.Point(85, 66);
            this.comboBoxInputPolarity.Name = "comboBoxInputPolarity";
            this.comboBoxInputPolarity.Size = new System.Drawing.Size(129, 20);
            this.comboBoxInputPolarity.TabIndex = 7;
            // 
            // comboBoxInputSignalType
            // 
            this.comboBoxInputSignalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputSignalType.FormattingEnabled = true;
            this.comboBoxInputSignalType.Location = new System.Drawing.Point(85, 42);
            this.comboBoxInputSignalType.Name = "comboBoxInputSignalType";
            this.comboBoxInputSignalType.Size = new System.Drawing.Size(129, 20);
            this.comboBoxInputSignalType.TabIndex = 6;
            // 
            // labelInputPolarity
            // 
            this.labelInputPolarity.AutoSize = true;
            this.labelInputPolarity.Location = new System.Drawing.Point(6, 69);
            this.labelInputPolarity.Name = "labelInputPolarity";
            this.labelInputPolarity.Size = new System.Drawing.Size(44, 12);
            this.labelInputPolarity.TabIndex = 4;
            this.labelInputPolarity.Text = "Polarity:";
            // 
            // comboBoxInputPort
            // 
            this.comboBoxInputPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputPort.FormattingEnabled = true;
            this.comboBoxInputPort.Location = new System.Drawing.Point(85, 18);
            this.comboBoxInputPort.Name = "comboBoxInputPort";
            this.comboBoxInputPort.Size = new System.Drawing.Size(129, 20);
            this.comboBoxInputPort.TabIndex = 1;
            // 
            // labelInputInterface
            // 
            this.labelInputInterface.AutoSize = true;
            this.labelInputInterface.Location = new System.Drawing.Point(6, 45);
            this.labelInputInterface.Name = "labelInputInterface";
            this.labelInputInterface.Size = new System.Drawing.Size(64, 12);
            this.labelInputInterface.TabIndex = 1;
            this.labelInputInterface.Text = "Signal Type:";
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.comboBoxOutputMode);
            this.groupBoxOutput.Controls.Add(this.comboBoxOutputPolarity);
            this.groupBoxOutput.Controls.Add(this.comboBoxOutputSignalType);
            this.groupBoxOutput.Controls.Add(this.labelOutputMode);
            this.groupBoxOutput.Controls.Add(this.labelOutputPolarity);
            this.groupBoxOutput.Controls.Add(this.comboBoxOutputPort);
            this.groupBoxOutput.Controls.Add(this.labelOutputInterface);
            this.groupBoxOutput.Controls.Add(this.labelOutputPort);
            this.groupBoxOutput.Location = new System.Drawing.Point(230, 154);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(224, 123);
            this.groupBoxOutput.TabIndex = 2;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output";
            // 
            // comboBoxOutputMode
            // 
            this.comboBoxOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputMode.FormattingEnabled = true;
            this.comboBoxOutputMode.Location = new System.Drawing.Point(85, 92);
            this.comboBoxOutputMode.Name = "comboBoxOutputMode";
            this.comboBoxOutputMode.Size = new System.Drawing.Size(129, 20);
            this.comboBoxOutputMode.TabIndex = 18;
            // 
            // comboBoxOutputPolarity
            // 
            this.comboBoxOutputPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputPolarity.FormattingEnabled = true;
            this.comboBoxOutputPolarity.Location = new System.Drawing.Point(85, 67);
            this.comboBoxOutputPolarity.Name = "comboBoxOutputPolarity";
            this.comboBoxOutputPolarity.Size = new System.Drawing.Size(129, 20);
            this.comboBoxOutputPolarity.TabIndex = 17;
            // 
            // comboBoxOutputSignalType
            // 
            this.comboBoxOutputSignalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputSignalType.FormattingEnabled = true;
            this.comboBoxOutputSignalType.Location = new System.Drawing.Point(85, 42);
            this.comboBoxOutputSignalType.Name = "comboBoxOutputSignalType";
            this.comboBoxOutputSignalType.Size = new System.Drawing.Size(129, 20);
            this.comboBoxOutputSignalType.TabIndex = 16;
            // 
            // labelOutputMode
            // 
            this.labelOutputMode.AutoSize = true;
            this.labelOutputMode.Location = new System.Drawing.Point(6, 95);
            this.labelOutputMode.Name = "labelOutputMode";
            this.labelOutputMode.Size = new System.Drawing.Size(35, 12);
            this.labelOutputMode.TabIndex = 6;
            this.labelOutputMode.Text = "Mode:";
            // 
            // labelOutputPolarity
            // 
            this.labelOutputPolarity.AutoSize = true;
            this.labelOutputPolarity.Location = new System.Drawing.Point(6, 70);
            this.labelOutputPolarity.Name = "labelOutputPolarity";
            this.labelOutputPolarity.Size = new System.Drawing.Size(44, 12);
            this.labelOutputPolarity.TabIndex = 4;
            this.labelOutputPolarity.Text = "Polarity:";
            // 
            // comboBoxOutputPort
            // 
            this.comboBoxOutputPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputPort.FormattingEnabled = true;
            this.comboBoxOutputPort.Location = new System.Drawing.Point(85, 18);
            this.comboBoxOutputPort.Name = "comboBoxOutputPort";
            this.comboBoxOutputPort.Size = new System.Drawing.Size(129, 20);
            this.comboBoxOutputPort.TabIndex = 6;
            // 
            // labelOutputInterface
            // 
            this.labelOutputInterface.AutoSize = true;
            this.labelOutputInterface.Location = new System.Drawing.Point(6, 45);
            this.labelOutputInterface.Name = "labelOutputInterface";
            this.labelOutputInterface.Size = new System.Drawing.Size(64, 12);
            this.labelOutputInterface.TabIndex = 1;
            this.labelOutputInterface.Text = "Signal Type:";
            // 
            // labelOutputPort
            // 
            this.labelOutputPort.AutoSize = true;
            this.labelOutputPort.Location = new System.Drawing.Point(6, 20);
            this.labelOutputPort.Name = "labelOutputPort";
            this.labelOutputPort.Size = new System.Drawing.Size(27, 12);
            this.labelOutputPort.TabIndex = 0;
            this.labelOutputPort.Text = "Port:";
            // 
            // textBoxPpsWidth
            // 
            this.textBoxPpsWidth.Location = new System.Drawing.Point(96, 18);
            this.textBoxPpsWidth.MaxLength = 3;
            this.textBoxPpsWidth.Name = "textBoxPpsWidth";
            this.textBoxPpsWidth.Size = new System.Drawing.Size(118, 22);
            this.textBoxPpsWidth.TabIndex = 15;
            // 
            // labelOutputPpsWidth
            // 
            this.labelOutputPpsWidth.AutoSize = true;
            this.labelOutputPpsWidth.Location = new System.Drawing.Point(6, 21);
            this.labelOutputPpsWidth.Name = "labelOutputPpsWidth";
            this.labelOutputPpsWidth.Size = new System.Drawing.Size(82, 12);
            this.labelOutputPpsWidth.TabIndex = 8;
            this.labelOutputPpsWidth.Text = "PPS Width (ms):";
            // 
            // groupBoxSyncTime
            // 
            this.groupBoxSyncTime.Controls.Add(this.buttonSetTimeToRtc);
            this.groupBoxSyncTime.Controls.Add(this.comboBoxTimeSyncSrc);
            this.groupBoxSyncTime.Controls.Add(this.labelTimeSource);
            this.groupBoxSyncTime.Controls.Add(this.textBoxSyncPerSec);
            this.groupBoxSyncTime.Controls.Add(this.checkBoxSyncPerTime);
            this.groupBoxSyncTime.Location = new System.Drawing.Point(12, 11);
            this.groupBoxSyncTime.Name = "groupBoxSyncTime";
            this.groupBoxSyncTime.Size = new System.Drawing.Size(208, 127);
            this.groupBoxSyncTime.TabIndex = 3;
            this.groupBoxSyncTime.TabStop = false;
            this.groupBoxSyncTime.Text = "Time Sync. Condition";
            // 
            // buttonSetTimeToRtc
            // 
            this.buttonSetTimeToRtc.Location = new System.Drawing.Point(32, 100);
            this.buttonSetTimeToRtc.Name = "buttonSetTimeToRtc";
            this.buttonSetTimeToRtc.Size = new System.Drawing.Size(164, 21);
            this.buttonSetTimeToRtc.TabIndex = 101;
            this.buttonSetTimeToRtc.Text = "Set system time to internal RTC";
            this.buttonSetTimeToRtc.UseVisualStyleBackColor = true;
            // 
            // comboBoxTimeSyncSrc
            // 
            this.comboBoxTimeSyncSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeSyncSrc.FormattingEnabled = true;
            this.comboBoxTimeSyncSrc.Location = new System.Drawing.Point(32, 35);
            this.comboBoxTimeSyncSrc.Name = "comboBoxTimeSyncSrc";
            this.comboBoxTimeSyncSrc.Size = new System.Drawing.Size(164, 20);
            this.comboBoxTimeSyncSrc.TabIndex = 21;
            // 
            // labelTimeSource
            // 
            this.labelTimeSource.AutoSize = true;
            this.labelTimeSource.Location = new System.Drawing.Point(6, 20);
            this.labelTimeSource.Name = "labelTimeSource";
            this.labelTimeSource.Size = new System.Drawing.Size(145, 12);
            this.labelTimeSource.TabIndex = 4;
            this.labelTimeSource.Text = "Sync. to internal RTC Source:";
            // 
            // textBoxSyncPerSec
            // 
            this.textBoxSyncPerSec.Location = new System.Drawing.Point(137, 67);
            this.textBoxSyncPerSec.MaxLength = 10;
            this.textBoxSyncPerSec.Name = "textBoxSyncPerSec";
            this.textBoxSyncPerSec.Size = new System.Drawing.Size(59, 22);
            this.textBoxSyncPerSec.TabIndex = 20;
            this.textBoxSyncPerSec.Text = "10";
            // 
            // checkBoxSyncPerTime
            // 
            this.checkBoxSyncPerTime.Location = new System.Drawing.Point(9, 56);
            this.checkBoxSyncPerTime.Name = "checkBoxSyncPerTime";
            this.checkBoxSyncPerTime.Size = new System.Drawing.Size(133, 45);
            this.checkBoxSyncPerTime.TabIndex = 19;
            this.checkBoxSyncPerTime.Text = "Sync. internal RTC to system time period per second";
            this.checkBoxSyncPerTime.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.textBoxStatusTimeQuality);
            this.groupBoxStatus.Controls.Add(this.textBoxStatusPort1);
            this.groupBoxStatus.Controls.Add(this.textBoxStatusPortFiber);
            this.groupBoxStatus.Controls.Add(this.radioButtonStatusDst);
            this.groupBoxStatus.Controls.Add(this.radioButtonStatusDsp);
            this.groupBoxStatus.Controls.Add(this.radioButtonStatusLs);
            this.groupBoxStatus.Controls.Add(this.labelStatusIrig0);
            this.groupBoxStatus.Controls.Add(this.radioButtonStatusLsp);
            this.groupBoxStatus.Controls.Add(this.labelTimeQuality);
            this.groupBoxStatus.Controls.Add(this.textBoxStatusTimeZone);
            this.groupBoxStatus.Controls.Add(this.labelStatusTimeZone);
            this.groupBoxStatus.Controls.Add(this.textBoxStatusTime);
            this.groupBoxStatus.Controls.Add(this.labelStatusTime);
            this.groupBoxStatus.Controls.Add(this.labelStatusIrig1);
            this.groupBoxStatus.Location = new System.Drawing.Point(12, 144);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(208, 167);
            this.groupBoxStatus.TabIndex = 11;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "IRIG-B Status";
            // 
            // textBoxStatusTimeQuality
            // 
            this.textBoxStatusTimeQuality.Location = new System.Drawing.Point(80, 114);
            this.textBoxStatusTimeQuality.Name = "textBoxStatusTimeQuality";
            this.textBoxStatusTimeQuality.Size = new System.Drawing.Size(114, 22);
            this.textBoxStatusTimeQuality.TabIndex = 17;
            this.textBoxStatusTimeQuality.TabStop = false;
            // 
            // textBoxStatusPort1
            // 
            this.textBoxStatusPort1.Location = new System.Drawing.Point(46, 42);
            this.textBoxStatusPort1.Name = "textBoxStatusPort1";
            this.textBoxStatusPort1.Size = new System.Drawing.Size(148, 22);
            this.textBoxStatusPort1.TabIndex = 25;
            this.textBoxStatusPort1.TabStop = false;
            // 
            // textBoxStatusPortFiber
            // 
            this.textBoxStatusPortFiber.Location = new System.Drawing.Point(46, 18);
            this.textBoxStatusPortFiber.Name = "textBoxStatusPortFiber";
            this.textBoxStatusPortFiber.Size = new System.Drawing.Size(148, 22);
            this.textBoxStatusPortFiber.TabIndex = 24;
            this.textBoxStatusPortFiber.TabStop = false;
            // 
            // radioButtonStatusDst
            // 
            this.radioButtonStatusDst.AutoCheck = false;
            this.radioButtonStatusDst.AutoSize = true;
            this.radioButtonStatusDst.Location = new System.Drawing.Point(154, 141);
            this.radioButtonStatusDst.Name = "radioButtonStatusDst";
            this.radioButtonStatusDst.Size = new System.Drawing.Size(44, 16);
            this.radioButtonStatusDst.TabIndex = 22;
            this.radioButtonStatusDst.Text = "DST";
            this.radioButtonStatusDst.UseVisualStyleBackColor = true;
            // 
            // radioButtonStatusDsp
            // 
            this.radioButtonStatusDsp.AutoCheck = false;
            this.radioButtonStatusDsp.AutoSize = true;
            this.radioButtonStatusDsp.Location = new System.Drawing.Point(101, 141);
            this.radioButtonStatusDsp.Name = "radioButtonStatusDsp";
            this.radioButtonStatusDsp.Size = new System.Drawing.Size(43, 16);
            this.radioButtonStatusDsp.TabIndex = 21;
            this.radioButtonStatusDsp.Text = "DSP";
            this.radioButtonStatusDsp.UseVisualStyleBackColor = true;
            // 
            // radioButtonStatusLs
            // 
            this.radioButtonStatusLs.AutoCheck = false;
            this.radioButtonStatusLs.AutoSize = true;
            this.radioButtonStatusLs.Location = new System.Drawing.Point(57, 141);
            this.radioButtonStatusLs.Name = "radioButtonStatusLs";
            this.radioButtonStatusLs.Size = new System.Drawing.Size(36, 16);
            this.radioButtonStatusLs.TabIndex = 20;
            this.radioButtonStatusLs.Text = "LS";
            this.radioButtonStatusLs.UseVisualStyleBackColor = true;
            // 
            // labelStatusIrig0
            // 
            this.labelStatusIrig0.AutoSize = true;
            this.labelStatusIrig0.Location = new System.Drawing.Point(7, 20);
            this.labelStatusIrig0.Name = "labelStatusIrig0";
            this.labelStatusIrig0.Size = new System.Drawing.Size(32, 12);
            this.labelStatusIrig0.TabIndex = 0;
            this.labelStatusIrig0.Text = "Fiber:";
            // 
            // radioButtonStatusLsp
            // 
            this.radioButtonStatusLsp.AutoCheck = false;
            this.radioButtonStatusLsp.AutoSize = true;
            this.radioButtonStatusLsp.Location = new System.Drawing.Point(6, 141);
            this.radioButtonStatusLsp.Name = "radioButtonStatusLsp";
            this.radioButtonStatusLsp.Size = new System.Drawing.Size(42, 16);
            this.radioButtonStatusLsp.TabIndex = 19;
            this.radioButtonStatusLsp.Text = "LSP";
            this.radioButtonStatusLsp.UseVisualStyleBackColor = true;
            // 
            // labelTimeQuality
            // 
            this.labelTimeQuality.AutoSize = true;
            this.labelTimeQuality.Location = new System.Drawing.Point(7, 116);
            this.labelTimeQuality.Name = "labelTimeQuality";
            this.labelTimeQuality.Size = new System.Drawing.Size(69, 12);
            this.labelTimeQuality.TabIndex = 17;
            this.labelTimeQuality.Text = "Time Quality:";
            // 
            // textBoxStatusTimeZone
            // 
            this.textBoxStatusTimeZone.Location = new System.Drawing.Point(101, 90);
            this.textBoxStatusTimeZone.Name = "textBoxStatusTimeZone";
            this.textBoxStatusTimeZone.Size = new System.Drawing.Size(93, 22);
            this.textBoxStatusTimeZone.TabIndex = 16;
            this.textBoxStatusTimeZone.TabStop = false;
            // 
            // labelStatusTimeZone
            // 
            this.labelStatusTimeZone.AutoSize = true;
            this.labelStatusTimeZone.Location = new System.Drawing.Point(7, 91);
            this.labelStatusTimeZone.Name = "labelStatusTimeZone";
            this.labelStatusTimeZone.Size = new System.Drawing.Size(89, 12);
            this.labelStatusTimeZone.TabIndex = 15;
            this.labelStatusTimeZone.Text = "Timezone (Hour):";
            // 
            // textBoxStatusTime
            // 
            this.textBoxStatusTime.Location = new System.Drawing.Point(46, 66);
            this.textBoxStatusTime.Name = "textBoxStatusTime";
            this.textBoxStatusTime.Size = new System.Drawing.Size(148, 22);
            this.textBoxStatusTime.TabIndex = 10;
            this.textBoxStatusTime.TabStop = false;
            // 
            // labelStatusTime
            // 
            this.labelStatusTime.AutoSize = true;
            this.labelStatusTime.Location = new System.Drawing.Point(7, 68);
            this.labelStatusTime.Name = "labelStatusTime";
            this.labelStatusTime.Size = new System.Drawing.Size(32, 12);
            this.labelStatusTime.TabIndex = 14;
            this.labelStatusTime.Text = "Time:";
            // 
            // labelStatusIrig1
            // 
            this.labelStatusIrig1.AutoSize = true;
            this.labelStatusIrig1.Location = new System.Drawing.Point(7, 42);
            this.labelStatusIrig1.Name = "labelStatusIrig1";
            this.labelStatusIrig1.Size = new System.Drawing.Size(33, 12);
            this.labelStatusIrig1.TabIndex = 12;
            this.labelStatusIrig1.Text = "Port1:";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(298, 384);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 21);
            this.buttonOk.TabIndex = 98;
            this.buttonOk.Text = "Apply";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(379, 384);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.buttonCancel.TabIndex = 99;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxDout
            // 
            this.groupBoxDout.Controls.Add(this.checkBoxDout0);
            this.groupBoxDout.Controls.Add(this.checkBoxDout1);
            this.groupBoxDout.Controls.Add(this.checkBoxDout2);
            this.groupBoxDout.Controls.Add(this.checkBoxDout3);
            this.groupBoxDout.Location = new System.Drawing.Point(12, 317);
            this.groupBoxDout.Name = "groupBoxDout";
            this.groupBoxDout.Size = new System.Drawing.Size(208, 42);
            this.groupBoxDout.TabIndex = 14;
            this.groupBoxDout.TabStop = false;
            this.groupBoxDout.Text = "Digital Out";
            // 
            // checkBoxDout0
            // 
            this.checkBoxDout0.AutoSize = true;
            this.checkBoxDout0.Location = new System.Drawing.Point(123, 18);
            this.checkBoxDout0.Name = "checkBoxDout0";
            this.checkBoxDout0.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDout0.TabIndex = 24;
            this.checkBoxDout0.Text = "0";
            this.checkBoxDout0.UseVisualStyleBackColor = true;
            // 
            // checkBoxDout1
            // 
            this.checkBoxDout1.AutoSize = true;
            this.checkBoxDout1.Location = new System.Drawing.Point(85, 18);
            this.checkBoxDout1.Name = "checkBoxDout1";
            this.checkBoxDout1.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDout1.TabIndex = 23;
            this.checkBoxDout1.Text = "1";
            this.checkBoxDout1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDout2
            // 
            this.checkBoxDout2.AutoSize = true;
            this.checkBoxDout2.Location = new System.Drawing.Point(47, 18);
            this.checkBoxDout2.Name = "checkBoxDout2";
            this.checkBoxDout2.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDout2.TabIndex = 22;
            this.checkBoxDout2.Text = "2";
            this.checkBoxDout2.UseVisualStyleBackColor = true;
            // 
            // checkBoxDout3
            // 
            this.checkBoxDout3.AutoSize = true;
            this.checkBoxDout3.Location = new System.Drawing.Point(9, 18);
            this.checkBoxDout3.Name = "checkBoxDout3";
            this.checkBoxDout3.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDout3.TabIndex = 21;
            this.checkBoxDout3.Text = "3";
            this.checkBoxDout3.UseVisualStyleBackColor = true;
            // 
            // groupBoxDin
            // 
            this.groupBoxDin.Controls.Add(this.checkBoxDin0);
            this.groupBoxDin.Controls.Add(this.checkBoxDin1);
            this.groupBoxDin.Controls.Add(this.checkBoxDin2);
            this.groupBoxDin.Controls.Add(this.checkBoxDin3);
            this.groupBoxDin.Location = new System.Drawing.Point(14, 364);
            this.groupBoxDin.Name = "groupBoxDin";
            this.groupBoxDin.Size = new System.Drawing.Size(206, 42);
            this.groupBoxDin.TabIndex = 15;
            this.groupBoxDin.TabStop = false;
            this.groupBoxDin.Text = "Digital In";
            // 
            // checkBoxDin0
            // 
            this.checkBoxDin0.AutoSize = true;
            this.checkBoxDin0.Location = new System.Drawing.Point(123, 18);
            this.checkBoxDin0.Name = "checkBoxDin0";
            this.checkBoxDin0.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDin0.TabIndex = 28;
            this.checkBoxDin0.TabStop = false;
            this.checkBoxDin0.Text = "0";
            this.checkBoxDin0.UseVisualStyleBackColor = true;
            // 
            // checkBoxDin1
            // 
            this.checkBoxDin1.AutoSize = true;
            this.checkBoxDin1.Location = new System.Drawing.Point(85, 18);
            this.checkBoxDin1.Name = "checkBoxDin1";
            this.checkBoxDin1.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDin1.TabIndex = 27;
            this.checkBoxDin1.TabStop = false;
            this.checkBoxDin1.Text = "1";
            this.checkBoxDin1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDin2
            // 
            this.checkBoxDin2.AutoSize = true;
            this.checkBoxDin2.Location = new System.Drawing.Point(47, 18);
            this.checkBoxDin2.Name = "checkBoxDin2";
            this.checkBoxDin2.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDin2.TabIndex = 26;
            this.checkBoxDin2.TabStop = false;
            this.checkBoxDin2.Text = "2";
            this.checkBoxDin2.UseVisualStyleBackColor = true;
            // 
            // checkBoxDin3
            // 
            this.checkBoxDin3.AutoSize = true;
            this.checkBoxDin3.Location = new System.Drawing.Point(9, 18);
            this.checkBoxDin3.Name = "checkBoxDin3";
            this.checkBoxDin3.Size = new System.Drawing.Size(30, 16);
            this.checkBoxDin3.TabIndex = 25;
            this.checkBoxDin3.TabStop = false;
            this.checkBoxDin3.Text = "3";
            this.checkBoxDin3.UseVisualStyleBackColor = true;
            // 
            // labelOutputParityMode
            // 
            this.labelOutputParityMode.AutoSize = true;
            this.labelOutputParityMode.Location = new System.Drawing.Point(6, 49);
            this.labelOutputParityMode.Name = "labelOutputParityMode";
            this.labelOutputParityMode.Size = new System.Drawing.Size(103, 12);
            this.labelOutputParityMode.TabIndex = 19;
            this.labelOutputParityMode.Text = "IRIG-B parity mode:";
            // 
            // comboBoxOutputParityMode
            // 
            this.comboBoxOutputParityMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputParityMode.FormattingEnabled = true;
            this.comboBoxOutputParityMode.Location = new System.Drawing.Point(85, 64);
            this.comboBoxOutputParityMode.Name = "comboBoxOutputParityMode";
            this.comboBoxOutputParityMode.Size = new System.Drawing.Size(129, 20);
            this.comboBoxOutputParityMode.TabIndex = 20;
            // 
            // groupBoxInternalRtcOutput
            // 
            this.groupBoxInternalRtcOutput.Controls.Add(this.comboBoxOutputParityMode);
            this.groupBoxInternalRtcOutput.Controls.Add(this.labelOutputPpsWidth);
            this.groupBoxInternalRtcOutput.Controls.Add(this.labelOutputParityMode);
            this.groupBoxInternalRtcOutput.Controls.Add(this.textBoxPpsWidth);
            this.groupBoxInternalRtcOutput.Location = new System.Drawing.Point(230, 282);
            this.groupBoxInternalRtcOutput.Name = "groupBoxInternalRtcOutput";
            this.groupBoxInternalRtcOutput.Size = new System.Drawing.Size(224, 92);
            this.groupBoxInternalRtcOutput.TabIndex = 100;
            this.groupBoxInternalRtcOutput.TabStop = false;
            this.groupBoxInternalRtcOutput.Text = "Internal RTC output";
            // 
            // FormMxIrigbConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 411);
            this.Controls.Add(this.groupBoxInternalRtcOutput);
            this.Controls.Add(this.groupBoxDin);
            this.Controls.Add(this.groupBoxDout);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxSyncTime);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.groupBoxInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormMxIrigbConfig";
            this.ShowIcon = false;
            this.Text = "Selmeria IRIG-B Card Configure Utility";
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.groupBoxSyncTime.ResumeLayout(false);
            this.groupBoxSyncTime.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxDout.ResumeLayout(false);
            this.groupBoxDout.PerformLayout();
            this.groupBoxDin.ResumeLayout(false);
            this.groupBoxDin.PerformLayout();
            this.groupBoxInternalRtcOutput.ResumeLayout(false);
            this.groupBoxInternalRtcOutput.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelInputPort;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private System.Windows.Forms.Label labelInputInterface;
        private System.Windows.Forms.Label labelInputPolarity;
        private System.Windows.Forms.ComboBox comboBoxInputPort;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.TextBox textBoxPpsWidth;
        private System.Windows.Forms.Label labelOutputPpsWidth;
        private System.Windows.Forms.Label labelOutputMode;
        private System.Windows.Forms.Label labelOutputPolarity;
        private System.Windows.Forms.ComboBox comboBoxOutputPort;
        private System.Windows.Forms.Label labelOutputInterface;
        private System.Windows.Forms.Label labelOutputPort;
        private System.Windows.Forms.GroupBox groupBoxSyncTime;
        private System.Windows.Forms.Label labelTimeSource;
        private System.Windows.Forms.TextBox textBoxSyncPerSec;
        private System.Windows.Forms.CheckBox checkBoxSyncPerTime;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label labelStatusIrig0;
        private System.Windows.Forms.Label labelStatusIrig1;
        private System.Windows.Forms.RadioButton radioButtonStatusDst;
        private System.Windows.Forms.RadioButton radioButtonStatusDsp;
        private System.Windows.Forms.RadioButton radioButtonStatusLs;
        private System.Windows.Forms.RadioButton radioButtonStatusLsp;
        private System.Windows.Forms.Label labelTimeQuality;
        private System.Windows.Forms.TextBox textBoxStatusTimeZone;
        private System.Windows.Forms.Label labelStatusTimeZone;
        private System.Windows.Forms.TextBox textBoxStatusTime;
        private System.Windows.Forms.Label labelStatusTime;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxStatusTimeQuality;
        private System.Windows.Forms.TextBox textBoxStatusPort1;
        private System.Windows.Forms.TextBox textBoxStatusPortFiber;
        private System.Windows.Forms.GroupBox groupBoxDout;
        private System.Windows.Forms.CheckBox checkBoxDout0;
        private System.Windows.Forms.CheckBox checkBoxDout1;
        private System.Windows.Forms.CheckBox checkBoxDout2;
        private System.Windows.Forms.CheckBox checkBoxDout3;
        private System.Windows.Forms.GroupBox groupBoxDin;
        private System.Windows.Forms.CheckBox checkBoxDin0;
        private System.Windows.Forms.CheckBox checkBoxDin1;
        private System.Windows.Forms.CheckBox checkBoxDin2;
        private System.Windows.Forms.CheckBox checkBoxDin3;
        private System.Windows.Forms.ComboBox comboBoxTimeSyncSrc;
        private System.Windows.Forms.ComboBox comboBoxInputSignalType;
        private System.Windows.Forms.ComboBox comboBoxInputParityMode;
        private System.Windows.Forms.Label labelInputParityMode;
        private System.Windows.Forms.ComboBox comboBoxInputPolarity;
        private System.Windows.Forms.ComboBox comboBoxOutputMode;
        private System.Windows.Forms.ComboBox comboBoxOutputPolarity;
        private System.Windows.Forms.ComboBox comboBoxOutputSignalType;
        private System.Windows.Forms.Label labelOutputParityMode;
        private System.Windows.Forms.ComboBox comboBoxOutputParityMode;
        private System.Windows.Forms.GroupBox groupBoxInternalRtcOutput;
        private System.Windows.Forms.Button buttonSetTimeToRtc;
    }
}
