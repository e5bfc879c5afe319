/*
 * Display settings for a fault tree, marked serializable so they are saved along with the tree.
 * They hold colours, line width, font, and whether ids and probabilities are shown, with defaults
 * for a new tree. FtaOptionsForm reads them on load and writes them back on OK.
 */
using System;
using System.Drawing;

namespace TalroTor
{
    /// <summary>
    /// 事故树的显示参数类，随事故树一起保存。
    /// </summary>
    [Serializable]
    class FtaOptions
    {
        #region fields

        /// <summary>
        /// Set to true by FtaOptionsForm when the user confirms, so unsaved display changes can be
        /// detected.
        /// </summary>
        private bool isChanged = false;
        private Color canvasColor = Color.White;       //画布颜色
        private Color eventColor = Color.Black;        //事件（线条）颜色
        private Color selectedColor = Color.Red;       //选中事件的颜色
        private Color brushColor = Color.Black;        //文字颜色
        /// <summary>
        /// The options form edits this through a spin box with one decimal place, converting
        /// between float and decimal.
        /// </summary>
        private float lineWidth = 1.0F;                //线宽
        /// <summary>
        /// The default font is 9-point SimSun, shown as "宋体" in the font picker.
        /// </summary>
        private Font font = new Font("宋体", 9F);       //字体
        private bool showEventId = true;               //显示事件编号
        private bool showProbility = true;             //显示事件概率

        #endregion

        #region properties

        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        public Color CanvasColor
        {
            get { return canvasColor; }
            set { canvasColor = value; }
        }
        public Color EventColor
        {
            get { return eventColor; }
            set { eventColor = value; }
        }
        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }
        public Color BrushColor
        {
            get { return brushColor; }
            set { brushColor = value; }
        }
        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        public bool ShowEventId
        {
            get { return showEventId; }
            set { showEventId = value; }
        }
        public bool ShowProbility
        {
            get { return showProbility; }
            set { showProbility = value; }
        }

        #endregion
    }
}
