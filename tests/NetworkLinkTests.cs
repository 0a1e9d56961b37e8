/*
 * Sends and receives a small CNC program between the machine window and a Machine process
 * listening on a local TCP port, and checks the error shown when nothing listens. The machine's
 * settings file sets a zero baud rate with a server address and port. An Answer both clicks
 * message boxes and fills the file dialog with the program file.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using easyDnc5;
using Xunit;

public class NetworkLinkTests
{
    private const string program = "O2000\r\nG1 X5\r\nM30\r\n";

    /// <summary>
    /// Port 0 lets the system pick a free port, and the listener is stopped at once so the Machine,
    /// or nobody, can take it.
    /// </summary>
    private static int freePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Baud rate 0: the machine is reached at ServerIp:ServerPort; DataBits paces the send.</summary>
    private static MainForm start(int port)
    {
        Ui.Clean();
        Ui.WriteSettings("FirstStart=" + Ui.Today(0), "Machine=Product 1|machine1.ini");
        Ui.WriteMachine(0, "BaudRate=0", "ServerIp=127.0.0.1", "ServerPort=" + port, "DataBits=9600", "RxTimeout=1");
        return Ui.Start();
    }

    [Fact]
    public void SendsAndReceivesAProgramOverTheNetwork()
    {
        string file = Path.Combine(Ui.Dir, "network.nc");
        File.WriteAllText(file, program);
        int port = freePort();
        using (new Answer("OK", file))
        using (Machine machine = new Machine(port))
        {
            MainForm form = start(port);
            ItemWindow window = Ui.OpenWindow(form, "startButton");
            ctlSend send = Ui.View<ctlSend>(window);
            Ui.Until(() => Ui.Get<RichTextBox>(send, "txtCnc").Text != string.Empty);
            Ui.Click(send, "cmdSend");
            Ui.Until(() => !AppState.machines[0].busy);
            Ui.Until(() => machine.Received.EndsWith("%\r\n"));
            // The program as sent arrives framed by a "%" line before and after it.
            Assert.Equal("%\r\n" + program + "%\r\n", machine.Received);
            window.Close();
            window = Ui.OpenWindow(form, "stopButton");
            RichTextBox text = Ui.Get<RichTextBox>(Ui.View<ctlReceive>(window), "rtbReceiveData");
            machine.Command("send " + file);
            // Line endings are normalized to \n on both sides before comparing, so the check holds
            // whichever form the text box keeps.
            Ui.Until(() => text.Text.Replace("\r\n", "\n") == program.Replace("\r\n", "\n"));
            form.Close();
        }
    }

    [Fact]
    public void WithNothingListeningTheSendViewLogsAndShowsCannotConnect()
    {
        string file = Path.Combine(Ui.Dir, "network.nc");
        File.WriteAllText(file, program);
        using (Answer answer = new Answer("OK", file))
        {
            MainForm form = start(freePort());
            ItemWindow window = Ui.OpenWindow(form, "startButton");
            ctlSend send = Ui.View<ctlSend>(window);
            Ui.Until(() => Ui.Get<RichTextBox>(send, "txtCnc").Text != string.Empty);
            Ui.Click(send, "cmdSend");
            // With no condition to wait for, a fixed 300 ms pump gives the connection failure time
            // to show its message and log line.
            Ui.Pump(300);
            Assert.Contains(answer.Texts, text => text.Contains("Cannot connect"));
            Assert.Contains("Cannot connect", window.getLogText());
            form.Close();
        }
    }
}
