/*
 * Test helpers that start MainForm against settings files in the assembly folder and work its
 * controls by reflection on private fields and methods. They pump the message loop after each
 * action so handlers and timers run. Answer runs beside them on a Windows Forms timer, whose ticks
 * fire only while messages are pumped, so modal message boxes and file dialogs opened during a
 * click are answered from inside their own loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using easyDnc5;
using Xunit;

/// <summary>Starts the program's main window as Program.Main does, and works its controls.</summary>
internal static class Ui
{
    /// <summary>
    /// Settings files live beside the assembly that holds AppState.
    /// </summary>
    public static string Dir { get { return Path.GetDirectoryName(typeof(AppState).Assembly.Location); } }

    public static string SettingsFile { get { return Path.Combine(Dir, "easyDnc5.ini"); } }

    /// <summary>Removes the settings files, so that the next start is a first start.</summary>
    public static void Clean()
    {
        foreach (string file in Directory.GetFiles(Dir, "machine*.ini").Concat(new[] { SettingsFile }))
        {
            File.Delete(file);
        }
    }

    public static MainForm Start()
    {
        // Clears the main form left by an earlier Start in the same process, then loads settings
        // before the new form is built and shown.
        AppState.mainForm = null;
        AppState.load();
        MainForm form = new MainForm();
        form.Show();
        Pump(300);
        return form;
    }

    public static void Pump(int ms)
    {
        AppState.wait(ms);
    }

    /// <summary>
    /// Polls every 20 ms for up to ms milliseconds, 10000 by default, then checks done once more,
    /// so a test that never gets there fails with "timed out".
    /// </summary>
    public static void Until(Func<bool> done, int ms = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end)
        {
            Pump(20);
        }
        Assert.True(done(), "timed out");
    }

    public static T Get<T>(object owner, string field)
    {
        Type type = owner.GetType();
        // GetField with NonPublic does not find private fields declared on a base class, so the
        // walk goes up the chain; a name found nowhere leaves type null and throws a
        // NullReferenceException.
        while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
        {
            type = type.BaseType;
        }
        return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static void Click(object owner, string button)
    {
        Get<Button>(owner, button).PerformClick();
        Pump(100);
    }

    public static void Call(object owner, string method, params object[] args)
    {
        owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        Pump(100);
    }

    /// <summary>A click on the machine's row, which opens its action panel.</summary>
    public static void ClickRow(int index)
    {
        // A single left click at 5,5 inside the row, sent through the row's OnMouseClick.
        Call(AppState.machines[index], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
    }

    public static void WriteSettings(params string[] lines)
    {
        File.WriteAllLines(SettingsFile, lines);
    }

    /// <summary>Settings of the machine in row index, written to its file machineN.ini.</summary>
    public static void WriteMachine(int index, params string[] lines)
    {
        // Row index 0 writes machine1.ini, the file that the settings line Machine=Product 1
        // names.
        File.WriteAllLines(Path.Combine(Dir, "machine" + (index + 1) + ".ini"), lines);
    }

    public static ItemWindow OpenWindow(MainForm form, string button)
    {
        ClickRow(0);
        Click(form, button);
        // Single throws unless exactly one item window is visible after the click.
        return form.MdiChildren.OfType<ItemWindow>().Single(window => window.Visible);
    }

    public static T View<T>(Form window) where T : Control
    {
        return window.Controls.OfType<T>().First();
    }

    public static string Today(int days)
    {
        // Today(-20) gives the date twenty days ago as yyyy-MM-dd.
        return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
    }
}

/// <summary>
/// Answers every message box shown while it lives with the named button where it has one, and
/// keeps their texts; a file dialog is answered with the file given.
/// </summary>
internal sealed class Answer : IDisposable
{
    private readonly Timer timer = new Timer();
    public readonly List<string> Texts = new List<string>();

    public Answer(string button = "OK", string file = null)
    {
        timer.Interval = 100;
        timer.Tick += (sender, e) =>
        {
            // ToList takes a snapshot, since clicking a button closes the box and changes
            // OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                if (box.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    Texts.Add(Ui.Get<string>(box, "msgbox_text"));
                    // Button texts are compared with "&" removed, and when none matches, the first
                    // button is clicked.
                    Button[] buttons = box.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == button) ?? buttons[0]).PerformClick();
                }
                else if (box.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && file != null)
                {
                    // The dialog form holds its file dialog in owner; typing the path and clicking
                    // its open or save button answers it.
                    object dialog = Ui.Get<object>(box, "owner");
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                }
            }
        };
        timer.Start();
    }

    public void Dispose()
    {
        // Disposing stops the timer, so boxes shown later stay open.
        timer.Dispose();
    }
}
