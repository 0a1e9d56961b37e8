/*
 * Loads a CNC program into a rich text box and streams it line by line to a serial port, or to a
 * socket wrapper when the configured baud rate is 0. A transfer is a small state machine held in
 * TxState. StartTransfer sends a leader chosen by the baud rate, and each SendText hands bytes to
 * BackgroundWorker1. RunWorkerCompleted then arms lineTimer with the line delay, and
 * lineTimer_Tick sends the next line, sends the trailer or finishes. The settings panel given to
 * the constructor supplies port parameters, line ending, leader, trailer and repeat options, and
 * its busy flag is held true while sending. When a file name is passed in, the control loads that
 * file, counts down, sends it, then removes itself from its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace easyDnc5
{
    /// <summary>
    /// In automatic mode an instance ends its own life: FinishTransfer or countdownTimer_Tick
    /// removes it from its parent's controls and disposes it.
    /// </summary>
    public class ctlSend : UserControl
    {
        /// <summary>
        /// Disposes the designer container, which owns the timers and the context menu, before the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The timer intervals set here are only defaults. lineTimer is
        /// reset from the line delay at load and after every send. autoStopTimer keeps 99999999
        /// unless an AutoStop value replaces it, and lineTimer_Tick tests it against 999999.
        /// prgProgress runs to 105, so UpdateProgress's percent plus one stays within the bar for
        /// percentages up to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmdSend = new Button();
            this.chkPauseCont = new CheckBox();
            this.cmbOpts = new ComboBox();
            this.cmdStop = new Button();
            this.txtPct = new TextBox();
            this.prgProgress = new ProgressBar();
            this.txtCnc = new RichTextBox();
            this.Con_Txt_Fl = new ContextMenuStrip(this.components);
            this.CutToolStripMenuItem = new ToolStripMenuItem();
            this.CopyToolStripMenuItem = new ToolStripMenuItem();
            this.PasteToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripSeparator5 = new ToolStripSeparator();
            this.DeleteToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripSeparator6 = new ToolStripSeparator();
            this.SelectAllToolStripMenuItem = new ToolStripMenuItem();
            this.pnlMsg = new Panel();
            this.lblMsgTitle = new Label();
            this.pnlMsgWork = new Panel();
            this.cmdNo = new Button();
            this.txtMessage = new Label();
            this.cmdOk = new Button();
            this.lineTimer = new Timer(this.components);
            this.BackgroundWorker1 = new BackgroundWorker();
            this.pnlCnt = new Panel();
            this.cmbFPath = new ComboBox();
            this.countdownTimer = new Timer(this.components);
            this.pnlCountdown = new Panel();
            this.lblCountdownTitle = new Label();
            this.PictureBox1 = new PictureBox();
            this.lblCounter = new Label();
            this.autoStopTimer = new Timer(this.components);
            this.receivingNoticeTimer = new Timer(this.components);
            this.pnlXon = new Panel();
            this.PictureBox7 = new PictureBox();
            this.CmdStart = new Button();
            this.Label2 = new Label();
            this.cmdXonX = new Button();
            this.pnlLeft = new Panel();
            this.lblOpen = new Label();
            this.PictureBox5 = new PictureBox();
            this.txtParams = new Label();
            this.cmdClose = new Button();
            this.cmdSave = new Button();
            this.cmdClear = new Button();
            this.cmdLoad = new Button();
            this.cmdDown = new Button();
            this.DelayTimer = new Timer(this.components);
            this.Con_Txt_Fl.SuspendLayout();
            this.pnlMsg.SuspendLayout();
            this.pnlMsgWork.SuspendLayout();
            this.pnlCnt.SuspendLayout();
            this.pnlCountdown.SuspendLayout();
            ((ISupportInitialize)this.PictureBox1).BeginInit();
            this.pnlXon.SuspendLayout();
            ((ISupportInitialize)this.PictureBox7).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((ISupportInitialize)this.PictureBox5).BeginInit();
            base.SuspendLayout();
            this.cmdSend.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdSend.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdSend.Location = new Point(3, 303);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new Size(109, 31);
            this.cmdSend.TabIndex = 19;
            this.cmdSend.Text = "S&top";
            this.cmdSend.UseVisualStyleBackColor = true;
            this.cmdSend.Click += new EventHandler(this.cmdSend_Click);
            this.chkPauseCont.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkPauseCont.Appearance = Appearance.Button;
            this.chkPauseCont.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkPauseCont.Location = new Point(3, 285);
            this.chkPauseCont.Name = "chkPauseCont";
            this.chkPauseCont.Size = new Size(54, 31);
            this.chkPauseCont.TabIndex = 22;
            this.chkPauseCont.Text = "Pause";
            this.chkPauseCont.TextAlign = ContentAlignment.MiddleCenter;
            this.chkPauseCont.UseVisualStyleBackColor = true;
            this.chkPauseCont.Visible = false;
            this.chkPauseCont.CheckedChanged += new EventHandler(this.chkPauseCont_CheckedChanged);
            this.cmbOpts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOpts.FormattingEnabled = true;
            this.cmbOpts.Items.AddRange(new object[]
            {
                "Normal",
                "Lines with arrows",
                "No return char"
            });
            this.cmbOpts.Location = new Point(114, 1);
            this.cmbOpts.Name = "cmbOpts";
            this.cmbOpts.Size = new Size(149, 21);
            this.cmbOpts.TabIndex = 23;
            this.cmdStop.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdStop.BackColor = Color.Red;
            this.cmdStop.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdStop.ForeColor = Color.White;
            this.cmdStop.Location = new Point(57, 285);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new Size(55, 31);
            this.cmdStop.TabIndex = 20;
            this.cmdStop.Text = "Stop";
            this.cmdStop.UseVisualStyleBackColor = false;
            this.cmdStop.Visible = false;
            this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
            this.txtPct.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.txtPct.Location = new Point(445, 3);
            this.txtPct.Name = "txtPct";
            this.txtPct.Size = new Size(36, 20);
            this.txtPct.TabIndex = 18;
            this.txtPct.Text = "100%";
            this.prgProgress.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.prgProgress.Location = new Point(1, 3);
            this.prgProgress.Maximum = 105;
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new Size(443, 20);
            this.prgProgress.TabIndex = 17;
            this.txtCnc.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtCnc.BackColor = Color.White;
            this.txtCnc.BorderStyle = BorderStyle.FixedSingle;
            this.txtCnc.ContextMenuStrip = this.Con_Txt_Fl;
            this.txtCnc.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCnc.HideSelection = false;
            this.txtCnc.Location = new Point(114, 24);
            this.txtCnc.Name = "txtCnc";
            this.txtCnc.Size = new Size(484, 281);
            this.txtCnc.TabIndex = 21;
            this.txtCnc.Text = "";
            this.txtCnc.WordWrap = false;
            this.Con_Txt_Fl.Items.AddRange(new ToolStripItem[]
            {
                this.CutToolStripMenuItem,
                this.CopyToolStripMenuItem,
                this.PasteToolStripMenuItem,
                this.ToolStripSeparator5,
                this.DeleteToolStripMenuItem,
                this.ToolStripSeparator6,
                this.SelectAllToolStripMenuItem
            });
            this.Con_Txt_Fl.Name = "Con_Txt_Fl";
            this.Con_Txt_Fl.Size = new Size(123, 126);
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new Size(122, 22);
            this.CutToolStripMenuItem.Text = "Cut";
            this.CutToolStripMenuItem.Click += new EventHandler(this.Cut_Click);
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new Size(122, 22);
            this.CopyToolStripMenuItem.Text = "Copy";
            this.CopyToolStripMenuItem.Click += new EventHandler(this.Copy_Click);
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new Size(122, 22);
            this.PasteToolStripMenuItem.Text = "Paste";
            this.PasteToolStripMenuItem.Click += new EventHandler(this.Paste_Click);
            this.ToolStripSeparator5.Name = "ToolStripSeparator5";
            this.ToolStripSeparator5.Size = new Size(119, 6);
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new Size(122, 22);
            this.DeleteToolStripMenuItem.Text = "Delete";
            this.DeleteToolStripMenuItem.Click += new EventHandler(this.Delete_Click);
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            this.ToolStripSeparator6.Size = new Size(119, 6);
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.Size = new Size(122, 22);
            this.SelectAllToolStripMenuItem.Text = "Select All";
            this.SelectAllToolStripMenuItem.Click += new EventHandler(this.SelectAll_Click);
            this.pnlMsg.BackColor = Color.FromArgb(192, 0, 0);
            this.pnlMsg.Controls.Add(this.lblMsgTitle);
            this.pnlMsg.Controls.Add(this.pnlMsgWork);
            this.pnlMsg.ForeColor = Color.Black;
            this.pnlMsg.Location = new Point(144, 51);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new Size(282, 200);
            this.pnlMsg.TabIndex = 42;
            this.pnlMsg.Visible = false;
            this.lblMsgTitle.AutoSize = true;
            this.lblMsgTitle.ForeColor = Color.White;
            this.lblMsgTitle.Location = new Point(3, 2);
            this.lblMsgTitle.Name = "lblMsgTitle";
            this.lblMsgTitle.Size = new Size(35, 13);
            this.lblMsgTitle.TabIndex = 1;
            this.lblMsgTitle.Text = "label2";
            this.pnlMsgWork.BackColor = SystemColors.Control;
            this.pnlMsgWork.Controls.Add(this.cmdNo);
            this.pnlMsgWork.Controls.Add(this.txtMessage);
            this.pnlMsgWork.Controls.Add(this.cmdOk);
            this.pnlMsgWork.Location = new Point(3, 18);
            this.pnlMsgWork.Name = "pnlMsgWork";
            this.pnlMsgWork.Size = new Size(276, 178);
            this.pnlMsgWork.TabIndex = 0;
            this.cmdNo.Location = new Point(139, 135);
            this.cmdNo.Name = "cmdNo";
            this.cmdNo.Size = new Size(67, 34);
            this.cmdNo.TabIndex = 2;
            this.cmdNo.Text = "Ok";
            this.cmdNo.UseVisualStyleBackColor = true;
            this.cmdNo.Click += new EventHandler(this.cmdNo_Click);
            this.txtMessage.Location = new Point(10, 10);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(255, 118);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Text = "label2";
            this.cmdOk.Location = new Point(212, 135);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(49, 34);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            this.lineTimer.Interval = 1000;
            this.lineTimer.Tick += new EventHandler(this.lineTimer_Tick);
            this.BackgroundWorker1.DoWork += new DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.BackgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            this.pnlCnt.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlCnt.Controls.Add(this.prgProgress);
            this.pnlCnt.Controls.Add(this.txtPct);
            this.pnlCnt.Location = new Point(114, 306);
            this.pnlCnt.Name = "pnlCnt";
            this.pnlCnt.Size = new Size(484, 25);
            this.pnlCnt.TabIndex = 43;
            this.pnlCnt.Visible = false;
            this.cmbFPath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.cmbFPath.FormattingEnabled = true;
            this.cmbFPath.Location = new Point(267, 1);
            this.cmbFPath.MaxDropDownItems = 10;
            this.cmbFPath.Name = "cmbFPath";
            this.cmbFPath.Size = new Size(331, 21);
            this.cmbFPath.TabIndex = 44;
            this.cmbFPath.SelectionChangeCommitted += new EventHandler(this.cmbFPath_SelectionChangeCommitted);
            this.cmbFPath.SizeChanged += new EventHandler(this.cmbFPath_SizeChanged);
            this.cmbFPath.KeyPress += new KeyPressEventHandler(this.cmbFPath_KeyPress);
            this.countdownTimer.Interval = 1000;
            this.countdownTimer.Tick += new EventHandler(this.countdownTimer_Tick);
            this.pnlCountdown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.pnlCountdown.BackColor = Color.White;
            this.pnlCountdown.Controls.Add(this.lblCountdownTitle);
            this.pnlCountdown.Controls.Add(this.PictureBox1);
            this.pnlCountdown.Controls.Add(this.lblCounter);
            this.pnlCountdown.Location = new Point(69, 273);
            this.pnlCountdown.Name = "pnlCountdown";
            this.pnlCountdown.Size = new Size(113, 61);
            this.pnlCountdown.TabIndex = 47;
            this.pnlCountdown.Visible = false;
            this.lblCountdownTitle.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblCountdownTitle.Location = new Point(1, 0);
            this.lblCountdownTitle.Name = "lblCountdownTitle";
            this.lblCountdownTitle.Size = new Size(111, 29);
            this.lblCountdownTitle.TabIndex = 31;
            this.lblCountdownTitle.Text = "Starting in:";
            this.lblCountdownTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.PictureBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.PictureBox1.Image = ImageResources.yp();
            this.PictureBox1.Location = new Point(17, 29);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(42, 29);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 29;
            this.PictureBox1.TabStop = false;
            this.lblCounter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblCounter.BackColor = Color.White;
            this.lblCounter.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCounter.Location = new Point(59, 29);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new Size(38, 29);
            this.lblCounter.TabIndex = 30;
            this.lblCounter.Text = "10";
            this.lblCounter.TextAlign = ContentAlignment.MiddleCenter;
            this.autoStopTimer.Interval = 99999999;
            this.autoStopTimer.Tick += new EventHandler(this.autoStopTimer_Tick);
            this.receivingNoticeTimer.Interval = 3000;
            this.receivingNoticeTimer.Tick += new EventHandler(this.receivingNoticeTimer_Tick);
            this.pnlXon.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.pnlXon.BackColor = Color.White;
            this.pnlXon.BorderStyle = BorderStyle.FixedSingle;
            this.pnlXon.Controls.Add(this.PictureBox7);
            this.pnlXon.Controls.Add(this.CmdStart);
            this.pnlXon.Controls.Add(this.Label2);
            this.pnlXon.Controls.Add(this.cmdXonX);
            this.pnlXon.Location = new Point(131, 72);
            this.pnlXon.Name = "pnlXon";
            this.pnlXon.Size = new Size(392, 153);
            this.pnlXon.TabIndex = 48;
            this.pnlXon.Visible = false;
            this.PictureBox7.Image = ImageResources.ja();
            this.PictureBox7.Location = new Point(18, 20);
            this.PictureBox7.Name = "PictureBox7";
            this.PictureBox7.Size = new Size(56, 52);
            this.PictureBox7.TabIndex = 3;
            this.PictureBox7.TabStop = false;
            this.CmdStart.FlatStyle = FlatStyle.Flat;
            this.CmdStart.Location = new Point(286, 109);
            this.CmdStart.Name = "CmdStart";
            this.CmdStart.Size = new Size(96, 33);
            this.CmdStart.TabIndex = 2;
            this.CmdStart.Text = "Start Transfer";
            this.CmdStart.UseVisualStyleBackColor = true;
            this.CmdStart.Click += new EventHandler(this.CmdStart_Click);
            this.Label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Label2.Location = new Point(89, 20);
            this.Label2.Name = "label2";
            this.Label2.Size = new Size(295, 131);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Desktop DNC uses hardware handshaking for all CNC transfers. This puts incoming D" +
                "ata from CNC into a holding buffer before sending to the computer. Therefore, Mo" +
                "st \"get\" transfers will lose the last few Data blocks received from the CNC afte" +
                "r the CNC has finished sending Data.";
            this.cmdXonX.FlatStyle = FlatStyle.Flat;
            this.cmdXonX.Location = new Point(352, -2);
            this.cmdXonX.Name = "cmdXonX";
            this.cmdXonX.Size = new Size(32, 19);
            this.cmdXonX.TabIndex = 0;
            this.cmdXonX.Text = "x";
            this.cmdXonX.UseVisualStyleBackColor = true;
            this.cmdXonX.Click += new EventHandler(this.cmdXonX_Click);
            this.pnlLeft.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.pnlLeft.BackColor = Color.White;
            this.pnlLeft.BackgroundImageLayout = ImageLayout.None;
            this.pnlLeft.Controls.Add(this.lblOpen);
            this.pnlLeft.Controls.Add(this.PictureBox5);
            this.pnlLeft.Controls.Add(this.txtParams);
            this.pnlLeft.Location = new Point(1, 1);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(111, 278);
            this.pnlLeft.TabIndex = 29;
            this.lblOpen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblOpen.ForeColor = Color.Gray;
            this.lblOpen.Location = new Point(2, 0);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new Size(109, 23);
            this.lblOpen.TabIndex = 44;
            this.lblOpen.Text = "Sending...";
            this.lblOpen.TextAlign = ContentAlignment.MiddleRight;
            this.PictureBox5.Image = ImageResources.jv();
            this.PictureBox5.Location = new Point(12, 30);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new Size(89, 43);
            this.PictureBox5.TabIndex = 29;
            this.PictureBox5.TabStop = false;
            this.txtParams.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.txtParams.BackColor = Color.Transparent;
            this.txtParams.ImageAlign = ContentAlignment.TopLeft;
            this.txtParams.Location = new Point(5, 92);
            this.txtParams.Margin = new Padding(0);
            this.txtParams.Name = "txtParams";
            this.txtParams.Size = new Size(101, 176);
            this.txtParams.TabIndex = 28;
            this.txtParams.Text = "label1";
            this.cmdClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdClose.BackColor = Color.FromArgb(0, 192, 0);
            this.cmdClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdClose.ForeColor = Color.White;
            this.cmdClose.Location = new Point(598, 0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(45, 23);
            this.cmdClose.TabIndex = 50;
            this.cmdClose.Text = "x";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.cmdSave.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdSave.BackColor = Color.White;
            this.cmdSave.Image = ImageResources.jp();
            this.cmdSave.Location = new Point(598, 120);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(45, 45);
            this.cmdSave.TabIndex = 46;
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Visible = false;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClear.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdClear.BackColor = Color.White;
            this.cmdClear.Image = ImageResources.jb();
            this.cmdClear.Location = new Point(598, 234);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new Size(45, 45);
            this.cmdClear.TabIndex = 45;
            this.cmdClear.UseVisualStyleBackColor = false;
            this.cmdClear.Visible = false;
            this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
            this.cmdLoad.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdLoad.BackColor = Color.White;
            this.cmdLoad.Image = ImageResources.iy();
            this.cmdLoad.Location = new Point(598, 72);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new Size(45, 45);
            this.cmdLoad.TabIndex = 24;
            this.cmdLoad.UseVisualStyleBackColor = false;
            this.cmdLoad.Click += new EventHandler(this.cmdLoad_Click);
            this.cmdDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdDown.BackColor = Color.White;
            this.cmdDown.Image = ImageResources.ji();
            this.cmdDown.Location = new Point(598, 24);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new Size(45, 45);
            this.cmdDown.TabIndex = 49;
            this.cmdDown.UseVisualStyleBackColor = false;
            this.cmdDown.Click += new EventHandler(this.cmdDown_Click);
            this.DelayTimer.Interval = 500;
            this.DelayTimer.Tick += new EventHandler(this.DelayTimer_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.Controls.Add(this.cmdClose);
            base.Controls.Add(this.pnlXon);
            base.Controls.Add(this.pnlCountdown);
            base.Controls.Add(this.cmbFPath);
            base.Controls.Add(this.pnlCnt);
            base.Controls.Add(this.chkPauseCont);
            base.Controls.Add(this.cmdStop);
            base.Controls.Add(this.pnlMsg);
            base.Controls.Add(this.cmdSend);
            base.Controls.Add(this.cmbOpts);
            base.Controls.Add(this.txtCnc);
            base.Controls.Add(this.pnlLeft);
            base.Controls.Add(this.cmdSave);
            base.Controls.Add(this.cmdClear);
            base.Controls.Add(this.cmdLoad);
            base.Controls.Add(this.cmdDown);
            this.Name = "ctlSend";
            base.Size = new Size(643, 334);
            base.Load += new EventHandler(this.ctlSend_Load);
            base.SizeChanged += new EventHandler(this.ctlSend_SizeChanged);
            this.Con_Txt_Fl.ResumeLayout(false);
            this.pnlMsg.ResumeLayout(false);
            this.pnlMsg.PerformLayout();
            this.pnlMsgWork.ResumeLayout(false);
            this.pnlCnt.ResumeLayout(false);
            this.pnlCnt.PerformLayout();
            this.pnlCountdown.ResumeLayout(false);
            ((ISupportInitialize)this.PictureBox1).EndInit();
            this.pnlXon.ResumeLayout(false);
            ((ISupportInitialize)this.PictureBox7).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((ISupportInitialize)this.PictureBox5).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Field defaults are assigned before InitializeComponent. The port, socket wrapper,
        /// settings panel and file name are stored afterwards, and a non-null rtb seeds the editor
        /// with its text. An empty fName selects manual mode in ctlSend_Load; any other value
        /// selects the automatic load-and-send path.
        /// </summary>
        public ctlSend(SerialPort sp, clsSerialize sk1, ItemPanel ctl, string fName, RichTextBox rtb)
        {
            this.components = null;
            this.bytesSent = 0;
            this.halfVisibleLines = 0;
            this.linesPerPercent = 0.0;
            this.fileName = string.Empty;
            this.stripLeader = false;
            this.leaderSent = false;
            this.skipControlChars = false;
            this.overrideInterval = 0;
            this.sendStty = false;
            this.lineEnd = string.Empty;
            this.currentLine = 0;
            this.TxState = 0;
            this.autoFileName = string.Empty;
            this.countdown = 0;
            this.lastLine = false;
            this.InitializeComponent();
            this.port = sp;
            this.sock = sk1;
            this.settings = ctl;
            this.autoFileName = fName;
            if (rtb != null)
            {
                this.txtCnc.Text = rtb.Text;
            }
        }

        private void ctlSend_Load(object sender, EventArgs e)
        {
            // While AppState.nj is set, the close button is hidden here, and FinishTransfer also
            // leaves it hidden.
            if (AppState.nj)
            {
                this.cmdClose.Visible = false;
            }
            this.cmbOpts.SelectedIndex = 0;
            this.pnlLeft.Height = base.Height;
            this.cmdStop.Top = this.cmdSend.Top;
            this.chkPauseCont.Top = this.cmdSend.Top;
            this.txtParams.Text = this.settings.getPortName() + "\r\n";
            this.txtParams.Text += "Baud: " + this.settings.getBaudRate().ToString() + "\r\n";
            // A baud rate of 0 marks a network connection, so the server address and port are
            // listed instead of serial framing.
            if (this.settings.getBaudRate() == 0)
            {
                this.txtParams.Text += "Stop Bits: " + this.settings.ServerIp + "\r\n";
                this.txtParams.Text += "Handshake: " + this.settings.ServerPort + "\r\n";
            }
            else
            {
                this.txtParams.Text += "Data Bits: " + this.settings.getBaudRate() + "\r\n";
                // Only the first character of the parity text is shown.
                this.txtParams.Text += this.settings.getDataBits() + "," + this.settings.getParity().Substring(0, 1) + "," + this.settings.getStopBits() + "," + this.settings.getFlowControl() + "\r\n";
                this.txtParams.Text += AppState.XonXoffItem[this.settings.getXonXoffIndex()];
            }
            // The +1 keeps the interval at 1 ms or more when the line delay is 0, because a
            // Windows Forms timer rejects intervals below 1.
            this.lineTimer.Interval = this.settings.getLineDelay() + 1;
            this.lineEnd = this.settings.getLineEndMode();
            // The setting stores line endings as typed escape text, so a value of \r\n becomes a
            // real CR LF. With no such escape, lineEnd stays empty and each line is sent with the
            // ending it already has.
            if (this.lineEnd.IndexOf("\\r") >= 0 || this.lineEnd.IndexOf("\\n") >= 0)
            {
                this.lineEnd = this.lineEnd.Replace("\\r", "\r");
                this.lineEnd = this.lineEnd.Replace("\\n", "\n");
            }
            else
            {
                this.lineEnd = string.Empty;
            }
            if (this.autoFileName != string.Empty)
            {
                // Forward slashes become backslashes so that the drive and UNC tests below see
                // only one separator style.
                this.autoFileName = this.autoFileName.Replace('/', '\\');
                string folder = this.settings.getFileDir().Trim();
                // A drive colon or a leading double backslash means the name is already absolute,
                // so the configured folder is dropped. Otherwise a single leading backslash is
                // removed so that joining with the folder doesn't double it.
                if (this.autoFileName.IndexOf(':') > -1 || this.autoFileName.StartsWith("\\\\"))
                {
                    folder = string.Empty;
                }
                else
                {
                    if (this.autoFileName.Substring(0, 1) == "\\")
                    {
                        this.autoFileName = this.autoFileName.Substring(1);
                    }
                }
                if (folder.Length > 0)
                {
                    folder += "\\";
                }
                string path = folder + this.autoFileName;
                string extension = string.Empty;
                // The configured extension is appended only when the name has no dot, and it is
                // normalised to one leading dot. For example, name prog/a1, folder C:\nc and
                // extension nc give C:\nc\prog\a1.nc.
                if (this.autoFileName.IndexOf('.') < 0)
                {
                    extension = this.settings.FileExtension.Trim().Replace(".", string.Empty);
                    if (extension != string.Empty)
                    {
                        extension = "." + extension;
                    }
                    path += extension;
                }
                // In automatic mode the editor and progress panel widen by 45 pixels, the Send
                // button is hidden and both combo boxes are locked.
                this.txtCnc.Width += 45;
                this.pnlCnt.Width += 45;
                this.cmdSend.Visible = false;
                this.cmbOpts.Enabled = false;
                // The bracketed prefix lets GetSelectedPath recover the path later as everything
                // after the closing bracket.
                this.cmbFPath.Text = "[" + this.autoFileName + "] " + path;
                this.cmbFPath.Enabled = false;
                this.lblCountdownTitle.Text = "Starting in:";
                try
                {
                    this.LoadFile(path);
                }
                catch
                {
                    // If the file can't be loaded, the message is shown and the settings' last
                    // file is loaded instead. If that also fails, the editor is emptied, which
                    // makes the countdown remove the control rather than send.
                    this.ShowMessage("No file: " + this.autoFileName + extension, "File does not exist", 0);
                    try
                    {
                        ((ItemWindow)this.ParentForm).writeLog("*** " + path);
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.LoadFile(this.settings.getFileDir() + "\\" + this.settings.LastFile);
                    }
                    catch
                    {
                        this.txtCnc.Text = string.Empty;
                    }
                    this.lblCountdownTitle.Text = "Resend the last file";
                }
                // The countdown starts at Countdown minus CountdownSkip and drops by one each
                // second. For example, 10 and 3 send on the seventh tick; a start of 1 or less
                // sends on the first tick.
                this.countdown = this.settings.Countdown - this.settings.CountdownSkip;
                this.countdownTimer.Enabled = true;
                this.pnlCountdown.Left = 0;
                this.pnlCountdown.Visible = true;
            }
            else
            {
                // In manual mode DelayTimer opens the load dialog half a second later if the
                // editor is still blank.
                this.DelayTimer.Enabled = true;
            }
            // The value AppState.ob returns for the first character of AutoStop is used as
            // seconds. Only a positive result replaces the 99999999 default, and that replacement
            // is what lets lineTimer_Tick arm the auto stop after the trailer.
            int autoStopSeconds = AppState.ob(this.settings.AutoStop.Substring(0, 1));
            if (autoStopSeconds > 0)
            {
                this.autoStopTimer.Interval = autoStopSeconds * 1000;
            }
        }

        /// <summary>
        /// Below 375 pixels the side panel moves left by its own width and the editor and options
        /// box take over its 114-pixel column; at 375 or more everything moves back. The Left tests
        /// let each branch act only once per state, so repeated calls don't shift twice. A null
        /// sender moves the panel in one step; any other sender moves it one pixel per loop pass.
        /// </summary>
        public void resizeEnd_Event(object sender, EventArgs e)
        {
            int i = 0;
            if (base.Width < 375)
            {
                if (this.pnlLeft.Left > -1)
                {
                    if (sender == null)
                    {
                        this.pnlLeft.Left -= this.pnlLeft.Width;
                    }
                    else
                    {
                        for (i = 0; i < this.pnlLeft.Width; i++)
                        {
                            this.pnlLeft.Left -= 1;
                        }
                    }
                    this.txtCnc.Left = 1;
                    this.txtCnc.Width += 114;
                    this.cmbOpts.Left = 1;
                    this.cmbFPath.Left = this.cmbOpts.Right + 2;
                    // The path box is stretched to the right edge, leaving 2 pixels.
                    this.cmbFPath.Width = base.Width - this.cmbFPath.Left - 2;
                }
            }
            else
            {
                if (this.pnlLeft.Left < -1)
                {
                    if (sender == null)
                    {
                        this.pnlLeft.Left += this.pnlLeft.Width;
                    }
                    else
                    {
                        for (i = 0; i < this.pnlLeft.Width; i++)
                        {
                            this.pnlLeft.Left += 1;
                        }
                    }
                    this.txtCnc.Width -= 114;
                    this.txtCnc.Left = 114;
                    this.cmbOpts.Left = 114;
                    this.cmbFPath.Left = this.cmbOpts.Right + 2;
                    this.cmbFPath.Width = base.Width - this.cmbFPath.Left - 2;
                }
            }
        }

        private void cmdLoad_Click(object sender, EventArgs e)
        {
            // Loading is refused while a transfer runs, which is when Stop is visible.
            if (this.cmdStop.Visible)
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (Directory.Exists(this.settings.getFileDir()))
            {
                openFileDialog.InitialDirectory = this.settings.getFileDir();
            }
            else
            {
                // Falls back to the executable's folder when the configured folder doesn't exist.
                openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            }
            if (this.settings.FileExtension != string.Empty)
            {
                openFileDialog.Filter = this.settings.FileExtension + " files (*." + this.settings.FileExtension + ")|*." + this.settings.FileExtension + "|All files (*.*)|*.*";
            }
            // FilterIndex 2 selects All files, so every file is listed at first and the extension
            // filter stays available in the list.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.LoadFile(openFileDialog.FileName);
                this.fileName = Path.GetFileName(openFileDialog.FileName);
                // History entries have the form Loaded "name"  [full path, and GetSelectedPath
                // depends on the "  [ marker. The list keeps the newest entry first and holds at
                // most 10.
                string str = "Loaded \"" + this.fileName + "\"  [" + openFileDialog.FileName;
                this.cmbFPath.Items.Insert(0, str);
                if (this.cmbFPath.Items.Count > 10)
                {
                    this.cmbFPath.Items.RemoveAt(10);
                }
                this.cmbFPath.SelectedIndex = 0;
                this.SetEditing(true);
            }
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Reads with code page 1252. Exceptions inside the try are swallowed, leaving whatever
        /// text was set before the failure.
        /// </summary>
        private void LoadFile(string s)
        {
            StreamReader streamReader = null;
            try
            {
                AppState.setWaitCursor(true);
                streamReader = new StreamReader(s, Encoding.GetEncoding(1252));
                char[] array = new char[1000];
                int count = streamReader.Read(array, 0, array.Length);
                string text = new string(array, 0, count);
                // Only the first 1000 characters decide the mode. If a '%' appears there, the
                // whole file is read and every '%' becomes CR; otherwise the text is loaded
                // unchanged, so a '%' that first appears after character 1000 stays as it is.
                if (text.IndexOf("%") > -1)
                {
                    if (!streamReader.EndOfStream)
                    {
                        text += streamReader.ReadToEnd();
                    }
                    this.txtCnc.Text = text.Replace("%", "\r");
                }
                else
                {
                    this.txtCnc.Text = text;
                    if (!streamReader.EndOfStream)
                    {
                        this.txtCnc.AppendText(streamReader.ReadToEnd());
                    }
                }
                // The caret goes to the start, and modes 1 and 2 of cmbOpts take the caret's line
                // as their first line.
                this.txtCnc.Select(0, 0);
            }
            catch
            {
            }
            streamReader.Close();
            AppState.setWaitCursor(false);
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = this.settings.getFileDir();
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtCnc.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
                this.fileName = Path.GetFileName(saveFileDialog.FileName);
                string str = "Loaded \"" + this.fileName + "\"  [" + saveFileDialog.FileName;
                this.cmbFPath.Items.Insert(0, str);
                // Removes older copies of the new top entry. i is stepped back because RemoveAt
                // shifts the next item into the same index.
                for (int i = 1; i < this.cmbFPath.Items.Count; i++)
                {
                    if (string.Concat(this.cmbFPath.Items[i]) == str)
                    {
                        this.cmbFPath.Items.RemoveAt(i);
                        i--;
                    }
                }
                if (this.cmbFPath.Items.Count > 10)
                {
                    this.cmbFPath.Items.RemoveAt(10);
                }
                this.cmbFPath.SelectedIndex = 0;
                this.SetEditing(true);
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Every send, an empty one included, goes through the worker, so its completion always
        /// drives the next lineTimer step. If no tick arrives within 3 s, the notice timer shows
        /// the Receiving Data panel.
        /// </summary>
        private void SendText(string s)
        {
            this.receivingNoticeTimer.Enabled = true;
            this.BackgroundWorker1.RunWorkerAsync(s);
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            // Fewer than two lines counts as no program. The message title doubles as a flag that
            // makes cmdOk_Click open the load dialog.
            if (this.txtCnc.Lines.Length < 2)
            {
                this.ShowMessage("Enter or load a program", "DNC is not active", 1);
            }
            else
            {
                // Locks the UI and marks the settings panel busy until FinishTransfer clears it.
                this.cmdClose.Visible = false;
                this.settings.busy = true;
                this.cmdStop.Visible = true;
                this.chkPauseCont.Visible = true;
                this.chkPauseCont.Checked = false;
                this.cmbFPath.Enabled = false;
                this.SetEditing(false);
                this.cmdSave.Enabled = false;
                this.autoStopTimer.Enabled = false;
                // XON/XOFF option 3 in manual mode waits before sending. Handshaking is turned off
                // and the receiving notice shows at once. The transfer then starts from the Start
                // Transfer button or from processRxData, and both switch the port to XOnXOff
                // first.
                if (this.settings.getXonXoffIndex() == 3 && this.autoFileName == string.Empty)
                {
                    this.pnlXon.Left = 30;
                    this.pnlXon.Visible = true;
                    this.port.Handshake = Handshake.None;
                    this.receivingNoticeTimer_Tick(null, null);
                }
                else
                {
                    // Half the visible line count is the scroll lead that SendNextLine uses to
                    // keep the line being sent near mid-view.
                    this.halfVisibleLines = this.CountVisibleLines(this.txtCnc) / 2;
                    this.StartTransfer();
                }
            }
        }

        private void StartTransfer()
        {
            this.linesPerPercent = this.txtCnc.Lines.Length / 100.0;
            this.skipControlChars = false;
            this.prgProgress.Value = this.prgProgress.Minimum;
            this.txtPct.Text = "0";
            this.pnlCnt.Visible = true;
            // Scroll bars stay hidden during the transfer; FinishTransfer turns both back on.
            this.txtCnc.ScrollBars = RichTextBoxScrollBars.None;
            this.stripLeader = false;
            // For a network connection, an empty send probes the socket. On failure the client is
            // rebuilt and reconnected; if that also fails, the first error is logged and the
            // transfer is abandoned.
            if (this.settings.getBaudRate() == 0)
            {
                try
                {
                    this.sock.send(new byte[0]);
                }
                catch (Exception ex)
                {
                    this.sock.close();
                    this.sock.newClient();
                    try
                    {
                        this.sock.connect();
                    }
                    catch
                    {
                        ((ItemWindow)this.ParentForm).writeLog("*** Cannot connect to Ethernet port: " + ex.Message, true);
                        return;
                    }
                }
            }
            // Modes 1 and 2 start at the caret's line and send no leader. Mode 2 also sets pause
            // after every line in RunWorkerCompleted.
            switch (this.cmbOpts.SelectedIndex)
            {
                case 1:
                    this.currentLine = this.txtCnc.GetLineFromCharIndex(this.txtCnc.SelectionStart);
                    this.TxState = 1;
                    this.SendNextLine();
                    break;
                case 2:
                    this.currentLine = this.txtCnc.GetLineFromCharIndex(this.txtCnc.SelectionStart);
                    this.TxState = 1;
                    this.SendNextLine();
                    break;
                default:
                    {
                        this.currentLine = 0;
                        string text = string.Empty;
                        switch (this.settings.getBaudRate().ToString())
                        {
                            case "9600":
                                // The leader is '%' right-aligned in 20 characters, so 19 NULs
                                // then '%', followed by the line ending. Leader and trailer
                                // settings of -1 or 37 are written back as 0.
                                text = "%".PadLeft(20, '\0');
                                if (this.lineEnd != string.Empty)
                                {
                                    text += this.lineEnd;
                                }
                                else
                                {
                                    text += "\r\n";
                                }
                                if (this.settings.getLeader() == -1 || this.settings.getLeader() == 37)
                                {
                                    this.settings.setLeader(0);
                                }
                                if (this.settings.getTrailer() == -1 || this.settings.getTrailer() == 37)
                                {
                                    this.settings.setTrailer(0);
                                }
                                break;
                            case "19200":
                                this.stripLeader = true;
                                this.leaderSent = false;
                                text = string.Empty.PadRight(20, '\0') + '\u0012' + '\0';
                                break;
                            case "38400":
                                {
                                    string programName = string.Empty;
                                    // Collects the first run of two or more digits or capital
                                    // letters (codes 48–57 and 65–90), and a run of one character
                                    // is discarded. The editor text is then cut to start at that
                                    // run, prefixed with a double quote. For example, %\rO1234\r…
                                    // gives the name O1234 and text beginning "O1234. A run that
                                    // reaches the end of the text is used as the name but doesn't
                                    // cut the text.
                                    for (int i = 0; i < this.txtCnc.Text.Length; i++)
                                    {
                                        int code = this.txtCnc.Text[i];
                                        if ((code > 47 && code < 58) || (code > 64 && code < 91))
                                        {
                                            programName = programName + (char)code;
                                        }
                                        else
                                        {
                                            if (programName.Length < 2)
                                            {
                                                programName = string.Empty;
                                            }
                                            else
                                            {
                                                i = this.txtCnc.Text.IndexOf(programName);
                                                this.txtCnc.Text = '"' + this.txtCnc.Text.Substring(i);
                                                break;
                                            }
                                        }
                                    }
                                    // The header is ESC, nn9, a space, the program name and a
                                    // newline; if no name was found, the name part is empty.
                                    text = string.Concat(new object[]
                                    {
                                        '\u001b',
                                        "nn9",
                                        ' ',
                                        programName,
                                        '\n'
                                    });
                                    break;
                                }
                            case "57600":
                                // skipControlChars makes SendNextLine drop '%' and leading control
                                // characters. The leader is '%' after 99 NULs, then 10 NULs and a
                                // newline.
                                this.skipControlChars = true;
                                text = "%".PadLeft(100, '\0') + string.Empty.PadRight(10, '\0') + "\n";
                                break;
                            case "115200":
                                // With the + DNR init option the leader is x1S1=1 followed by CR.
                                // The wait after it is forced to 1000 ms, and sendStty makes the
                                // next SendNextLine send the stty line before any program line.
                                if (this.settings.InitOption == "+ DNR")
                                {
                                    text = "x1S1=1" + '\r';
                                    this.overrideInterval = 1000;
                                    this.sendStty = true;
                                }
                                break;
                            // No leader at these rates; the empty SendText below still moves the
                            // state machine on.
                            case "230400":
                            case "256000":
                                break;
                            default:
                                // A leader of -1 sends '%' plus the line ending, and 1 to 127
                                // sends that single character. Any other value sends nothing, but
                                // the empty send still advances.
                                if (this.settings.getLeader() == -1)
                                {
                                    text = "%";
                                    if (this.lineEnd != string.Empty)
                                    {
                                        text += this.lineEnd;
                                    }
                                    else
                                    {
                                        text += "\r\n";
                                    }
                                }
                                else if (this.settings.getLeader() > 0 && this.settings.getLeader() < 128)
                                {
                                    text = string.Concat((char)this.settings.getLeader());
                                }
                                break;
                        }
                        this.TxState = 1;
                        this.SendText(text);
                        break;
                    }
            }
        }

        /// <summary>
        /// Example: currentLine 50 with 2.5 lines per percent gives 20.0, so the bar is set to 21
        /// and the text to 20%. Any value the bar rejects throws and is ignored, which leaves the
        /// old display.
        /// </summary>
        private void UpdateProgress()
        {
            try
            {
                double percent = this.currentLine / this.linesPerPercent;
                this.prgProgress.Value = (int)percent + 1;
                this.txtPct.Text = (int)percent + "%";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the line at currentLine and advances the caret and progress. While paused it sends
        /// nothing.
        /// </summary>
        private void SendNextLine()
        {
            this.pnlXon.Visible = false;
            if (!this.chkPauseCont.Checked)
            {
                if (this.sendStty)
                {
                    this.sendStty = false;
                    // The stty line takes the place of a program line and currentLine isn't
                    // advanced, so the first program line follows on the next tick.
                    this.SendText("\0\0\0\0stty 115200\r");
                }
                else
                {
                    // SelectLine both returns the line and sets lastLine. On the final line,
                    // TxState 3 makes the next tick send the trailer.
                    string text = this.SelectLine(this.currentLine);
                    if (this.lastLine)
                    {
                        this.TxState = 3;
                    }
                    // With a configured ending, the line's own CR and LF are removed and lineEnd
                    // is appended. For example, G1 X1 plus LF with lineEnd CR LF becomes G1 X1 CR
                    // LF; an empty line stays empty.
                    if (text != string.Empty && this.lineEnd != string.Empty)
                    {
                        text = text.Replace("\r", string.Empty);
                        text = text.Replace("\n", string.Empty);
                        text += this.lineEnd;
                    }
                    if (this.settings.getBaudRate().ToString() == "9600")
                    {
                        // At 9600 baud any line holding '%' is dropped entirely, and the leader
                        // and trailer at this rate already carry a '%'.
                        if (text.IndexOf('%') > -1)
                        {
                            text = string.Empty;
                        }
                        text = text.Replace("%", string.Empty);
                    }
                    else
                    {
                        if (this.stripLeader)
                        {
                            text = text.Replace(string.Empty + '\0', string.Empty);
                            text = text.Replace(string.Empty + '\u0012', string.Empty);
                            if (!this.leaderSent)
                            {
                                text = text.Replace("%", "%".PadLeft(20, '\0'));
                                this.leaderSent = true;
                            }
                            text = text.Replace(string.Empty + '\u0014', string.Empty);
                        }
                        else
                        {
                            if (this.skipControlChars)
                            {
                                // Removes '%' and cuts everything before the first character above
                                // 0x1F. A line made only of control characters, such as a bare
                                // line break, is sent as empty.
                                text = text.Replace("%", string.Empty);
                                bool found = false;
                                for (int i = 0; i < text.Length; i++)
                                {
                                    if (text[i] > '\u001f')
                                    {
                                        if (i > 0)
                                        {
                                            text = text.Substring(i);
                                        }
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    text = string.Empty;
                                }
                            }
                        }
                    }
                    this.SendText(text);
                    // The caret is placed halfVisibleLines below the next line so the box scrolls
                    // ahead, and then the next line is highlighted. An exception from a line index
                    // past the end is ignored.
                    this.currentLine++;
                    try
                    {
                        this.txtCnc.SelectionLength = 0;
                        this.txtCnc.SelectionStart = this.txtCnc.GetFirstCharIndexFromLine(this.currentLine + this.halfVisibleLines);
                    }
                    catch
                    {
                    }
                    if (!this.lastLine)
                    {
                        this.SelectLine(this.currentLine);
                    }
                    this.UpdateProgress();
                }
            }
        }

        /// <summary>
        /// Selects line i and returns its text, including its line break. The length is the
        /// distance to the next line's start. When that step throws, as it does past the last line,
        /// everything up to 9999 characters to the end is selected and lastLine is set.
        /// </summary>
        private string SelectLine(int i)
        {
            int firstCharIndexFromLine = this.txtCnc.GetFirstCharIndexFromLine(i);
            this.txtCnc.SelectionStart = firstCharIndexFromLine;
            try
            {
                int firstCharIndexFromLine2 = this.txtCnc.GetFirstCharIndexFromLine(i + 1);
                this.txtCnc.SelectionLength = firstCharIndexFromLine2 - firstCharIndexFromLine;
                this.lastLine = false;
            }
            catch
            {
                this.txtCnc.SelectionLength = 9999;
                this.lastLine = true;
            }
            return this.txtCnc.SelectedText;
        }

        private int CountVisibleLines(RichTextBox rt)
        {
            int charIndexFromPosition = this.txtCnc.GetCharIndexFromPosition(new Point(1, 1));
            int charIndexFromPosition2 = this.txtCnc.GetCharIndexFromPosition(new Point(1, this.txtCnc.Height - 1));
            int lineFromCharIndex = this.txtCnc.GetLineFromCharIndex(charIndexFromPosition);
            int lineFromCharIndex2 = this.txtCnc.GetLineFromCharIndex(charIndexFromPosition2);
            return lineFromCharIndex2 - lineFromCharIndex + 1;
        }

        /// <summary>
        /// A message titled DNC is not active opens the load dialog. Setting countdown to 1 makes
        /// the next countdownTimer tick reach 0, so a running countdown sends at once.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            this.pnlMsg.Visible = false;
            if (this.lblMsgTitle.Text == "DNC is not active")
            {
                this.cmdLoad_Click(null, null);
            }
            this.countdown = 1;
        }

        /// <summary>
        /// buttons 1 gives Ok and Cancel, 2 gives Ok and No, and any other value gives Ok alone.
        /// The panel doesn't block, and it stays visible until cmdOk or cmdNo hides it.
        /// </summary>
        private void ShowMessage(string s, string t, int buttons)
        {
            this.cmdNo.Visible = true;
            switch (buttons)
            {
                case 1:
                    this.cmdOk.Text = "Ok";
                    this.cmdNo.Text = "Cancel";
                    break;
                case 2:
                    this.cmdOk.Text = "Ok";
                    this.cmdNo.Text = "No";
                    break;
                default:
                    this.cmdNo.Visible = false;
                    this.cmdOk.Text = "Ok";
                    break;
            }
            this.txtMessage.Text = s;
            this.lblMsgTitle.Text = t;
            this.pnlMsg.Visible = true;
        }

        /// <summary>
        /// Single dispatch point of the transfer. It is called by the timer, directly by
        /// RunWorkerCompleted after short waits, by Stop and by sockSendNextLine. It disables
        /// itself first so that each send re-arms it through RunWorkerCompleted, and it hides the
        /// countdown and receiving panels. TxState 1 sends the next line, or re-arms the timer to
        /// poll while paused. 3 sends the trailer and moves to 4, and 4 and 5 finish; 0 and 99 do
        /// nothing.
        /// </summary>
        private void lineTimer_Tick(object sender, EventArgs e)
        {
            this.lineTimer.Enabled = false;
            this.receivingNoticeTimer.Enabled = false;
            this.pnlCountdown.Visible = false;
            this.lblCounter.Text = string.Empty;
            if (this.TxState != 99)
            {
                switch (this.TxState)
                {
                    case 1:
                        {
                            if (this.chkPauseCont.Checked)
                            {
                                this.lineTimer.Enabled = true;
                            }
                            else
                            {
                                // Restores the normal wait after the one-off 1000 ms wait that
                                // follows the 115200 init string.
                                if (this.overrideInterval > 0)
                                {
                                    this.overrideInterval = 0;
                                    this.lineTimer.Interval = this.settings.getLineDelay() + 1;
                                }
                                this.SendNextLine();
                            }
                            break;
                        }
                    case 3:
                        this.TxState = 4;
                        this.SendTrailer();
                        this.prgProgress.Value = this.prgProgress.Maximum;
                        this.txtPct.Text = "100%";
                        // Auto stop is armed only for intervals below 999999 ms, so the 99999999
                        // default never arms it.
                        if (this.autoStopTimer.Interval < 999999)
                        {
                            this.autoStopTimer.Enabled = true;
                        }
                        break;
                    case 4:
                        this.FinishTransfer();
                        break;
                    case 5:
                        this.FinishTransfer();
                        break;
                }
            }
        }

        private void SendTrailer()
        {
            string text = string.Empty;
            switch (this.settings.getBaudRate().ToString())
            {
                case "9600":
                    text += "%";
                    if (this.lineEnd != string.Empty)
                    {
                        text += this.lineEnd;
                    }
                    else
                    {
                        text += "\r\n";
                    }
                    text += '\0';
                    break;
                case "19200":
                    text = string.Empty.PadLeft(20, '\0') + '\u0014' + string.Empty.PadRight(20, '\0');
                    break;
                case "38400":
                    text = string.Empty.PadRight(4, '\n');
                    break;
                case "57600":
                    text = "%" + '\n' + '\0';
                    break;
                case "230400":
                    text = string.Empty + '\u001a';
                    break;
                case "115200":
                    text = this.lineEnd + string.Empty.PadRight(10, '\0') + "\r\n" + this.lineEnd;
                    break;
                default:
                    if (this.settings.getTrailer() == -1)
                    {
                        text = "%";
                        if (this.lineEnd != string.Empty)
                        {
                            text += this.lineEnd;
                        }
                        else
                        {
                            text += "\r\n";
                        }
                    }
                    else if (this.settings.getTrailer() > -1 && this.settings.getTrailer() < 128)
                    {
                        text = string.Concat((char)this.settings.getTrailer());
                    }
                    break;
            }
            this.SendText(text);
        }

        /// <summary>
        /// Restores the editing UI. The bar jumps to 100% only when every line was sent, so a
        /// stopped transfer keeps its partial figure.
        /// </summary>
        private void FinishTransfer()
        {
            if (!AppState.nj)
            {
                this.cmdClose.Visible = true;
            }
            this.cmdStop.Visible = false;
            this.chkPauseCont.Visible = false;
            this.cmdLoad.Enabled = true;
            this.cmdSave.Enabled = true;
            this.txtCnc.ScrollBars = RichTextBoxScrollBars.Both;
            this.receivingNoticeTimer.Enabled = false;
            this.cmbFPath.Enabled = true;
            if (this.currentLine >= this.txtCnc.Lines.Length)
            {
                this.prgProgress.Value = this.prgProgress.Maximum;
                this.txtPct.Text = "100%";
            }
            // In automatic mode the finished path is logged and the control removes and disposes
            // itself. In manual mode the + DNR repeat option restarts the same text, unless the
            // transfer was stopped or failed (TxState 5).
            if (this.autoFileName != string.Empty)
            {
                try
                {
                    ((ItemWindow)this.ParentForm).writeLog("--- Program finished: " + this.GetSelectedPath());
                }
                catch
                {
                }
                this.Parent.Controls.Remove(this);
                base.Dispose();
            }
            else
            {
                if (this.settings.getRepeatOption() == "+ DNR" && this.TxState != 5)
                {
                    this.lblCountdownTitle.Text = "Reload program";
                    this.cmdSend_Click(null, null);
                }
            }
            this.settings.busy = false;
        }

        /// <summary>
        /// TxState 5 makes the next lineTimer_Tick finish. While a serial write is in progress, its
        /// output buffer is discarded so the write can end; DoWork ignores the resulting error and
        /// the completion handler runs the tick. With no write in progress, the tick runs now,
        /// which also drops a pending lineTimer wait.
        /// </summary>
        private void cmdStop_Click(object sender, EventArgs e)
        {
            this.TxState = 5;
            if (this.BackgroundWorker1.IsBusy)
            {
                if (this.settings.getBaudRate() != 0)
                {
                    this.port.DiscardOutBuffer();
                }
            }
            else
            {
                this.lineTimer_Tick(null, null);
            }
            this.pnlCnt.Visible = false;
            this.cmbFPath.Enabled = true;
        }

        /// <summary>
        /// Only the caption changes here. lineTimer_Tick reads Checked on every tick, so unchecking
        /// resumes with the next line. linesPerPercent is recomputed from the current line count.
        /// </summary>
        private void chkPauseCont_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkPauseCont.Checked)
            {
                this.chkPauseCont.Text = "&Continue";
            }
            else
            {
                this.chkPauseCont.Text = "Pause";
            }
            this.linesPerPercent = this.txtCnc.Lines.Length / 100.0;
        }

        private void cmdNo_Click(object sender, EventArgs e)
        {
            this.pnlMsg.Visible = false;
        }

        /// <summary>
        /// Runs on the worker thread. Code page 850 is single-byte, so bytesSent equals the
        /// character count. With the + DNR NUL option, one zero byte follows every chunk, leaders
        /// and trailers included.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] bytes = Encoding.GetEncoding(850).GetBytes((string)e.Argument);
            this.bytesSent = bytes.Length;
            if (this.settings.getBaudRate() == 0)
            {
                this.sock.send(bytes);
                if (this.settings.getNulOption() == "+ DNR")
                {
                    this.sock.send(new byte[1]);
                }
            }
            else
            {
                try
                {
                    this.port.Write(bytes, 0, bytes.Length);
                    if (this.settings.getNulOption() == "+ DNR")
                    {
                        this.port.Write(new byte[1], 0, 1);
                    }
                }
                catch
                {
                    // A write cut short by Stop's DiscardOutBuffer is no failure; any other is
                    // shown when the worker completes.
                    if (this.TxState != 5)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs back on the UI thread. A failed send is logged and sets TxState 5, so the coming
        /// tick finishes. Mode 2 turns on pause after every line.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.TxState = 5;
                ((ItemWindow)this.ParentForm).writeLog("*** " + e.Error.Message, true);
            }
            if (this.cmbOpts.SelectedIndex == 2)
            {
                this.chkPauseCont.Checked = true;
            }
            if (this.settings.getBaudRate() == 0)
            {
                // For a network connection the wait adds a term that grows with the bytes just
                // sent, divided by getDataBits().
                double transferMs = this.bytesSent * 10.0 / this.settings.getDataBits() * 1000.0;
                this.lineTimer.Interval = this.settings.getLineDelay() + (int)transferMs + 1;
            }
            else
            {
                this.lineTimer.Interval = this.settings.getLineDelay() + 1;
            }
            // The one-off wait after the 115200 init string overrides both intervals.
            if (this.overrideInterval > 0)
            {
                this.lineTimer.Interval = this.overrideInterval;
            }
            // Waits under 5 ms skip the timer: pending messages are pumped and the tick runs at
            // once. For example, a line delay of 0 gives an interval of 1 and takes this path.
            if (this.lineTimer.Interval < 5)
            {
                Application.DoEvents();
                this.lineTimer_Tick(null, null);
            }
            else
            {
                this.lineTimer.Start();
            }
        }

        /// <summary>
        /// Loads the chosen history entry; errors appear in a message box.
        /// </summary>
        private void cmbFPath_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                this.cmbFPath.Text = string.Concat(this.cmbFPath.SelectedItem);
                this.LoadFile(this.GetSelectedPath());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.txtCnc.Focus();
            this.SetEditing(true);
        }

        private void cmbFPath_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmbFPath_SizeChanged(object sender, EventArgs e)
        {
            // Clears the text highlight that resizing a combo box leaves behind.
            this.cmbFPath.SelectionLength = 0;
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
        }

        private void SetEditing(bool t)
        {
        }

        /// <summary>
        /// In automatic form [name] path, the result is everything after ']'. In history form
        /// Loaded "a.nc"  [C:\x\a.nc, it is everything after the '[' that follows the "  [ marker,
        /// here C:\x\a.nc. Math.Max makes a missing marker search from 0. With no bracket at all,
        /// the whole trimmed text is returned.
        /// </summary>
        private string GetSelectedPath()
        {
            int mark = this.cmbFPath.Text.StartsWith("[") ? this.cmbFPath.Text.IndexOf(']') : this.cmbFPath.Text.IndexOf('[', Math.Max(0, this.cmbFPath.Text.IndexOf("\"  [")));
            return this.cmbFPath.Text.Substring(mark + 1).Trim();
        }

        /// <summary>
        /// Shows the remaining seconds. At 0 or below the timer stops itself and sends, or it
        /// removes and disposes the control when the editor is empty.
        /// </summary>
        private void countdownTimer_Tick(object sender, EventArgs e)
        {
            this.countdown--;
            if (this.countdown > 0)
            {
                this.lblCounter.Text = this.countdown + string.Empty;
            }
            else
            {
                this.pnlCountdown.Visible = false;
                this.countdownTimer.Enabled = false;
                if (this.txtCnc.Text != string.Empty)
                {
                    this.cmdSend_Click(null, null);
                }
                else
                {
                    this.Parent.Controls.Remove(this);
                    base.Dispose();
                }
            }
        }

        private void autoStopTimer_Tick(object sender, EventArgs e)
        {
            this.autoStopTimer.Enabled = false;
            this.cmdStop_Click(null, null);
        }

        /// <summary>
        /// Moves the countdown panel just above the Stop button and reuses it as a Receiving Data
        /// notice; lineTimer_Tick hides it again.
        /// </summary>
        private void receivingNoticeTimer_Tick(object sender, EventArgs e)
        {
            this.receivingNoticeTimer.Enabled = false;
            this.pnlCountdown.Left = 2;
            this.pnlCountdown.Top = this.cmdStop.Top - this.pnlCountdown.Height - 10;
            this.lblCountdownTitle.Text = "Receiving Data...";
            this.pnlCountdown.Visible = true;
        }

        public void processRxData(string s)
        {
            if (s.IndexOf('\u0011') > -1)
            {
                if (this.port.IsOpen)
                {
                    this.port.Handshake = Handshake.XOnXOff;
                }
                this.StartTransfer();
            }
        }

        /// <summary>
        /// Clipboard errors are ignored, and the selection is cleared only after the copy succeeds.
        /// </summary>
        private void Cut_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.txtCnc.SelectedText, TextDataFormat.Text);
                this.txtCnc.SelectedText = string.Empty;
            }
            catch
            {
            }
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtCnc.SelectedText = Clipboard.GetText(TextDataFormat.Text);
            }
            catch
            {
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.txtCnc.SelectedText, TextDataFormat.Text);
            }
            catch
            {
            }
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtCnc.SelectedText = string.Empty;
            }
            catch
            {
            }
        }

        private void SelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtCnc.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing the panel leaves the transfer unstarted with Stop still visible. Stop then
        /// finishes through lineTimer_Tick, because the worker is idle.
        /// </summary>
        private void cmdXonX_Click(object sender, EventArgs e)
        {
            this.pnlXon.Visible = false;
        }

        /// <summary>
        /// Starts the transfer held back by cmdSend_Click's XON/XOFF wait.
        /// </summary>
        private void CmdStart_Click(object sender, EventArgs e)
        {
            this.pnlXon.Visible = false;
            this.port.Handshake = Handshake.XOnXOff;
            this.StartTransfer();
        }

        /// <summary>
        /// Keeps the scroll lead in step with the editor's height.
        /// </summary>
        private void ctlSend_SizeChanged(object sender, EventArgs e)
        {
            this.halfVisibleLines = this.CountVisibleLines(this.txtCnc) / 2;
        }

        /// <summary>
        /// Empties the editor only when no transfer holds the settings panel busy.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            if (!this.settings.busy)
            {
                this.txtCnc.Text = string.Empty;
            }
        }

        /// <summary>
        /// Asks the main form to close the child window at this settings panel's index.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            AppState.mainForm.CloseChild(this.settings.getIndex());
        }

        /// <summary>
        /// Lets other code run one lineTimer_Tick step at once, without waiting for the timer.
        /// </summary>
        public void sockSendNextLine()
        {
            this.lineTimer_Tick(null, null);
        }

        /// <summary>
        /// One-shot timer: it disables itself and offers the load dialog when the editor is still
        /// blank.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            this.DelayTimer.Enabled = false;
            if (this.txtCnc.Text.Trim() == string.Empty)
            {
                this.cmdLoad_Click(null, null);
            }
        }

        private Button cmdSend;

        private CheckBox chkPauseCont;

        private ComboBox cmbOpts;

        private Button cmdStop;

        private TextBox txtPct;

        private ProgressBar prgProgress;

        private RichTextBox txtCnc;

        private Button cmdLoad;

        private Label txtParams;

        private Panel pnlLeft;

        private Panel pnlMsg;

        private Panel pnlMsgWork;

        private Label txtMessage;

        private Button cmdOk;

        private Timer lineTimer;

        private Label lblMsgTitle;

        private Button cmdNo;

        private BackgroundWorker BackgroundWorker1;

        private Panel pnlCnt;

        private ComboBox cmbFPath;

        private Button cmdClear;

        private Button cmdSave;

        private Timer countdownTimer;

        private Panel pnlCountdown;

        private PictureBox PictureBox1;

        private Label lblCounter;

        private Label lblCountdownTitle;

        private Timer autoStopTimer;

        private Timer receivingNoticeTimer;

        private ContextMenuStrip Con_Txt_Fl;

        private ToolStripMenuItem CutToolStripMenuItem;

        private ToolStripMenuItem CopyToolStripMenuItem;

        private ToolStripMenuItem PasteToolStripMenuItem;

        private ToolStripSeparator ToolStripSeparator5;

        private ToolStripMenuItem DeleteToolStripMenuItem;

        private ToolStripSeparator ToolStripSeparator6;

        private ToolStripMenuItem SelectAllToolStripMenuItem;

        private Panel pnlXon;

        private PictureBox PictureBox7;

        private Button CmdStart;

        private Label Label2;

        private Button cmdXonX;

        private Button cmdDown;

        private PictureBox PictureBox5;

        private Label lblOpen;

        private Button cmdClose;

        private Timer DelayTimer;

        /// <summary>
        /// Network wrapper used instead of port when the baud rate is 0; StartTransfer may rebuild
        /// its connection.
        /// </summary>
        private clsSerialize sock;

        /// <summary>
        /// Source of every port, file and transfer option; its busy flag stays true from send until
        /// FinishTransfer.
        /// </summary>
        private ItemPanel settings;

        private SerialPort port;

        private IContainer components;

        /// <summary>
        /// Byte count of the last chunk. DoWork sets it and RunWorkerCompleted reads it for the
        /// network wait.
        /// </summary>
        private int bytesSent;

        /// <summary>
        /// Half the editor's visible line count, used by SendNextLine as its scroll lead.
        /// </summary>
        private int halfVisibleLines;

        /// <summary>
        /// Line count divided by 100; UpdateProgress divides currentLine by it.
        /// </summary>
        private double linesPerPercent;

        private string fileName;

        private bool stripLeader;

        /// <summary>
        /// Set after the first line of a 19200 transfer has been processed.
        /// </summary>
        private bool leaderSent;

        /// <summary>
        /// Set for 57600 baud; SendNextLine then strips '%' and leading control characters.
        /// </summary>
        private bool skipControlChars;

        /// <summary>
        /// One-off wait in ms. It is non-zero only after the 115200 init string and is cleared by
        /// the next line tick.
        /// </summary>
        private int overrideInterval;

        /// <summary>
        /// When set, the next SendNextLine sends the stty line instead of a program line.
        /// </summary>
        private bool sendStty;

        /// <summary>
        /// Real line-ending characters from the setting, or empty to keep each line's own ending.
        /// </summary>
        private string lineEnd;

        /// <summary>
        /// Zero-based index of the next editor line to send.
        /// </summary>
        private int currentLine;

        /// <summary>
        /// State read by lineTimer_Tick: 1 while sending lines, 3 once the last line is sent, 4
        /// once the trailer is sent, and 5 when stopped or failed. It is 0 before the first
        /// transfer.
        /// </summary>
        public int TxState;

        /// <summary>
        /// A non-empty value selects automatic mode: load, count down, send, then remove the
        /// control.
        /// </summary>
        private string autoFileName;

        /// <summary>
        /// Seconds left before the automatic send; cmdOk_Click sets it to 1 to send on the next
        /// tick.
        /// </summary>
        private int countdown;

        /// <summary>
        /// Set by SelectLine when the selected line runs to the end of the text.
        /// </summary>
        private bool lastLine;
    }
}
