/*
 * Checks the trial licence dialog that opens at start: the days left derived from a FirstStart
 * date written into the settings, which buttons the dialog offers, and what an expired trial or a
 * key typed into its four boxes does. Each test writes fresh settings with one machine, starts the
 * main window under an Answer that clicks away message boxes, and closes the form at the end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using easyDnc5;
using Xunit;

public class LicenceTests
{
    /// <summary>
    /// Writes a settings file with the first start shifted by firstStartDays from today, an empty
    /// Key and one machine, so each test begins from the same known state.
    /// </summary>
    private static MainForm start(int firstStartDays)
    {
        Ui.Clean();
        Ui.WriteSettings("FirstStart=" + Ui.Today(firstStartDays), "Key=", "Machine=Product 1|machine1.ini");
        return Ui.Start();
    }

    /// <summary>
    /// Single throws if the licence dialog is not among the MDI children, or is there twice.
    /// </summary>
    private static frmAbout dialog(MainForm form)
    {
        return form.MdiChildren.OfType<frmAbout>().Single();
    }

    /// <summary>The trial counts 30 days from the first start; one dated after today leaves none.</summary>
    [Theory]
    [InlineData(0, 30)]
    [InlineData(-20, 10)]
    [InlineData(-31, -1)]
    [InlineData(5, 0)]
    public void TheDialogOpensAtStartWithTheTrialDaysLeft(int firstStartDays, int daysLeft)
    {
        using (Answer answer = new Answer())
        {
            MainForm form = start(firstStartDays);
            Assert.Equal(daysLeft, AppState.nu);
            frmAbout about = dialog(form);
            Assert.False(Ui.Get<Button>(about, "cmdOK").Enabled);
            // cmdPaste shows, and the message quotes the count, only while at least one day is
            // left; for -31 (expected -1) and a future first start (expected 0), neither holds.
            Assert.Equal(daysLeft >= 1, Ui.Get<Button>(about, "cmdPaste").Visible);
            Assert.Equal(daysLeft >= 1, answer.Texts.Single().Contains(crxData.GetString(0) + daysLeft + crxData.GetString(0)));
            form.Close();
        }
    }

    [Fact]
    public void AnExpiredTrialRefusesToAddOrOpenMachines()
    {
        using (new Answer())
        {
            MainForm form = start(-31);
            Ui.Click(form, "addItemButton");
            Assert.Single(AppState.machines);
            Ui.ClickRow(0);
            Assert.False(Ui.Get<Panel>(form, "actionPanel").Visible);
            form.Close();
        }
    }

    [Fact]
    public void ATyped16CharacterKeyIsRefusedAndNotStored()
    {
        using (Answer answer = new Answer())
        {
            MainForm form = start(0);
            frmAbout about = dialog(form);
            // Four boxes of "AB12" make the 16-character key. After cmdOK, the single message is
            // the refusal, the dialog stays open, and Key= is still empty in the file.
            foreach (string box in new[] { "txtFirst", "txtSecond", "txtThird", "txtFourth" })
            {
                Ui.Get<TextBox>(about, box).Text = "AB12";
            }
            // Drops the start-up message, so the count afterwards covers only the OK click.
            answer.Texts.Clear();
            Ui.Click(about, "cmdOK");
            Assert.Single(answer.Texts);
            Assert.False(about.IsDisposed);
            Assert.Equal(string.Empty, AppState.nt);
            Assert.Contains("Key=", File.ReadAllLines(Ui.SettingsFile));
            form.Close();
        }
    }

    [Fact]
    public void AnEmptyEntryClosesTheDialogAndTheUnderscoreButtonOpensItAgain()
    {
        using (new Answer())
        {
            MainForm form = start(0);
            frmAbout about = dialog(form);
            TextBox first = Ui.Get<TextBox>(about, "txtFirst");
            // Typing and then clearing raises TextChanged on the box and leaves every box empty
            // before OK.
            first.Text = "A";
            first.Text = string.Empty;
            Ui.Click(about, "cmdOK");
            Assert.True(about.IsDisposed);
            Ui.Click(form, "aboutButton");
            Assert.False(dialog(form).IsDisposed);
            form.Close();
        }
    }
}
