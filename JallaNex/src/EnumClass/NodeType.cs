namespace JallaNex.EnumClass
{
    /// <summary>
    /// 节点类型 ： 1 :地面 ； 2：顶面 ； 3：墙； 4：门窗
    /// </summary>
    public   enum NodeType
    {
        /// <summary>
        /// Implicit values start at 0, so 饰品 is 0 and is also the default of an unset NodeType. 地面
        /// through 门窗 are 1 to 4, as the summary says.
        /// </summary>
        饰品,
        地面,
        顶面, 
        墙,
        门窗,
        /// <summary>
        /// 贴脚线 is 5 and 天花角线 is 6. Inserting a member above them shifts these implicit values.
        /// </summary>
        贴脚线,
        天花角线,
        /// <summary>
        /// 灯带 is declared before 灯具 yet is 11 while 灯具 is 10. Values 7 to 9, 12 and 13 have no
        /// name.
        /// </summary>
        灯带=11,
        灯具=10,
        门槛=14,
        窗台=15,
        门套=16,
        窗套=17,
        定制产品=18
    }
}
