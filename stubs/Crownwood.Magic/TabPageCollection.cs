// 替身：代替 Crownwood.Magic 选项卡控件的页面集合，按本程序的调用处编写。
using System.Collections;
using System.Collections.Generic;

namespace Crownwood.Magic.Controls
{
    /// <summary>
    /// TabControl 的页面集合；增删页面时通知所属控件
    /// </summary>
    public class TabPageCollection : IEnumerable<TabPage>
    {
        #region 字段

        private TabControl owner;
        private List<TabPage> pages = new List<TabPage>();

        #endregion

        #region 构造函数

        internal TabPageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region 属性

        public int Count
        {
            get { return pages.Count; }
        }

        public TabPage this[int index]
        {
            get { return pages[index]; }
        }

        #endregion

        #region 方法

        public void Add(TabPage page)
        {
            pages.Add(page);
            owner.OnPageAdded(page);
        }

        public void AddRange(TabPage[] pageArray)
        {
            foreach (TabPage page in pageArray)
            {
                Add(page);
            }
        }

        public void Remove(TabPage page)
        {
            int index = pages.IndexOf(page);
            if (index >= 0)
            {
                pages.RemoveAt(index);
                owner.OnPageRemoved(page, index);
            }
        }

        internal int IndexOf(TabPage page)
        {
            return pages.IndexOf(page);
        }

        public IEnumerator<TabPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        #endregion
    }
}
