namespace quarovia
{
    /// <summary>
    /// 一键布置指令（发送给三维）
    /// </summary>
    public enum CommdException
    {
        /// <summary>
        /// 一键布置产品
        /// </summary>
        LoadOneClickPartsScenese = 5600,
        /// <summary>
        /// 一键布置勾选的产品
        /// </summary>
        LoadOneClickPartsSceneseCheck = 5601,
    }
}
