/*
 * Middle event in the fault tree: a gate-holding event that keeps a link back to its parent event.
 */
using System;

namespace TalroTor
{
    /// <summary>
    /// 中间事件类。
    /// </summary>
    [Serializable]
    class FtaMiddleEvent : FtaTmEvent
    {
        #region fields

        /// <summary>
        /// Typed as FtaTmEvent, so the parent can be the top event or another middle event.
        /// </summary>
        private FtaTmEvent parentEvent;

        #endregion

        #region properties

        internal FtaTmEvent ParentEvent
        {
            get { return parentEvent; }
            set { parentEvent = value; }
        }

        #endregion
    }
}
