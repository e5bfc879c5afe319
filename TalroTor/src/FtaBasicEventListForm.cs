/*
 * Lets the user edit the probability of each distinct basic event in a fault tree. Load fills one
 * grid row per entry of AllUniqueBasicEvents and keeps that entry in the row's Tag. OK checks
 * every row first and writes only if all of them pass, so one bad value leaves the tree untouched.
 * Fta must be set before the form loads, and Tag must hold the FtaPanelCanvas that gets redrawn.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 基本事件概率列表：列出事故树中所有不同的基本事件（编号、名称、概率），概率可以修改。
    /// Tag 中是绘制事故树的面板。
    /// </summary>
    partial class FtaBasicEventListForm : Form
    {
        #region fields

        /// <summary>
        /// The tree whose top event supplies the rows; Load reads it, so set it through Fta before
        /// showing the form.
        /// </summary>
        private Fta fta;

        #endregion

        #region properties

        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        #endregion

        #region 构造函数

        public FtaBasicEventListForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入时列出所有不同的基本事件，每行的 Tag 是对应的 AllUniqueBasicEvents 项。
        /// </summary>
        private void FtaBasicEventListForm_Load(object sender, EventArgs e)
        {
            foreach (FtaBasicEvent basicObj in fta.FtaTopEvent.AllUniqueBasicEvents)
            {
                // Rows.Add returns the index of the new row, which is used to attach the event
                // object to that row.
                int index = dataGridViewBasicEvents.Rows.Add(basicObj.EventId, basicObj.EventName, basicObj.Probability.ToString());
                dataGridViewBasicEvents.Rows[index].Tag = basicObj;
            }
        }

        /// <summary>
        /// 确定：概率全部合法时写入并关闭，否则提示，什么也不写。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string strMessage = SaveProbabilities();
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "基本事件概率");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消：不写入任何修改。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region methods

        /// <summary>
        /// 先检查所有概率都是0到1之间的数，再把改动过的概率写到 AllUniqueBasicEvents 中的项
        /// 和树中该编号的每一处基本事件，标记事故树已修改并刷新画布。
        /// </summary>
        /// <returns>出错时的提示；全部合法时为空串</returns>
        private string SaveProbabilities()
        {
            // Commits a cell that is still being edited, so the check below sees its typed value.
            dataGridViewBasicEvents.EndEdit();

            //第一步，检查全部输入
            List<decimal> lstProbabilities = new List<decimal>();
            foreach (DataGridViewRow row in dataGridViewBasicEvents.Rows)
            {
                // Convert.ToString turns an empty cell into an empty string, which then fails to
                // parse.
                string strProbability = Convert.ToString(row.Cells[columnProbability.Index].Value).Trim();
                decimal probability;
                // NumberStyles.Float accepts exponents, so "1e-3" parses as 0.001; text, or a
                // value outside 0 to 1 such as 1.2, stops the whole save with a message naming the
                // event.
                if (!decimal.TryParse(strProbability, NumberStyles.Float, CultureInfo.CurrentCulture, out probability)
                    || probability < 0.0m || probability > 1.0m)
                {
                    return "基本事件" + row.Cells[columnEventId.Index].Value + "的概率（" + strProbability + "）应为0到1之间的数。";
                }
                // This list lines up with the rows by index, and the second pass relies on that.
                lstProbabilities.Add(probability);
            }

            //第二步，写入改动过的概率
            bool isChanged = false;
            for (int i = 0; i < dataGridViewBasicEvents.Rows.Count; i++)
            {
                FtaBasicEvent basicObj = (FtaBasicEvent)dataGridViewBasicEvents.Rows[i].Tag;
                // Only values that differ are written, so an unchanged grid leaves IsChanged and
                // the canvas alone.
                if (basicObj.Probability != lstProbabilities[i])
                {
                    basicObj.Probability = lstProbabilities[i];
                    // The same event id can appear at several places in the tree, and each
                    // occurrence gets the new value.
                    foreach (FtaBasicEvent basicEvent in FtaEvent.GetAllBasicEventsByEventId(fta.FtaTopEvent, basicObj.EventId))
                    {
                        basicEvent.Probability = lstProbabilities[i];
                    }
                    isChanged = true;
                }
            }
            if (isChanged)
            {
                // The redraw needs Tag to hold an FtaPanelCanvas.
                fta.FtaTopEvent.IsChanged = true;
                ((FtaPanelCanvas)this.Tag).Refresh();
            }
            // An empty string means every row passed; only then does buttonOK_Click close the form
            // with OK.
            return "";
        }

        #endregion
    }
}
