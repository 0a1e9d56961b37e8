/*
 * Drives the main window through its first start, adding and removing machines, restoring its
 * size, scrolling the machine list and arranging machine windows. Each test cleans or writes the
 * settings file itself and starts the form under an Answer that dismisses message boxes. It then
 * checks both the on-screen list in AppState.machines and what was saved, often by closing the
 * form and starting it again.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using easyDnc5;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void FirstStartListsProduct1AndOpensTheLicenceDialog()
    {
        // Deleting every settings file before the start makes it a first start. That creates
        // Product 1 with its own machine file and shows the licence dialog and a message about the
        // 30-day trial.
        Ui.Clean();
        using (Answer answer = new Answer())
        {
            MainForm form = Ui.Start();
            Assert.Equal(new[] { "Product 1" }, AppState.machines.Select(item => item.Text));
            Assert.Contains(form.MdiChildren, child => child is frmAbout);
            Assert.Contains(answer.Texts, text => text.Contains("30"));
            Assert.True(File.Exists(AppState.machines[0].getCfgPath()));
            form.Close();
        }
    }

    [Fact]
    public void AddButtonAddsProduct2AndARestartListsBoth()
    {
        Ui.Clean();
        using (new Answer())
        {
            MainForm form = Ui.Start();
            Ui.Click(form, "addItemButton");
            // Closing saves the list, and the second Start reloads it from the file, so both rows
            // coming back shows the add was stored.
            form.Close();
            form = Ui.Start();
            Assert.Equal(new[] { "Product 1", "Product 2" }, AppState.machines.Select(item => item.Text));
            Assert.NotEqual(AppState.machines[0].getCfgPath(), AppState.machines[1].getCfgPath());
            form.Close();
        }
    }

    [Fact]
    public void RemoveProductAnsweredYesDropsItAndSavesTheList()
    {
        Ui.Clean();
        // "Yes" answers the removal question; Answer falls back to a box's first button only if no
        // button carries that text.
        using (new Answer("Yes"))
        {
            MainForm form = Ui.Start();
            Ui.Click(form, "addItemButton");
            Ui.ClickRow(0);
            Ui.Get<ToolStripMenuItem>(form, "removeProductMenuItem").PerformClick();
            Assert.Equal(new[] { "Product 2" }, AppState.machines.Select(item => item.Text));
            // After Product 1 goes, Product 2 moves up to row 0 and getIndex reports the new
            // position.
            Assert.Equal(0, AppState.machines[0].getIndex());
            Assert.Single(File.ReadAllLines(Ui.SettingsFile), line => line.StartsWith("Machine="));
            form.Close();
        }
    }

    [Fact]
    public void WindowComesBackAtTheSizeItWasClosedWith()
    {
        Ui.Clean();
        Ui.WriteSettings("Width=800", "Height=500", "Key=", "FirstStart=" + Ui.Today(0), "Machine=Product 1|machine1.ini");
        using (new Answer())
        {
            MainForm form = Ui.Start();
            Assert.Equal(new Size(800, 500), form.Size);
            form.Size = new Size(900, 600);
            // OnResizeEnd is invoked by reflection because setting Size in code does not raise it;
            // the restart then shows that 900 by 600 was kept.
            Ui.Call(form, "OnResizeEnd", System.EventArgs.Empty);
            form.Close();
            form = Ui.Start();
            Assert.Equal(new Size(900, 600), form.Size);
            form.Close();
        }
    }

    [Fact]
    public void ListScrollsWithTheArrowsWhenRowsPassTheBottom()
    {
        Ui.Clean();
        // Six machines, Product 1 to Product 6 in machine1.ini to machine6.ini, give more rows
        // than fit, so the down arrow appears.
        Ui.WriteSettings(new[] { "FirstStart=" + Ui.Today(0) }.Concat(Enumerable.Range(1, 6).Select(i => "Machine=Product " + i + "|machine" + i + ".ini")).ToArray());
        using (new Answer())
        {
            MainForm form = Ui.Start();
            Panel items = Ui.Get<Panel>(form, "itemsPanel");
            Assert.True(Ui.Get<Button>(form, "scrollDownButton").Visible);
            Ui.Click(form, "scrollDownButton");
            Assert.True(items.Top < 0);
            Assert.True(Ui.Get<Button>(form, "scrollUpButton").Visible);
            Ui.Click(form, "scrollUpButton");
            // Scrolling down moves the items panel up to a negative Top, and one step back up
            // returns it to exactly 0.
            Assert.Equal(0, items.Top);
            form.Close();
        }
    }

    [Fact]
    public void ToolsTileAndCloseAllArrangeTheMachineWindows()
    {
        Ui.Clean();
        Ui.WriteSettings("FirstStart=" + Ui.Today(0), "Machine=Product 1|machine1.ini", "Machine=Product 2|machine2.ini");
        using (new Answer())
        {
            MainForm form = Ui.Start();
            for (int index = 0; index < 2; index++)
            {
                Ui.ClickRow(index);
                Ui.Click(form, "itemMenuButton");
                Ui.Get<ToolStripMenuItem>(form, "openProductMenuItem").PerformClick();
                // Pumping lets each opened window appear before the next row is clicked.
                Ui.Pump(200);
            }
            // Only visible item windows count; the close-all check likewise asserts that no MDI
            // child is visible, rather than that none remain.
            Form[] windows = form.MdiChildren.OfType<ItemWindow>().Where(child => child.Visible).ToArray();
            Assert.Equal(2, windows.Length);
            Ui.Click(form, "settingsButton");
            Ui.Click(form, "tileVerticalButton");
            Assert.Equal(windows[0].Top, windows[1].Top);
            Assert.NotEqual(windows[0].Left, windows[1].Left);
            Ui.Click(form, "settingsButton");
            Ui.Click(form, "cascadeButton");
            Assert.NotEqual(windows[0].Top, windows[1].Top);
            Ui.Click(form, "settingsButton");
            Ui.Click(form, "closeAllButton");
            Assert.DoesNotContain(form.MdiChildren, child => child.Visible);
            form.Close();
        }
    }
}
