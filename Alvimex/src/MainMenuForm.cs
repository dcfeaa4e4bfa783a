/*
 * Hosts a navigation bar that is filled with placeholder menus when the form loads. The load
 * handler sets the bar's colors first. It then builds five root nodes, each holding its own five
 * child nodes, adds every root to the bar, and only then turns menu display on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Controls;

/// <summary>
/// 主菜单窗体
/// </summary>
public sealed partial class MainMenuForm : Form
{
    private UcNavBar navBar;
    private IContainer components = null;

    public MainMenuForm()
    {
        InitializeComponent();
    }

    private void MainMenuForm_Load(object sender, EventArgs e)
    {
        navBar.BackColor = Color.FromArgb(0, 9, 40);
        navBar.Menu.FillColor = Color.FromArgb(19, 140, 223);
        navBar.Menu.SelectedColor = Color.FromArgb(0, 9, 40);
        navBar.Menu.SelectedColor2 = Color.Orange;
        IEnumerable<int> range = Enumerable.Range(1, 5);
        // Select is lazy, so the roots are created as the foreach runs. The range 1 to 5 gives 菜单1
        // through 菜单5, each holding 子菜单1 through 子菜单5.
        IEnumerable<NavMenuNode> rootNodes = range.Select(i => RootNodeSelector(i));
        foreach (NavMenuNode rootNode in rootNodes)
        {
            // A fresh set of children is built for every root, so no two roots share node
            // instances.
            NavMenuNode[] childNodes = range.Select(i => ChildNodeSelector(i)).ToArray();
            rootNode.Nodes.AddRange(childNodes);
            navBar.AddNode(rootNode);
        }
        // The designer sets ShowMenus to false, and it is turned on only after all nodes are in
        // place.
        navBar.ShowMenus = true;
    }

    private NavMenuNode RootNodeSelector(int i)
    {
        return new NavMenuNode { Text = "菜单" + i };
    }

    private NavMenuNode ChildNodeSelector(int i)
    {
        return new NavMenuNode { Text = "子菜单" + i };
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        navBar = new UcNavBar();
        SuspendLayout();
        // 
        // navBar
        // 
        navBar.BackColor = SystemColors.ControlDarkDark;
        navBar.Dock = DockStyle.Fill;
        navBar.Location = new Point(0, 0);
        navBar.MenuBarWidth = 200;
        navBar.Name = IntegrityChecker.GetString(1244189610);
        navBar.RowHeight = 0;
        navBar.ShowMenus = false;
        navBar.Size = new Size(285, 450);
        navBar.TabIndex = 0;
        // 
        // MainMenuForm
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(285, 450);
        Controls.Add(navBar);
        Name = IntegrityChecker.GetString(1244199758);
        Text = IntegrityChecker.GetString(1244199758);
        Load += MainMenuForm_Load;
        ResumeLayout(false);
    }
}
