namespace TalroTor
{
    /// <summary>
    /// 事件节点操作类型枚举类
    /// </summary>
    public enum FtaEventOperationType : uint
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no member.
        /// </summary>
        AddChildEvent = (uint)1,//添加子事件节点
        ModifyEvent = (uint)2,//修改事件节点
        CreateTopEvent = (uint)3,//创建顶事件
    }
}
