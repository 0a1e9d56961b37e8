/*
 * Each test writes a settings file that lists one machine, machine1.ini, with the settings given,
 * then starts the main window. It opens the machine's window from a toolbar button and checks what
 * the Machine object recorded, what the views show, or the row's colour. Machine.Pty is used as
 * the serial port name, and Machine.Command drives the other end. Answer wraps each test, with the
 * file that the test expects to use.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using easyDnc5;
using Xunit;

public class ItemWindowTests
{
    /// <summary>
    /// The expected traffic in the tests is built around this three-line program.
    /// </summary>
    private const string program = "O1000\r\nG0 X1 Y2\r\nM30\r\n";
    private static readonly string programFile = Path.Combine(Ui.Dir, "program.nc");

    private static MainForm start(params string[] machine)
    {
        // The default edition for tests that do not open a remote window.
        return start("Edition=0", machine);
    }

    private static MainForm start(string edition, string[] machine)
    {
        Ui.Clean();
        Ui.WriteSettings("FirstStart=" + Ui.Today(0), edition, "Machine=Product 1|machine1.ini");
        Ui.WriteMachine(0, machine);
        return Ui.Start();
    }

    /// <summary>Start: the send view loads a program and sends it over the serial line.</summary>
    private static string send(Machine machine, params string[] settings)
    {
        return send(machine, () => { }, settings);
    }

    private static string send(Machine machine, System.Action started, params string[] settings)
    {
        File.WriteAllText(programFile, program);
        // A non-zero baud rate makes the window open a serial port, here the machine's Pty.
        MainForm form = start(new[] { "PortName=" + machine.Pty, "BaudRate=4800" }.Concat(settings).ToArray());
        ItemWindow window = Ui.OpenWindow(form, "startButton");
        ctlSend view = Ui.View<ctlSend>(window);
        // Sending starts only after the program text has loaded into the view.
        Ui.Until(() => Ui.Get<RichTextBox>(view, "txtCnc").Text != string.Empty);
        Ui.Click(view, "cmdSend");
        // Runs after Send is clicked but before the wait for busy to clear. The XON test uses it
        // to act while sending is held.
        started();
        Ui.Until(() => !AppState.machines[0].busy);
        // Allows a further 300 ms after busy clears, before the window is closed.
        Ui.Pump(300);
        Ui.Click(view, "cmdClose");
        Assert.False(window.Visible);
        form.Close();
        return machine.Received;
    }

    [Fact]
    public void StartSendsTheProgramWithLeaderAndTrailer()
    {
        using (new Answer("OK", programFile))
        using (Machine machine = new Machine())
        {
            // Leader and Trailer default to -1, so the program is framed as "%\r\n" before it and
            // "%\r\n" after it.
            Assert.Equal("%\r\n" + program + "%\r\n", send(machine));
        }
    }

    [Fact]
    public void PickingTheLoadedFileFromThePathListLoadsItAgain()
    {
        // The brackets test a file name that holds characters outside the plain name set.
        string file = Path.Combine(Ui.Dir, "program[2].nc");
        File.WriteAllText(file, program);
        using (new Answer("OK", file))
        {
            // The port path does not exist, so the line fails to open. Only the loading of the
            // file is checked.
            MainForm form = start("PortName=" + Path.Combine(Ui.Dir, "none"), "BaudRate=4800");
            ctlSend view = Ui.View<ctlSend>(Ui.OpenWindow(form, "startButton"));
            RichTextBox text = Ui.Get<RichTextBox>(view, "txtCnc");
            Ui.Until(() => text.Text != string.Empty);
            string loaded = text.Text;
            text.Text = string.Empty;
            // The handler is called directly by name rather than through the combo box.
            Ui.Call(view, "cmbFPath_SelectionChangeCommitted", null, System.EventArgs.Empty);
            Assert.Equal(loaded, text.Text);
            form.Close();
        }
    }

    [Fact]
    public void At9600TheLeaderIsPaddedWithNulsAndTheTrailerEndsInOne()
    {
        using (new Answer("OK", programFile))
        using (Machine machine = new Machine())
        {
            // At 9600 baud the leader is 19 NUL characters then "%\r\n", and the trailer is
            // "%\r\n" plus one NUL. The machine's Leader setting reads 0 afterwards.
            Assert.Equal(new string('\0', 19) + "%\r\n" + program + "%\r\n\0", send(machine, "BaudRate=9600"));
            Assert.Equal(0, AppState.machines[0].getLeader());
        }
    }

    [Fact]
    public void LeaderAndTrailerCodesAreSentAsCharacters()
    {
        using (new Answer("OK", programFile))
        using (Machine machine = new Machine())
        {
            Assert.Equal("\u0012" + program + "\u0014", send(machine, "Leader=18", "Trailer=20"));
        }
    }

    [Fact]
    public void WithXonWaitTheSendingStartsAtTheMachinesXon()
    {
        using (new Answer("OK", programFile))
        using (Machine machine = new Machine())
        {
            string received = send(machine, () =>
            {
                // XonXoff=3 selects "Wait for XON", so nothing arrives during these 500 ms until
                // the machine sends XON.
                Ui.Pump(500);
                Assert.Equal(string.Empty, machine.Received);
                machine.Command("xon");
            }, "XonXoff=3");
            Assert.Equal("%\r\n" + program + "%\r\n", received);
        }
    }

    [Fact]
    public void StopShowsTheProgramTheMachineSendsAndSavesItAfterTheQuietTime()
    {
        string file = Path.Combine(Ui.Dir, "machine.nc");
        string saved = Path.Combine(Ui.Dir, "saved.nc");
        // The machine's file starts with DC1 and ends with DC3 and has a NUL after the G. The
        // saved file is expected to equal the program, so all three are left out.
        File.WriteAllText(file, "\u0011" + program.Replace("G0", "G\00") + "\u0013");
        File.Delete(saved);
        using (new Answer("OK", saved))
        using (Machine machine = new Machine())
        {
            MainForm form = start("PortName=" + machine.Pty, "BaudRate=4800", "RxTimeout=1");
            ItemWindow window = Ui.OpenWindow(form, "stopButton");
            // PaleGreen shows that the window holds the machine's line.
            Assert.Equal(System.Drawing.Color.PaleGreen, AppState.machines[0].BackColor);
            ctlReceive view = Ui.View<ctlReceive>(window);
            machine.Command("send " + file);
            Timer quiet = Ui.Get<Timer>(view, "timrRxTimeout");
            // The timer switching on and then off again marks the one-second quiet time after the
            // data.
            Ui.Until(() => quiet.Enabled);
            Ui.Until(() => !quiet.Enabled);
            Ui.Click(view, "btnSaveFile");
            // Line ends are normalised, so only the content is compared.
            Assert.Equal(program.Replace("\r\n", "\n"), File.ReadAllText(saved).Replace("\r\n", "\n"));
            form.Close();
            // Closing the main window closes the machine's window, whose FormClosed handler sets
            // the row back to white.
            Assert.Equal(System.Drawing.Color.White, AppState.machines[0].BackColor);
        }
    }

    /// <summary>The edition with Edition=1 opens a Product B machine's remote window a second after the start.</summary>
    private static ItemWindow remote(Machine machine, out MainForm form, string autoStop = "AutoStop=0")
    {
        // Countdown=1 and Kind=Product B with Edition=1 set up the automatic remote window.
        // FileDir is where requested programs are looked for.
        form = start("Edition=1", new[] { "PortName=" + machine.Pty, "BaudRate=4800", "RxTimeout=1", "FileDir=" + Ui.Dir, "Countdown=1", "Kind=Product B", autoStop });
        MainForm main = form;
        // No button is clicked: the test waits for the window to appear by itself.
        Ui.Until(() => main.MdiChildren.OfType<ItemWindow>().Any(window => window.Visible));
        return main.MdiChildren.OfType<ItemWindow>().Single(window => window.Visible);
    }

    [Fact]
    public void TerminateServesTheProgramTheMachineRequests()
    {
        File.WriteAllText(Path.Combine(Ui.Dir, "O1000.nc"), program);
        using (new Answer())
        using (Machine machine = new Machine())
        {
            MainForm form;
            // AutoStop=1 puts the automatic stop one second after the trailer.
            ItemWindow window = remote(machine, out form, "AutoStop=1");
            machine.Command("request O1000");
            // Allows up to 15000 ms for the request to be served and sent.
            Ui.Until(() => machine.Received.EndsWith("%\r\n") && !AppState.machines[0].busy, 15000);
            Assert.Equal("%\r\n" + program + "%\r\n", machine.Received);
            // The automatic stop is due a second after the trailer, when the send view is gone.
            Ui.Pump(1500);
            // The window is still open after the automatic stop is due.
            Assert.True(window.Visible);
            form.Close();
        }
    }

    [Fact]
    public void RemoteModeTakesTheNameAfterTheKeyAndSetsAsideTextWithoutIt()
    {
        string file = Path.Combine(Ui.Dir, "machine.nc");
        using (new Answer())
        using (Machine machine = new Machine())
        {
            MainForm form;
            ItemWindow window = remote(machine, out form);
            RichTextBox text = Ui.Get<RichTextBox>(Ui.View<ctlReceive>(window), "rtbReceiveData");
            File.WriteAllText(file, program);
            machine.Command("send " + file);
            Ui.Until(() => text.Text != string.Empty);
            // The received text is shown and then cleared. The title then holds a part of it that
            // the log also holds.
            Ui.Until(() => text.Text == string.Empty);
            Assert.Contains(window.Text.Substring(window.Text.IndexOf(" - ") + 3), window.getLogText());
            // "LOAD" is the default RemoRequestKey. The expected name joins "A" with "o-12 x" in
            // upper case, without the parentheses and the space: "AO-12X".
            File.WriteAllText(file, "LOAD A\r\n(o-12 x)\r\n");
            machine.Command("send " + file);
            Ui.Until(() => window.Controls.OfType<ctlSend>().Any());
            Assert.StartsWith("[AO-12X] ", Ui.Get<ComboBox>(Ui.View<ctlSend>(window), "cmbFPath").Text);
            form.Close();
        }
    }

    [Fact]
    public void ItemMenuEditsTheSettingsThatTheNextWindowUses()
    {
        using (new Answer())
        {
            MainForm form = start("PortName=" + Path.Combine(Ui.Dir, "none"), "BaudRate=4800");
            Ui.ClickRow(0);
            Ui.Click(form, "itemMenuButton");
            // This menu item opens the machine's window in settings mode, holding an iniEditor.
            Ui.Get<ToolStripMenuItem>(form, "openProductMenuItem").PerformClick();
            Ui.Pump(200);
            Form window = form.MdiChildren.OfType<ItemWindow>().Single(child => child.Visible);
            AppState.iniEditor editor = Ui.View<AppState.iniEditor>(window);
            TextBox text = Ui.Get<TextBox>(editor, "txtIni");
            text.Text = text.Text.Replace("BaudRate=4800", "BaudRate=19200");
            Ui.Click(editor, "btnSave");
            window = Ui.OpenWindow(form, "stopButton");
            // The next window rereads the file, so it shows the baud rate saved through the
            // editor.
            Assert.Contains("19200", Ui.Get<Label>(Ui.View<ctlReceive>(window), "lblCommInfo").Text);
            form.Close();
        }
    }
}
