/*
 * A machine's settings file is shown as raw text in a box, and Save writes the text back
 * unchanged. openIniFile puts the same editor into a separate window of its own that does not
 * block. ItemPanel rereads the file on every get, so saved changes apply to the next line that is
 * opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace easyDnc5
{
    public static partial class AppState
    {
        /// <summary>A plain editor for a settings file: its text as it stands, and Save writes it back.</summary>
        public class iniEditor : UserControl
        {
            private string path;
            private TextBox txtIni = new TextBox();
            private Button btnSave = new Button();

            public iniEditor(string path)
            {
                this.path = path;
                txtIni.Multiline = true;
                txtIni.ScrollBars = ScrollBars.Both;
                txtIni.WordWrap = false;
                txtIni.Dock = DockStyle.Fill;
                // A missing file starts as an empty box, and Save then creates the file.
                txtIni.Text = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
                btnSave.Text = "Save";
                btnSave.Dock = DockStyle.Bottom;
                btnSave.Click += new EventHandler(btnSave_Click);
                Controls.Add(txtIni);
                Controls.Add(btnSave);
            }

            private void btnSave_Click(object sender, EventArgs e)
            {
                // The text is written verbatim without any check, so malformed lines reach
                // ItemPanel.get as they stand.
                File.WriteAllText(path, txtIni.Text);
            }

            public static void openIniFile(string path)
            {
                Form editorForm = new Form();
                editorForm.Text = path;
                editorForm.Size = new Size(400, 450);
                iniEditor editor = new iniEditor(path);
                editor.Dock = DockStyle.Fill;
                editorForm.Controls.Add(editor);
                // Show, not ShowDialog: the window has no owner, and the call returns at once.
                editorForm.Show();
            }
        }
    }
}
