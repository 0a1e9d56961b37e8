/*
 * Shows product and version details and, depending on values read from AppState, lets the user
 * type a 16-character key into four boxes and submit it. The constructor fills the version label
 * and picks a header image. The Load handler then decides which controls show and whether cmdOK
 * starts enabled, and it may navigate a hidden browser whose loaded page can enable the copy
 * button. A key is joined from the four boxes and normalised the same way in cmdOK_Click and
 * ValidateLicenseKey, then checked by comparing its last two characters with a value computed from
 * its first 14.
 */
namespace easyDnc5
{
   public class frmAbout : System.Windows.Forms.Form
   {
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.Button cmdOK;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label lblUserName;
      private System.Windows.Forms.Label lblProductName;
      private System.Windows.Forms.Label lblVersion;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox txtFourth;
      private System.Windows.Forms.TextBox txtThird;
      private System.Windows.Forms.TextBox txtSecond;
      private System.Windows.Forms.TextBox txtFirst;
      private System.Windows.Forms.Button cmdPaste;
      private System.Windows.Forms.Label lblLicenseKey;
      private System.Windows.Forms.Panel pnlMachineCode;
      private System.Windows.Forms.TextBox txt1;
      private System.Windows.Forms.TextBox txt2;
      private System.Windows.Forms.TextBox txt3;
      private System.Windows.Forms.TextBox txt4;
      private System.Windows.Forms.Label lblMachinecode;
      private System.Windows.Forms.Button cmdCopyMachineCode;
      private System.Windows.Forms.Label lbl1;
      private System.Windows.Forms.WebBrowser webWebRe;
      private System.Windows.Forms.PictureBox pictureBox2;
      private System.Windows.Forms.Panel pnlLicenseCheck;
      public string Caption = crxData.GetString(-1636933028);
      public string MsgText = string.Empty;
      private System.ComponentModel.IContainer components = null;
      public frmAbout()
      {
         InitializeComponent();
         lblProductName.Text = AppState.nr;
         // The label is Major, separator, Minor, separator, Build, with the same separator both
         // times; for example 5, 2 and 17 become those three numbers joined by it. A suffix chosen
         // by the runtime's major version is then appended.
         lblVersion.Text = string.Concat(AppState.version().Major, crxData.GetString(-1636940123), AppState.version().Minor, crxData.GetString(-1636940123), AppState.version().Build);
         if (System.Environment.Version.Major == 4)
         {
            lblVersion.Text += crxData.GetString(-1636933009);
         }
         else
         {
            lblVersion.Text += crxData.GetString(-1636932999);
         }
         // A file next to the executable wins over the built-in images, and the early returns keep
         // the later assignments from replacing it. Otherwise AppState.nj chooses between two
         // ImageResources images.
         if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + crxData.GetString(-1636933109)))
         {
            pictureBox1.Load(System.Windows.Forms.Application.StartupPath + crxData.GetString(-1636933109));
            return;
         }
         if (AppState.nj)
         {
            pictureBox1.Image = ImageResources.jo();
            return;
         }
         pictureBox1.Image = ImageResources.iv();
      }
      private void cmdOK_Click(object e, System.EventArgs s)
      {
         // The key is the four trimmed boxes joined together. Letter O in either case becomes
         // digit zero and two further strings are removed, so every length test below counts the
         // normalised text.
         string text = txtFirst.Text.Trim() + txtSecond.Text.Trim() + txtThird.Text.Trim() + txtFourth.Text.Trim();
         text = text.Replace('O', '0');
         text = text.Replace('o', '0');
         text = text.Replace(crxData.GetString(-1636939677), string.Empty);
         text = text.Replace(crxData.GetString(-1636940085), string.Empty);
         // Empty input skips all checks and goes straight to CloseForm.
         if (text != string.Empty)
         {
            // When AppState.nt has more than one character, entering exactly that value, or any
            // key containing a certain string, shows a message and clears all four boxes without
            // closing the form.
            if (AppState.nt.Length > 1)
            {
               if (text == AppState.nt || text.IndexOf(crxData.GetString(-1636933096)) > -1)
               {
                  System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636933098) + AppState.nl + crxData.GetString(-1636932903));
                  txtFirst.Text = string.Empty;
                  txtSecond.Text = string.Empty;
                  txtThird.Text = string.Empty;
                  txtFourth.Text = string.Empty;
                  return;
               }
            }
            // Rejection needs two things: the marker string sits at index 1 or earlier (absent
            // gives -1, which counts), and the key is not 16 characters long or its last two
            // characters differ from AppState.oc of the first 14. A rejected 16-character key
            // makes pictureBox2 visible, and its VisibleChanged handler then runs
            // ValidateLicenseKey. Any other length gets a message instead.
            if (text.IndexOf(crxData.GetString(-1636933096)) <= 1 && (text.Length != 16 || !(text.Substring(14, 2) == AppState.oc(text.Substring(0, 14)))))
            {
               if (text.Trim().Length == 16)
               {
                  pictureBox2.Visible = true;
                  return;
               }
               pictureBox2.Visible = false;
               System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636932778));
               return;
            }
            // A key that passes still needs AppState.nv to be 3 or less; otherwise a message shows
            // and the form stays open.
            if (AppState.nv > 3)
            {
               System.Windows.Forms.MessageBox.Show(AppState.nl + crxData.GetString(-1636932908) + AppState.nl + crxData.GetString(-1636932903));
               return;
            }
            // AppState.nu is set to 60 before the key is handed to AppState.zb; a confirmation
            // then shows and the form closes.
            AppState.nu = 60;
            AppState.zb(text);
            System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636932930));
         }
         CloseForm();
      }
      /// <summary>
      /// Uses the same normalisation as cmdOK_Click, but checks the last two characters against
      /// AppState.od and requires a different marker string to be absent. It is called only from
      /// pictureBox2_VisibleChanged.
      /// </summary>
      private void ValidateLicenseKey()
      {
         string text = txtFirst.Text.Trim() + txtSecond.Text.Trim() + txtThird.Text.Trim() + txtFourth.Text.Trim();
         text = text.Replace('O', '0');
         text = text.Replace('o', '0');
         text = text.Replace(crxData.GetString(-1636939677), string.Empty);
         text = text.Replace(crxData.GetString(-1636940085), string.Empty);
         if (text.Length == 16)
         {
            if (text.Substring(14) == AppState.od(text.Substring(0, 14)) && text.IndexOf(crxData.GetString(-1636932817)) <= -1)
            {
               // If AppState.ob of the first four characters is above 4999, the key must also
               // equal AppState.yy(). On a mismatch a message showing AppState.nu appears,
               // pictureBox2 is hidden and the form stays open. On a match the key goes to
               // AppState.yw and nu becomes 428. At 4999 or below, the form just closes.
               if (AppState.ob(text.Substring(0, 4)) > 4999)
               {
                  if (!(text == AppState.yy()))
                  {
                     System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636932802) + AppState.nu + crxData.GetString(-1636932720) + AppState.nl + crxData.GetString(-1636933621) + AppState.nl + crxData.GetString(-1636932903));
                     pictureBox2.Visible = false;
                     return;
                  }
                  AppState.yw(text);
                  AppState.nu = 428;
               }
               CloseForm();
               return;
            }
         }
         else if (text.Trim().Length <= 0)
         {
            CloseForm();
            return;
         }
         // This is reached by any length other than 0 or 16, or by a 16-character key that fails
         // the check. Hiding pictureBox2 lets a later Visible = true fire VisibleChanged again.
         System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636932778));
         pictureBox2.Visible = false;
      }
      private void CloseForm()
      {
         // The form is removed from its parent form's controls before Close, so the host no longer
         // holds it.
         this.ParentForm.Controls.Remove(this);
         this.Close();
      }
      private void frmAbout_Load(object e, System.EventArgs s)
      {
         // When embedded, the form fills the area AppState.childAreaWidth by
         // AppState.childAreaHeight and centres the panel. For example, a width of 1024 and a panel
         // width of 385 give a Left of 512 - 192 = 320.
         if (!AppState.nj)
         {
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.Left = 0;
            this.Top = 0;
            this.Height = AppState.childAreaHeight;
            this.Width = AppState.childAreaWidth;
            this.pnlLicenseCheck.Left = this.Width / 2 - this.pnlLicenseCheck.Width / 2;
            this.pnlLicenseCheck.Top = this.Height / 2 - this.pnlLicenseCheck.Height / 2;
         }
         this.Text = AppState.nl;
         this.lbl1.Text = crxData.GetString(-1636933296) + AppState.nu + crxData.GetString(-1636933256);
         this.lbl1.Visible = false;
         // The bands are tested from the lowest AppState.nu up and the first match wins. For
         // example, nu 0 takes the first branch, nu 10 the second, nu 30 with a 3-character nt the
         // third, nu 30 with a 7-character nt the fourth, and nu 30 with a 16-character nt the
         // final else.
         if (AppState.nu < 1)
         {
            System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636933260) + AppState.nl + crxData.GetString(-1636933125) + AppState.nl + crxData.GetString(-1636932903), AppState.nl + crxData.GetString(-1636931901), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.lblLicenseKey.Text = crxData.GetString(-1636931857);
            this.cmdPaste.Visible = false;
            this.lbl1.Text = crxData.GetString(-1636931962);
            this.lbl1.Visible = true;
            // A 16-character nt is split into four 4-character groups to prefill the boxes. Each
            // fill fires txt_TextChanged, which enables cmdOK, so the disable below must come
            // after the fills.
            if (AppState.nt.Length == 16)
            {
               txtFirst.Text = AppState.nt.Substring(0, 4);
               txtSecond.Text = AppState.nt.Substring(4, 4);
               txtThird.Text = AppState.nt.Substring(8, 4);
               txtFourth.Text = AppState.nt.Substring(12, 4);
               this.lbl1.Text = crxData.GetString(-1636931934);
            }
            this.cmdOK.Enabled = false;
         }
         else if (AppState.nu < 14)
         {
            System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636931773) + AppState.nu + crxData.GetString(-1636931737) + AppState.nl + crxData.GetString(-1636933125) + AppState.nl + crxData.GetString(-1636932903), AppState.nl + crxData.GetString(-1636931901), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.lblLicenseKey.Text = crxData.GetString(-1636931645);
            this.lbl1.Visible = true;
            if (AppState.nt.Length == 16)
            {
               txtFirst.Text = AppState.nt.Substring(0, 4);
               txtSecond.Text = AppState.nt.Substring(4, 4);
               txtThird.Text = AppState.nt.Substring(8, 4);
               txtFourth.Text = AppState.nt.Substring(12, 4);
            }
            this.cmdOK.Enabled = false;
         }
         else if (AppState.nu < 61 && AppState.nt.Length < 5)
         {
            System.Windows.Forms.MessageBox.Show(crxData.GetString(-1636931591) + AppState.nl + crxData.GetString(-1636931681) + AppState.nu + crxData.GetString(-1636931672) + AppState.nl + crxData.GetString(-1636932390) + AppState.nl + crxData.GetString(-1636932378), AppState.nl + crxData.GetString(-1636931901), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.cmdOK.Enabled = false;
            if (AppState.nt.Length < 10)
            {
               this.lbl1.Visible = true;
            }
         }
         else if (AppState.nu < 61 && AppState.nt.Length < 10)
         {
            this.lblLicenseKey.Text = crxData.GetString(-1636931645);
            this.cmdOK.Enabled = false;
            if (AppState.nt.Length < 10)
            {
               this.lbl1.Visible = true;
            }
         }
         else
         {
            // Every remaining case hides the key panel and the copy and paste buttons and leaves
            // cmdOK enabled.
            this.cmdCopyMachineCode.Visible = false;
            this.cmdPaste.Visible = false;
            this.pnlMachineCode.Visible = false;
            this.cmdOK.Enabled = true;
            this.lbl1.Text = string.Empty;
            this.lbl1.Visible = false;
         }
         // The copy button starts blank and disabled; only webWebRe_Navigated can enable it.
         this.cmdCopyMachineCode.Text = string.Empty;
         this.cmdCopyMachineCode.Enabled = false;
         // With nu above 10 and nt longer than 10, Load ends here, so there is no navigation and
         // no height change.
         if (AppState.nu > 10 && AppState.nt.Length > 10)
         {
            return;
         }
         if (AppState.nu < 60)
         {
            this.webWebRe.Navigate(crxData.GetString(-1636932322));
         }
         if (AppState.nj)
         {
            // With AppState.nj set, the form is cut to 45 pixels below cmdOK's bottom edge.
            this.Height = this.cmdOK.Bottom + 45;
         }
      }
      private void cmdPaste_Click(object e, System.EventArgs s)
      {
         // Closes without reading the boxes.
         this.CloseForm();
      }
      private void txt_TextChanged(object e, System.EventArgs s)
      {
         // Any edit to a key box re-enables cmdOK, undoing a disabled state set in Load.
         this.cmdOK.Enabled = true;
      }
      /// <summary>
      /// Wired only to txtFirst. Backspace passes untouched, other keys are upper-cased, and
      /// anything still outside A–Z and 0–9 becomes the null character.
      /// </summary>
      private void txt_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs s)
      {
         if (s.KeyChar == '\b')
         {
            return;
         }
         s.KeyChar = char.ToUpper(s.KeyChar);
         if ((s.KeyChar >= 'A' && s.KeyChar <= 'Z') || (s.KeyChar >= '0' && s.KeyChar <= '9'))
         {
            return;
         }
         s.KeyChar = '\0';
      }
      private void webWebRe_Navigated(object e, System.Windows.Forms.WebBrowserNavigatedEventArgs s)
      {
         string documentText = this.webWebRe.DocumentText;
         // The copy button gets its caption and is enabled only when the page text contains a
         // certain string.
         if (documentText.IndexOf(crxData.GetString(-1636932304)) > -1)
         {
            this.cmdCopyMachineCode.Text = crxData.GetString(-1636932160);
            this.cmdCopyMachineCode.Enabled = true;
         }
      }
      private void cmdCopyMachineCode_Click(object e, System.EventArgs s)
      {
         // One of two strings is passed to AppState.yx, chosen by AppState.nj.
         if (AppState.nj)
         {
            AppState.yx(crxData.GetString(-1636932142));
            return;
         }
         AppState.yx(crxData.GetString(-1636932216));
      }
      private void pictureBox2_VisibleChanged(object e, System.EventArgs s)
      {
         // Runs only when the box turns visible and the trimmed boxes total 16 characters. This
         // count is taken before the O replacement and string removal, so ValidateLicenseKey can
         // see a shorter key and reject it.
         if (this.pictureBox2.Visible && (this.txtFirst.Text.Trim() + this.txtSecond.Text.Trim() + this.txtThird.Text.Trim() + this.txtFourth.Text.Trim()).Length == 16)
         {
            this.ValidateLicenseKey();
         }
      }
      /// <summary>
      /// Handles txtSecond, txtThird and txtFourth; it only upper-cases and filters nothing.
      /// </summary>
      private void txtFirst_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs s)
      {
         s.KeyChar = char.ToUpper(s.KeyChar);
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Builds the layout. The four key boxes sit in pnlMachineCode, which sits with the buttons,
      /// labels and images inside the 385 by 211 pnlLicenseCheck, while the browser stays hidden
      /// outside that panel. pictureBox2 starts hidden so that the first Visible = true raises
      /// VisibleChanged.
      /// </summary>
      private void InitializeComponent()
      {
         this.cmdOK = new System.Windows.Forms.Button();
         this.label6 = new System.Windows.Forms.Label();
         this.lblUserName = new System.Windows.Forms.Label();
         this.lblProductName = new System.Windows.Forms.Label();
         this.lblVersion = new System.Windows.Forms.Label();
         this.lblTitle = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.txtFirst = new System.Windows.Forms.TextBox();
         this.txtSecond = new System.Windows.Forms.TextBox();
         this.txtThird = new System.Windows.Forms.TextBox();
         this.txtFourth = new System.Windows.Forms.TextBox();
         this.cmdPaste = new System.Windows.Forms.Button();
         this.lblLicenseKey = new System.Windows.Forms.Label();
         this.pnlMachineCode = new System.Windows.Forms.Panel();
         this.txt1 = new System.Windows.Forms.TextBox();
         this.txt2 = new System.Windows.Forms.TextBox();
         this.txt3 = new System.Windows.Forms.TextBox();
         this.txt4 = new System.Windows.Forms.TextBox();
         this.lblMachinecode = new System.Windows.Forms.Label();
         this.cmdCopyMachineCode = new System.Windows.Forms.Button();
         this.lbl1 = new System.Windows.Forms.Label();
         this.webWebRe = new System.Windows.Forms.WebBrowser();
         this.pnlLicenseCheck = new System.Windows.Forms.Panel();
         this.pictureBox2 = new System.Windows.Forms.PictureBox();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.pnlMachineCode.SuspendLayout();
         this.pnlLicenseCheck.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
         ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
         this.SuspendLayout();
         this.cmdOK.Location = new System.Drawing.Point(278, 181);
         this.cmdOK.Name = crxData.GetString(-1636940413);
         this.cmdOK.Size = new System.Drawing.Size(91, 27);
         this.cmdOK.TabIndex = 1;
         this.cmdOK.Text = crxData.GetString(-1636941146);
         this.cmdOK.UseVisualStyleBackColor = true;
         this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
         this.label6.AutoSize = true;
         this.label6.BackColor = System.Drawing.Color.White;
         this.label6.Location = new System.Drawing.Point(179, 85);
         this.label6.Name = crxData.GetString(-1636932186);
         this.label6.Size = new System.Drawing.Size(88, 13);
         this.label6.TabIndex = 14;
         this.label6.Text = crxData.GetString(-1636932170);
         this.lblUserName.AutoSize = true;
         this.lblUserName.BackColor = System.Drawing.Color.White;
         this.lblUserName.Location = new System.Drawing.Point(179, 68);
         this.lblUserName.Name = crxData.GetString(-1636930977);
         this.lblUserName.Size = new System.Drawing.Size(126, 13);
         this.lblUserName.TabIndex = 13;
         this.lblUserName.Text = crxData.GetString(-1636930974);
         this.lblProductName.AutoSize = true;
         this.lblProductName.BackColor = System.Drawing.Color.White;
         this.lblProductName.Location = new System.Drawing.Point(225, 41);
         this.lblProductName.Name = crxData.GetString(-1636931070);
         this.lblProductName.Size = new System.Drawing.Size(42, 13);
         this.lblProductName.TabIndex = 12;
         this.lblProductName.Text = crxData.GetString(-1636931041);
         this.lblVersion.AutoSize = true;
         this.lblVersion.BackColor = System.Drawing.Color.White;
         this.lblVersion.Location = new System.Drawing.Point(225, 24);
         this.lblVersion.Name = crxData.GetString(-1636931031);
         this.lblVersion.Size = new System.Drawing.Size(42, 13);
         this.lblVersion.TabIndex = 11;
         this.lblVersion.Text = crxData.GetString(-1636931041);
         this.lblTitle.AutoSize = true;
         this.lblTitle.BackColor = System.Drawing.Color.White;
         this.lblTitle.Location = new System.Drawing.Point(179, 41);
         this.lblTitle.Name = crxData.GetString(-1636939572);
         this.lblTitle.Size = new System.Drawing.Size(40, 13);
         this.lblTitle.TabIndex = 10;
         this.lblTitle.Text = crxData.GetString(-1636931014);
         this.label2.AutoSize = true;
         this.label2.BackColor = System.Drawing.Color.White;
         this.label2.Location = new System.Drawing.Point(177, 24);
         this.label2.Name = crxData.GetString(-1636939200);
         this.label2.Size = new System.Drawing.Size(42, 13);
         this.label2.TabIndex = 9;
         this.label2.Text = crxData.GetString(-1636931041);
         this.txtFirst.Location = new System.Drawing.Point(10, 15);
         this.txtFirst.Name = crxData.GetString(-1636931020);
         this.txtFirst.Size = new System.Drawing.Size(66, 20);
         this.txtFirst.TabIndex = 15;
         this.txtFirst.TextChanged += new System.EventHandler(this.txt_TextChanged);
         this.txtFirst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
         this.txtSecond.Location = new System.Drawing.Point(82, 15);
         this.txtSecond.Name = crxData.GetString(-1636930867);
         this.txtSecond.Size = new System.Drawing.Size(66, 20);
         this.txtSecond.TabIndex = 16;
         this.txtSecond.TextChanged += new System.EventHandler(this.txt_TextChanged);
         this.txtSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirst_KeyPress);
         this.txtThird.Location = new System.Drawing.Point(154, 15);
         this.txtThird.Name = crxData.GetString(-1636930854);
         this.txtThird.Size = new System.Drawing.Size(66, 20);
         this.txtThird.TabIndex = 17;
         this.txtThird.TextChanged += new System.EventHandler(this.txt_TextChanged);
         this.txtThird.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirst_KeyPress);
         this.txtFourth.Location = new System.Drawing.Point(226, 15);
         this.txtFourth.Name = crxData.GetString(-1636930861);
         this.txtFourth.Size = new System.Drawing.Size(66, 20);
         this.txtFourth.TabIndex = 18;
         this.txtFourth.TextChanged += new System.EventHandler(this.txt_TextChanged);
         this.txtFourth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirst_KeyPress);
         this.cmdPaste.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
         this.cmdPaste.Location = new System.Drawing.Point(181, 181);
         this.cmdPaste.Name = crxData.GetString(-1636930840);
         this.cmdPaste.Size = new System.Drawing.Size(91, 27);
         this.cmdPaste.TabIndex = 19;
         this.cmdPaste.Text = crxData.GetString(-1636930817);
         this.cmdPaste.UseVisualStyleBackColor = true;
         this.cmdPaste.Click += new System.EventHandler(this.cmdPaste_Click);
         this.lblLicenseKey.AutoSize = true;
         this.lblLicenseKey.Location = new System.Drawing.Point(7, 0);
         this.lblLicenseKey.Name = crxData.GetString(-1636937822);
         this.lblLicenseKey.Size = new System.Drawing.Size(132, 13);
         this.lblLicenseKey.TabIndex = 20;
         this.lblLicenseKey.Text = crxData.GetString(-1636930931);
         this.pnlMachineCode.Controls.Add(this.txt1);
         this.pnlMachineCode.Controls.Add(this.txt2);
         this.pnlMachineCode.Controls.Add(this.txt3);
         this.pnlMachineCode.Controls.Add(this.txt4);
         this.pnlMachineCode.Controls.Add(this.lblMachinecode);
         this.pnlMachineCode.Controls.Add(this.lblLicenseKey);
         this.pnlMachineCode.Controls.Add(this.txtFirst);
         this.pnlMachineCode.Controls.Add(this.txtSecond);
         this.pnlMachineCode.Controls.Add(this.txtFourth);
         this.pnlMachineCode.Controls.Add(this.txtThird);
         this.pnlMachineCode.Location = new System.Drawing.Point(42, 134);
         this.pnlMachineCode.Name = crxData.GetString(-1636930910);
         this.pnlMachineCode.Size = new System.Drawing.Size(305, 41);
         this.pnlMachineCode.TabIndex = 21;
         this.txt1.Location = new System.Drawing.Point(201, 60);
         this.txt1.Name = crxData.GetString(-1636930742);
         this.txt1.Size = new System.Drawing.Size(58, 20);
         this.txt1.TabIndex = 25;
         this.txt2.Location = new System.Drawing.Point(138, 60);
         this.txt2.Name = crxData.GetString(-1636930747);
         this.txt2.Size = new System.Drawing.Size(58, 20);
         this.txt2.TabIndex = 24;
         this.txt3.Location = new System.Drawing.Point(74, 60);
         this.txt3.Name = crxData.GetString(-1636930732);
         this.txt3.Size = new System.Drawing.Size(58, 20);
         this.txt3.TabIndex = 23;
         this.txt4.Location = new System.Drawing.Point(10, 60);
         this.txt4.Name = crxData.GetString(-1636930713);
         this.txt4.Size = new System.Drawing.Size(58, 20);
         this.txt4.TabIndex = 22;
         this.lblMachinecode.AutoSize = true;
         this.lblMachinecode.Location = new System.Drawing.Point(7, 46);
         this.lblMachinecode.Name = crxData.GetString(-1636937854);
         this.lblMachinecode.Size = new System.Drawing.Size(284, 13);
         this.lblMachinecode.TabIndex = 21;
         this.lblMachinecode.Text = crxData.GetString(-1636930698);
         this.cmdCopyMachineCode.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
         this.cmdCopyMachineCode.Location = new System.Drawing.Point(13, 181);
         this.cmdCopyMachineCode.Name = crxData.GetString(-1636930761);
         this.cmdCopyMachineCode.Size = new System.Drawing.Size(91, 27);
         this.cmdCopyMachineCode.TabIndex = 22;
         this.cmdCopyMachineCode.Text = crxData.GetString(-1636932160);
         this.cmdCopyMachineCode.UseVisualStyleBackColor = true;
         this.cmdCopyMachineCode.Click += new System.EventHandler(this.cmdCopyMachineCode_Click);
         this.lbl1.AutoSize = true;
         this.lbl1.BackColor = System.Drawing.Color.White;
         this.lbl1.Font = new System.Drawing.Font(crxData.GetString(-1636941043), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
         this.lbl1.ForeColor = System.Drawing.Color.Red;
         this.lbl1.Location = new System.Drawing.Point(177, 110);
         this.lbl1.Name = crxData.GetString(-1636930617);
         this.lbl1.Size = new System.Drawing.Size(158, 16);
         this.lbl1.TabIndex = 23;
         this.lbl1.Text = crxData.GetString(-1636930582);
         this.webWebRe.Location = new System.Drawing.Point(708, 12);
         this.webWebRe.MinimumSize = new System.Drawing.Size(20, 20);
         this.webWebRe.Name = crxData.GetString(-1636930571);
         this.webWebRe.Size = new System.Drawing.Size(43, 38);
         this.webWebRe.TabIndex = 24;
         this.webWebRe.Visible = false;
         this.webWebRe.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webWebRe_Navigated);
         this.pnlLicenseCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.pnlLicenseCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pnlLicenseCheck.Controls.Add(this.cmdCopyMachineCode);
         this.pnlLicenseCheck.Controls.Add(this.cmdPaste);
         this.pnlLicenseCheck.Controls.Add(this.pictureBox2);
         this.pnlLicenseCheck.Controls.Add(this.cmdOK);
         this.pnlLicenseCheck.Controls.Add(this.label2);
         this.pnlLicenseCheck.Controls.Add(this.lbl1);
         this.pnlLicenseCheck.Controls.Add(this.lblTitle);
         this.pnlLicenseCheck.Controls.Add(this.lblVersion);
         this.pnlLicenseCheck.Controls.Add(this.pnlMachineCode);
         this.pnlLicenseCheck.Controls.Add(this.lblProductName);
         this.pnlLicenseCheck.Controls.Add(this.label6);
         this.pnlLicenseCheck.Controls.Add(this.lblUserName);
         this.pnlLicenseCheck.Controls.Add(this.pictureBox1);
         this.pnlLicenseCheck.Location = new System.Drawing.Point(1, 1);
         this.pnlLicenseCheck.Name = crxData.GetString(-1636936879);
         this.pnlLicenseCheck.Size = new System.Drawing.Size(385, 211);
         this.pnlLicenseCheck.TabIndex = 26;
         this.pictureBox2.Image = ImageResources.jb();
         this.pictureBox2.Location = new System.Drawing.Point(331, 12);
         this.pictureBox2.Name = crxData.GetString(-1636941264);
         this.pictureBox2.Size = new System.Drawing.Size(38, 38);
         this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.pictureBox2.TabIndex = 25;
         this.pictureBox2.TabStop = false;
         this.pictureBox2.Visible = false;
         this.pictureBox2.VisibleChanged += new System.EventHandler(this.pictureBox2_VisibleChanged);
         this.pictureBox1.BackColor = System.Drawing.Color.White;
         this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.pictureBox1.Image = ImageResources.iv();
         this.pictureBox1.Location = new System.Drawing.Point(3, 3);
         this.pictureBox1.Name = crxData.GetString(-1636941072);
         this.pictureBox1.Size = new System.Drawing.Size(376, 131);
         this.pictureBox1.TabIndex = 0;
         this.pictureBox1.TabStop = false;
         this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         base.ClientSize = new System.Drawing.Size(386, 209);
         base.ControlBox = false;
         base.Controls.Add(this.pnlLicenseCheck);
         base.Controls.Add(this.webWebRe);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
         base.MaximizeBox = false;
         base.MinimizeBox = false;
         base.Name = crxData.GetString(-1636930685);
         base.ShowInTaskbar = false;
         base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = crxData.GetString(-1636930670);
         base.Load += new System.EventHandler(this.frmAbout_Load);
         this.pnlMachineCode.ResumeLayout(false);
         this.pnlMachineCode.PerformLayout();
         this.pnlLicenseCheck.ResumeLayout(false);
         this.pnlLicenseCheck.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
         ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
         this.ResumeLayout(false);
      }
   }
}
