namespace ScenseBase
{
    /// <summary>
    /// 系统设置操作, 打开系统设置窗口
    /// </summary>
    public class SystemSet : BaseOperate
    {
        public SystemSet()
            : base(null, "SystemSet")
        {
        }
        public SystemSet(Scene sc)
            : base(sc, "SystemSet")
        {
        }
        public Scene getscene()
        {
            return m_scene;
        }
        /// <summary>
        /// The command text is ignored, so any command opens the system settings dialog modally for
        /// this operation.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            FormSystemSet form = new FormSystemSet(this);
            form.ShowDialog();
        }
    }
}
