/*
 * Carries a resource item's path, requested content type and up-type flag into ResItem.ResSet and
 * back out through its completion callback, where resItem is set to null on failure.
 */
namespace Zero.ZeroEngine.Base
{
    // 设置资源路径、类型
    public class ResSetParam
    {
        public ResItem          resItem;         // 资源内容项
        public string           resPath;         // 资源路径
        public RIContentType    ricType;         // 数据类型
        public bool             isUpRICTypeLoad; // 是否 UpRICType
        public ResSetParam(ResItem ri, string rp, RIContentType rict, bool up)
        {
            resItem = ri;
            resPath = rp;
            ricType = rict;
            isUpRICTypeLoad = up;
        }
    }
}
