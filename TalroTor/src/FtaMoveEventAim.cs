/*
 * Names what moving an event changes: its position or its parent.
 */
namespace TalroTor
{
    public enum FtaMoveEventAim : uint
    {
        ChangePostion = (uint)1,//改变位置
        ChangeParent = (uint)2,//改变父节点
    }
}
