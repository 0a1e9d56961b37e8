/*
 * A machine row reads every setting through get, which starts from the built-in default and takes
 * the last non-blank "key=" line in the machine's file. Nothing is cached, so a change saved to
 * the file counts at the next read. set rewrites one line in place, or appends it when the key is
 * absent. A click on the row or on its caption goes to the main window's item menu. setState
 * colours the row while a window holds the machine's line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace easyDnc5
{
    /// <summary>
    /// One machine: its 80 px row in the side list, and its settings, read from its own
    /// key=value file each time they are asked for, so edits count at the next use.
    /// </summary>
    public class ItemPanel : UserControl
    {
        /// <summary>
        /// get falls back on these values. saveMachines writes them as the starting file of a
        /// machine that has none yet. LineEnd holds the four characters \r\n as text, not control
        /// codes. A BaudRate that reads as 0 makes ItemWindow use the network link instead of a
        /// serial port.
        /// </summary>
        internal static readonly string[] defaults =
        {
            "PortName=COM1",
            "BaudRate=9600",
            "DataBits=8",
            "Parity=None",
            "StopBits=One",
            "FlowControl=None",
            "XonXoff=0",
            "ServerIp=",
            "ServerPort=0",
            "FileDir=",
            "FileExtension=nc",
            "LineEnd=\\r\\n",
            "LineDelay=0",
            "Leader=-1",
            "Trailer=-1",
            "RxTimeout=3",
            "RemoRequestKey=LOAD",
            "ProgramKey=O",
            "KeepProgramKey=",
            "ExtendedNameChars=",
            "LastFile=",
            "Countdown=10",
            "CountdownSkip=0",
            "InitOption=",
            "RepeatOption=",
            "NulOption=",
            "AutoStop=0",
            "Kind=Product A"
        };

        /// <summary>
        /// Cleared when the machine's window closes. The tests wait for it to fall to false to know
        /// that a send has ended.
        /// </summary>
        public bool busy;
        /// <summary>
        /// Stays null until saveMachines gives the machine a file; until then get returns only
        /// defaults.
        /// </summary>
        internal string cfgPath;
        /// <summary>
        /// Passed to the main window's StartItem once this machine's line opens.
        /// </summary>
        private int index;
        private Label lblCaption = new Label();

        public ItemPanel()
        {
            Height = 80;
            BackColor = Color.White;
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // The label fills the whole row, so most clicks land on it rather than on the panel.
            // Both handlers are needed for every click to reach the menu.
            lblCaption.MouseClick += new MouseEventHandler(item_MouseClick);
            MouseClick += new MouseEventHandler(item_MouseClick);
            Controls.Add(lblCaption);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                // The width follows the parent only when the row is added; a later resize of the
                // parent does not change it.
                Width = Parent.ClientSize.Width;
            }
        }

        private void item_MouseClick(object sender, MouseEventArgs e)
        {
            AppState.mainForm.ShowItemMenu(this, e);
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public int getIndex()
        {
            return index;
        }

        public void setCaption(string caption)
        {
            // Text is also the window title, and it is the caption that save writes in the
            // Machine= line, so it has to match the label.
            Text = caption;
            lblCaption.Text = caption;
        }

        /// <summary>1 while the machine's window holds its line, 0 once that window closes.</summary>
        public void setState(int state)
        {
            BackColor = state == 1 ? Color.PaleGreen : Color.White;
        }

        public string getCfgPath()
        {
            return cfgPath;
        }

        /// <summary>The value under the key in the settings file, or its default where it is missing or blank.</summary>
        private string get(string key)
        {
            // The match includes the "=", so "ProgramKey=" does not match "KeepProgramKey=0". A
            // key found in neither list gives "".
            string value = string.Empty;
            foreach (string line in defaults)
            {
                if (line.StartsWith(key + "="))
                {
                    value = line.Substring(key.Length + 1);
                }
            }
            if (cfgPath != null && File.Exists(cfgPath))
            {
                foreach (string line in File.ReadAllLines(cfgPath))
                {
                    // Blank values are skipped, so "FileExtension=" leaves the default "nc" in
                    // place. A setting with a non-blank default cannot be cleared through the
                    // file. Lines are matched untrimmed, so " BaudRate=..." with a leading space
                    // is ignored.
                    if (line.StartsWith(key + "=") && line.Substring(key.Length + 1).Trim() != string.Empty)
                    {
                        value = line.Substring(key.Length + 1).Trim();
                    }
                }
            }
            return value;
        }

        private void set(string key, string value)
        {
            string[] lines = File.Exists(cfgPath) ? File.ReadAllLines(cfgPath) : new string[0];
            // Only the first matching line is replaced. Because get reads the last non-blank
            // match, a later duplicate of the key still wins on the next read.
            int found = Array.FindIndex(lines, line => line.StartsWith(key + "="));
            if (found < 0)
            {
                Array.Resize(ref lines, lines.Length + 1);
                found = lines.Length - 1;
            }
            lines[found] = key + "=" + value;
            File.WriteAllLines(cfgPath, lines);
        }

        public string getPortName() { return get("PortName"); }
        /// <summary>
        /// AppState.ob turns unparsable text into 0. For example, "BaudRate=fast" reads as 0, and
        /// the window then opens a TCP link instead of a serial port.
        /// </summary>
        public int getBaudRate() { return AppState.ob(get("BaudRate")); }
        public int getDataBits() { return AppState.ob(get("DataBits")); }
        public string getParity() { return get("Parity"); }
        public string getStopBits() { return get("StopBits"); }
        public string getFlowControl() { return get("FlowControl"); }
        public int getXonXoffIndex() { return AppState.ob(get("XonXoff")); }
        public string ServerIp { get { return get("ServerIp"); } }
        public int ServerPort { get { return AppState.ob(get("ServerPort")); } }
        public string getFileDir() { return get("FileDir"); }
        public string FileExtension { get { return get("FileExtension"); } }
        public string getLineEndMode() { return get("LineEnd"); }
        public int RxTimeout { get { return AppState.ob(get("RxTimeout")); } }
        public string RemoRequestKey { get { return get("RemoRequestKey"); } }
        public string ProgramKey { get { return get("ProgramKey"); } }
        public string KeepProgramKey { get { return get("KeepProgramKey"); } }
        public string ExtendedNameChars { get { return get("ExtendedNameChars"); } }

        /// <summary>Delay after each line, in ms.</summary>
        public int getLineDelay() { return AppState.ob(get("LineDelay")); }
        /// <summary>Leader character code; -1 sends "%" and the line end.</summary>
        public int getLeader() { return AppState.ob(get("Leader")); }
        /// <summary>Trailer character code; -1 sends "%" and the line end.</summary>
        public int getTrailer() { return AppState.ob(get("Trailer")); }
        public void setLeader(int leader) { set("Leader", leader.ToString()); }
        public void setTrailer(int trailer) { set("Trailer", trailer.ToString()); }
        public string LastFile { get { return get("LastFile"); } }
        /// <summary>The countdown before an automatic send starts is Countdown - CountdownSkip seconds.</summary>
        public int Countdown { get { return AppState.ob(get("Countdown")); } }
        /// <summary>
        /// Countdown and CountdownSkip are read as separate whole numbers. A value that does not
        /// parse counts as 0.
        /// </summary>
        public int CountdownSkip { get { return AppState.ob(get("CountdownSkip")); } }
        public string InitOption { get { return get("InitOption"); } }
        public string getRepeatOption() { return get("RepeatOption"); }
        public string getNulOption() { return get("NulOption"); }
        /// <summary>Its first character is the seconds to an automatic stop after the trailer.</summary>
        public string AutoStop { get { return get("AutoStop"); } }
        public string Kind { get { return get("Kind"); } }
    }
}
