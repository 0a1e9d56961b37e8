namespace easyDnc5
{
    partial class ctlReceive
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
            this.components = new System.ComponentModel.Container();
            this.rtbReceiveData = new System.Windows.Forms.RichTextBox();
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFileSavePath = new System.Windows.Forms.TextBox();
            this.lblShowLog = new System.Windows.Forms.Label();
            this.pnlFileSaveInfo = new System.Windows.Forms.Panel();
            this.picFileSave = new System.Windows.Forms.PictureBox();
            this.lblCmd = new System.Windows.Forms.Label();
            this.timrRxTimeout = new System.Windows.Forms.Timer(this.components);
            this.pnlLog = new System.Windows.Forms.Panel();
            this.lblClearLog = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnLogClose = new System.Windows.Forms.Button();
            this.pnlOnLineFn = new System.Windows.Forms.Panel();
            this.picConnect = new System.Windows.Forms.PictureBox();
            this.lblCommInfo = new System.Windows.Forms.Label();
            this.lblConnect = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblFormText = new System.Windows.Forms.Label();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.pnlCommInfo = new System.Windows.Forms.Panel();
            this.picCommInfo = new System.Windows.Forms.PictureBox();
            this.lblCommInfoTip = new System.Windows.Forms.Label();
            this.btnCommInfoClose = new System.Windows.Forms.Button();
            this.cmsEdit.SuspendLayout();
            this.pnlFileSaveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFileSave)).BeginInit();
            this.pnlLog.SuspendLayout();
            this.pnlOnLineFn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnect)).BeginInit();
            this.pnlCommInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCommInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // rtbReceiveData
            // 
            this.rtbReceiveData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbReceiveData.BackColor = System.Drawing.Color.White;
            this.rtbReceiveData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbReceiveData.ContextMenuStrip = this.cmsEdit;
            this.rtbReceiveData.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbReceiveData.ForeColor = System.Drawing.Color.Black;
            this.rtbReceiveData.HideSelection = false;
            this.rtbReceiveData.Location = new System.Drawing.Point(114, 24);
            this.rtbReceiveData.Name = "rtbReceiveData";
            this.rtbReceiveData.Size = new System.Drawing.Size(474, 330);
            this.rtbReceiveData.TabIndex = 30;
            this.rtbReceiveData.Text = "";
            this.rtbReceiveData.WordWrap = false;
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuSep1,
            this.mnuSelectAll,
            this.mnuSep2,
            this.mnuDelete});
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.Size = new System.Drawing.Size(123, 126);
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(122, 22);
            this.mnuCut.Text = crxData.GetString(-1636940724);
            this.mnuCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(122, 22);
            this.mnuCopy.Text = crxData.GetString(-1636940696);
            this.mnuCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(122, 22);
            this.mnuPaste.Text = crxData.GetString(-1636940790);
            this.mnuPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(122, 22);
            this.mnuSelectAll.Text = crxData.GetString(-1636940745);
            this.mnuSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(122, 22);
            this.mnuDelete.Text = crxData.GetString(-1636940554);
            this.mnuDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtFileSavePath
            // 
            this.txtFileSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileSavePath.BackColor = System.Drawing.Color.White;
            this.txtFileSavePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileSavePath.ForeColor = System.Drawing.Color.Black;
            this.txtFileSavePath.Location = new System.Drawing.Point(115, 3);
            this.txtFileSavePath.Name = "txtFileSavePath";
            this.txtFileSavePath.ReadOnly = true;
            this.txtFileSavePath.Size = new System.Drawing.Size(454, 20);
            this.txtFileSavePath.TabIndex = 34;
            // 
            // lblShowLog
            // 
            this.lblShowLog.AutoSize = true;
            this.lblShowLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowLog.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowLog.ForeColor = System.Drawing.Color.Blue;
            this.lblShowLog.Location = new System.Drawing.Point(28, 0);
            this.lblShowLog.Name = "lblShowLog";
            this.lblShowLog.Size = new System.Drawing.Size(65, 15);
            this.lblShowLog.TabIndex = 32;
            this.lblShowLog.Text = crxData.GetString(-1636940634);
            this.lblShowLog.Click += new System.EventHandler(this.lblShowLog_Click);
            // 
            // pnlFileSaveInfo
            // 
            this.pnlFileSaveInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFileSaveInfo.BackColor = System.Drawing.Color.White;
            this.pnlFileSaveInfo.Controls.Add(this.lblShowLog);
            this.pnlFileSaveInfo.Controls.Add(this.picFileSave);
            this.pnlFileSaveInfo.Controls.Add(this.lblCmd);
            this.pnlFileSaveInfo.Location = new System.Drawing.Point(1, 306);
            this.pnlFileSaveInfo.Name = "pnlFileSaveInfo";
            this.pnlFileSaveInfo.Size = new System.Drawing.Size(113, 51);
            this.pnlFileSaveInfo.TabIndex = 31;
            this.pnlFileSaveInfo.Visible = false;
            // 
            // picFileSave
            // 
            this.picFileSave.Image = ImageResources.imgFileSave;
            this.picFileSave.Location = new System.Drawing.Point(10, 18);
            this.picFileSave.Name = "picFileSave";
            this.picFileSave.Size = new System.Drawing.Size(42, 29);
            this.picFileSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFileSave.TabIndex = 29;
            this.picFileSave.TabStop = false;
            // 
            // lblCmd
            // 
            this.lblCmd.BackColor = System.Drawing.Color.White;
            this.lblCmd.Location = new System.Drawing.Point(53, 19);
            this.lblCmd.Name = "lblCmd";
            this.lblCmd.Size = new System.Drawing.Size(55, 29);
            this.lblCmd.TabIndex = 30;
            this.lblCmd.Text = crxData._U8crxData[141];
            this.lblCmd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timrRxTimeout
            // 
            this.timrRxTimeout.Interval = 1000;
            this.timrRxTimeout.Tick += new System.EventHandler(this.timrRxTimeout_Tick);
            // 
            // pnlLog
            // 
            this.pnlLog.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlLog.Controls.Add(this.lblClearLog);
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Controls.Add(this.btnLogClose);
            this.pnlLog.Location = new System.Drawing.Point(120, 38);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(435, 268);
            this.pnlLog.TabIndex = 41;
            this.pnlLog.Visible = false;
            this.pnlLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLog_MouseDown);
            this.pnlLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlLog_MouseMove);
            this.pnlLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLog_MouseUp);
            // 
            // lblClearLog
            // 
            this.lblClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClearLog.AutoSize = true;
            this.lblClearLog.BackColor = System.Drawing.Color.White;
            this.lblClearLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClearLog.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClearLog.ForeColor = System.Drawing.Color.Blue;
            this.lblClearLog.Location = new System.Drawing.Point(355, 241);
            this.lblClearLog.Name = "lblClearLog";
            this.lblClearLog.Size = new System.Drawing.Size(60, 15);
            this.lblClearLog.TabIndex = 2;
            this.lblClearLog.Text = crxData.GetString(-1636940541);
            this.lblClearLog.Click += new System.EventHandler(this.lblClearLog_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(3, 23);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(429, 242);
            this.txtLog.TabIndex = 0;
            this.txtLog.WordWrap = false;
            // 
            // btnLogClose
            // 
            this.btnLogClose.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLogClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogClose.ForeColor = System.Drawing.Color.White;
            this.btnLogClose.Location = new System.Drawing.Point(400, -3);
            this.btnLogClose.Name = "btnLogClose";
            this.btnLogClose.Size = new System.Drawing.Size(32, 20);
            this.btnLogClose.TabIndex = 1;
            this.btnLogClose.Text = crxData.GetString(-1636940490);
            this.btnLogClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLogClose.UseVisualStyleBackColor = false;
            this.btnLogClose.Click += new System.EventHandler(this.btnLogClose_Click);
            // 
            // pnlOnLineFn
            // 
            this.pnlOnLineFn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlOnLineFn.BackColor = System.Drawing.Color.White;
            this.pnlOnLineFn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlOnLineFn.Controls.Add(this.picConnect);
            this.pnlOnLineFn.Controls.Add(this.lblCommInfo);
            this.pnlOnLineFn.Controls.Add(this.lblConnect);
            this.pnlOnLineFn.Location = new System.Drawing.Point(2, 2);
            this.pnlOnLineFn.Name = "pnlOnLineFn";
            this.pnlOnLineFn.Size = new System.Drawing.Size(111, 355);
            this.pnlOnLineFn.TabIndex = 33;
            // 
            // picConnect
            // 
            this.picConnect.Image = ImageResources.imgReceive;
            this.picConnect.Location = new System.Drawing.Point(9, 22);
            this.picConnect.Name = "picConnect";
            this.picConnect.Size = new System.Drawing.Size(86, 42);
            this.picConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picConnect.TabIndex = 30;
            this.picConnect.TabStop = false;
            // 
            // lblCommInfo
            // 
            this.lblCommInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCommInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblCommInfo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblCommInfo.Location = new System.Drawing.Point(5, 71);
            this.lblCommInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommInfo.Name = "lblCommInfo";
            this.lblCommInfo.Size = new System.Drawing.Size(101, 220);
            this.lblCommInfo.TabIndex = 28;
            this.lblCommInfo.Text = crxData.GetString(-1636940327);
            // 
            // lblConnect
            // 
            this.lblConnect.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnect.ForeColor = System.Drawing.Color.Gray;
            this.lblConnect.Location = new System.Drawing.Point(2, 1);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(109, 23);
            this.lblConnect.TabIndex = 45;
            this.lblConnect.Text = crxData.GetString(-1636940314);
            this.lblConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnConnect.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(592, 2);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(44, 23);
            this.btnConnect.TabIndex = 51;
            this.btnConnect.Text = crxData.GetString(-1636940490);
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Image = ImageResources.imgClear;
            this.btnClear.Location = new System.Drawing.Point(592, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(45, 45);
            this.btnClear.TabIndex = 44;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormText.BackColor = System.Drawing.Color.White;
            this.lblFormText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFormText.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormText.ForeColor = System.Drawing.Color.Green;
            this.lblFormText.Image = ImageResources.imgFormText;
            this.lblFormText.Location = new System.Drawing.Point(568, 3);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(0);
            this.lblFormText.Name = "lblFormText";
            this.lblFormText.Size = new System.Drawing.Size(20, 20);
            this.lblFormText.TabIndex = 43;
            this.lblFormText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormText.Click += new System.EventHandler(this.lblFormText_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFile.BackColor = System.Drawing.Color.White;
            this.btnSaveFile.Image = ImageResources.imgSave;
            this.btnSaveFile.Location = new System.Drawing.Point(592, 73);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(45, 45);
            this.btnSaveFile.TabIndex = 32;
            this.btnSaveFile.UseVisualStyleBackColor = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // pnlCommInfo
            // 
            this.pnlCommInfo.BackColor = System.Drawing.Color.White;
            this.pnlCommInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCommInfo.Controls.Add(this.picCommInfo);
            this.pnlCommInfo.Controls.Add(this.lblCommInfoTip);
            this.pnlCommInfo.Controls.Add(this.btnCommInfoClose);
            this.pnlCommInfo.Location = new System.Drawing.Point(123, 14);
            this.pnlCommInfo.Name = "pnlCommInfo";
            this.pnlCommInfo.Size = new System.Drawing.Size(303, 114);
            this.pnlCommInfo.TabIndex = 52;
            this.pnlCommInfo.Visible = false;
            // 
            // picCommInfo
            // 
            this.picCommInfo.Image = ImageResources.imgInfo;
            this.picCommInfo.Location = new System.Drawing.Point(12, 33);
            this.picCommInfo.Name = "picCommInfo";
            this.picCommInfo.Size = new System.Drawing.Size(56, 52);
            this.picCommInfo.TabIndex = 3;
            this.picCommInfo.TabStop = false;
            // 
            // lblCommInfoTip
            // 
            this.lblCommInfoTip.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommInfoTip.Location = new System.Drawing.Point(86, 33);
            this.lblCommInfoTip.Name = "lblCommInfoTip";
            this.lblCommInfoTip.Size = new System.Drawing.Size(212, 73);
            this.lblCommInfoTip.TabIndex = 1;
            this.lblCommInfoTip.Text = crxData.GetString(-1636939171);
            // 
            // btnCommInfoClose
            // 
            this.btnCommInfoClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommInfoClose.Location = new System.Drawing.Point(266, -1);
            this.btnCommInfoClose.Name = "btnCommInfoClose";
            this.btnCommInfoClose.Size = new System.Drawing.Size(32, 19);
            this.btnCommInfoClose.TabIndex = 0;
            this.btnCommInfoClose.Text = crxData.GetString(-1636940490);
            this.btnCommInfoClose.UseVisualStyleBackColor = true;
            this.btnCommInfoClose.Click += new System.EventHandler(this.btnCommInfoClose_Click);
            // 
            // ctlReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.pnlCommInfo);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblFormText);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.pnlFileSaveInfo);
            this.Controls.Add(this.txtFileSavePath);
            this.Controls.Add(this.rtbReceiveData);
            this.Controls.Add(this.pnlOnLineFn);
            this.Controls.Add(this.btnSaveFile);
            this.Name = "ctlReceive";
            this.Size = new System.Drawing.Size(639, 357);
            this.Load += new System.EventHandler(this.ctlReceive_Load);
            this.cmsEdit.ResumeLayout(false);
            this.pnlFileSaveInfo.ResumeLayout(false);
            this.pnlFileSaveInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFileSave)).EndInit();
            this.pnlLog.ResumeLayout(false);
            this.pnlLog.PerformLayout();
            this.pnlOnLineFn.ResumeLayout(false);
            this.pnlOnLineFn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnect)).EndInit();
            this.pnlCommInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCommInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.RichTextBox rtbReceiveData;
        private System.Windows.Forms.Panel pnlOnLineFn;
        private System.Windows.Forms.Label lblCommInfo;
        private System.Windows.Forms.TextBox txtFileSavePath;
        private System.Windows.Forms.Timer timrRxTimeout;
        private System.Windows.Forms.Label lblCmd;
        private System.Windows.Forms.PictureBox picFileSave;
        private System.Windows.Forms.Panel pnlFileSaveInfo;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnLogClose;
        private System.Windows.Forms.Label lblShowLog;
        private System.Windows.Forms.Label lblClearLog;
        private System.Windows.Forms.Label lblFormText;
        private System.Windows.Forms.ContextMenuStrip cmsEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.PictureBox picConnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblConnect;
        private System.Windows.Forms.Panel pnlCommInfo;
        private System.Windows.Forms.PictureBox picCommInfo;
        private System.Windows.Forms.Label lblCommInfoTip;
        private System.Windows.Forms.Button btnCommInfoClose;
    }
}
