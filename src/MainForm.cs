/*
 * Runs the main MDI window: a left sidebar lists the entries of AppState.machines as ItemPanel
 * controls, and each entry opens its own ItemWindow as an MDI child. The entries are stacked in
 * itemsPanel, which sits inside the clipping itemsViewport, and the arrow buttons scroll the list
 * by moving itemsPanel.Top. When ShowItemMenu gets an entry as sender, it highlights that entry
 * and pops up actionPanel. Its Start, Stop and Terminate buttons and the context menu reopen the
 * selected entry's window in modes 1, 2, 3 or 4. selectedIndex and the index-aligned itemWindows
 * list are shared by all handlers, and Load must run first because it loads AppState and builds
 * both lists. Closing the form closes every child and then saves through AppState.saveOnExit().
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using easyDnc5;
using System.Drawing;

public sealed class MainForm : Form
{
    private ToolTip toolTip;
    private Button scrollDownButton;
    private Button scrollUpButton;
    private Panel itemsPanel;
    private Button addItemButton;
    private Panel actionPanel;
    private Button closeActionButton;
    private Button terminateButton;
    private Button stopButton;
    private Button startButton;
    private Splitter sideSplitter;
    /// <summary>
    /// Clips itemsPanel; scrolling changes itemsPanel.Top inside it, so a negative Top hides rows
    /// above the visible area.
    /// </summary>
    private Panel itemsViewport;
    private Button settingsButton;
    private Panel settingsPanel;
    private Button closeAllButton;
    private Button tileHorizontalButton;
    private Button tileVerticalButton;
    private Button cascadeButton;
    private Button aboutButton;
    private PictureBox logoPictureBox;
    /// <summary>
    /// Flat cover buttons that start over the action buttons; RevealButton shrinks a cover away and
    /// then grows the real button in its place.
    /// </summary>
    private Button terminateCover;
    private Button itemMenuButton;
    private Button startCover;
    private Button stopCover;
    /// <summary>
    /// 500 ms interval, but in this class it is never enabled; ShowItemMenu calls its Tick handler
    /// directly.
    /// </summary>
    private Timer animationTimer;
    private ContextMenuStrip itemContextMenu;
    private ToolStripMenuItem openProductMenuItem;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem removeProductMenuItem;
    /// <summary>
    /// 1000 ms one-shot, enabled only by Load when AppState.nj is set.
    /// </summary>
    private Timer autoStartTimer;
    private IContainer components = null;
    private Panel backgroundPanel;
    /// <summary>
    /// InitializeComponent sets a logo image and a title first, and the constructor then replaces
    /// both according to AppState.nj.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();
        if (AppState.nj)
        {
            logoPictureBox.Image = ImageResources.jo();
            Text = @"MelreLor v5.0.34";
        }
        else
        {
            logoPictureBox.Image = ImageResources.iv();
            Text = @"EasyDNC v5.0.34";
        }
    }
    /// <summary>
    /// Index of the highlighted entry, set by HighlightItem and read by the action and menu
    /// handlers; autoStartTimer_Tick borrows it as a loop variable and restores it.
    /// </summary>
    private int selectedIndex = 0;
    /// <summary>
    /// Kept index-aligned with AppState.machines: entry i owns itemWindows[i]. Every add and remove
    /// changes both lists at the same index, and LayoutItems then renumbers the entries.
    /// </summary>
    private List<ItemWindow> itemWindows = new List<ItemWindow>();
    public void SetAboutEnabled(bool enabled)
    {
        aboutButton.Enabled = enabled;
    }
    /// <summary>
    /// Only closes the window; the object stays in itemWindows until OpenItemWindow replaces it.
    /// index must be a valid entry index.
    /// </summary>
    public void CloseChild(int index)
    {
        itemWindows[index].Close();
    }
    /// <summary>
    /// The viewport normally starts 132 px below the splitter top, under the logo. When the up
    /// button shows, the logo hides and the viewport moves up by 65 px. The shift is 49 px once
    /// Load has cleared AppState.normalDpi for a DpiX above 100. A visible down button takes its own
    /// height off the bottom. A 415 px splitter at 0 gives top 132 and height 283, or 67 and 348
    /// with the larger shift.
    /// </summary>
    private void UpdateScrollButtons()
    {
        int top = sideSplitter.Top + 132;
        int height = sideSplitter.Height - 132;
        // A negative Top means rows are scrolled off above the viewport.
        if (itemsPanel.Top < 0)
        {
            scrollUpButton.Visible = true;
            logoPictureBox.Visible = false;
        }
        else
        {
            scrollUpButton.Visible = false;
            logoPictureBox.Visible = true;
        }
        // Bottom is past the viewport height when rows are hidden below.
        if (itemsPanel.Bottom > itemsViewport.Height)
        {
            scrollDownButton.Visible = true;
        }
        else
        {
            scrollDownButton.Visible = false;
        }
        // Re-enables the buttons that the scroll handlers disable while they animate.
        scrollDownButton.Enabled = true;
        scrollUpButton.Enabled = true;
        if (scrollUpButton.Visible)
        {
            if (AppState.normalDpi)
            {
                top -= 65;
                height += 65;
            }
            else
            {
                top -= 49;
                height += 49;
            }
        }
        if (scrollDownButton.Visible)
        {
            height -= scrollDownButton.Height;
        }
        itemsViewport.Top = top;
        itemsViewport.Height = height;
    }
    /// <summary>
    /// Moves the list down 3 px per step for about a whole number of rows: a 283 px viewport gives
    /// 240, so 80 steps. Top is clamped at 0, and DoEvents repaints between steps while both
    /// buttons stay disabled.
    /// </summary>
    private void scrollUpButton_Click(object sender, EventArgs e)
    {
        scrollDownButton.Enabled = false;
        scrollUpButton.Enabled = false;
        int distance = itemsViewport.Height / 80 * 80;
        for (int step = 1; step < distance; step += 3)
        {
            itemsPanel.Top = itemsPanel.Top + 3;
            if (itemsPanel.Top > 0)
            {
                itemsPanel.Top = 0;
                break;
            }
            Application.DoEvents();
        }
        UpdateScrollButtons();
    }
    /// <summary>
    /// Moves the list up 3 px per step over the same distance and stops once its bottom rises above
    /// itemsViewport.Bottom minus 160. At that point it is pinned exactly to that line.
    /// </summary>
    private void scrollDownButton_Click(object sender, EventArgs e)
    {
        scrollDownButton.Enabled = false;
        scrollUpButton.Enabled = false;
        int distance = itemsViewport.Height / 80 * 80;
        for (int step = 1; step < distance; step += 3)
        {
            itemsPanel.Top = itemsPanel.Top - 3;
            if (itemsPanel.Bottom < itemsViewport.Bottom - 160)
            {
                itemsPanel.Top = itemsViewport.Bottom - itemsPanel.Height - 160;
                break;
            }
            Application.DoEvents();
        }
        UpdateScrollButtons();
    }
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Restores the size saved by MainForm_ResizeEnd.
        Width = AppState.windowWidth;
        Height = AppState.windowHeight;
        // Fills the area to the right of the splitter with a 2 px margin.
        backgroundPanel.Left = sideSplitter.Right + 2;
        backgroundPanel.Width = ClientSize.Width - backgroundPanel.Left - 2;
        backgroundPanel.Height = ClientSize.Height - 4;
        // Each cover takes its button's bounds and sits on top of it, so RevealButton has
        // something to shrink.
        startCover.Location = startButton.Location;
        startCover.Size = startButton.Size;
        startCover.BringToFront();
        stopCover.Location = stopButton.Location;
        stopCover.Size = stopButton.Size;
        stopCover.BringToFront();
        terminateCover.Location = terminateButton.Location;
        terminateCover.Size = terminateButton.Size;
        terminateCover.BringToFront();
        using (System.Drawing.Graphics graphics = CreateGraphics())
        {
            // Clearing AppState.normalDpi here, before LayoutItems runs, makes UpdateScrollButtons
            // use the 49 px logo shift.
            if ((int)graphics.DpiX > 100)
            {
                AppState.normalDpi = false;
            }
        }

        AppState.mainForm = this;
        AppState.load();

        int index;
        // Each loaded entry gets its sidebar control and a hidden ItemWindow at the same index,
        // which keeps itemWindows aligned with AppState.machines.
        for (index = 0; index < AppState.machines.Count; index++)
        {
            itemsPanel.Controls.Add(AppState.machines[index]);
            itemWindows.Add(new ItemWindow(AppState.machines[index]));
        }
        LayoutItems();
        if (AppState.nu < 14 || AppState.nt.Length < 5)
        {
            aboutButton_Click(null, null);
        }
        // When AppState.nj is not set, the settings panel is cut to 61 px
        // (tileVerticalButton.Top). That leaves only cascadeButton (3 to 55) visible.
        if (AppState.nj)
        {
            autoStartTimer.Enabled = true;
        }
        else
        {
            settingsPanel.Height = tileVerticalButton.Top;
            settingsButton.Text = @"Tools";
        }
        // An empty list gets a first entry, unless addItemButton_Click returns early because
        // AppState.nu is below 1.
        if (AppState.machines.Count < 1)
        {
            addItemButton_Click(null, null);
        }
        // After centering, a form larger than the screen is pushed back so its top-left corner
        // stays visible.
        CenterToScreen();
        if (Left < 0)
        {
            Left = 0;
        }
        if (Top < 0)
        {
            Top = 0;
        }
    }
    /// <summary>
    /// Stacks the entries in 80 px rows and passes each its position through setIndex(index). The
    /// extra 32 px holds the add button, which is anchored to the panel's bottom. Three entries
    /// give a 272 px panel with the button below the last row.
    /// </summary>
    private void LayoutItems()
    {
        int index;
        for (index = 0; index < AppState.machines.Count; index++)
        {
            AppState.machines[index].Top = index * 80;
            AppState.machines[index].setIndex(index);
        }
        itemsPanel.Height = index * 80 + 32;
        addItemButton.Visible = true;
        UpdateScrollButtons();
    }
    /// <summary>
    /// Records the child area size, then closes and disposes the old window and builds a fresh one,
    /// so every open starts from a new ItemWindow in the given mode. Modes used here: 1 Start, 2
    /// Stop, 3 Terminate, 4 context menu.
    /// </summary>
    private void OpenItemWindow(int index, int mode)
    {
        AppState.childAreaWidth = ClientSize.Width - sideSplitter.Width - 5;
        AppState.childAreaHeight = ClientSize.Height - 5;
        itemWindows[index].Close();
        itemWindows[index].Dispose();
        itemWindows[index] = new ItemWindow(AppState.machines[index]);
        itemWindows[index].setMode(mode);
        itemWindows[index].MdiParent = this;
        itemWindows[index].Show();
        itemWindows[index].BringToFront();
        backgroundPanel.Visible = false;
    }
    public void ShowItemMenu(object sender, MouseEventArgs e)
    {
        bool showMenu = true;
        int index = ((ItemPanel)(sender)).getIndex();
        // Clicking the already selected entry while its panel is open only closes the panel.
        if (index == selectedIndex && actionPanel.Visible)
        {
            actionPanel.Visible = false;
            return;
        }
        settingsPanel.Visible = false;
        actionPanel.Visible = false;
        if (AppState.nu < 1)
        {
            return;
        }
        // With AppState.nj set, only this entry's busy flag blocks the menu. Otherwise any busy
        // entry blocks it.
        if (AppState.nj)
        {
            if (AppState.machines[index].busy)
            {
                showMenu = false;
            }
        }
        else
        {
            foreach (ItemPanel item in AppState.machines)
            {
                if (item.busy)
                {
                    showMenu = false;
                }
            }
        }
        // The background panel shows behind an entry whose window is closed, but only when
        // AppState.nj is not set.
        if (itemWindows[index].Visible)
        {
            backgroundPanel.Visible = false;
        }
        else
        {
            if (!AppState.nj)
            {
                backgroundPanel.Visible = true;
            }
        }
        // Clicking a different entry whose window is open activates that window instead of showing
        // the menu.
        if (itemWindows[index].Visible && index != selectedIndex)
        {
            itemWindows[index].Activate();
            backgroundPanel.Visible = false;
            showMenu = false;
        }
        HighlightItem(index);
        if (showMenu)
        {
            Point cursor = PointToClient(MousePosition);
            // The panel opens beside the sidebar, 45 px above the cursor.
            actionPanel.Left = 80;
            actionPanel.Top = cursor.Y - 45;
            // Terminate is offered only when AppState.nj is set and the entry's Kind is not "Product
            // A". Its cover is placed again here so it animates each time.
            if (AppState.machines[index].Kind == @"Product A" || !AppState.nj)
            {
                actionPanel.Height = stopButton.Bottom + 3;
                terminateButton.Visible = false;
            }
            else
            {
                terminateButton.Visible = true;
                actionPanel.Height = terminateButton.Bottom + 3;
                terminateCover.Location = terminateButton.Location;
                terminateCover.Size = terminateButton.Size;
                terminateCover.Visible = true;
                terminateCover.BringToFront();
            }
            // If the panel would extend below the down button, it flips upward to end 45 px under
            // the cursor. For example, cursor Y 350 and height 188 give top 207; the top is then
            // kept at 1 or more.
            if (actionPanel.Bottom > scrollDownButton.Bottom)
            {
                actionPanel.Top = cursor.Y - actionPanel.Height + 45;
            }
            if (actionPanel.Top < 1)
            {
                actionPanel.Top = 1;
            }
            actionPanel.Visible = true;
            actionPanel.BringToFront();
            closeActionButton.Focus();
            // The viewport is disabled while the reveal animation runs and re-enabled afterwards.
            itemsViewport.Enabled = false;
            animationTimer_Tick(null, null);
            itemsViewport.Enabled = true;
        }
    }
    /// <summary>
    /// Clears every entry's border before marking one, so exactly one entry shows Fixed3D. index
    /// must be in range.
    /// </summary>
    public void HighlightItem(int index)
    {
        int current;
        for (current = 0; current < AppState.machines.Count; current++)
        {
            AppState.machines[current].BorderStyle = BorderStyle.None;
        }
        AppState.machines[index].BorderStyle = BorderStyle.Fixed3D;
        AppState.machines[index].BringToFront();
        selectedIndex = index;
    }
    public void StartItem(int index)
    {
        AppState.machines[index].setState(1);
    }
    public void HandleItemVisibilityChanged(object sender, EventArgs e)
    {
        int index = ((ItemPanel)(sender)).getIndex();
        if (itemWindows[index].Visible)
        {
        }
    }
    /// <summary>
    /// Appends an entry captioned with its 1-based position, so the third becomes "Product 3". It
    /// adds it to both lists at the same index and saves. The add button stays hidden until
    /// LayoutItems shows it again.
    /// </summary>
    private void addItemButton_Click(object sender, EventArgs e)
    {
        if (AppState.nu < 1)
        {
            return;
        }
        addItemButton.Visible = false;
        int index = AppState.machines.Count;
        AppState.machines.Add(new ItemPanel());
        AppState.machines[index].setIndex(index);
        AppState.machines[index].setCaption("Product " + (index + 1));
        itemsPanel.Controls.Add(AppState.machines[index]);
        itemWindows.Add(new ItemWindow(AppState.machines[index]));
        LayoutItems();
        AppState.saveMachines();
    }
    /// <summary>
    /// The size is stored only in the Normal state, so a maximized or minimized size is never saved
    /// for the next Load.
    /// </summary>
    private void MainForm_ResizeEnd(object sender, EventArgs e)
    {
        UpdateScrollButtons();
        RefreshChildLayouts();
        if (WindowState == System.Windows.Forms.FormWindowState.Normal)
        {
            AppState.windowHeight = Height;
            AppState.windowWidth = Width;
        }
    }
    private void startButton_Click(object sender, EventArgs e)
    {
        actionPanel.Visible = false;
        OpenItemWindow(selectedIndex, 1);
    }
    private void closeActionButton_Click(object sender, EventArgs e)
    {
        actionPanel.Visible = false;
    }
    private void stopButton_Click(object sender, EventArgs e)
    {
        actionPanel.Visible = false;
        OpenItemWindow(selectedIndex, 2);
    }
    /// <summary>
    /// Losing focus hides the panel; ShowItemMenu focuses closeActionButton so that this event can
    /// fire.
    /// </summary>
    private void actionPanel_Leave(object sender, EventArgs e)
    {
        actionPanel.Visible = false;
    }
    /// <summary>
    /// The three layout buttons also tell each entry window to redo its own layout after the MDI
    /// arrangement.
    /// </summary>
    private void cascadeButton_Click(object sender, EventArgs e)
    {
        LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        RefreshChildLayouts();
        settingsPanel.Visible = false;
    }
    private void tileVerticalButton_Click(object sender, EventArgs e)
    {
        LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        RefreshChildLayouts();
        settingsPanel.Visible = false;
    }
    private void tileHorizontalButton_Click(object sender, EventArgs e)
    {
        LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        RefreshChildLayouts();
        settingsPanel.Visible = false;
    }
    /// <summary>
    /// Closes every MDI child. An exception while closing skips hiding the settings panel, but the
    /// background panel is hidden either way.
    /// </summary>
    private void closeAllButton_Click(object sender, EventArgs e)
    {
        try
        {
            foreach (Form child in MdiChildren)
            {
                child.Close();
            }
            settingsPanel.Visible = false;
        }
        catch
        {
        }
        backgroundPanel.Visible = false;
    }
    /// <summary>
    /// Only children whose Name is "MachineForm" get resizeEnd_Event; the about window is skipped.
    /// </summary>
    private void RefreshChildLayouts()
    {
        foreach (Form child in MdiChildren)
        {
            if (child.Name == @"MachineForm")
            {
                ((ItemWindow)child).resizeEnd_Event(null, null);
            }
        }
    }
    private void settingsButton_Click(object sender, EventArgs e)
    {
        settingsPanel.Visible = true;
        settingsPanel.BringToFront();
        // Focusing a button inside the panel lets its Leave event hide it once focus moves
        // elsewhere.
        cascadeButton.Focus();
    }
    private void MainForm_Click(object sender, EventArgs e)
    {
        settingsPanel.Visible = false;
        actionPanel.Visible = false;
    }
    private void settingsPanel_Leave(object sender, EventArgs e)
    {
        settingsPanel.Visible = false;
    }
    private void terminateButton_Click(object sender, EventArgs e)
    {
        actionPanel.Visible = false;
        OpenItemWindow(selectedIndex, 3);
    }
    /// <summary>
    /// Keeps a single about child: an existing one is brought to the front instead of opening a
    /// second.
    /// </summary>
    private void aboutButton_Click(object sender, EventArgs e)
    {
        backgroundPanel.Visible = false;
        AppState.childAreaWidth = ClientSize.Width - sideSplitter.Width - 5;
        AppState.childAreaHeight = ClientSize.Height - 5;
        foreach (Form child in MdiChildren)
        {
            if (child.GetType() == typeof(frmAbout))
            {
                child.BringToFront();
                return;
            }
        }
        frmAbout about = new frmAbout();
        about.MsgText = string.Empty;
        about.MdiParent = this;
        about.Show();
    }
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Children are closed and pending messages processed before AppState.saveOnExit() runs.
        closeAllButton_Click(null, null);
        Application.DoEvents();
        AppState.saveOnExit();
    }
    /// <summary>
    /// Picks the cover by the button's Name, defaulting to startCover, and does nothing once that
    /// cover is hidden. In this class only terminateCover is made visible again, in ShowItemMenu.
    /// The cover shrinks 10 px per step while moving down 5, so it collapses toward its middle; a
    /// 27 px cover takes 3 steps. The button then grows from 1 px at its centre, so 74 px takes 8
    /// steps, and it is snapped to its exact height and top.
    /// </summary>
    private void RevealButton(Button button)
    {
        int step = 10;
        int halfStep = step / 2;
        Button cover;
        cover = startCover;
        if (button.Name == stopButton.Name)
        {
            cover = stopCover;
        }
        else if (button.Name == terminateButton.Name)
        {
            cover = terminateCover;
        }
        if (!cover.Visible)
        {
            return;
        }
        button.Visible = false;
        while (cover.Height > 0)
        {
            cover.Height -= step;
            cover.Top += halfStep;
            AppState.wait(10);
        }
        cover.Visible = false;
        int fullHeight, fullTop;
        fullHeight = button.Height;
        fullTop = button.Top;
        button.Height = 1;
        button.Top += fullHeight / 2;
        button.Visible = true;
        button.BringToFront();
        while (button.Height < fullHeight)
        {
            button.Height += step;
            if (button.Top > fullTop)
            {
                button.Top -= halfStep;
            }
            AppState.wait(10);
        }
        button.Top = fullTop;
        button.Height = fullHeight;
    }
    private void animationTimer_Tick(object sender, EventArgs e)
    {
        animationTimer.Enabled = false;
        RevealButton(startButton);
        RevealButton(stopButton);
        // Terminate is animated only for entries whose Kind is "Product B".
        if (AppState.machines[selectedIndex].Kind == @"Product B")
        {
            RevealButton(terminateButton);
        }
    }
    private void itemMenuButton_Click(object sender, EventArgs e)
    {
        itemContextMenu.Show(MousePosition.X, MousePosition.Y);
    }
    private void openProductMenuItem_Click(object sender, EventArgs e)
    {
        // Opens the selected entry's window in mode 4.
        if (selectedIndex < 0)
        {
            return;
        }
        OpenItemWindow(selectedIndex, 4);
    }
    private void removeProductMenuItem_Click(object sender, EventArgs e)
    {
        // Removal is refused while the entry's window is visible. The confirmation defaults to No.
        if (itemWindows[selectedIndex].Visible)
        {
            MessageBox.Show(@"Close or Terminate application first");
            return;
        }
        if (MessageBox.Show(@"Are you sure to remove this product?", @"Remove product", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
            return;
        }
        // Both lists lose the same index, and LayoutItems then renumbers the remaining entries.
        AppState.machines[selectedIndex].Dispose();
        AppState.machines.RemoveAt(selectedIndex);
        itemWindows[selectedIndex].Dispose();
        itemWindows.RemoveAt(selectedIndex);
        LayoutItems();
        AppState.saveMachines();
    }
    /// <summary>
    /// Closing the context menu also hides the action panel it was opened from.
    /// </summary>
    private void itemContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
        actionPanel.Visible = false;
    }
    /// <summary>
    /// Runs once, then opens every entry whose Kind is "Product B" in mode 3 and restores the
    /// previous selection.
    /// </summary>
    private void autoStartTimer_Tick(object sender, EventArgs e)
    {
        autoStartTimer.Enabled = false;
        int previous = selectedIndex;
        for (selectedIndex = 0; selectedIndex < AppState.machines.Count; selectedIndex++)
        {
            if (AppState.machines[selectedIndex].Kind == @"Product B")
            {
                OpenItemWindow(selectedIndex, 3);
            }
        }
        selectedIndex = previous;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout. The constructor and Load later override the title, the logo image, the
    /// background panel bounds and the cover bounds.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.closeAllButton = new System.Windows.Forms.Button();
        this.tileHorizontalButton = new System.Windows.Forms.Button();
        this.tileVerticalButton = new System.Windows.Forms.Button();
        this.cascadeButton = new System.Windows.Forms.Button();
        this.scrollDownButton = new System.Windows.Forms.Button();
        this.scrollUpButton = new System.Windows.Forms.Button();
        this.itemsPanel = new System.Windows.Forms.Panel();
        this.addItemButton = new System.Windows.Forms.Button();
        this.actionPanel = new System.Windows.Forms.Panel();
        this.startCover = new System.Windows.Forms.Button();
        this.itemMenuButton = new System.Windows.Forms.Button();
        this.stopCover = new System.Windows.Forms.Button();
        this.terminateCover = new System.Windows.Forms.Button();
        this.stopButton = new System.Windows.Forms.Button();
        this.closeActionButton = new System.Windows.Forms.Button();
        this.terminateButton = new System.Windows.Forms.Button();
        this.startButton = new System.Windows.Forms.Button();
        this.sideSplitter = new System.Windows.Forms.Splitter();
        this.itemsViewport = new System.Windows.Forms.Panel();
        this.settingsButton = new System.Windows.Forms.Button();
        this.settingsPanel = new System.Windows.Forms.Panel();
        this.aboutButton = new System.Windows.Forms.Button();
        this.animationTimer = new System.Windows.Forms.Timer(this.components);
        this.itemContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.openProductMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.removeProductMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.autoStartTimer = new System.Windows.Forms.Timer(this.components);
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.backgroundPanel = new System.Windows.Forms.Panel();
        this.itemsPanel.SuspendLayout();
        this.actionPanel.SuspendLayout();
        this.itemsViewport.SuspendLayout();
        this.settingsPanel.SuspendLayout();
        this.itemContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // closeAllButton
        // 
        this.closeAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.closeAllButton.BackColor = System.Drawing.Color.White;
        this.closeAllButton.Image = ImageResources.iu();
        this.closeAllButton.Location = new System.Drawing.Point(3, 177);
        this.closeAllButton.Name = "closeAllButton";
        this.closeAllButton.Size = new System.Drawing.Size(54, 52);
        this.closeAllButton.TabIndex = 3;
        this.toolTip.SetToolTip(this.closeAllButton, "Manage tools");
        this.closeAllButton.UseVisualStyleBackColor = false;
        this.closeAllButton.Click += new System.EventHandler(this.closeAllButton_Click);
        // 
        // tileHorizontalButton
        // 
        this.tileHorizontalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.tileHorizontalButton.BackColor = System.Drawing.Color.White;
        this.tileHorizontalButton.Image = ImageResources.jy();
        this.tileHorizontalButton.Location = new System.Drawing.Point(3, 119);
        this.tileHorizontalButton.Name = "tileHorizontalButton";
        this.tileHorizontalButton.Size = new System.Drawing.Size(54, 52);
        this.tileHorizontalButton.TabIndex = 2;
        this.toolTip.SetToolTip(this.tileHorizontalButton, "Sort windows horizontally");
        this.tileHorizontalButton.UseVisualStyleBackColor = false;
        this.tileHorizontalButton.Click += new System.EventHandler(this.tileHorizontalButton_Click);
        // 
        // tileVerticalButton
        // 
        this.tileVerticalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.tileVerticalButton.BackColor = System.Drawing.Color.White;
        this.tileVerticalButton.Image = ImageResources.jz();
        this.tileVerticalButton.Location = new System.Drawing.Point(3, 61);
        this.tileVerticalButton.Name = "tileVerticalButton";
        this.tileVerticalButton.Size = new System.Drawing.Size(54, 52);
        this.tileVerticalButton.TabIndex = 1;
        this.toolTip.SetToolTip(this.tileVerticalButton, "Sort windows vertically");
        this.tileVerticalButton.UseVisualStyleBackColor = false;
        this.tileVerticalButton.Click += new System.EventHandler(this.tileVerticalButton_Click);
        // 
        // cascadeButton
        // 
        this.cascadeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cascadeButton.BackColor = System.Drawing.Color.White;
        this.cascadeButton.Image = ImageResources.jx();
        this.cascadeButton.Location = new System.Drawing.Point(3, 3);
        this.cascadeButton.Name = "cascadeButton";
        this.cascadeButton.Size = new System.Drawing.Size(54, 52);
        this.cascadeButton.TabIndex = 0;
        this.toolTip.SetToolTip(this.cascadeButton, "Sort windows");
        this.cascadeButton.UseVisualStyleBackColor = false;
        this.cascadeButton.Click += new System.EventHandler(this.cascadeButton_Click);
        // 
        // scrollDownButton
        // 
        this.scrollDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.scrollDownButton.BackColor = System.Drawing.Color.White;
        this.scrollDownButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.scrollDownButton.ForeColor = System.Drawing.Color.Gray;
        this.scrollDownButton.Location = new System.Drawing.Point(0, 385);
        this.scrollDownButton.Name = "scrollDownButton";
        this.scrollDownButton.Size = new System.Drawing.Size(99, 30);
        this.scrollDownButton.TabIndex = 23;
        this.scrollDownButton.Text = "▼";
        this.scrollDownButton.UseVisualStyleBackColor = false;
        this.scrollDownButton.Click += new System.EventHandler(this.scrollDownButton_Click);
        // 
        // scrollUpButton
        // 
        this.scrollUpButton.BackColor = System.Drawing.Color.White;
        this.scrollUpButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.scrollUpButton.ForeColor = System.Drawing.Color.Gray;
        this.scrollUpButton.Location = new System.Drawing.Point(0, 33);
        this.scrollUpButton.Name = "scrollUpButton";
        this.scrollUpButton.Size = new System.Drawing.Size(99, 30);
        this.scrollUpButton.TabIndex = 24;
        this.scrollUpButton.Text = "▲";
        this.scrollUpButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.scrollUpButton.UseVisualStyleBackColor = false;
        this.scrollUpButton.Visible = false;
        this.scrollUpButton.Click += new System.EventHandler(this.scrollUpButton_Click);
        // 
        // itemsPanel
        // 
        this.itemsPanel.Controls.Add(this.addItemButton);
        this.itemsPanel.Location = new System.Drawing.Point(0, 0);
        this.itemsPanel.Name = "itemsPanel";
        this.itemsPanel.Size = new System.Drawing.Size(97, 70);
        this.itemsPanel.TabIndex = 31;
        // 
        // addItemButton
        // 
        this.addItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.addItemButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.addItemButton.Cursor = System.Windows.Forms.Cursors.Default;
        this.addItemButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
        this.addItemButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.addItemButton.Image = ImageResources.iz();
        this.addItemButton.Location = new System.Drawing.Point(2, 34);
        this.addItemButton.Margin = new System.Windows.Forms.Padding(0);
        this.addItemButton.Name = "addItemButton";
        this.addItemButton.Size = new System.Drawing.Size(32, 32);
        this.addItemButton.TabIndex = 38;
        this.addItemButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.addItemButton.UseVisualStyleBackColor = true;
        this.addItemButton.Click += new System.EventHandler(this.addItemButton_Click);
        // 
        // actionPanel
        // 
        this.actionPanel.BackColor = System.Drawing.Color.SteelBlue;
        this.actionPanel.Controls.Add(this.startCover);
        this.actionPanel.Controls.Add(this.itemMenuButton);
        this.actionPanel.Controls.Add(this.stopCover);
        this.actionPanel.Controls.Add(this.terminateCover);
        this.actionPanel.Controls.Add(this.stopButton);
        this.actionPanel.Controls.Add(this.closeActionButton);
        this.actionPanel.Controls.Add(this.terminateButton);
        this.actionPanel.Controls.Add(this.startButton);
        this.actionPanel.Location = new System.Drawing.Point(159, 114);
        this.actionPanel.Name = "actionPanel";
        this.actionPanel.Size = new System.Drawing.Size(183, 269);
        this.actionPanel.TabIndex = 40;
        this.actionPanel.Visible = false;
        this.actionPanel.Leave += new System.EventHandler(this.actionPanel_Leave);
        // 
        // startCover
        // 
        this.startCover.BackColor = System.Drawing.Color.SteelBlue;
        this.startCover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.startCover.ForeColor = System.Drawing.Color.Silver;
        this.startCover.Location = new System.Drawing.Point(16, 46);
        this.startCover.Name = "startCover";
        this.startCover.Size = new System.Drawing.Size(54, 27);
        this.startCover.TabIndex = 57;
        this.startCover.Text = "CDS";
        this.startCover.UseVisualStyleBackColor = false;
        // 
        // itemMenuButton
        // 
        this.itemMenuButton.BackColor = System.Drawing.Color.White;
        this.itemMenuButton.Image = ImageResources.jr();
        this.itemMenuButton.Location = new System.Drawing.Point(40, 3);
        this.itemMenuButton.Name = "itemMenuButton";
        this.itemMenuButton.Size = new System.Drawing.Size(32, 32);
        this.itemMenuButton.TabIndex = 57;
        this.itemMenuButton.UseVisualStyleBackColor = false;
        this.itemMenuButton.Click += new System.EventHandler(this.itemMenuButton_Click);
        // 
        // stopCover
        // 
        this.stopCover.BackColor = System.Drawing.Color.SteelBlue;
        this.stopCover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.stopCover.ForeColor = System.Drawing.Color.Silver;
        this.stopCover.Location = new System.Drawing.Point(16, 128);
        this.stopCover.Name = "stopCover";
        this.stopCover.Size = new System.Drawing.Size(54, 26);
        this.stopCover.TabIndex = 58;
        this.stopCover.Text = "Act";
        this.stopCover.UseVisualStyleBackColor = false;
        // 
        // terminateCover
        // 
        this.terminateCover.BackColor = System.Drawing.Color.SteelBlue;
        this.terminateCover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.terminateCover.ForeColor = System.Drawing.Color.Silver;
        this.terminateCover.Location = new System.Drawing.Point(19, 206);
        this.terminateCover.Name = "terminateCover";
        this.terminateCover.Size = new System.Drawing.Size(51, 23);
        this.terminateCover.TabIndex = 56;
        this.terminateCover.Text = "CDS";
        this.terminateCover.UseVisualStyleBackColor = false;
        // 
        // stopButton
        // 
        this.stopButton.BackColor = System.Drawing.Color.White;
        this.stopButton.Image = ImageResources.jj();
        this.stopButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.stopButton.Location = new System.Drawing.Point(6, 111);
        this.stopButton.Name = "stopButton";
        this.stopButton.Size = new System.Drawing.Size(171, 74);
        this.stopButton.TabIndex = 1;
        this.stopButton.Text = "Stop";
        this.stopButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.stopButton.UseVisualStyleBackColor = false;
        this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
        // 
        // closeActionButton
        // 
        this.closeActionButton.BackColor = System.Drawing.Color.White;
        this.closeActionButton.ForeColor = System.Drawing.Color.White;
        this.closeActionButton.Image = ImageResources.ir();
        this.closeActionButton.Location = new System.Drawing.Point(6, 3);
        this.closeActionButton.Name = "closeActionButton";
        this.closeActionButton.Size = new System.Drawing.Size(32, 32);
        this.closeActionButton.TabIndex = 1;
        this.closeActionButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.closeActionButton.UseVisualStyleBackColor = false;
        this.closeActionButton.Click += new System.EventHandler(this.closeActionButton_Click);
        // 
        // terminateButton
        // 
        this.terminateButton.BackColor = System.Drawing.Color.White;
        this.terminateButton.Image = ImageResources.jl();
        this.terminateButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.terminateButton.Location = new System.Drawing.Point(6, 187);
        this.terminateButton.Name = "terminateButton";
        this.terminateButton.Size = new System.Drawing.Size(171, 74);
        this.terminateButton.TabIndex = 2;
        this.terminateButton.Text = "Terminate";
        this.terminateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.terminateButton.UseVisualStyleBackColor = false;
        this.terminateButton.Click += new System.EventHandler(this.terminateButton_Click);
        // 
        // startButton
        // 
        this.startButton.BackColor = System.Drawing.Color.White;
        this.startButton.Image = ImageResources.jq();
        this.startButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.startButton.Location = new System.Drawing.Point(6, 36);
        this.startButton.Name = "startButton";
        this.startButton.Size = new System.Drawing.Size(171, 74);
        this.startButton.TabIndex = 0;
        this.startButton.Text = "Start";
        this.startButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.startButton.UseVisualStyleBackColor = false;
        this.startButton.Click += new System.EventHandler(this.startButton_Click);
        // 
        // sideSplitter
        // 
        this.sideSplitter.BackColor = System.Drawing.Color.White;
        this.sideSplitter.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.sideSplitter.Location = new System.Drawing.Point(0, 0);
        this.sideSplitter.Name = "sideSplitter";
        this.sideSplitter.Size = new System.Drawing.Size(99, 415);
        this.sideSplitter.TabIndex = 42;
        this.sideSplitter.TabStop = false;
        // 
        // itemsViewport
        // 
        this.itemsViewport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
        this.itemsViewport.BackColor = System.Drawing.Color.White;
        this.itemsViewport.Controls.Add(this.itemsPanel);
        this.itemsViewport.Location = new System.Drawing.Point(0, 132);
        this.itemsViewport.Name = "itemsViewport";
        this.itemsViewport.Size = new System.Drawing.Size(99, 251);
        this.itemsViewport.TabIndex = 44;
        // 
        // settingsButton
        // 
        this.settingsButton.Location = new System.Drawing.Point(26, 0);
        this.settingsButton.Name = "settingsButton";
        this.settingsButton.Size = new System.Drawing.Size(73, 35);
        this.settingsButton.TabIndex = 46;
        this.settingsButton.Text = "Settings";
        this.settingsButton.UseVisualStyleBackColor = false;
        this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
        // 
        // settingsPanel
        // 
        this.settingsPanel.BackColor = System.Drawing.Color.White;
        this.settingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.settingsPanel.Controls.Add(this.closeAllButton);
        this.settingsPanel.Controls.Add(this.tileHorizontalButton);
        this.settingsPanel.Controls.Add(this.tileVerticalButton);
        this.settingsPanel.Controls.Add(this.cascadeButton);
        this.settingsPanel.Location = new System.Drawing.Point(89, 24);
        this.settingsPanel.Name = "settingsPanel";
        this.settingsPanel.Size = new System.Drawing.Size(64, 237);
        this.settingsPanel.TabIndex = 47;
        this.settingsPanel.Visible = false;
        this.settingsPanel.Leave += new System.EventHandler(this.settingsPanel_Leave);
        // 
        // aboutButton
        // 
        this.aboutButton.Location = new System.Drawing.Point(0, 0);
        this.aboutButton.Name = "aboutButton";
        this.aboutButton.Size = new System.Drawing.Size(25, 35);
        this.aboutButton.TabIndex = 49;
        this.aboutButton.Text = "_";
        this.aboutButton.UseVisualStyleBackColor = true;
        this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
        // 
        // animationTimer
        // 
        this.animationTimer.Interval = 500;
        this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
        // 
        // itemContextMenu
        // 
        this.itemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.openProductMenuItem,
        this.menuSeparator,
        this.removeProductMenuItem});
        this.itemContextMenu.Name = "itemContextMenu";
        this.itemContextMenu.Size = new System.Drawing.Size(134, 54);
        this.itemContextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.itemContextMenu_Closed);
        // 
        // openProductMenuItem
        // 
        this.openProductMenuItem.Name = "openProductMenuItem";
        this.openProductMenuItem.Size = new System.Drawing.Size(133, 22);
        this.openProductMenuItem.Text = "New product";
        this.openProductMenuItem.Click += new System.EventHandler(this.openProductMenuItem_Click);
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = "menuSeparator";
        this.menuSeparator.Size = new System.Drawing.Size(130, 6);
        // 
        // removeProductMenuItem
        // 
        this.removeProductMenuItem.Name = "removeProductMenuItem";
        this.removeProductMenuItem.Size = new System.Drawing.Size(133, 22);
        this.removeProductMenuItem.Text = "Remove product";
        this.removeProductMenuItem.Click += new System.EventHandler(this.removeProductMenuItem_Click);
        // 
        // autoStartTimer
        // 
        this.autoStartTimer.Interval = 1000;
        this.autoStartTimer.Tick += new System.EventHandler(this.autoStartTimer_Tick);
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.BackColor = System.Drawing.Color.White;
        this.logoPictureBox.Image = ImageResources.jo();
        this.logoPictureBox.Location = new System.Drawing.Point(-3, 35);
        this.logoPictureBox.Name = "logoPictureBox";
        this.logoPictureBox.Size = new System.Drawing.Size(100, 97);
        this.logoPictureBox.TabIndex = 51;
        this.logoPictureBox.TabStop = false;
        // 
        // backgroundPanel
        // 
        this.backgroundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.backgroundPanel.Location = new System.Drawing.Point(421, 2);
        this.backgroundPanel.Name = "backgroundPanel";
        this.backgroundPanel.Size = new System.Drawing.Size(108, 77);
        this.backgroundPanel.TabIndex = 54;
        this.backgroundPanel.Visible = false;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(728, 415);
        this.Controls.Add(this.backgroundPanel);
        this.Controls.Add(this.settingsPanel);
        this.Controls.Add(this.itemsViewport);
        this.Controls.Add(this.scrollUpButton);
        this.Controls.Add(this.actionPanel);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.aboutButton);
        this.Controls.Add(this.settingsButton);
        this.Controls.Add(this.scrollDownButton);
        this.Controls.Add(this.sideSplitter);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.IsMdiContainer = true;
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "EasyDNC v5.0.24";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
        this.Click += new System.EventHandler(this.MainForm_Click);
        this.itemsPanel.ResumeLayout(false);
        this.actionPanel.ResumeLayout(false);
        this.itemsViewport.ResumeLayout(false);
        this.settingsPanel.ResumeLayout(false);
        this.itemContextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.ResumeLayout(false);

    }
}
