/*
 * Shows and edits a module's digital-input alarm settings through DIOProtocol calls on a shared
 * CIO handle. The constructor reads the per-channel DI-alarm and short-circuit enable flags into
 * cached arrays and check boxes, then reads the alarm status. A check-box click copies the cached
 * flags, changes only the clicked channel, sends the whole set, and re-reads it to refresh the
 * cache. UpdateAlarmStatus is public so a caller can poll it; it colours the status labels and
 * returns the lock flags. The activated flag is cleared whenever the control writes to its own
 * widgets, so the handlers do not send those changes back to the device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace LANNOTRA
{
	/// <summary>
	/// Summary description for DIAlarmCtrl.
	/// </summary>
	public class DIAlarmCtrl : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.CheckBox ckDIAlm;
        private System.Windows.Forms.ComboBox cboAlarm;
        private System.Windows.Forms.Button btnClearLatch;
        private System.Windows.Forms.Label lbAlarmMode;
        private System.Windows.Forms.Label lbEnableDIAlm;
        private System.Windows.Forms.CheckBox ckDIAlm1;
        private System.Windows.Forms.CheckBox ckDIAlm2;
        private System.Windows.Forms.CheckBox ckShortAlm2;
        private System.Windows.Forms.CheckBox ckShortAlm1;
        private System.Windows.Forms.CheckBox ckShortAlm0;
        private System.Windows.Forms.Label lbShortCircuit;
        private System.Windows.Forms.Label DIAlarm0;
        private System.Windows.Forms.Label lbDIAlarmStatus;
        private System.Windows.Forms.Label DIAlarm1;
        private System.Windows.Forms.Label DIAlarm2;
        private System.Windows.Forms.Label ShortAlarm2;
        private System.Windows.Forms.Label ShortAlarm1;
        private System.Windows.Forms.Label lbShortAlarmStatus;
        private System.Windows.Forms.Label ShortAlarm0;
        private System.Windows.Forms.CheckBox ckDIAlm0;
        /// <summary>
        /// Every DIOProtocol call goes through this handle, and its module's diCh and doCh set the
        /// sizes of all per-channel arrays.
        /// </summary>
        private CIO gIO;
        
        private Color offColor;
        private Color onColor;
        /// <summary>
        /// Stays false until the constructor finishes, and is false again while configuration or
        /// status is being read. The mode and check-box handlers send nothing while it is false.
        /// </summary>
        private bool activated = false;

        private CheckBox[] ckDIAlarm;
        private CheckBox[] ckShortAlarm;
        private Label[] lbDIAlmStatus;
        private Label[] lbShortAlmStatus;
        
        /// <summary>
        /// Holds the last per-channel enable values (0 or 1) read from the device. The set handlers
        /// start from these so that only the clicked channel changes.
        /// </summary>
        private byte[] diEnableBit;      
        private byte[] shortEnableBit;
        /// <summary>
        /// Sized by doCh, but only element 0 is ever written.
        /// </summary>
        private byte[] lockBit;

        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        public string protoVer = string.Empty;
        private bool OffLineFlag = false;
        /// <summary>
        /// Becomes true once UpdateAlarmStatus has copied the device mode into the combo box, and
        /// then blocks further syncing. It is cleared by a user mode change or by
        /// GetShortAlarmConfig.
        /// </summary>
        private bool alarmModeUpdate = false;

		private System.ComponentModel.IContainer components = null;
        

        public DIAlarmCtrl(CIO io, bool ifOffline)
		{
            Assembly assem = Assembly.GetExecutingAssembly();
            AssemblyName assemName = assem.GetName();
            this.assemName = assemName.Name;
            this.assemVer = assemName.Version.ToString();
			gIO = io;
            OffLineFlag = ifOffline;
            onColor = Color.Red;
            offColor = Color.White;
            // The per-channel arrays below are filled with designer controls after
            // InitializeComponent, which must run first because it creates them.
            ckDIAlarm = new CheckBox[gIO.module.diCh];
            ckShortAlarm = new CheckBox[gIO.module.diCh];
            lbDIAlmStatus = new Label[gIO.module.diCh];
            lbShortAlmStatus = new Label[gIO.module.diCh];
            diEnableBit = new byte[gIO.module.diCh];  
            shortEnableBit = new byte[gIO.module.diCh];
            lockBit = new byte[gIO.module.doCh];
            InitializeComponent();
            ckDIAlarm[0] = ckDIAlm0;
            ckDIAlarm[1] = ckDIAlm1;
            ckDIAlarm[2] = ckDIAlm2;

            ckShortAlarm[0] = ckShortAlm0;
            ckShortAlarm[1] = ckShortAlm1;
            ckShortAlarm[2] = ckShortAlm2;

            lbDIAlmStatus[0] = DIAlarm0;
            lbDIAlmStatus[1] = DIAlarm1;
            lbDIAlmStatus[2] = DIAlarm2;

            lbShortAlmStatus[0] = ShortAlarm0;
            lbShortAlmStatus[1] = ShortAlarm1;
            lbShortAlmStatus[2] = ShortAlarm2;

            // An auto-configured module that is online in both senses gets a read-only mode box
            // and read-only check boxes here. UpdateAlarmStatus later sets the check boxes'
            // Enabled state again from the mode it reads.
            if (gIO.module.autoConfig && !OffLineFlag && !gIO.isOffline)
            {
                cboAlarm.Enabled = false;
                for (int i = 0; i < gIO.module.diCh; i++)
                {
                    ckDIAlarm[i].Enabled = false;
                    ckShortAlarm[i].Enabled = false;
                }
            }
            // Both enable sets are read before the status, so the caches are filled before any
            // click handler can use them.
            GetDIChAlarmConfig();
            GetShortAlarmConfig();
            UpdateAlarmStatus();
            activated = true;
		}



        /// <summary>
        /// Turns the combo index into the mode value sent to the device. Clearing alarmModeUpdate
        /// lets the next status poll resync the box if the device reports a different mode.
        /// </summary>
        private void cboAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            short status = -1;
            CmdDebug cmdDebug = new CmdDebug("SetDIChAlarmConig");
            if (activated)
            {
                switch (cboAlarm.SelectedIndex)
                {
                    case 0:	// "Disable"
                        status = DIOProtocol.SetDIAlarmMode(gIO, ref cmdDebug, 0);
                        break;
                    case 1:	// "Momentary"
                        status = DIOProtocol.SetDIAlarmMode(gIO, ref cmdDebug, 77);
                        break;
                    case 2:	// "Latched"
                        status = DIOProtocol.SetDIAlarmMode(gIO, ref cmdDebug, 76);
                        break;
                }
                alarmModeUpdate = false;
            }
        }

        /// <summary>
        /// Reads the DI-alarm enable flags. Only on status 0 does it copy each channel into
        /// diEnableBit and its check box; on failure both keep their previous values.
        /// </summary>
        private void GetDIChAlarmConfig()
        {
            short status = -1;
            uint rxLong = 0;
            byte[] onOff = new byte[gIO.module.diCh];
            activated = false;
            CmdDebug cmdDebug = new CmdDebug("GetDIChAlarmConig");

            status = DIOProtocol.GetDIChAlarmConig(gIO, ref cmdDebug, ref rxLong, onOff);

            if (status == 0)
            {
                for (int ch = 0; ch < gIO.module.diCh; ch++)
                {
                    diEnableBit[ch] = onOff[ch];
                    if (onOff[ch] == 1)
                    {
                        ckDIAlarm[ch].Checked = true;
                    }
                    else
                    {
                        ckDIAlarm[ch].Checked = false;
                    }
                }
            }
            activated = true;
        }

        /// <summary>
        /// Does the same as GetDIChAlarmConfig for the short-circuit flags. It also clears
        /// alarmModeUpdate, so the following status read may resync the mode box.
        /// </summary>
        private void GetShortAlarmConfig()
        {
            short status = -1;
            uint rxLong = 0;
            byte[] onOff = new byte[gIO.module.diCh];
            activated = false;
            CmdDebug cmdDebug = new CmdDebug("GetDIChAlarmConig");

            status = DIOProtocol.GetDIChShortCircuitAlarmConig(gIO, ref cmdDebug, ref rxLong, onOff);

            if (status == 0)
            {
                for (int ch = 0; ch < gIO.module.diCh; ch++)
                {
                    shortEnableBit[ch] = onOff[ch];
                    if (onOff[ch] == 1)
                    {
                        ckShortAlarm[ch].Checked = true;
                    }
                    else
                    {
                        ckShortAlarm[ch].Checked = false;
                    }
                }
            }
            alarmModeUpdate = false;
            activated = true;
        }

        /// <summary>
        /// Reads the mode and each channel's DI and short-circuit alarm, then updates labels, check
        /// boxes and the Clear Latch button. It returns lockBit.
        /// </summary>
        public byte[] UpdateAlarmStatus()
        {
            short status = -1;
            uint diStatus = 0;
            uint shortStatus = 0;
            byte[] diAlm = new byte[gIO.module.diCh];
            byte[] shortAlm = new byte[gIO.module.diCh];
            short mode = 0;
            activated = false;
            CmdDebug cmdDebug = new CmdDebug("GetDIChAlarmConig");

            // This is reset before the read, so a failed read returns 0 in element 0.
            lockBit[0] = 0;
            status = DIOProtocol.ReadDIAlarmStatus(gIO, ref cmdDebug, ref mode, ref shortStatus, ref diStatus, diAlm, shortAlm);
            if (status == 0)
            {
                // The combo box is changed here while activated is false, so
                // cboAlarm_SelectedIndexChanged does not send the mode back. Clear Latch is
                // enabled only for mode 2.
                if (mode != cboAlarm.SelectedIndex && !alarmModeUpdate)
                {
                    cboAlarm.SelectedIndex = mode;
                    if (mode == 2) btnClearLatch.Enabled = true;
                    else btnClearLatch.Enabled = false;
                    alarmModeUpdate = true;
                }
                // Element 0 is 1 whenever the device reports any mode other than 0.
                if (mode > 0) lockBit[0] = 1;
                for (int ch = 0; ch < gIO.module.diCh; ch++)
                {

                    if (diAlm[ch] == 1) lbDIAlmStatus[ch].BackColor = onColor;
                    else lbDIAlmStatus[ch].BackColor = offColor;
                    if (shortAlm[ch] == 1) lbShortAlmStatus[ch].BackColor = onColor;
                    else lbShortAlmStatus[ch].BackColor = offColor;
                    // Text is cleared only for channels with no alarm. A raised alarm keeps or
                    // gets a mode-specific word below.
                    if (diAlm[ch] == 0) lbDIAlmStatus[ch].Text = "";
                    if (shortAlm[ch] == 0) lbShortAlmStatus[ch].Text = "";
                    // Mode 0 locks both check boxes. Any other mode unlocks them, labels raised
                    // alarms "Latched" for mode 2 or "Momentary" for mode 1, and enables Clear
                    // Latch only in mode 2.
                    if (mode == 0)
                    {
                        ckDIAlarm[ch].Enabled = false;
                        ckShortAlarm[ch].Enabled = false;
                    }
                    else
                    {
                        ckDIAlarm[ch].Enabled = true;
                        ckShortAlarm[ch].Enabled = true;
                        if (mode == 2 && diAlm[ch] == 1) lbDIAlmStatus[ch].Text = "Latched";
                        if (mode == 2 && shortAlm[ch] == 1) lbShortAlmStatus[ch].Text = "Latched";
                        if (mode == 1 && diAlm[ch] == 1) lbDIAlmStatus[ch].Text = "Momentary";
                        if (mode == 1 && shortAlm[ch] == 1) lbShortAlmStatus[ch].Text = "Momentary";
                        if (mode == 2) btnClearLatch.Enabled = true;
                        else btnClearLatch.Enabled = false;
                    }
                }
            }
            activated = true;
            return lockBit;
        }

        /// <summary>
        /// Example with diCh 3, cache {1,0,0} and DI 2 newly checked: onOff becomes {1,0,1}. That
        /// array is packed by Utility.BitToLong and sent as a short. After success the
        /// configuration is re-read, so the cache matches the device.
        /// </summary>
        private void SetDIChAlarm(object sender, EventArgs e)
        {
            // The channel index comes from the sender's Tag, which the designer sets to "0", "1"
            // or "2".
            short ch = Int16.Parse(((CheckBox)sender).Tag.ToString());
            short status = 0;
            byte[] onOff = new byte[gIO.module.diCh];
            CmdDebug cmdDebug = new CmdDebug("SetDIChAlarmConig");

            for (int i = 0; i < gIO.module.diCh; i++)
            {
                onOff[i] = diEnableBit[i];
            }
            if (activated)
            {
                if (ckDIAlarm[ch].Checked) onOff[ch] = 1;
                else onOff[ch] = 0;

                status = DIOProtocol.SetDIChAlarmConig(gIO, ref cmdDebug, (short)Utility.BitToLong(onOff, gIO.module.diCh));
                if (status == 0) this.GetDIChAlarmConfig();
            }
        }

        /// <summary>
        /// Works like SetDIChAlarm, but uses shortEnableBit and the short-circuit commands.
        /// </summary>
        private void SetDIChShortAlarm(object sender, EventArgs e)
        {
            short ch = Int16.Parse(((CheckBox)sender).Tag.ToString());
            short status = 0;
            byte[] onOff = new byte[gIO.module.diCh];
            CmdDebug cmdDebug = new CmdDebug("SetDIChShortCircuitAlarmConig");
            for (int i = 0; i < gIO.module.diCh; i++)
            {
                onOff[i] = shortEnableBit[i];
            }
            if (activated)
            {
                if (ckShortAlarm[ch].Checked) onOff[ch] = 1;
                else onOff[ch] = 0;

                status = DIOProtocol.SetDIChShortCircuitAlarmConig(gIO, ref cmdDebug, (short)Utility.BitToLong(onOff, gIO.module.diCh));
                if (status == 0) this.GetShortAlarmConfig();
            }
        }



        /// <summary>
        /// Sends the latch-clear command only. The status labels change on the next
        /// UpdateAlarmStatus call, because this handler does not refresh them.
        /// </summary>
        private void btnClearLatch_Click(object sender, EventArgs e)
        {
            short status = 0;
            CmdDebug cmdDebug = new CmdDebug("ClearDIAlarmLatch");

            status = DIOProtocol.ClearDIAlarmLatch(gIO, ref cmdDebug);
        }

        private void cboAlarm_Validated(object sender, EventArgs e)
        {

        }
  

        private void ckDIAlm0_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbAlarmMode = new System.Windows.Forms.Label();
            this.cboAlarm = new System.Windows.Forms.ComboBox();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.lbEnableDIAlm = new System.Windows.Forms.Label();
            this.ckDIAlm1 = new System.Windows.Forms.CheckBox();
            this.ckDIAlm2 = new System.Windows.Forms.CheckBox();
            this.ckShortAlm2 = new System.Windows.Forms.CheckBox();
            this.ckShortAlm1 = new System.Windows.Forms.CheckBox();
            this.ckShortAlm0 = new System.Windows.Forms.CheckBox();
            this.lbShortCircuit = new System.Windows.Forms.Label();
            this.DIAlarm0 = new System.Windows.Forms.Label();
            this.lbDIAlarmStatus = new System.Windows.Forms.Label();
            this.DIAlarm1 = new System.Windows.Forms.Label();
            this.DIAlarm2 = new System.Windows.Forms.Label();
            this.ShortAlarm2 = new System.Windows.Forms.Label();
            this.ShortAlarm1 = new System.Windows.Forms.Label();
            this.lbShortAlarmStatus = new System.Windows.Forms.Label();
            this.ShortAlarm0 = new System.Windows.Forms.Label();
            this.ckDIAlm0 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbAlarmMode
            // 
            this.lbAlarmMode.Location = new System.Drawing.Point(11, 13);
            this.lbAlarmMode.Name = "lbAlarmMode";
            this.lbAlarmMode.Size = new System.Drawing.Size(100, 22);
            this.lbAlarmMode.Text = "DI Alarm Mode";
            // 
            // cboAlarm
            // 
            this.cboAlarm.Items.Add("Disable");
            this.cboAlarm.Items.Add("Momentary");
            this.cboAlarm.Items.Add("Latch");
            this.cboAlarm.Location = new System.Drawing.Point(137, 12);
            this.cboAlarm.Name = "cboAlarm";
            this.cboAlarm.Size = new System.Drawing.Size(105, 23);
            this.cboAlarm.TabIndex = 1;
            this.cboAlarm.SelectedIndexChanged += new System.EventHandler(this.cboAlarm_SelectedIndexChanged);
            this.cboAlarm.Validated += new System.EventHandler(this.cboAlarm_Validated);
            // 
            // btnClearLatch
            // 
            this.btnClearLatch.Location = new System.Drawing.Point(251, 13);
            this.btnClearLatch.Name = "btnClearLatch";
            this.btnClearLatch.Size = new System.Drawing.Size(93, 24);
            this.btnClearLatch.TabIndex = 2;
            this.btnClearLatch.Text = "Clear Latch";
            this.btnClearLatch.Click += new System.EventHandler(this.btnClearLatch_Click);
            // 
            // lbEnableDIAlm
            // 
            this.lbEnableDIAlm.Location = new System.Drawing.Point(11, 66);
            this.lbEnableDIAlm.Name = "lbEnableDIAlm";
            this.lbEnableDIAlm.Size = new System.Drawing.Size(127, 22);
            this.lbEnableDIAlm.Text = "Enable DI Alarm";
            // 
            // ckDIAlm1
            // 
            this.ckDIAlm1.Location = new System.Drawing.Point(213, 67);
            this.ckDIAlm1.Name = "ckDIAlm1";
            this.ckDIAlm1.Size = new System.Drawing.Size(57, 21);
            this.ckDIAlm1.TabIndex = 6;
            this.ckDIAlm1.Tag = "1";
            this.ckDIAlm1.Text = "DI 1";
            this.ckDIAlm1.Click += new System.EventHandler(this.SetDIChAlarm);
            // 
            // ckDIAlm2
            // 
            this.ckDIAlm2.Location = new System.Drawing.Point(289, 66);
            this.ckDIAlm2.Name = "ckDIAlm2";
            this.ckDIAlm2.Size = new System.Drawing.Size(55, 21);
            this.ckDIAlm2.TabIndex = 7;
            this.ckDIAlm2.Tag = "2";
            this.ckDIAlm2.Text = "DI 2";
            this.ckDIAlm2.Click += new System.EventHandler(this.SetDIChAlarm);
            // 
            // ckShortAlm2
            // 
            this.ckShortAlm2.Location = new System.Drawing.Point(289, 140);
            this.ckShortAlm2.Name = "ckShortAlm2";
            this.ckShortAlm2.Size = new System.Drawing.Size(55, 21);
            this.ckShortAlm2.TabIndex = 11;
            this.ckShortAlm2.Tag = "2";
            this.ckShortAlm2.Text = "DI 2";
            this.ckShortAlm2.Click += new System.EventHandler(this.SetDIChShortAlarm);
            // 
            // ckShortAlm1
            // 
            this.ckShortAlm1.Location = new System.Drawing.Point(213, 141);
            this.ckShortAlm1.Name = "ckShortAlm1";
            this.ckShortAlm1.Size = new System.Drawing.Size(57, 21);
            this.ckShortAlm1.TabIndex = 10;
            this.ckShortAlm1.Tag = "1";
            this.ckShortAlm1.Text = "DI 1";
            this.ckShortAlm1.Click += new System.EventHandler(this.SetDIChShortAlarm);
            // 
            // ckShortAlm0
            // 
            this.ckShortAlm0.Location = new System.Drawing.Point(137, 140);
            this.ckShortAlm0.Name = "ckShortAlm0";
            this.ckShortAlm0.Size = new System.Drawing.Size(59, 21);
            this.ckShortAlm0.TabIndex = 9;
            this.ckShortAlm0.Tag = "0";
            this.ckShortAlm0.Text = "DI 0";
            this.ckShortAlm0.Click += new System.EventHandler(this.SetDIChShortAlarm);
            // 
            // lbShortCircuit
            // 
            this.lbShortCircuit.Location = new System.Drawing.Point(11, 140);
            this.lbShortCircuit.Name = "lbShortCircuit";
            this.lbShortCircuit.Size = new System.Drawing.Size(120, 22);
            this.lbShortCircuit.Text = "Short Circuit Alarm";
            // 
            // DIAlarm0
            // 
            this.DIAlarm0.BackColor = System.Drawing.Color.White;
            this.DIAlarm0.Location = new System.Drawing.Point(137, 91);
            this.DIAlarm0.Name = "DIAlarm0";
            this.DIAlarm0.Size = new System.Drawing.Size(57, 19);
            // 
            // lbDIAlarmStatus
            // 
            this.lbDIAlarmStatus.Location = new System.Drawing.Point(11, 91);
            this.lbDIAlarmStatus.Name = "lbDIAlarmStatus";
            this.lbDIAlarmStatus.Size = new System.Drawing.Size(100, 22);
            this.lbDIAlarmStatus.Text = "Alarm Status";
            // 
            // DIAlarm1
            // 
            this.DIAlarm1.BackColor = System.Drawing.Color.White;
            this.DIAlarm1.Location = new System.Drawing.Point(213, 92);
            this.DIAlarm1.Name = "DIAlarm1";
            this.DIAlarm1.Size = new System.Drawing.Size(57, 19);
            // 
            // DIAlarm2
            // 
            this.DIAlarm2.BackColor = System.Drawing.Color.White;
            this.DIAlarm2.Location = new System.Drawing.Point(289, 91);
            this.DIAlarm2.Name = "DIAlarm2";
            this.DIAlarm2.Size = new System.Drawing.Size(55, 19);
            // 
            // ShortAlarm2
            // 
            this.ShortAlarm2.BackColor = System.Drawing.Color.White;
            this.ShortAlarm2.Location = new System.Drawing.Point(289, 164);
            this.ShortAlarm2.Name = "ShortAlarm2";
            this.ShortAlarm2.Size = new System.Drawing.Size(55, 19);
            // 
            // ShortAlarm1
            // 
            this.ShortAlarm1.BackColor = System.Drawing.Color.White;
            this.ShortAlarm1.Location = new System.Drawing.Point(213, 165);
            this.ShortAlarm1.Name = "ShortAlarm1";
            this.ShortAlarm1.Size = new System.Drawing.Size(57, 19);
            // 
            // lbShortAlarmStatus
            // 
            this.lbShortAlarmStatus.Location = new System.Drawing.Point(11, 164);
            this.lbShortAlarmStatus.Name = "lbShortAlarmStatus";
            this.lbShortAlarmStatus.Size = new System.Drawing.Size(127, 22);
            this.lbShortAlarmStatus.Text = "Alarm Status";
            // 
            // ShortAlarm0
            // 
            this.ShortAlarm0.BackColor = System.Drawing.Color.White;
            this.ShortAlarm0.Location = new System.Drawing.Point(137, 164);
            this.ShortAlarm0.Name = "ShortAlarm0";
            this.ShortAlarm0.Size = new System.Drawing.Size(57, 19);
            // 
            // ckDIAlm0
            // 
            this.ckDIAlm0.Location = new System.Drawing.Point(137, 66);
            this.ckDIAlm0.Name = "ckDIAlm0";
            this.ckDIAlm0.Size = new System.Drawing.Size(57, 21);
            this.ckDIAlm0.TabIndex = 15;
            this.ckDIAlm0.Tag = "0";
            this.ckDIAlm0.Text = "DI 0";
            this.ckDIAlm0.CheckStateChanged += new System.EventHandler(this.ckDIAlm0_CheckStateChanged);
            this.ckDIAlm0.Click += new System.EventHandler(this.SetDIChAlarm);
            // 
            // DIAlarmCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ckDIAlm0);
            this.Controls.Add(this.ShortAlarm2);
            this.Controls.Add(this.ShortAlarm1);
            this.Controls.Add(this.lbShortAlarmStatus);
            this.Controls.Add(this.ShortAlarm0);
            this.Controls.Add(this.DIAlarm2);
            this.Controls.Add(this.DIAlarm1);
            this.Controls.Add(this.lbDIAlarmStatus);
            this.Controls.Add(this.DIAlarm0);
            this.Controls.Add(this.ckShortAlm2);
            this.Controls.Add(this.ckShortAlm1);
            this.Controls.Add(this.ckShortAlm0);
            this.Controls.Add(this.lbShortCircuit);
            this.Controls.Add(this.ckDIAlm2);
            this.Controls.Add(this.ckDIAlm1);
            this.Controls.Add(this.lbEnableDIAlm);
            this.Controls.Add(this.btnClearLatch);
            this.Controls.Add(this.cboAlarm);
            this.Controls.Add(this.lbAlarmMode);
            this.Name = "DIAlarmCtrl";
            this.Size = new System.Drawing.Size(356, 235);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
