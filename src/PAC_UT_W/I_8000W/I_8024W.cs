/*
 * Windows Forms test screen for one I-8024W analog output module, driven through the pac8024W
 * library. The constructor builds the controls, then Initfrm24W opens the module at the slot of
 * the given CIO. It shows the library and firmware versions and each channel's voltage and current
 * gain and offset, and it looks for an I-8014W module in slots 0 to 7. Refresh reads the same
 * values again, and Save writes the values now shown into a text file. On the AO Test tab, each
 * channel's combo box chooses voltage or current and sets its track bar's range, and moving a
 * track bar sends Value / 100 to the module. Every per-channel handler gets its channel from the
 * control's Tag ("0" to "3") and uses it as an index into local four-element arrays, so Tag and
 * array order must match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using pac8024WNet;
using pac8014WNet;

namespace LANNOTRA
{
    public class frmI8024W : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so it is shared by every instance of this form: the last Initfrm24W to run
        /// chooses the slot that every hardware call in every instance addresses.
        /// </summary>
        private static short slotIndex = 0;
        private IContainer components = null;

        /// <summary>
        /// s14W starts at 3 and is overwritten only by the probe loop in Initfrm24W, with the first
        /// slot where pac8014W.Init returns 0.
        /// </summary>
        private short s14W = 3, s17_15 = -1;
        /// <summary>
        /// Set to true only when that probe succeeds; otherwise it stays false and s14W keeps 3.
        /// </summary>
        private bool has14W = false;
        private bool has17_15 = false;
        /// <summary>
        /// testCnt counts timer ticks and drives the test values; testAO holds the value last
        /// written for each of the four channels.
        /// </summary>
        private int testCnt = 0;
        private float[] testAO = new float[4];

        private System.Windows.Forms.TextBox txtSlot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lbVG0;
        private System.Windows.Forms.Button btnSaveInfo;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lbVCh3;
        private System.Windows.Forms.Label lbVCh2;
        private System.Windows.Forms.Label lbVCh1;
        private System.Windows.Forms.Label lbVCh0;
        private System.Windows.Forms.Label lbOV0;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lb0;
        private System.Windows.Forms.ComboBox cboType0;
        private System.Windows.Forms.TrackBar tkOut3;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.TrackBar tkOut2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.TrackBar tkOut1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.TrackBar tkOut0;
        private System.Windows.Forms.Label lbUE3;
        private System.Windows.Forms.Label lbUS3;
        private System.Windows.Forms.Label lbUE2;
        private System.Windows.Forms.Label lbUS2;
        private System.Windows.Forms.Label lbUE1;
        private System.Windows.Forms.Label lbUS1;
        private System.Windows.Forms.Label lbUE0;
        private System.Windows.Forms.Label lbUS0;
        private System.Windows.Forms.Label lbCG3;
        private System.Windows.Forms.Label lbOC3;
        private System.Windows.Forms.Label lbOffsetC3;
        private System.Windows.Forms.Label lbCG2;
        private System.Windows.Forms.Label lbOC2;
        private System.Windows.Forms.Label lbOffsetC2;
        private System.Windows.Forms.Label lbCG1;
        private System.Windows.Forms.Label lbOC1;
        private System.Windows.Forms.Label lbOffsetC1;
        private System.Windows.Forms.Label lbCG0;
        private System.Windows.Forms.Label lbCCh3;
        private System.Windows.Forms.Label lbCCh2;
        private System.Windows.Forms.Label lbCCh1;
        private System.Windows.Forms.Label lbCCh0;
        private System.Windows.Forms.Label lbOC0;
        private System.Windows.Forms.Label lbOffsetC0;
        private System.Windows.Forms.Label lbVG3;
        private System.Windows.Forms.Label lbOV3;
        private System.Windows.Forms.Label lbVG2;
        private System.Windows.Forms.Label lbOV2;
        private System.Windows.Forms.Label lbVG1;
        private System.Windows.Forms.Label lbOV1;
        private System.Windows.Forms.ComboBox cboType3;
        private System.Windows.Forms.ComboBox cboType2;
        private System.Windows.Forms.ComboBox cboType1;
        private System.Windows.Forms.Label lbGainC3;
        private System.Windows.Forms.Label lbGainC2;
        private System.Windows.Forms.Label lbGainC1;
        private System.Windows.Forms.Label lbGainC0;
        private System.Windows.Forms.Label lbOffsetV3;
        private System.Windows.Forms.Label lbGainV3;
        private System.Windows.Forms.Label lbOffsetV2;
        private System.Windows.Forms.Label lbGainV2;
        private System.Windows.Forms.Label lbOffsetV1;
        private System.Windows.Forms.Label lbGainV1;
        private System.Windows.Forms.Label lbOffsetV0;
        private System.Windows.Forms.Label lbGainV0;
        private System.Windows.Forms.Label lbFirm;
        private System.Windows.Forms.Label lbVer;
        private System.Windows.Forms.Label lbOut0;
        private System.Windows.Forms.Label lbOut1;
        private System.Windows.Forms.Label lbOut3;
        private System.Windows.Forms.Label lbOut2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbAI3;
        private System.Windows.Forms.Label lbAI2;
        private System.Windows.Forms.Label lbAI1;
        private System.Windows.Forms.Label lb14;
        private System.Windows.Forms.Label lbAI0;

        /// <summary>
        /// InitializeComponent must run first, because Initfrm24W writes to labels and sets combo
        /// box indexes, and those raise UpdateOutputUI, which uses the track bars.
        /// </summary>
        public frmI8024W(CIO io)
        {
            this.InitializeComponent();
            Initfrm24W(io.slotLocate);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmI8024W));
            this.txtSlot = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbCG3 = new System.Windows.Forms.Label();
            this.lbOC3 = new System.Windows.Forms.Label();
            this.lbOffsetC3 = new System.Windows.Forms.Label();
            this.lbGainC3 = new System.Windows.Forms.Label();
            this.lbCG2 = new System.Windows.Forms.Label();
            this.lbOC2 = new System.Windows.Forms.Label();
            this.lbOffsetC2 = new System.Windows.Forms.Label();
            this.lbGainC2 = new System.Windows.Forms.Label();
            this.lbCG1 = new System.Windows.Forms.Label();
            this.lbOC1 = new System.Windows.Forms.Label();
            this.lbOffsetC1 = new System.Windows.Forms.Label();
            this.lbGainC1 = new System.Windows.Forms.Label();
            this.lbCG0 = new System.Windows.Forms.Label();
            this.lbCCh3 = new System.Windows.Forms.Label();
            this.lbCCh2 = new System.Windows.Forms.Label();
            this.lbCCh1 = new System.Windows.Forms.Label();
            this.lbCCh0 = new System.Windows.Forms.Label();
            this.lbOC0 = new System.Windows.Forms.Label();
            this.lbOffsetC0 = new System.Windows.Forms.Label();
            this.lbGainC0 = new System.Windows.Forms.Label();
            this.lbVG3 = new System.Windows.Forms.Label();
            this.lbOV3 = new System.Windows.Forms.Label();
            this.lbOffsetV3 = new System.Windows.Forms.Label();
            this.lbGainV3 = new System.Windows.Forms.Label();
            this.lbVG2 = new System.Windows.Forms.Label();
            this.lbOV2 = new System.Windows.Forms.Label();
            this.lbOffsetV2 = new System.Windows.Forms.Label();
            this.lbGainV2 = new System.Windows.Forms.Label();
            this.lbVG1 = new System.Windows.Forms.Label();
            this.lbOV1 = new System.Windows.Forms.Label();
            this.lbOffsetV1 = new System.Windows.Forms.Label();
            this.lbGainV1 = new System.Windows.Forms.Label();
            this.lbVG0 = new System.Windows.Forms.Label();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbVCh3 = new System.Windows.Forms.Label();
            this.lbVCh2 = new System.Windows.Forms.Label();
            this.lbVCh1 = new System.Windows.Forms.Label();
            this.lbVCh0 = new System.Windows.Forms.Label();
            this.lbOV0 = new System.Windows.Forms.Label();
            this.lbOffsetV0 = new System.Windows.Forms.Label();
            this.lbGainV0 = new System.Windows.Forms.Label();
            this.lbFirm = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbVer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbOut3 = new System.Windows.Forms.Label();
            this.lbOut2 = new System.Windows.Forms.Label();
            this.lbOut1 = new System.Windows.Forms.Label();
            this.lbOut0 = new System.Windows.Forms.Label();
            this.cboType3 = new System.Windows.Forms.ComboBox();
            this.cboType2 = new System.Windows.Forms.ComboBox();
            this.cboType1 = new System.Windows.Forms.ComboBox();
            this.lbUE3 = new System.Windows.Forms.Label();
            this.lbUS3 = new System.Windows.Forms.Label();
            this.lbUE2 = new System.Windows.Forms.Label();
            this.lbUS2 = new System.Windows.Forms.Label();
            this.lbUE1 = new System.Windows.Forms.Label();
            this.lbUS1 = new System.Windows.Forms.Label();
            this.lbUE0 = new System.Windows.Forms.Label();
            this.lbUS0 = new System.Windows.Forms.Label();
            this.tkOut3 = new System.Windows.Forms.TrackBar();
            this.lb3 = new System.Windows.Forms.Label();
            this.tkOut2 = new System.Windows.Forms.TrackBar();
            this.lb2 = new System.Windows.Forms.Label();
            this.tkOut1 = new System.Windows.Forms.TrackBar();
            this.lb1 = new System.Windows.Forms.Label();
            this.tkOut0 = new System.Windows.Forms.TrackBar();
            this.lb0 = new System.Windows.Forms.Label();
            this.cboType0 = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.lbAI3 = new System.Windows.Forms.Label();
            this.lbAI2 = new System.Windows.Forms.Label();
            this.lbAI1 = new System.Windows.Forms.Label();
            this.lb14 = new System.Windows.Forms.Label();
            this.lbAI0 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSlot
            // 
            this.txtSlot.Location = new System.Drawing.Point(148, 7);
            this.txtSlot.Name = "txtSlot";
            this.txtSlot.Size = new System.Drawing.Size(74, 23);
            this.txtSlot.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 18);
            this.label1.Text = "I-8024W Slot Index";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(605, 441);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbCG3);
            this.tabPage1.Controls.Add(this.lbOC3);
            this.tabPage1.Controls.Add(this.lbOffsetC3);
            this.tabPage1.Controls.Add(this.lbGainC3);
            this.tabPage1.Controls.Add(this.lbCG2);
            this.tabPage1.Controls.Add(this.lbOC2);
            this.tabPage1.Controls.Add(this.lbOffsetC2);
            this.tabPage1.Controls.Add(this.lbGainC2);
            this.tabPage1.Controls.Add(this.lbCG1);
            this.tabPage1.Controls.Add(this.lbOC1);
            this.tabPage1.Controls.Add(this.lbOffsetC1);
            this.tabPage1.Controls.Add(this.lbGainC1);
            this.tabPage1.Controls.Add(this.lbCG0);
            this.tabPage1.Controls.Add(this.lbCCh3);
            this.tabPage1.Controls.Add(this.lbCCh2);
            this.tabPage1.Controls.Add(this.lbCCh1);
            this.tabPage1.Controls.Add(this.lbCCh0);
            this.tabPage1.Controls.Add(this.lbOC0);
            this.tabPage1.Controls.Add(this.lbOffsetC0);
            this.tabPage1.Controls.Add(this.lbGainC0);
            this.tabPage1.Controls.Add(this.lbVG3);
            this.tabPage1.Controls.Add(this.lbOV3);
            this.tabPage1.Controls.Add(this.lbOffsetV3);
            this.tabPage1.Controls.Add(this.lbGainV3);
            this.tabPage1.Controls.Add(this.lbVG2);
            this.tabPage1.Controls.Add(this.lbOV2);
            this.tabPage1.Controls.Add(this.lbOffsetV2);
            this.tabPage1.Controls.Add(this.lbGainV2);
            this.tabPage1.Controls.Add(this.lbVG1);
            this.tabPage1.Controls.Add(this.lbOV1);
            this.tabPage1.Controls.Add(this.lbOffsetV1);
            this.tabPage1.Controls.Add(this.lbGainV1);
            this.tabPage1.Controls.Add(this.lbVG0);
            this.tabPage1.Controls.Add(this.btnSaveInfo);
            this.tabPage1.Controls.Add(this.btnRefresh);
            this.tabPage1.Controls.Add(this.lbVCh3);
            this.tabPage1.Controls.Add(this.lbVCh2);
            this.tabPage1.Controls.Add(this.lbVCh1);
            this.tabPage1.Controls.Add(this.lbVCh0);
            this.tabPage1.Controls.Add(this.lbOV0);
            this.tabPage1.Controls.Add(this.lbOffsetV0);
            this.tabPage1.Controls.Add(this.lbGainV0);
            this.tabPage1.Controls.Add(this.lbFirm);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lbVer);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(975, 282);
            this.tabPage1.Text = "Basic Information";
            // 
            // lbCG3
            // 
            this.lbCG3.Location = new System.Drawing.Point(61, 237);
            this.lbCG3.Name = "lbCG3";
            this.lbCG3.Size = new System.Drawing.Size(46, 18);
            this.lbCG3.Text = "IMax";
            // 
            // lbOC3
            // 
            this.lbOC3.Location = new System.Drawing.Point(188, 238);
            this.lbOC3.Name = "lbOC3";
            this.lbOC3.Size = new System.Drawing.Size(42, 18);
            this.lbOC3.Text = "IMin";
            // 
            // lbOffsetC3
            // 
            this.lbOffsetC3.BackColor = System.Drawing.Color.White;
            this.lbOffsetC3.Location = new System.Drawing.Point(236, 237);
            this.lbOffsetC3.Name = "lbOffsetC3";
            this.lbOffsetC3.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetC3.Text = "0";
            // 
            // lbGainC3
            // 
            this.lbGainC3.BackColor = System.Drawing.Color.White;
            this.lbGainC3.Location = new System.Drawing.Point(109, 238);
            this.lbGainC3.Name = "lbGainC3";
            this.lbGainC3.Size = new System.Drawing.Size(73, 17);
            this.lbGainC3.Text = "0";
            // 
            // lbCG2
            // 
            this.lbCG2.Location = new System.Drawing.Point(61, 215);
            this.lbCG2.Name = "lbCG2";
            this.lbCG2.Size = new System.Drawing.Size(46, 18);
            this.lbCG2.Text = "IMax";
            // 
            // lbOC2
            // 
            this.lbOC2.Location = new System.Drawing.Point(188, 216);
            this.lbOC2.Name = "lbOC2";
            this.lbOC2.Size = new System.Drawing.Size(42, 18);
            this.lbOC2.Text = "IMin";
            // 
            // lbOffsetC2
            // 
            this.lbOffsetC2.BackColor = System.Drawing.Color.White;
            this.lbOffsetC2.Location = new System.Drawing.Point(236, 215);
            this.lbOffsetC2.Name = "lbOffsetC2";
            this.lbOffsetC2.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetC2.Text = "0";
            // 
            // lbGainC2
            // 
            this.lbGainC2.BackColor = System.Drawing.Color.White;
            this.lbGainC2.Location = new System.Drawing.Point(109, 216);
            this.lbGainC2.Name = "lbGainC2";
            this.lbGainC2.Size = new System.Drawing.Size(73, 17);
            this.lbGainC2.Text = "0";
            // 
            // lbCG1
            // 
            this.lbCG1.Location = new System.Drawing.Point(61, 193);
            this.lbCG1.Name = "lbCG1";
            this.lbCG1.Size = new System.Drawing.Size(46, 18);
            this.lbCG1.Text = "IMax";
            // 
            // lbOC1
            // 
            this.lbOC1.Location = new System.Drawing.Point(188, 194);
            this.lbOC1.Name = "lbOC1";
            this.lbOC1.Size = new System.Drawing.Size(42, 18);
            this.lbOC1.Text = "IMin";
            // 
            // lbOffsetC1
            // 
            this.lbOffsetC1.BackColor = System.Drawing.Color.White;
            this.lbOffsetC1.Location = new System.Drawing.Point(236, 193);
            this.lbOffsetC1.Name = "lbOffsetC1";
            this.lbOffsetC1.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetC1.Text = "0";
            // 
            // lbGainC1
            // 
            this.lbGainC1.BackColor = System.Drawing.Color.White;
            this.lbGainC1.Location = new System.Drawing.Point(109, 194);
            this.lbGainC1.Name = "lbGainC1";
            this.lbGainC1.Size = new System.Drawing.Size(73, 17);
            this.lbGainC1.Text = "0";
            // 
            // lbCG0
            // 
            this.lbCG0.Location = new System.Drawing.Point(61, 170);
            this.lbCG0.Name = "lbCG0";
            this.lbCG0.Size = new System.Drawing.Size(46, 18);
            this.lbCG0.Text = "IMax";
            // 
            // lbCCh3
            // 
            this.lbCCh3.Location = new System.Drawing.Point(14, 236);
            this.lbCCh3.Name = "lbCCh3";
            this.lbCCh3.Size = new System.Drawing.Size(41, 20);
            this.lbCCh3.Text = "CH: 3";
            // 
            // lbCCh2
            // 
            this.lbCCh2.Location = new System.Drawing.Point(14, 214);
            this.lbCCh2.Name = "lbCCh2";
            this.lbCCh2.Size = new System.Drawing.Size(41, 20);
            this.lbCCh2.Text = "CH: 2";
            // 
            // lbCCh1
            // 
            this.lbCCh1.Location = new System.Drawing.Point(14, 194);
            this.lbCCh1.Name = "lbCCh1";
            this.lbCCh1.Size = new System.Drawing.Size(41, 20);
            this.lbCCh1.Text = "CH: 1";
            // 
            // lbCCh0
            // 
            this.lbCCh0.Location = new System.Drawing.Point(14, 171);
            this.lbCCh0.Name = "lbCCh0";
            this.lbCCh0.Size = new System.Drawing.Size(41, 20);
            this.lbCCh0.Text = "CH: 0";
            // 
            // lbOC0
            // 
            this.lbOC0.Location = new System.Drawing.Point(188, 171);
            this.lbOC0.Name = "lbOC0";
            this.lbOC0.Size = new System.Drawing.Size(42, 18);
            this.lbOC0.Text = "IMin";
            // 
            // lbOffsetC0
            // 
            this.lbOffsetC0.BackColor = System.Drawing.Color.White;
            this.lbOffsetC0.Location = new System.Drawing.Point(236, 170);
            this.lbOffsetC0.Name = "lbOffsetC0";
            this.lbOffsetC0.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetC0.Text = "0";
            // 
            // lbGainC0
            // 
            this.lbGainC0.BackColor = System.Drawing.Color.White;
            this.lbGainC0.Location = new System.Drawing.Point(109, 171);
            this.lbGainC0.Name = "lbGainC0";
            this.lbGainC0.Size = new System.Drawing.Size(73, 17);
            this.lbGainC0.Text = "0";
            // 
            // lbVG3
            // 
            this.lbVG3.Location = new System.Drawing.Point(61, 133);
            this.lbVG3.Name = "lbVG3";
            this.lbVG3.Size = new System.Drawing.Size(46, 18);
            this.lbVG3.Text = "VMax";
            // 
            // lbOV3
            // 
            this.lbOV3.Location = new System.Drawing.Point(188, 134);
            this.lbOV3.Name = "lbOV3";
            this.lbOV3.Size = new System.Drawing.Size(42, 18);
            this.lbOV3.Text = "VMin";
            // 
            // lbOffsetV3
            // 
            this.lbOffsetV3.BackColor = System.Drawing.Color.White;
            this.lbOffsetV3.Location = new System.Drawing.Point(236, 133);
            this.lbOffsetV3.Name = "lbOffsetV3";
            this.lbOffsetV3.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetV3.Text = "0";
            // 
            // lbGainV3
            // 
            this.lbGainV3.BackColor = System.Drawing.Color.White;
            this.lbGainV3.Location = new System.Drawing.Point(109, 134);
            this.lbGainV3.Name = "lbGainV3";
            this.lbGainV3.Size = new System.Drawing.Size(73, 17);
            this.lbGainV3.Text = "0";
            // 
            // lbVG2
            // 
            this.lbVG2.Location = new System.Drawing.Point(61, 111);
            this.lbVG2.Name = "lbVG2";
            this.lbVG2.Size = new System.Drawing.Size(46, 18);
            this.lbVG2.Text = "VMax";
            // 
            // lbOV2
            // 
            this.lbOV2.Location = new System.Drawing.Point(188, 112);
            this.lbOV2.Name = "lbOV2";
            this.lbOV2.Size = new System.Drawing.Size(42, 18);
            this.lbOV2.Text = "VMin";
            // 
            // lbOffsetV2
            // 
            this.lbOffsetV2.BackColor = System.Drawing.Color.White;
            this.lbOffsetV2.Location = new System.Drawing.Point(236, 111);
            this.lbOffsetV2.Name = "lbOffsetV2";
            this.lbOffsetV2.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetV2.Text = "0";
            // 
            // lbGainV2
            // 
            this.lbGainV2.BackColor = System.Drawing.Color.White;
            this.lbGainV2.Location = new System.Drawing.Point(109, 112);
            this.lbGainV2.Name = "lbGainV2";
            this.lbGainV2.Size = new System.Drawing.Size(73, 17);
            this.lbGainV2.Text = "0";
            // 
            // lbVG1
            // 
            this.lbVG1.Location = new System.Drawing.Point(61, 89);
            this.lbVG1.Name = "lbVG1";
            this.lbVG1.Size = new System.Drawing.Size(46, 18);
            this.lbVG1.Text = "VMax";
            // 
            // lbOV1
            // 
            this.lbOV1.Location = new System.Drawing.Point(188, 90);
            this.lbOV1.Name = "lbOV1";
            this.lbOV1.Size = new System.Drawing.Size(42, 18);
            this.lbOV1.Text = "VMin";
            // 
            // lbOffsetV1
            // 
            this.lbOffsetV1.BackColor = System.Drawing.Color.White;
            this.lbOffsetV1.Location = new System.Drawing.Point(236, 89);
            this.lbOffsetV1.Name = "lbOffsetV1";
            this.lbOffsetV1.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetV1.Text = "0";
            // 
            // lbGainV1
            // 
            this.lbGainV1.BackColor = System.Drawing.Color.White;
            this.lbGainV1.Location = new System.Drawing.Point(109, 90);
            this.lbGainV1.Name = "lbGainV1";
            this.lbGainV1.Size = new System.Drawing.Size(73, 17);
            this.lbGainV1.Text = "0";
            // 
            // lbVG0
            // 
            this.lbVG0.Location = new System.Drawing.Point(61, 66);
            this.lbVG0.Name = "lbVG0";
            this.lbVG0.Size = new System.Drawing.Size(46, 18);
            this.lbVG0.Text = "VMax";
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.Location = new System.Drawing.Point(188, 33);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(99, 24);
            this.btnSaveInfo.TabIndex = 346;
            this.btnSaveInfo.Text = "Save";
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(188, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(99, 24);
            this.btnRefresh.TabIndex = 345;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbVCh3
            // 
            this.lbVCh3.Location = new System.Drawing.Point(14, 132);
            this.lbVCh3.Name = "lbVCh3";
            this.lbVCh3.Size = new System.Drawing.Size(41, 20);
            this.lbVCh3.Text = "CH: 3";
            // 
            // lbVCh2
            // 
            this.lbVCh2.Location = new System.Drawing.Point(14, 110);
            this.lbVCh2.Name = "lbVCh2";
            this.lbVCh2.Size = new System.Drawing.Size(41, 20);
            this.lbVCh2.Text = "CH: 2";
            // 
            // lbVCh1
            // 
            this.lbVCh1.Location = new System.Drawing.Point(14, 90);
            this.lbVCh1.Name = "lbVCh1";
            this.lbVCh1.Size = new System.Drawing.Size(41, 20);
            this.lbVCh1.Text = "CH: 1";
            // 
            // lbVCh0
            // 
            this.lbVCh0.Location = new System.Drawing.Point(14, 67);
            this.lbVCh0.Name = "lbVCh0";
            this.lbVCh0.Size = new System.Drawing.Size(41, 20);
            this.lbVCh0.Text = "CH: 0";
            // 
            // lbOV0
            // 
            this.lbOV0.Location = new System.Drawing.Point(188, 67);
            this.lbOV0.Name = "lbOV0";
            this.lbOV0.Size = new System.Drawing.Size(42, 18);
            this.lbOV0.Text = "VMin";
            // 
            // lbOffsetV0
            // 
            this.lbOffsetV0.BackColor = System.Drawing.Color.White;
            this.lbOffsetV0.Location = new System.Drawing.Point(236, 66);
            this.lbOffsetV0.Name = "lbOffsetV0";
            this.lbOffsetV0.Size = new System.Drawing.Size(55, 17);
            this.lbOffsetV0.Text = "0";
            // 
            // lbGainV0
            // 
            this.lbGainV0.BackColor = System.Drawing.Color.White;
            this.lbGainV0.Location = new System.Drawing.Point(109, 67);
            this.lbGainV0.Name = "lbGainV0";
            this.lbGainV0.Size = new System.Drawing.Size(73, 17);
            this.lbGainV0.Text = "0";
            // 
            // lbFirm
            // 
            this.lbFirm.BackColor = System.Drawing.Color.White;
            this.lbFirm.Location = new System.Drawing.Point(105, 25);
            this.lbFirm.Name = "lbFirm";
            this.lbFirm.Size = new System.Drawing.Size(77, 18);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 20);
            this.label4.Text = "Firmware";
            // 
            // lbVer
            // 
            this.lbVer.BackColor = System.Drawing.Color.White;
            this.lbVer.Location = new System.Drawing.Point(105, 3);
            this.lbVer.Name = "lbVer";
            this.lbVer.Size = new System.Drawing.Size(77, 18);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.Text = "Library Version";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lbAI3);
            this.tabPage2.Controls.Add(this.lbAI2);
            this.tabPage2.Controls.Add(this.lbAI1);
            this.tabPage2.Controls.Add(this.lb14);
            this.tabPage2.Controls.Add(this.lbAI0);
            this.tabPage2.Controls.Add(this.lbOut3);
            this.tabPage2.Controls.Add(this.lbOut2);
            this.tabPage2.Controls.Add(this.lbOut1);
            this.tabPage2.Controls.Add(this.lbOut0);
            this.tabPage2.Controls.Add(this.cboType3);
            this.tabPage2.Controls.Add(this.cboType2);
            this.tabPage2.Controls.Add(this.cboType1);
            this.tabPage2.Controls.Add(this.lbUE3);
            this.tabPage2.Controls.Add(this.lbUS3);
            this.tabPage2.Controls.Add(this.lbUE2);
            this.tabPage2.Controls.Add(this.lbUS2);
            this.tabPage2.Controls.Add(this.lbUE1);
            this.tabPage2.Controls.Add(this.lbUS1);
            this.tabPage2.Controls.Add(this.lbUE0);
            this.tabPage2.Controls.Add(this.lbUS0);
            this.tabPage2.Controls.Add(this.tkOut3);
            this.tabPage2.Controls.Add(this.lb3);
            this.tabPage2.Controls.Add(this.tkOut2);
            this.tabPage2.Controls.Add(this.lb2);
            this.tabPage2.Controls.Add(this.tkOut1);
            this.tabPage2.Controls.Add(this.lb1);
            this.tabPage2.Controls.Add(this.tkOut0);
            this.tabPage2.Controls.Add(this.lb0);
            this.tabPage2.Controls.Add(this.cboType0);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(597, 412);
            this.tabPage2.Text = "AO Test";
            // 
            // lbOut3
            // 
            this.lbOut3.BackColor = System.Drawing.Color.White;
            this.lbOut3.Location = new System.Drawing.Point(337, 198);
            this.lbOut3.Name = "lbOut3";
            this.lbOut3.Size = new System.Drawing.Size(63, 19);
            this.lbOut3.Tag = "3";
            this.lbOut3.Text = "0";
            // 
            // lbOut2
            // 
            this.lbOut2.BackColor = System.Drawing.Color.White;
            this.lbOut2.Location = new System.Drawing.Point(337, 133);
            this.lbOut2.Name = "lbOut2";
            this.lbOut2.Size = new System.Drawing.Size(63, 19);
            this.lbOut2.Tag = "2";
            this.lbOut2.Text = "0";
            // 
            // lbOut1
            // 
            this.lbOut1.BackColor = System.Drawing.Color.White;
            this.lbOut1.Location = new System.Drawing.Point(337, 74);
            this.lbOut1.Name = "lbOut1";
            this.lbOut1.Size = new System.Drawing.Size(63, 19);
            this.lbOut1.Tag = "1";
            this.lbOut1.Text = "0";
            // 
            // lbOut0
            // 
            this.lbOut0.BackColor = System.Drawing.Color.White;
            this.lbOut0.Location = new System.Drawing.Point(337, 6);
            this.lbOut0.Name = "lbOut0";
            this.lbOut0.Size = new System.Drawing.Size(63, 19);
            this.lbOut0.Tag = "0";
            this.lbOut0.Text = "0";
            // 
            // cboType3
            // 
            this.cboType3.Items.Add("Voltage Output");
            this.cboType3.Items.Add("Current Output");
            this.cboType3.Location = new System.Drawing.Point(63, 217);
            this.cboType3.Name = "cboType3";
            this.cboType3.Size = new System.Drawing.Size(98, 23);
            this.cboType3.TabIndex = 527;
            this.cboType3.Tag = "3";
            this.cboType3.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);
            // 
            // cboType2
            // 
            this.cboType2.Items.Add("Voltage Output");
            this.cboType2.Items.Add("Current Output");
            this.cboType2.Location = new System.Drawing.Point(63, 151);
            this.cboType2.Name = "cboType2";
            this.cboType2.Size = new System.Drawing.Size(98, 23);
            this.cboType2.TabIndex = 526;
            this.cboType2.Tag = "2";
            this.cboType2.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);
            // 
            // cboType1
            // 
            this.cboType1.Items.Add("Voltage Output");
            this.cboType1.Items.Add("Current Output");
            this.cboType1.Location = new System.Drawing.Point(63, 95);
            this.cboType1.Name = "cboType1";
            this.cboType1.Size = new System.Drawing.Size(98, 23);
            this.cboType1.TabIndex = 525;
            this.cboType1.Tag = "1";
            this.cboType1.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);
            // 
            // lbUE3
            // 
            this.lbUE3.Location = new System.Drawing.Point(522, 202);
            this.lbUE3.Name = "lbUE3";
            this.lbUE3.Size = new System.Drawing.Size(45, 19);
            this.lbUE3.Tag = "3";
            this.lbUE3.Text = "+10 V";
            // 
            // lbUS3
            // 
            this.lbUS3.Location = new System.Drawing.Point(183, 202);
            this.lbUS3.Name = "lbUS3";
            this.lbUS3.Size = new System.Drawing.Size(40, 19);
            this.lbUS3.Tag = "3";
            this.lbUS3.Text = "-10 V";
            // 
            // lbUE2
            // 
            this.lbUE2.Location = new System.Drawing.Point(522, 139);
            this.lbUE2.Name = "lbUE2";
            this.lbUE2.Size = new System.Drawing.Size(45, 19);
            this.lbUE2.Tag = "2";
            this.lbUE2.Text = "+10 V";
            // 
            // lbUS2
            // 
            this.lbUS2.Location = new System.Drawing.Point(183, 136);
            this.lbUS2.Name = "lbUS2";
            this.lbUS2.Size = new System.Drawing.Size(40, 19);
            this.lbUS2.Tag = "2";
            this.lbUS2.Text = "-10 V";
            // 
            // lbUE1
            // 
            this.lbUE1.Location = new System.Drawing.Point(522, 74);
            this.lbUE1.Name = "lbUE1";
            this.lbUE1.Size = new System.Drawing.Size(45, 19);
            this.lbUE1.Tag = "1";
            this.lbUE1.Text = "+10 V";
            // 
            // lbUS1
            // 
            this.lbUS1.Location = new System.Drawing.Point(183, 74);
            this.lbUS1.Name = "lbUS1";
            this.lbUS1.Size = new System.Drawing.Size(40, 19);
            this.lbUS1.Tag = "1";
            this.lbUS1.Text = "-10 V";
            // 
            // lbUE0
            // 
            this.lbUE0.Location = new System.Drawing.Point(522, 6);
            this.lbUE0.Name = "lbUE0";
            this.lbUE0.Size = new System.Drawing.Size(45, 19);
            this.lbUE0.Tag = "0";
            this.lbUE0.Text = "+10 V";
            // 
            // lbUS0
            // 
            this.lbUS0.Location = new System.Drawing.Point(183, 6);
            this.lbUS0.Name = "lbUS0";
            this.lbUS0.Size = new System.Drawing.Size(40, 19);
            this.lbUS0.Tag = "0";
            this.lbUS0.Text = "-10 V";
            // 
            // tkOut3
            // 
            this.tkOut3.Location = new System.Drawing.Point(218, 220);
            this.tkOut3.Name = "tkOut3";
            this.tkOut3.Size = new System.Drawing.Size(316, 27);
            this.tkOut3.TabIndex = 506;
            this.tkOut3.Tag = "3";
            this.tkOut3.ValueChanged += new System.EventHandler(this.AO_Output);
            // 
            // lb3
            // 
            this.lb3.Location = new System.Drawing.Point(10, 221);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(40, 19);
            this.lb3.Text = "CH: 3";
            // 
            // tkOut2
            // 
            this.tkOut2.Location = new System.Drawing.Point(218, 155);
            this.tkOut2.Name = "tkOut2";
            this.tkOut2.Size = new System.Drawing.Size(316, 25);
            this.tkOut2.TabIndex = 501;
            this.tkOut2.Tag = "2";
            this.tkOut2.ValueChanged += new System.EventHandler(this.AO_Output);
            // 
            // lb2
            // 
            this.lb2.Location = new System.Drawing.Point(10, 160);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(40, 19);
            this.lb2.Text = "CH: 2";
            // 
            // tkOut1
            // 
            this.tkOut1.Location = new System.Drawing.Point(218, 96);
            this.tkOut1.Name = "tkOut1";
            this.tkOut1.Size = new System.Drawing.Size(316, 24);
            this.tkOut1.TabIndex = 496;
            this.tkOut1.Tag = "1";
            this.tkOut1.ValueChanged += new System.EventHandler(this.AO_Output);
            // 
            // lb1
            // 
            this.lb1.Location = new System.Drawing.Point(10, 99);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(40, 19);
            this.lb1.Text = "CH: 1";
            // 
            // tkOut0
            // 
            this.tkOut0.Location = new System.Drawing.Point(218, 28);
            this.tkOut0.Name = "tkOut0";
            this.tkOut0.Size = new System.Drawing.Size(316, 24);
            this.tkOut0.TabIndex = 492;
            this.tkOut0.Tag = "0";
            this.tkOut0.ValueChanged += new System.EventHandler(this.AO_Output);
            // 
            // lb0
            // 
            this.lb0.Location = new System.Drawing.Point(10, 38);
            this.lb0.Name = "lb0";
            this.lb0.Size = new System.Drawing.Size(40, 19);
            this.lb0.Text = "CH: 0";
            // 
            // cboType0
            // 
            this.cboType0.Items.Add("Voltage Output");
            this.cboType0.Items.Add("Current Output");
            this.cboType0.Location = new System.Drawing.Point(63, 33);
            this.cboType0.Name = "cboType0";
            this.cboType0.Size = new System.Drawing.Size(98, 23);
            this.cboType0.TabIndex = 306;
            this.cboType0.Tag = "0";
            this.cboType0.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbAI3
            // 
            this.lbAI3.BackColor = System.Drawing.Color.Yellow;
            this.lbAI3.Location = new System.Drawing.Point(658, 217);
            this.lbAI3.Name = "lbAI3";
            this.lbAI3.Size = new System.Drawing.Size(164, 21);
            this.lbAI3.Text = "0";
            // 
            // lbAI2
            // 
            this.lbAI2.BackColor = System.Drawing.Color.Yellow;
            this.lbAI2.Location = new System.Drawing.Point(658, 155);
            this.lbAI2.Name = "lbAI2";
            this.lbAI2.Size = new System.Drawing.Size(164, 21);
            this.lbAI2.Text = "0";
            // 
            // lbAI1
            // 
            this.lbAI1.BackColor = System.Drawing.Color.Yellow;
            this.lbAI1.Location = new System.Drawing.Point(658, 95);
            this.lbAI1.Name = "lbAI1";
            this.lbAI1.Size = new System.Drawing.Size(164, 21);
            this.lbAI1.Text = "0";
            // 
            // lb14
            // 
            this.lb14.Location = new System.Drawing.Point(658, 1);
            this.lb14.Name = "lb14";
            this.lb14.Size = new System.Drawing.Size(129, 19);
            this.lb14.Text = "9017_15 AI";
            // 
            // lbAI0
            // 
            this.lbAI0.BackColor = System.Drawing.Color.Yellow;
            this.lbAI0.Location = new System.Drawing.Point(658, 28);
            this.lbAI0.Name = "lbAI0";
            this.lbAI0.Size = new System.Drawing.Size(164, 21);
            this.lbAI0.Text = "0";
            // 
            // frmI8024W
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(618, 478);
            this.Controls.Add(this.txtSlot);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmI8024W";
            this.Text = "frmI8024W";
            this.Load += new System.EventHandler(this.frmI8024W_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmI8024W_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the module at the given slot. A return of 0 from Init counts as success: the
        /// labels are then filled and the I-8014W probe runs. Any other return only shows a message
        /// and leaves the labels at their designer values.
        /// </summary>
        private void Initfrm24W(short slot)
        {
            int ret = -1;
            short fver = 0;
            Label[] _lbGainV = new Label[] { this.lbGainV0, this.lbGainV1, this.lbGainV2, this.lbGainV3 };
            Label[] _lbOffsetV = new Label[] { this.lbOffsetV0, this.lbOffsetV1, this.lbOffsetV2, this.lbOffsetV3 };
            Label[] _lbGainC = new Label[] { this.lbGainC0, this.lbGainC1, this.lbGainC2, this.lbGainC3 };
            Label[] _lbOffsetC = new Label[] { this.lbOffsetC0, this.lbOffsetC1, this.lbOffsetC2, this.lbOffsetC3 };
            ComboBox[] _cboType = new ComboBox[] { this.cboType0, this.cboType1, this.cboType2, this.cboType3 };
            int _g = 0;
            int _o = 0;
            
            slotIndex = slot;
            this.txtSlot.Text = slot.ToString();
            
            ret = pac8024WNet.pac8024W.Init(slotIndex);
            
            if (0 == ret)
            {
                this.txtSlot.Text = slotIndex.ToString();
                short ver = pac8024WNet.pac8024W.LibVersion();
                // Both version numbers are shown in hexadecimal.
                this.lbVer.Text = ver.ToString("X");

                fver = pac8024WNet.pac8024W.FirmwareVersion(slotIndex);
                this.lbFirm.Text = fver.ToString("X");

                for (short index = 0; index < 4; index++)
                {
                    // Reset before each call, so if the library leaves a ref argument unwritten, 0
                    // is shown for that channel instead of the previous channel's value.
                    _g = 0;
                    _o = 0;
                    pac8024WNet.pac8024W.Voltage_Gain(slotIndex, index, ref _g, ref _o);
                    _lbGainV[index].Text = _g.ToString();
                    _lbOffsetV[index].Text = _o.ToString();
                }
                for (short index = 0; index < 4; index++)
                {
                    _g = 0;
                    _o = 0;
                    pac8024WNet.pac8024W.Current_Gain(slotIndex, index, ref _g, ref _o);
                    _lbGainC[index].Text = _g.ToString();
                    _lbOffsetC[index].Text = _o.ToString();

                    // Setting SelectedIndex to 0 raises SelectedValueChanged, so UpdateOutputUI
                    // gives each channel the voltage labels and the -1000 to 1000 track bar range.
                    _cboType[index].SelectedIndex = 0;
                }

                short _8014;
                // Stops at the first slot that answers. If none of the eight answers, has14W stays
                // false.
                for (_8014 = 0; _8014 < 8; _8014++)
                {
                    ret = pac8014WNet.pac8014W.Init(_8014);

                    if (0 == ret)
                    {
                        s14W = _8014;
                        has14W = true;
                        break;
                    }
                }                   
            }
            else
            {
                // Shows the return code from Init together with the slot that was tried.
                MessageBox.Show("ret =" + ret.ToString() + "  I-8024W is not at slot " + slotIndex);
            }

        }

        /// <summary>
        /// Reads the versions, gains and offsets again without calling Init. Only the firmware read
        /// is in a try block: there, an exception goes to the console and lbFirm keeps its old
        /// text. An exception from the gain reads is not caught here.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            short fver = 0;
            Label[] _lbGainV = new Label[] { this.lbGainV0, this.lbGainV1, this.lbGainV2, this.lbGainV3 };
            Label[] _lbOffsetV = new Label[] { this.lbOffsetV0, this.lbOffsetV1, this.lbOffsetV2, this.lbOffsetV3 };
            Label[] _lbGainC = new Label[] { this.lbGainC0, this.lbGainC1, this.lbGainC2, this.lbGainC3 };
            Label[] _lbOffsetC = new Label[] { this.lbOffsetC0, this.lbOffsetC1, this.lbOffsetC2, this.lbOffsetC3 };
            int _g = 0;
            int _o = 0;
            this.txtSlot.Text = slotIndex.ToString();
            
            //
            //  Get information of version
            //
            short ver = pac8024WNet.pac8024W.LibVersion();
            this.lbVer.Text = ver.ToString("X");

            try
            {
                fver = pac8024WNet.pac8024W.FirmwareVersion(slotIndex);
                this.lbFirm.Text = fver.ToString("X");
            }
            catch (Exception e2)
            {
                Console.WriteLine(e2.Message);
            }
            //
            //  Get information of gain and offset

            for (short index = 0; index < 4; index++)
            {
                _g = 0;
                _o = 0;
                pac8024WNet.pac8024W.Voltage_Gain(slotIndex, index, ref _g, ref _o);
                _lbGainV[index].Text = _g.ToString();
                _lbOffsetV[index].Text = _o.ToString();
            }

            for (short index = 0; index < 4; index++)
            {
                _g = 0;
                _o = 0;
                pac8024WNet.pac8024W.Current_Gain(slotIndex, index, ref _g, ref _o);
                _lbGainC[index].Text = _g.ToString();
                _lbOffsetC[index].Text = _o.ToString();
            }
        }

        /// <summary>
        /// Writes the label text as it is shown, not values read again from the module, so pressing
        /// Refresh first saves current data. Each channel gets two lines: voltage, then current.
        /// </summary>
        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            Label[] _lbGainV = new Label[] { this.lbGainV0, this.lbGainV1, this.lbGainV2, this.lbGainV3 };
            Label[] _lbOffsetV = new Label[] { this.lbOffsetV0, this.lbOffsetV1, this.lbOffsetV2, this.lbOffsetV3 };
            Label[] _lbGainC = new Label[] { this.lbGainC0, this.lbGainC1, this.lbGainC2, this.lbGainC3 };
            Label[] _lbOffsetC = new Label[] { this.lbOffsetC0, this.lbOffsetC1, this.lbOffsetC2, this.lbOffsetC3 };

            /////////////////////////////
            //Save All Information as file

            string sFullFileName = Platform.GetAppPath() + @"\" + "Slot" + slotIndex.ToString() + "_8024W_Info.txt";

            // Append is false, so an existing file for this slot is overwritten. Encoding.Default
            // uses the system's default code page.
            StreamWriter sw = new StreamWriter(sFullFileName, false, System.Text.Encoding.Default);

            sw.WriteLine("Library Version ={0}", lbVer.Text);

            for (short index = 0; index < 4; index++)
            {
                sw.WriteLine("CH: {0} Voltage Output Gain={1}, Offset={2}",
                    index, _lbGainV[index].Text, _lbOffsetV[index].Text);
                sw.WriteLine("CH: {0} Current Output Gain={1}, Offset={2}",
                    index, _lbGainC[index].Text, _lbOffsetC[index].Text);
            }

            sw.Flush();
            sw.Close();
        }

        //
        //  AO Tab
        //
        private void AO_Output(object sender, EventArgs e)
        {
            // The channel comes from the TrackBar's Tag. A Tag that is not a number makes
            // short.Parse throw.
            short index = short.Parse(((TrackBar)sender).Tag.ToString());

            AOOutput(index);

            // Lets the form repaint and handle pending input while the user drags the track bar.
            System.Windows.Forms.Application.DoEvents();
        }

        private void AOOutput(short index)
        {
            Label[] _lbOut = new Label[] { this.lbOut0, this.lbOut1, this.lbOut2, this.lbOut3 };
            ComboBox[] _cboType = new ComboBox[] { this.cboType0, this.cboType1, this.cboType2, this.cboType3 };
            TrackBar[] _tkBar = new TrackBar[] { this.tkOut0, this.tkOut1, this.tkOut2, this.tkOut3 };

            // The track bar works in hundredths. For example, voltage at 250 sends 2.5 and shows
            // "2.500"; current at 1250 sends 12.5, where the range labels read 0 to 20 mA.
            float outVal = _tkBar[index].Value / 100.0f;
            _lbOut[index].Text = string.Format("{0:0.000}", outVal);

            // Only index 0 means voltage. Any other index, including -1 when nothing is selected,
            // goes to CurrentOut.
            if (_cboType[index].SelectedIndex == 0)
            {
                pac8024WNet.pac8024W.VoltageOut(slotIndex, index, outVal);
            }
            else
                pac8024WNet.pac8024W.CurrentOut(slotIndex, index, outVal);
        }

        /// <summary>
        /// Called by every combo box. It sets the channel's range labels and track bar limits so
        /// that Value / 100 stays within 0 to 20 for current and -10 to 10 for voltage.
        /// </summary>
        private void UpdateOutputUI(object sender, EventArgs e)
        {
            ComboBox[] _cboType = new ComboBox[] { this.cboType0, this.cboType1, this.cboType2, this.cboType3 };
            Label[] _UST = new Label[] { this.lbUS0, this.lbUS1, this.lbUS2, this.lbUS3 };
            Label[] _UED = new Label[] { this.lbUE0, this.lbUE1, this.lbUE2, this.lbUE3 };
            TrackBar[] _tkBar = new TrackBar[] { this.tkOut0, this.tkOut1, this.tkOut2, this.tkOut3 };


            short index = short.Parse(((ComboBox)sender).Tag.ToString());
            if (_cboType[index].SelectedIndex == 1)
            {
                _UST[index].Text = "0 mA";
                _UED[index].Text = "+20 mA";
                // Minimum is set before Maximum. In each direction of the switch, the new Minimum
                // is then still below the old Maximum.
                _tkBar[index].Minimum = 0;
                _tkBar[index].Maximum = 2000;
            }
            else
            {
                _UST[index].Text = "-10 V";
                _UED[index].Text = "+10 V";
                _tkBar[index].Minimum = -1000;
                _tkBar[index].Maximum = 1000;
            }

        }

        #region test code
        private void frmI8024W_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On each tick, the value for every channel is testCnt % 10 + 1 for voltage, or twice that
        /// for current. For example, testCnt = 13 gives 4 on a voltage channel and 8 on a current
        /// channel. The 50 ms sleep per channel blocks the UI thread for about 200 ms per tick,
        /// longer than the 10 ms interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            short index = 0;
            ComboBox[] _cboType = new ComboBox[] { this.cboType0, this.cboType1, this.cboType2, this.cboType3 };

            for (index = 0; index < 4; index++)
            {
                if (_cboType[index].SelectedIndex == 0)
                    testAO[index] = testCnt % 10 + 1;
                else
                    testAO[index] = (2 * ((testCnt % 10) + 1));

                AutoOutput(index, (short)_cboType[index].SelectedIndex, testAO[index]);
                System.Threading.Thread.Sleep(50);
            }
            testCnt++;
        }



        /// <summary>
        /// Moves the channel's track bar to the value, then writes that value to the module as
        /// voltage (type 0) or current (any other type).
        /// </summary>
        private void AutoOutput(short index, short type, float outVal)
        {
            TrackBar[] _tkBar = new TrackBar[] { this.tkOut0, this.tkOut1, this.tkOut2, this.tkOut3 };
            Label[] _lbOut = new Label[] { this.lbOut0, this.lbOut1, this.lbOut2, this.lbOut3 };
            // The cast applies to outVal before the multiplication, so fractions are dropped: 4.7
            // becomes 400. If this changes Value, ValueChanged also runs AO_Output for the
            // channel. Values from timer1_Tick reach at most 1000 for voltage and 2000 for
            // current, which stay inside the ranges UpdateOutputUI sets.
            _tkBar[index].Value = (int)outVal * 100;
            // Reads back the integer position, so the label and the output use the truncated
            // value.
            outVal = _tkBar[index].Value / 100.0f;
            _lbOut[index].Text = string.Format("{0:0.000}", outVal);
            if (type == 0)
            {
                pac8024WNet.pac8024W.VoltageOut(slotIndex, index, outVal);
            }
            else
                pac8024WNet.pac8024W.CurrentOut(slotIndex, index, outVal);
        }
        #endregion

        /// <summary>
        /// Turns the timer off so that no tick runs on the closing form.
        /// </summary>
        private void frmI8024W_Closing(object sender, CancelEventArgs e)
        {
            timer1.Enabled = false;
        }
    }
}
