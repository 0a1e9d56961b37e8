/*
 * A WinForms user control that shows incoming text from a serial port or network link and turns it
 * into a saved or forwarded program. The owner calls processRxData with each chunk. That call
 * cleans line endings, appends the chunk to the text box and restarts a one-second timer. When no
 * chunk arrives for RxTimeout seconds, timrRxTimeout_Tick ends the reception. In normal mode it
 * proposes a file name and enables saving. In the boRemo mode it either saves the text under a
 * derived name, or treats the text as a request and opens a ctlSend to transmit.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;


namespace easyDnc5
{
    public partial class ctlReceive : UserControl
    {
        /// <summary>
        /// Byte removed from incoming text. With the default CR (13) and LF (10), a CR LF pair ends
        /// up as one CR LF.
        /// </summary>
        private byte rxDropByte = 13;
        private byte rxLineBreakByte = 10;
        private Boolean Start_Move_Flag = false;
        /// <summary>
        /// Horizontal offset between the cursor and the log panel's left edge. It is captured at
        /// mouse-down so dragging keeps the grab point.
        /// </summary>
        private int Tran_Move_X;
        private bool boRemo = false;
        /// <summary>
        /// Seconds since the last received chunk. processRxData resets it to 0 and each timer tick
        /// adds one.
        /// </summary>
        private int RxSeconds = 3;

        private ItemPanel ucCtlObj;
        private clsSerialize ucSerializeObj;
        private SerialPort ucRxSp;

        /// <summary>
        /// Only stores the port, serializer, settings panel and mode. Everything that reads these
        /// settings waits until Load.
        /// </summary>
        public ctlReceive(SerialPort sPort, clsSerialize sk1, ItemPanel ctl, bool boRemo)
        {
            InitializeComponent();
            ucSerializeObj = sk1;
            ucRxSp = sPort;
            ucCtlObj = ctl;
            this.boRemo = boRemo;
        }

        private void ctlReceive_Load(object sender, EventArgs e)
        {
            // When AppState.boNetRun is set, the button that opens the config file is hidden.
            if (AppState.boNetRun)
                this.btnConnect.Visible = false;

            // With this line end mode the two bytes are swapped, so LF is the dropped byte and
            // CR becomes the line break.
            if (this.ucCtlObj.getLineEndMode() == crxData._U8crxData[129])
            {
                rxDropByte = 0x0a;
                rxLineBreakByte = 0x0d;
            }

            // Builds the connection summary by appending to the designer text. A baud rate of 0 is
            // taken to mean a network link, so server IP and port are shown instead of serial
            // settings.
            lblCommInfo.Text = lblCommInfo.Text + crxData._U8crxData[160] + this.ucCtlObj.getPortName() + crxData._U8crxData[145];

            if (this.ucCtlObj.getBaudRate() == 0)
            {
                lblCommInfo.Text = lblCommInfo.Text + crxData._U8crxData[148] + this.ucCtlObj.ServerIp + crxData._U8crxData[160];
                lblCommInfo.Text = lblCommInfo.Text + crxData._U8crxData[149] + this.ucCtlObj.ServerPort + crxData._U8crxData[160];
            }
            else
            {
                lblCommInfo.Text = lblCommInfo.Text + crxData._U8crxData[152] + this.ucCtlObj.getBaudRate() + crxData._U8crxData[160];
                // Only the first character of the parity name is shown, so getParity must return a
                // non-empty string here.
                lblCommInfo.Text = lblCommInfo.Text + this.ucCtlObj.getDataBits() + crxData._U8crxData[140] + 
                    this.ucCtlObj.getParity().Substring(0, 1) + crxData._U8crxData[140] + this.ucCtlObj.getStopBits() + crxData._U8crxData[140] + 
                    this.ucCtlObj.getFlowControl() + crxData._U8crxData[160];
                lblCommInfo.Text = lblCommInfo.Text + crxData._U8crxData[130] + AppState.XonXoffItem[this.ucCtlObj.getXonXoffIndex()];
            }

            // boRemo mode hides the clear, save and title controls. The freed 53 pixels go to the
            // text box, and the save status panel is shown.
            if (this.boRemo)
            {
                this.lblConnect.Text = crxData._U8crxData[126];
                picConnect.Image = ImageResources.l35;
                btnClear.Visible = false;
                btnSaveFile.Visible = false;
                this.rtbReceiveData.Width = this.rtbReceiveData.Width + 53;
                pnlFileSaveInfo.Visible = true;
                lblFormText.Visible = false;
            }
            else
            {
                // In normal mode the info tip is shown 50 pixels lower until the first data
                // arrives; processRxData hides it.
                pnlCommInfo.Top += 50;
                pnlCommInfo.Visible = true;
            }
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSave;
            dlgSave = new SaveFileDialog();
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // The chosen path is echoed in the read-only path box.
            dlgSave.InitialDirectory = this.ucCtlObj.getFileDir();
            dlgSave.RestoreDirectory = true;
            if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.rtbReceiveData.SaveFile(dlgSave.FileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                this.txtFileSavePath.Text = dlgSave.FileName;
            }
            dlgSave.Dispose();
        }

        /// <summary>
        /// Below 375 pixels wide, slides the 111-pixel info panel off to the left one pixel at a
        /// time. It then widens the text and path boxes by 114 to fill the space, and wider sizes
        /// reverse this. The Left checks against -1 make each direction run once per crossing. In
        /// boRemo mode the text box height also changes by 50.
        /// </summary>
        public void resizeEnd_Event(object sender, EventArgs e)
        {
            int i = 0;
            if (this.Width >= 375)
            {
                if (this.pnlOnLineFn.Left < -1)
                {
                    for (i = 0; i < this.pnlOnLineFn.Width; i++)
                        this.pnlOnLineFn.Left = this.pnlOnLineFn.Left + 1;
                    this.rtbReceiveData.Width -= 114;
                    this.rtbReceiveData.Left = 114;
                    this.txtFileSavePath.Width -= 114;
                    this.txtFileSavePath.Left = 114;
                    if (this.boRemo)
                    {
                        this.rtbReceiveData.Height += 50;
                    }
                }
            }
            else
            {
                if (this.pnlOnLineFn.Left > -1)
                {
                    for (i = 0; i < this.pnlOnLineFn.Width; i++)
                        this.pnlOnLineFn.Left = this.pnlOnLineFn.Left - 1;

                    this.rtbReceiveData.Left = 1;
                    this.rtbReceiveData.Width += 114;
                    this.txtFileSavePath.Left = 1;
                    this.txtFileSavePath.Width += 114;
                    if (this.boRemo)
                    {
                        this.rtbReceiveData.Height = this.rtbReceiveData.Height - 50;
                    }
                }
            }
        }

        private void timrRxTimeout_Tick(object sender, EventArgs e)
        {
            string _strReceiveData = System.String.Empty;
            RxSeconds++;
            // Reception ends on the tick where RxSeconds reaches RxTimeout + 1. For example, with
            // RxTimeout 3 the ticks counting 1, 2 and 3 return, and the fourth tick with no new
            // data proceeds.
            if (RxSeconds < this.ucCtlObj.RxTimeout + 1) return;
            // Stopping the timer here also lets the next processRxData call see a new reception.
            timrRxTimeout.Enabled = false;

            if (!this.boRemo)
            {
                this.txtFileSavePath.Text = getMachiningFilePath();
                this.btnSaveFile.Enabled = true;

            }
            else
            {
                String gCodeData = AppState.requestNameChars;   //define valid GCode characters (and lower case)
                Boolean boFoundValidGCode = false;
                // Uses the first occurrence of the request key. Everything after it is scanned for
                // a name, so text before the key is ignored.
                int jsTemp = this.rtbReceiveData.Text.IndexOf(this.ucCtlObj.RemoRequestKey);
                if (jsTemp > -1)
                {
                    // Collection is on right after the key. '(' turns it on, and ')' or a line
                    // break turns it off.
                    boFoundValidGCode = true;
                    jsTemp += this.ucCtlObj.RemoRequestKey.Length;
                    while ((jsTemp < this.rtbReceiveData.Text.Length))
                    {
                        if (this.rtbReceiveData.Text[jsTemp] == '(')
                        {
                            boFoundValidGCode = true;
                        }
                        else if (this.rtbReceiveData.Text[jsTemp] == ')')
                        {
                            boFoundValidGCode = false;
                        }
                        else if ((this.rtbReceiveData.Text[jsTemp] == '\r') || (this.rtbReceiveData.Text[jsTemp] == '\n'))
                        {
                            boFoundValidGCode = false;
                        }
                        else if ((boFoundValidGCode != false) && (gCodeData.IndexOf(this.rtbReceiveData.Text[jsTemp]) > -1))
                        {
                            _strReceiveData = _strReceiveData + this.rtbReceiveData.Text[jsTemp];
                        }
                        else if ((boFoundValidGCode != false) && ("ABCDEFGHIJKLMNOPQRSTUVWXZYabcdefghijklmnopqrstuvwxzy".IndexOf(this.rtbReceiveData.Text[jsTemp]) > -1))
                        {
                            _strReceiveData = _strReceiveData + char.ToUpper(this.rtbReceiveData.Text[jsTemp]);
                        }
                        // A name is sent as soon as collection turns off with more than one
                        // non-blank character gathered. With one or none, scanning goes on and
                        // later characters add to it. Reaching the end sends nothing.
                        if ((!boFoundValidGCode && (_strReceiveData.Trim().Length > 1)))
                        {
                            startSend(_strReceiveData.Trim());
                            break;
                        }
                        jsTemp++;
                    }
                }
                else
                {
                    string strReceiveMessage = string.Empty;
                    // No request key was found, so the text is saved as a file in the configured
                    // directory. It is named by getMachiningFilePath, with the optional extension
                    // added.
                    _strReceiveData = getMachiningFilePath();
                    string sFileName = this.ucCtlObj.getFileDir() + crxData._U8crxData[147] + _strReceiveData;
                    if(this.ucCtlObj.FileExtension!=string.Empty)
                    {
                        sFileName = sFileName + crxData._U8crxData[128] + this.ucCtlObj.FileExtension;
                    }
                    sFileName = sFileName.Replace(crxData._U8crxData[163], crxData._U8crxData[128]);
                    // An empty derived name skips saving and reports a message instead. A failed
                    // save is reported with the path rather than thrown.
                    if (_strReceiveData != string.Empty)
                    {
                        try
                        {
                            this.rtbReceiveData.SaveFile(sFileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                            strReceiveMessage = crxData._U8crxData[135] + sFileName;
                        }
                        catch
                        {
                            strReceiveMessage = crxData._U8crxData[136] + sFileName;
                        }
                    }
                    else
                    {
                        strReceiveMessage = crxData._U8crxData[137];
                    }
                    this.rtbReceiveData.Clear();
                    // The parent form may not be an ItemWindow; a failed cast is ignored so the save
                    // result is not lost to an exception.
                    try
                    {
                        ((ItemWindow)this.ParentForm).udpRxMessage(strReceiveMessage); //显示 接收的文件名 
                    }
                    catch
                    {
                    }
                }
                // Whatever the branch in boRemo mode, the received text is cleared and the status
                // label is reset for the next reception.
                this.rtbReceiveData.Clear();
                this.lblCmd.Text = crxData._U8crxData[141];
            }// end of in remo mode
          }
        /// <summary>
        /// The title label click hands the text box itself to the parent ItemWindow. The cast is
        /// not guarded here.
        /// </summary>
        private void changeFormText()
        {
             ((ItemWindow)this.ParentForm).udpRxMessage(rtbReceiveData);     
        }

        /// <summary>
        /// The sender is given the same port, serializer and settings as this receiver. It is added
        /// to the parent form at this control's client size and brought to the front, so it covers
        /// the form's top-left area.
        /// </summary>
        private void startSend(string gcodText)
        {
            ctlSend ctlSendObj = new ctlSend(this.ucRxSp, this.ucSerializeObj, this.ucCtlObj, gcodText, null);
            this.ParentForm.Controls.Add(ctlSendObj);
            ctlSendObj.Left = 0;
            ctlSendObj.Top = 0;
            ctlSendObj.Size = this.ClientSize;
            ctlSendObj.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ctlSendObj.BringToFront();
        }

        /// <summary>
        /// Looks for ProgramKey in the received text and reads the run of valid characters after
        /// it. Invalid characters before the run are skipped. The run ends at the first invalid
        /// character after it, and the key is kept as a prefix when KeepProgramKey matches the
        /// setting. If the key is blank or absent, or the run reaches the end of the text with no
        /// ending character, the name comes from getFileNameFromText instead.
        /// </summary>
        private string getMachiningFilePath()
        {
            string strValidChars = crxData.GetString(-1636939994);
            string strNumber;
            int jsTemp;

            if (this.ucCtlObj.ProgramKey.Trim() == string.Empty)
                return getFileNameFromText();

            jsTemp = this.rtbReceiveData.Text.IndexOf(this.ucCtlObj.ProgramKey);
            if (jsTemp < 0)
                return getFileNameFromText();

            jsTemp += this.ucCtlObj.ProgramKey.Length;
            strNumber = string.Empty;
            while (jsTemp < this.rtbReceiveData.Text.Length)
            {
                if (strValidChars.IndexOf(this.rtbReceiveData.Text[jsTemp]) > -1)
                {
                    strNumber = strNumber + this.rtbReceiveData.Text[jsTemp];
                }
                else if (strNumber.Trim().Length > 0)
                {
                    if (this.ucCtlObj.KeepProgramKey == crxData.GetString(-1636941229))
                        return this.ucCtlObj.ProgramKey + strNumber;
                    return strNumber;
                }
                jsTemp++;
            }
            return getFileNameFromText();
        }

        /// <summary>
        /// Scans the whole text, skipping characters inside parentheses, and gathers valid name
        /// characters. A set of extra characters is allowed when ExtendedNameChars is on. It
        /// returns once a character that is not gathered follows more than one gathered character.
        /// A lone gathered character is kept and joined with later ones. Text that ends while still
        /// gathering yields an empty string.
        /// </summary>
        private string getFileNameFromText()
        {
            string strFileName = string.Empty;
            bool boInComment = false;
            string strValidChars = crxData.GetString(-1636939821);
            if (this.ucCtlObj.ExtendedNameChars == crxData.GetString(-1636941229))
            {
                strValidChars += crxData.GetString(-1636939808);
            }
            for (int i = 0; i < this.rtbReceiveData.Text.Length; i++)
            {
                if (this.rtbReceiveData.Text[i] == '(')
                {
                    boInComment = true;
                }
                else if (this.rtbReceiveData.Text[i] == ')')
                {
                    boInComment = false;
                }
                else if (!boInComment && (strValidChars.IndexOf(this.rtbReceiveData.Text[i]) > -1))
                {
                    strFileName = strFileName + this.rtbReceiveData.Text[i];
                }
                else if (strFileName.Trim().Length > 1)
                {
                    return strFileName;
                }
            }
            return string.Empty;
        }

        private void pnlLog_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only when the press is in the top 25 pixels of the panel, and the
            // offset keeps the panel from jumping under the cursor.
            if (e.Y <= 25)
            {
                Tran_Move_X = this.PointToClient(Control.MousePosition).X - this.pnlLog.Left;
                Start_Move_Flag = true;
            }
        }

        private void pnlLog_MouseUp(object sender, MouseEventArgs e)
        {
            Start_Move_Flag = false;
        }

        private void pnlLog_MouseMove(object sender, MouseEventArgs e)
        {
            if (Start_Move_Flag)
            {
                // Top follows the cursor directly with no stored vertical offset, so the panel's
                // top edge jumps to the cursor once dragging starts.
                this.pnlLog.Top = this.PointToClient(Control.MousePosition).Y;
                this.pnlLog.Left = this.PointToClient(Control.MousePosition).X - Tran_Move_X;
            }
        }

        private void btnLogClose_Click(object sender, EventArgs e)
        {
            this.pnlLog.Visible = false;
        }

        private void lblShowLog_Click(object sender, EventArgs e)
        {
            // The log text comes from the parent ItemWindow at the moment of showing. The panel is
            // then reset to 50,50 and raised above the other controls.
            this.txtLog.Text = ((ItemWindow)this.ParentForm).getLogText();
            this.pnlLog.Top = 50;
            this.pnlLog.Left = 50;
            this.pnlLog.Visible = true;
            this.pnlLog.BringToFront();
        }

        private void lblClearLog_Click(object sender, EventArgs e)
        {
            // Clearing the parent's log is attempted, and any failure is ignored. The local copy
            // is cleared either way.
            try
            {
                ((ItemWindow)this.ParentForm).clearLog();
            }
            catch
            {
            }
            this.txtLog.Clear();
        }

        private void lblFormText_Click(object sender, EventArgs e)
        {
            changeFormText();
        }

        public void processRxData(string gcodText)
        {
            // If the text box has focus, focus is first moved to the read-only path box before
            // appending.
            if (this.rtbReceiveData.Focused)
                this.txtFileSavePath.Focus();

            // A stopped timer means this chunk starts a new reception. The info tip is hidden, the
            // status label is set and timing starts. This early line-break replacement is undone
            // by the drop step below and then redone.
            if(timrRxTimeout.Enabled == false)
            {
                pnlCommInfo.Visible = false;
                gcodText = gcodText.Replace(((char)this.rxLineBreakByte).ToString(), (char)13 + ((char)10).ToString());
                timrRxTimeout.Enabled = true;
                this.lblCmd.Text = crxData._U8crxData[46];
            }

            // Each chunk restarts the silence count, so a transfer ends only after RxTimeout
            // seconds with no data.
            RxSeconds = 0;
            // The dropped byte and control bytes 0x11 to 0x14 are first turned into NUL and then
            // all NULs removed in one pass; the line-break byte becomes CR LF. With the default
            // line end CR is dropped and LF is the line break, so a CR LF pair stays CR LF.
            gcodText = gcodText.Replace((char)this.rxDropByte, (char)0);
            gcodText = gcodText.Replace((char)0x11, (char)0);
            gcodText = gcodText.Replace((char)0x12, (char)0);
            gcodText = gcodText.Replace((char)0x13, (char)0);
            gcodText = gcodText.Replace((char)0x14, (char)0);
            gcodText = gcodText.Replace(((char)0x00).ToString(), System.String.Empty);
            gcodText = gcodText.Replace(((char)this.rxLineBreakByte).ToString(), (char)13 + ((char)10).ToString());
            this.rtbReceiveData.AppendText(gcodText);
        }

        /// <summary>
        /// The edit menu handlers work on the current selection in the received text. Clipboard
        /// failures are swallowed so a menu click never throws.
        /// </summary>
        private void btnCut_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.rtbReceiveData.SelectedText, TextDataFormat.Text);
                this.rtbReceiveData.SelectedText = System.String.Empty;
            }catch
            {
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtbReceiveData.SelectedText = Clipboard.GetText(TextDataFormat.Text);
            }
            catch
            {
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.rtbReceiveData.SelectedText, TextDataFormat.Text);
            }
            catch
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtbReceiveData.SelectedText = System.String.Empty;
            }
            catch
            {
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtbReceiveData.SelectAll();
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears only the received text; the timer and saved path are left as they are.
            this.rtbReceiveData.Clear();
        }
        
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Opens this item's configuration file in the shared INI editor.
            AppState.iniEditor.openIniFile(this.ucCtlObj.getCfgPath());
        }
        private void btnCommInfoClose_Click(object sender, EventArgs e)
        {
            this.pnlCommInfo.Visible = false;
        }

    }
}
