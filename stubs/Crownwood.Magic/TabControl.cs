// PLACEHOLDER, to be replaced.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle { IDE, Plain }
}

namespace Crownwood.Magic.Controls
{
    public class TabPage : Panel
    {
        public string Title { get; set; }
    }

    public class TabPageCollection : List<TabPage>
    {
    }

    public class TabControl : Control
    {
        public enum VisualAppearance { MultiDocument }
        public enum HideTabsModes { ShowAlways }
        public VisualAppearance Appearance { get; set; }
        public HideTabsModes HideTabsMode { get; set; }
        public bool IDEPixelBorder { get; set; }
        public Crownwood.Magic.Common.VisualStyle Style { get; set; }
        public bool AutoScroll { get; set; }
        public int SelectedIndex { get; set; }
        public TabPage SelectedTab { get; set; }
        public TabPageCollection TabPages { get; } = new TabPageCollection();
        public event EventHandler ClosePressed;
    }
}
