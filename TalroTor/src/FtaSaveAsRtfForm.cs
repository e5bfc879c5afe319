/*
 * A dialog that asks for an optional chapter and section number and exports the tree held in the
 * Fta property to an RTF document. The OK handler dereferences Fta, so the property must be set
 * before the dialog is shown.
 */
using System;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 导为Rtf文档窗体：输入章节编号后把事故树写成RTF文档。
    /// </summary>
    partial class FtaSaveAsRtfForm : Form
    {
        #region fields

        private Fta fta;

        #endregion

        #region properties

        /// <summary>
        /// 要导出的事故树。
        /// </summary>
        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        #endregion

        #region constructors

        public FtaSaveAsRtfForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 确定_单击
        /// <summary>
        /// 确定：按输入的章节编号（可为空）导出RTF文档，然后关闭窗体。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trim turns an entry of only spaces into an empty string, which the tip label allows.
            // The form closes after SaveToRtf returns.
            fta.FtaTopEvent.SaveToRtf(textBoxChapterSectionSn.Text.Trim(), fta.FtaOptions);
            this.Close();
        }
        #endregion

        #region 取消_单击
        /// <summary>
        /// 取消：直接关闭窗体。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
