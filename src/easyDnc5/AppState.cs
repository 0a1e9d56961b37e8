using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace easyDnc5
{
    /// <summary>
    /// The program's state: the main window, the machines, the window size, the licence key and
    /// the trial, kept in a key=value settings file beside the program.
    /// </summary>
    public static partial class AppState
    {
        public static MainForm mainForm;
        public static List<ItemPanel> machines = new List<ItemPanel>();
        public static int windowWidth;
        public static int windowHeight;
        public static bool nj;
        public static string nt = string.Empty;
        public static int nv;
        public static int nu;
        public static string nl = string.Empty;
        public static string nr = string.Empty;
        public static int childAreaWidth;
        public static int childAreaHeight;
        public static bool normalDpi = true;
        public static bool boNetRun = false;
        public static string requestNameChars = "0123456789.-_/\\:";
        public static string[] XonXoffItem = { "No XON/XOFF", "XON/XOFF", "XON/XOFF on receive", "Wait for XON" };

        private const int trialDays = 30;
        private static DateTime firstStart;

        /// <summary>The program's folder: its settings files lie beside it.</summary>
        private static string folder()
        {
            return Path.GetDirectoryName(typeof(AppState).Assembly.Location);
        }

        private static string settingsPath()
        {
            return Path.Combine(folder(), "easyDnc5.ini");
        }

        /// <summary>
        /// Loads the settings file: at the start, for the main window's size and edition, and again
        /// from the main window's Load. The first start's date is stored at once, and nu is the
        /// number of trial days left since then; a first start dated after today leaves none.
        /// </summary>
        public static void load()
        {
            if (mainForm != null)
            {
                nl = mainForm.Text;
                nr = mainForm.Text;
            }
            windowWidth = 744;
            windowHeight = 454;
            nj = false;
            nt = string.Empty;
            nv = 0;
            firstStart = DateTime.MinValue;
            machines.Clear();
            if (File.Exists(settingsPath()))
            {
                foreach (string line in File.ReadAllLines(settingsPath()))
                {
                    int split = line.IndexOf('=');
                    if (split < 0)
                    {
                        continue;
                    }
                    string value = line.Substring(split + 1).Trim();
                    switch (line.Substring(0, split).Trim())
                    {
                        case "Width":
                            windowWidth = ob(value);
                            break;
                        case "Height":
                            windowHeight = ob(value);
                            break;
                        case "Edition":
                            nj = value == "1";
                            break;
                        case "Key":
                            nt = value;
                            break;
                        case "Activations":
                            nv = ob(value);
                            break;
                        case "FirstStart":
                            DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstStart);
                            break;
                        case "Machine":
                            int file = value.LastIndexOf('|');
                            ItemPanel item = new ItemPanel();
                            item.setCaption(value.Substring(0, Math.Max(file, 0)));
                            item.cfgPath = Path.Combine(folder(), value.Substring(file + 1));
                            machines.Add(item);
                            break;
                    }
                }
            }
            if (firstStart == DateTime.MinValue)
            {
                firstStart = DateTime.Today;
                save();
            }
            int days = (DateTime.Today - firstStart).Days;
            nu = days < 0 ? 0 : trialDays - days;
        }

        /// <summary>Saves the machine list; a new entry first gets its own settings file with defaults.</summary>
        public static void saveMachines()
        {
            foreach (ItemPanel item in machines)
            {
                if (item.cfgPath == null)
                {
                    item.cfgPath = newCfgPath();
                    File.WriteAllLines(item.cfgPath, ItemPanel.defaults);
                }
            }
            save();
        }

        public static void saveOnExit()
        {
            saveMachines();
        }

        private static string newCfgPath()
        {
            for (int i = 1; ; i++)
            {
                string path = Path.Combine(folder(), "machine" + i + ".ini");
                if (!File.Exists(path) && !machines.Exists(item => item.cfgPath == path))
                {
                    return path;
                }
            }
        }

        private static void save()
        {
            List<string> lines = new List<string>();
            lines.Add("Width=" + windowWidth);
            lines.Add("Height=" + windowHeight);
            lines.Add("Edition=" + (nj ? "1" : "0"));
            lines.Add("Key=" + nt);
            lines.Add("Activations=" + nv);
            lines.Add("FirstStart=" + firstStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            foreach (ItemPanel item in machines)
            {
                string file = item.cfgPath;
                if (Path.GetDirectoryName(file) == folder())
                {
                    file = Path.GetFileName(file);
                }
                lines.Add("Machine=" + item.Text + "|" + file);
            }
            File.WriteAllLines(settingsPath(), lines);
        }

        // The maker's key scheme is not known: oc, od and yy are stand-ins that accept no key.
        // They return "", which no 2-character check part and no 16-character key equals.
        public static string oc(string text)
        {
            return string.Empty;
        }

        public static string od(string text)
        {
            return string.Empty;
        }

        public static string yy()
        {
            return string.Empty;
        }

        public static void zb(string key)
        {
            nt = key;
            save();
        }

        public static void yw(string key)
        {
            zb(key);
        }

        public static void yx(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch
            {
            }
        }

        /// <summary>Waits the given milliseconds while the window keeps handling its events.</summary>
        public static void wait(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        public static Version version()
        {
            return typeof(AppState).Assembly.GetName().Version;
        }

        public static int ob(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        public static void setWaitCursor(bool busy)
        {
            Cursor.Current = busy ? Cursors.WaitCursor : Cursors.Default;
        }
    }
}
