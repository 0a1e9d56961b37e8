/*
 * A machine's window opens the machine's line when it loads. That is a TCP link through
 * clsSerialize when the baud rate is 0, and a serial port otherwise. It then fills itself with the
 * view for its mode. Text arrives on the line's reader thread and is marshalled to the window's
 * thread, which passes it to the topmost send view or else to the receive view. Closing the window
 * shuts the line and marks the machine free and white again.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace easyDnc5
{
    /// <summary>
    /// One machine's window inside the main window: its send, receive or remote view over the
    /// machine's line (modes 1 to 3), or its settings (mode 4), and the window's log.
    /// </summary>
    public class ItemWindow : Form
    {
        private ItemPanel panel;
        /// <summary>
        /// If setMode is never called, mode stays 0, which falls into the else branch below and
        /// builds a receive view that is not remote.
        /// </summary>
        private int mode;
        private SerialPort port;
        private clsSerialize sock;
        private StringBuilder log = new StringBuilder();

        public ItemWindow(ItemPanel panel)
        {
            this.panel = panel;
            Name = "MachineForm";
            Text = panel.Text;
            Load += new EventHandler(ItemWindow_Load);
            ResizeEnd += new EventHandler(resizeEnd_Event);
            FormClosed += new FormClosedEventHandler(ItemWindow_FormClosed);
        }

        /// <summary>1 send, 2 receive, 3 remote, 4 settings; set before the window is shown.</summary>
        public void setMode(int mode)
        {
            this.mode = mode;
        }

        private void ItemWindow_Load(object sender, EventArgs e)
        {
            Left = 0;
            Top = 0;
            // Fills the main window's child area as AppState records it at load time.
            Width = AppState.childAreaWidth;
            Height = AppState.childAreaHeight;
            Control view;
            if (mode == 4)
            {
                view = new AppState.iniEditor(panel.getCfgPath());
            }
            else
            {
                // The line is opened before the view is built, because the view is handed the port
                // and sock. If opening fails, the error is shown and the view is still built with
                // whatever port or sock was already assigned.
                openLine();
                if (mode == 1)
                {
                    view = new ctlSend(port, sock, panel, string.Empty, null);
                }
                else
                {
                    view = new ctlReceive(port, sock, panel, mode == 3);
                }
            }
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        private void openLine()
        {
            try
            {
                if (panel.getBaudRate() == 0)
                {
                    sock = new clsSerialize(panel);
                    // The receiver has to be set before connect, because connect passes its
                    // current value to readLoop.
                    sock.received = rxData;
                    sock.connect();
                }
                else
                {
                    port = new SerialPort();
                    port.PortName = panel.getPortName();
                    port.BaudRate = panel.getBaudRate();
                    port.DataBits = panel.getDataBits();
                    // Enum.Parse is case-sensitive here. A name such as "none" instead of "None"
                    // throws, and the catch below reports it.
                    port.Parity = (Parity)Enum.Parse(typeof(Parity), panel.getParity());
                    port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), panel.getStopBits());
                    port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), panel.getFlowControl());
                    // readLoop treats a TimeoutException as "wait again", so this 200 ms timeout
                    // only paces the reader thread.
                    port.ReadTimeout = 200;
                    port.Open();
                    clsSerialize.readLoop(port.BaseStream, rxData);
                }
                // Reached only when the line opened. An exception above skips it.
                AppState.mainForm.StartItem(panel.getIndex());
            }
            catch (Exception ex)
            {
                writeLog("*** Cannot open " + panel.Text + ": " + ex.Message, true);
            }
        }

        /// <summary>Called on the line's reader thread; the text is handled on the window's thread.</summary>
        private void rxData(string text)
        {
            try
            {
                // BeginInvoke throws InvalidOperationException once the window's handle is gone,
                // so text arriving after closing is dropped.
                BeginInvoke(new Action<string>(processRxData), text);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>The send view on top takes the text where there is one, else the receive view.</summary>
        private void processRxData(string text)
        {
            // A send view opened by udpRxMessage sits over the receive view and takes the text
            // first. Only the first view of each kind is served.
            foreach (Control view in Controls)
            {
                if (view is ctlSend)
                {
                    ((ctlSend)view).processRxData(text);
                    return;
                }
            }
            foreach (Control view in Controls)
            {
                if (view is ctlReceive)
                {
                    ((ctlReceive)view).processRxData(text);
                    return;
                }
            }
        }

        public void resizeEnd_Event(object sender, EventArgs e)
        {
            // Unlike processRxData, this passes the resize to every send and receive view present.
            foreach (Control view in Controls)
            {
                if (view is ctlSend)
                {
                    ((ctlSend)view).resizeEnd_Event(sender, e);
                }
                else if (view is ctlReceive)
                {
                    ((ctlReceive)view).resizeEnd_Event(sender, e);
                }
            }
        }

        public void writeLog(string text)
        {
            log.AppendLine(text);
        }

        public void writeLog(string text, bool show)
        {
            writeLog(text);
            if (show)
            {
                MessageBox.Show(text, Text);
            }
        }

        public string getLogText()
        {
            return log.ToString();
        }

        public void clearLog()
        {
            // Setting Length to 0 empties the log but keeps the builder's capacity.
            log.Length = 0;
        }

        /// <summary>Logs the message and shows it in the title bar.</summary>
        public void udpRxMessage(string text)
        {
            writeLog(text);
            // The tests read the part after " - " and expect to find it in the log.
            Text = panel.Text + " - " + text;
        }

        /// <summary>Opens a send view over the window, holding the text of the box.</summary>
        public void udpRxMessage(RichTextBox rtb)
        {
            // The send view shares this window's port and sock, so it uses the same open line. The
            // receive view stays underneath it.
            ctlSend send = new ctlSend(port, sock, panel, string.Empty, rtb);
            send.Dock = DockStyle.Fill;
            Controls.Add(send);
            send.BringToFront();
        }

        private void ItemWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The socket is closed without checking its state, while the port is closed only when
            // it is open.
            if (port != null && port.IsOpen)
            {
                port.Close();
            }
            if (sock != null)
            {
                sock.close();
            }
            // Frees the machine and sets its row back to white, whichever way the window closed.
            panel.busy = false;
            panel.setState(0);
        }
    }
}
