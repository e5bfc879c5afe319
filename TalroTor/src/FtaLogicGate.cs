/*
 * Holds only the gate type, which starts as AND until it is set. It is marked Serializable so it
 * can be serialized along with the objects that reference it.
 */
using System;

namespace TalroTor
{
    /// <summary>
    /// 逻辑门类，顶事件和中间事件通过它与子事件相连。
    /// </summary>
    [Serializable]
    class FtaLogicGate
    {
        #region fields

        private FtaLogicGateType ftaLogicGateType = FtaLogicGateType.AndGate;

        #endregion

        #region properties

        public FtaLogicGateType FtaLogicGateType
        {
            get { return ftaLogicGateType; }
            set { ftaLogicGateType = value; }
        }

        #endregion
    }
}
