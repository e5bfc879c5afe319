/*
 * Dialog for editing the display settings of a fault tree. Load copies the current FtaOptions into
 * fields and controls. The colour and font buttons change only those fields, and OK writes
 * everything back, sets IsChanged and repaints the canvas held in Tag. Cancel leaves the settings
 * untouched. Fta and Tag must both be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 选项设置：修改事故树的显示参数（颜色、线宽、字体、是否显示编号和概率）。
    /// Tag 中是绘制事故树的面板；位置（Left、Top）由调用者设置。
    /// </summary>
    partial class FtaOptionsForm : Form
    {
        #region fields

        /// <summary>
        /// Must be set before Load; Load and OK both read fta.FtaOptions.
        /// </summary>
        private Fta fta;

        //窗体中正在编辑的值，按“确定”后才写入事故树的显示参数
        private Color canvasColor;
        private Color eventColor;
        private Color selectedColor;
        private Color brushColor;
        private Font font;

        #endregion

        #region properties

        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        #endregion

        #region 构造函数

        public FtaOptionsForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入时取出事故树现在的显示参数。
        /// </summary>
        private void FtaOptionsForm_Load(object sender, EventArgs e)
        {
            FtaOptions ftaOptions = fta.FtaOptions;
            canvasColor = ftaOptions.CanvasColor;
            eventColor = ftaOptions.EventColor;
            selectedColor = ftaOptions.SelectedColor;
            brushColor = ftaOptions.BrushColor;
            font = ftaOptions.Font;
            // NumericUpDown throws if the value is outside its Minimum and Maximum, so a stored
            // line width outside the spin box range would fail here.
            numericUpDownLineWidth.Value = (decimal)ftaOptions.LineWidth;
            checkBoxShowEventId.Checked = ftaOptions.ShowEventId;
            checkBoxShowProbility.Checked = ftaOptions.ShowProbility;

            buttonCanvasColor.BackColor = canvasColor;
            buttonEventColor.BackColor = eventColor;
            buttonSelectedColor.BackColor = selectedColor;
            buttonBrushColor.BackColor = brushColor;
            // Colours are shown as the buttons' background, and the font as its name and size
            // text.
            buttonFont.Text = GetFontText(font);
        }

        private void buttonCanvasColor_Click(object sender, EventArgs e)
        {
            // Cancelling the colour picker returns the old colour, so assigning it back leaves the
            // colour unchanged.
            canvasColor = ChooseColor(canvasColor);
            buttonCanvasColor.BackColor = canvasColor;
        }

        private void buttonEventColor_Click(object sender, EventArgs e)
        {
            eventColor = ChooseColor(eventColor);
            buttonEventColor.BackColor = eventColor;
        }

        private void buttonSelectedColor_Click(object sender, EventArgs e)
        {
            selectedColor = ChooseColor(selectedColor);
            buttonSelectedColor.BackColor = selectedColor;
        }

        private void buttonBrushColor_Click(object sender, EventArgs e)
        {
            brushColor = ChooseColor(brushColor);
            buttonBrushColor.BackColor = brushColor;
        }

        /// <summary>
        /// 用标准字体对话框选择字体。
        /// </summary>
        private void buttonFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = font;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The font is changed only when the dialog is confirmed; a cancelled dialog leaves
                // the old font in place.
                font = fontDialog.Font;
                buttonFont.Text = GetFontText(font);
            }
        }

        /// <summary>
        /// 确定：写入显示参数，标记已修改并刷新画布。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FtaOptions ftaOptions = fta.FtaOptions;
            ftaOptions.CanvasColor = canvasColor;
            ftaOptions.EventColor = eventColor;
            ftaOptions.SelectedColor = selectedColor;
            ftaOptions.BrushColor = brushColor;
            // The decimal from the spin box is cast back to float, the type the drawing code uses.
            ftaOptions.LineWidth = (float)numericUpDownLineWidth.Value;
            ftaOptions.Font = font;
            ftaOptions.ShowEventId = checkBoxShowEventId.Checked;
            ftaOptions.ShowProbility = checkBoxShowProbility.Checked;
            // Marks the options as changed, then repaints the canvas so the new colours and font
            // take effect at once.
            ftaOptions.IsChanged = true;
            ((FtaPanelCanvas)this.Tag).Refresh();
            // For a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消：什么也不改。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the working fields were touched, so closing here discards every change made in
            // the dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region methods

        /// <summary>
        /// 用标准颜色对话框选择颜色，取消时返回原来的颜色。
        /// </summary>
        private Color ChooseColor(Color color)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = color;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                return colorDialog.Color;
            }
            // Returned unchanged when the user cancels, so callers can assign the result without
            // checking.
            return color;
        }

        /// <summary>
        /// 字体按钮上显示的字体名称和大小。
        /// </summary>
        private string GetFontText(Font ftaFont)
        {
            // A 9-point SimSun font gives "宋体，9磅".
            return ftaFont.Name + "，" + ftaFont.SizeInPoints + "磅";
        }

        #endregion
    }
}
