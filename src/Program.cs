/*
 * Turns on visual styles and loads the settings before the main window is built and run.
 */
using System;
using System.Windows.Forms;
using easyDnc5;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        Application.EnableVisualStyles();
        AppState.load();
        Application.Run(new MainForm());
    }
}
