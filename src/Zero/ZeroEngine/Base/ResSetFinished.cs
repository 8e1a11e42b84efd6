namespace Zero.ZeroEngine.Base
{
    // ResItem 内容设置完成的回调
    public delegate void ResSetFinished(ResSetParam rsParam);

    // BaseContent 基础资源设置完成的回调
    public delegate void BasicResSetFinished(bool result);
}
