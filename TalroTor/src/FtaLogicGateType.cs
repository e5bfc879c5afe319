/*
 * Names the two logic gate kinds, And and Or, as uint values.
 */
namespace TalroTor
{
    /// <summary>
    /// 逻辑门类型枚举类
    /// </summary>
    public enum FtaLogicGateType : uint
    {
        AndGate = (uint)1,
        OrGate = (uint)2,
    }
}
