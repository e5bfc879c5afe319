/*
 * Shows a modal waiting notice while a worker Thread runs; the caller must put that Thread in Tag
 * before showing the form. Load starts a timer that polls the thread every 100 ms and closes the
 * form with OK once the thread has finished. The Cancel button or Esc closes it with Abort
 * instead, and the caller deals with the thread. Every exit path stops the timer, so no tick fires
 * after the result is set.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 计算提示窗体：Tag 中是正在计算的线程。线程结束后窗体以 DialogResult.OK 自行关闭；
    /// 按“取消”时以 DialogResult.Abort 关闭，由调用者终止线程。
    /// </summary>
    partial class ComputingTipForm : Form
    {
        #region 构造函数

        public ComputingTipForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入时开始定时检查计算线程。
        /// </summary>
        private void ComputingTipForm_Load(object sender, EventArgs e)
        {
            timerCheckThread.Start();
        }

        /// <summary>
        /// 定时检查：线程已结束（也包括窗体显示前就已结束的情况）则以 OK 关闭窗体。
        /// </summary>
        private void timerCheckThread_Tick(object sender, EventArgs e)
        {
            // The cast runs on every tick, so Tag must hold a Thread for as long as the timer
            // runs.
            Thread thread = (Thread)this.Tag;
            if (!thread.IsAlive)
            {
                timerCheckThread.Stop();
                // Setting DialogResult on a modal form closes it, so ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消计算：以 Abort 关闭窗体，调用者据此终止线程。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            timerCheckThread.Stop();
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// 窗体关闭后不再检查线程。
        /// </summary>
        private void ComputingTipForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerCheckThread.Stop();
        }

        #endregion
    }
}
