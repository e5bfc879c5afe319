// 替身：代替 Crownwood.Magic 选项卡控件的 TabPage，按本程序的调用处编写。
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    /// <summary>
    /// 选项卡页：一个面板，Title 是它在选项卡条上显示的文字
    /// </summary>
    public class TabPage : Panel
    {
        #region 字段

        private string title = "";

        #endregion

        #region 属性

        /// <summary>
        /// 选项卡上显示的标题；改动后重画所在控件的选项卡条
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                // 页面 → 内层宿主面板 → TabControl
                TabControl owner = (Parent == null) ? null : Parent.Parent as TabControl;
                if (owner != null)
                {
                    owner.Invalidate();
                }
            }
        }

        #endregion
    }
}
