/*
 * Drives the main window through a saved tree file. Each test serializes a one-event tree with
 * BinaryFormatter to a temp path, opens FtaMainForm on it, and finds the tab control by name. One
 * test checks the new tab's title and that canvas mouse moves show coordinates in the status bar.
 * The other test clicks near the strip's right edge to close tabs. The finally blocks dispose the
 * form and delete the file even when an assert fails.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using TabControl = Crownwood.Magic.Controls.TabControl;

namespace TalroTor.Tests
{
    public class TabControlTests
    {
        #region 辅助方法

        /// <summary>
        /// 在选项卡条上 (x, y) 处单击
        /// </summary>
        private static void ClickStrip(TabControl tabControl, int x, int y)
        {
            // OnMouseClick is protected on Control, so it is reached by reflection; this runs the
            // tab control's own click handling without a real mouse.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tabControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// 用一个事故树文件打开主窗体，返回它的选项卡控件
        /// </summary>
        private static TabControl OpenMainForm(string path, out FtaMainForm form)
        {
            Fta fta = new Fta();
            fta.FtaTopEvent.EventId = "T";
            fta.FtaTopEvent.CenterPoint = new System.Drawing.Point(200, 100);
            using (FileStream fileStream = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fileStream, fta);
            }
            form = new FtaMainForm(new string[] { path });
            form.Show();
            // With false, Find searches only the form's direct children, and [0] throws if no
            // control of that name is found.
            return (TabControl)form.Controls.Find("tabControlMain", false)[0];
        }

        #endregion

        [Fact]
        public void MouseOverOpenedTreeShowsPositionInStatusBar()
        {
            string path = Path.Combine(Path.GetTempPath(), "tabcontrol_chain.ffta");
            FtaMainForm form;
            TabControl tabControl = OpenMainForm(path, out form);
            try
            {
                Assert.Equal("tabcontrol_chain.ffta", tabControl.SelectedTab.Title);
                FtaPanelCanvas canvas = (FtaPanelCanvas)tabControl.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                canvas.ftaPanelCanvas_MouseMove(canvas, new MouseEventArgs(MouseButtons.None, 0, 12, 34, 0));
                Assert.Equal("鼠标坐标：（12，34）", form.toolStripStatusPostionLabel.Text);
            }
            finally
            {
                form.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void CloseButtonClosesTreeTabButNotWelcomeTab()
        {
            string path = Path.Combine(Path.GetTempPath(), "tabcontrol_close.ffta");
            FtaMainForm form;
            TabControl tabControl = OpenMainForm(path, out form);
            try
            {
                // The click 5 px from the right edge at height 10 is expected to close the tree
                // tab, leaving only the welcome tab selected and visible.
                ClickStrip(tabControl, tabControl.ClientSize.Width - 5, 10);
                Assert.Equal(1, tabControl.TabPages.Count);
                Assert.Equal("tabPageWelcome", tabControl.SelectedTab.Name);
                Assert.True(tabControl.SelectedTab.Visible);

                // A second click with only the welcome tab left must not remove it.
                ClickStrip(tabControl, tabControl.ClientSize.Width - 5, 10);
                Assert.Equal(1, tabControl.TabPages.Count);
            }
            finally
            {
                form.Dispose();
                File.Delete(path);
            }
        }
    }
}
