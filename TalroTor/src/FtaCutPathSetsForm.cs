/*
 * Shows a list of result strings, one per line, in a read-only text box. The caller fills
 * LstMinCutOrPathSets before showing the form, and Load copies it into the box, so later changes
 * to the list do not appear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 分析结果窗体：每行显示一项结果（最小割集、最小径集、概率、重要度等），只读，可选中复制。
    /// 标题和窗口状态由调用者设置。
    /// </summary>
    partial class FtaCutPathSetsForm : Form
    {
        #region fields

        private List<string> lstMinCutOrPathSets = new List<string>();

        #endregion

        #region properties

        /// <summary>
        /// 要显示的结果，一项一行；在显示窗体之前设置。
        /// </summary>
        public List<string> LstMinCutOrPathSets
        {
            get { return lstMinCutOrPathSets; }
            set { lstMinCutOrPathSets = value; }
        }

        #endregion

        #region 构造函数

        public FtaCutPathSetsForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入时把结果逐行填入文本框。
        /// </summary>
        private void FtaCutPathSetsForm_Load(object sender, EventArgs e)
        {
            textBoxResult.Lines = lstMinCutOrPathSets.ToArray();
            // Select(0, 0) leaves nothing selected and puts the caret at the start of the first
            // line.
            textBoxResult.Select(0, 0);
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel, so a modal caller gets Cancel.
            this.Close();
        }

        #endregion
    }
}
