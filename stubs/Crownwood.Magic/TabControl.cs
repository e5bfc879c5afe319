// 替身：代替 Crownwood.Magic 选项卡控件（TabControl），按本程序的调用处编写，只含调用处用到的成员。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Controls
{
    /// <summary>
    /// 选项卡控件：顶部自绘一条选项卡条（每页一个选项卡，右端一个关闭按钮），
    /// 下面是内层宿主面板，页面放在宿主面板里，只显示选中的页面。
    /// 父子链：页面内容 → TabPage → 宿主面板 → TabControl → 窗体。
    /// </summary>
    public class TabControl : Panel
    {
        #region 嵌套枚举

        public enum VisualAppearance
        {
            MultiDocument
        }

        public enum HideTabsModes
        {
            ShowAlways
        }

        #endregion

        #region 常量

        private const int StripHeight = 24;
        private const int CloseButtonWidth = 22;

        #endregion

        #region 字段

        private VisualAppearance appearance;
        private HideTabsModes hideTabsMode;
        private bool idePixelBorder;
        private VisualStyle style;
        private TabPage selectedTab;
        private TabPageCollection tabPages;
        private Panel hostPanel;

        #endregion

        #region 事件

        /// <summary>
        /// 点击选项卡条右端的关闭按钮
        /// </summary>
        public event EventHandler ClosePressed;

        #endregion

        #region 构造函数

        public TabControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            tabPages = new TabPageCollection(this);
            // 顶部留出选项卡条的位置，宿主面板填满其余部分
            Padding = new Padding(0, StripHeight, 0, 0);
            hostPanel = new Panel();
            hostPanel.Dock = DockStyle.Fill;
            Controls.Add(hostPanel);
        }

        #endregion

        #region 属性

        /// <summary>
        /// In this stub, Appearance, HideTabsMode, IDEPixelBorder and Style are only stored and
        /// never change how the control draws. In Crownwood.Magic's TabControl, these properties
        /// select the look of the tab strip.
        /// </summary>
        public VisualAppearance Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }

        public HideTabsModes HideTabsMode
        {
            get { return hideTabsMode; }
            set { hideTabsMode = value; }
        }

        public bool IDEPixelBorder
        {
            get { return idePixelBorder; }
            set { idePixelBorder = value; }
        }

        public VisualStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 选中页面的序号；没有选中时为 -1。超出范围的值不起作用（设计器在加入页面之前就设置它）
        /// </summary>
        public int SelectedIndex
        {
            get { return tabPages.IndexOf(selectedTab); }
            set
            {
                if (value >= 0 && value < tabPages.Count)
                {
                    ShowPage(tabPages[value]);
                }
            }
        }

        /// <summary>
        /// 选中的页面；设置为不在集合中的页面不起作用（设计器在加入页面之前就设置它）
        /// </summary>
        public TabPage SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value != null && tabPages.IndexOf(value) >= 0)
                {
                    ShowPage(value);
                }
            }
        }

        public TabPageCollection TabPages
        {
            get { return tabPages; }
        }

        #endregion

        #region 页面的加入、移除与选中

        internal void OnPageAdded(TabPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            hostPanel.Controls.Add(page);
            if (selectedTab == null)
            {
                ShowPage(page);
            }
            Invalidate();
        }

        internal void OnPageRemoved(TabPage page, int index)
        {
            hostPanel.Controls.Remove(page);
            // 移除的页面随即释放：Mono 下已排队的鼠标消息否则仍会送到已脱离父链的画布上
            page.Dispose();
            if (page == selectedTab)
            {
                selectedTab = null;
                if (tabPages.Count > 0)
                {
                    // 选中原位置上的页面，移除的是最后一页时选中新的最后一页
                    ShowPage(tabPages[Math.Min(index, tabPages.Count - 1)]);
                }
            }
            Invalidate();
        }

        private void ShowPage(TabPage page)
        {
            selectedTab = page;
            foreach (TabPage tabPage in tabPages)
            {
                tabPage.Visible = (tabPage == page);
            }
            Invalidate();
        }

        #endregion

        #region 选项卡条的绘制与点击

        private List<Rectangle> GetTabRectangles()
        {
            List<Rectangle> rectangles = new List<Rectangle>();
            int x = 2;
            foreach (TabPage tabPage in tabPages)
            {
                int width = TextRenderer.MeasureText(tabPage.Title ?? "", Font).Width + 16;
                rectangles.Add(new Rectangle(x, 3, width, StripHeight - 3));
                x += width + 1;
            }
            return rectangles;
        }

        private Rectangle GetCloseRectangle()
        {
            return new Rectangle(ClientSize.Width - CloseButtonWidth, 0, CloseButtonWidth, StripHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, StripHeight);
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, ClientSize.Width, StripHeight - 1);

            List<Rectangle> rectangles = GetTabRectangles();
            for (int i = 0; i < tabPages.Count; i++)
            {
                Rectangle r = rectangles[i];
                bool isSelected = (tabPages[i] == selectedTab);
                if (isSelected)
                {
                    // 选中的选项卡：白底、带边框，与下面的页面连成一片
                    g.FillRectangle(SystemBrushes.Window, r);
                    g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom, r.Left, r.Top);
                    g.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);
                    g.DrawLine(SystemPens.ControlDark, r.Right, r.Top, r.Right, r.Bottom);
                }
                else
                {
                    g.DrawLine(SystemPens.ControlDark, r.Right, r.Top + 3, r.Right, r.Bottom - 4);
                }
                TextRenderer.DrawText(g, tabPages[i].Title ?? "", Font, r,
                    SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            // 关闭按钮：一个“×”
            Rectangle c = GetCloseRectangle();
            int cx = c.Left + c.Width / 2;
            int cy = c.Top + c.Height / 2;
            using (Pen pen = new Pen(SystemColors.ControlText, 2))
            {
                g.DrawLine(pen, cx - 4, cy - 4, cx + 4, cy + 4);
                g.DrawLine(pen, cx - 4, cy + 4, cx + 4, cy - 4);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || e.Y >= StripHeight)
            {
                return;
            }
            if (GetCloseRectangle().Contains(e.Location))
            {
                if (ClosePressed != null)
                {
                    ClosePressed(this, EventArgs.Empty);
                }
                return;
            }
            List<Rectangle> rectangles = GetTabRectangles();
            for (int i = 0; i < rectangles.Count; i++)
            {
                if (rectangles[i].Contains(e.Location))
                {
                    ShowPage(tabPages[i]);
                    return;
                }
            }
        }

        #endregion
    }
}
