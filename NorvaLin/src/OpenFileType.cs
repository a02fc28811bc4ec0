namespace NorvaLin
{
    public enum OpenFileType
    {
        CXF_Type = 1, //加载2D

        /// <summary>
        /// 2D和3D打开订单文件传送数据排序
        /// </summary>
        OrderFile_Type = 2, //打开订单文件，需要再重生成

        CFD_Type = 3,     //打开3D产品

        /// <summary>
        /// 打开订单包括（.cxd的cxf文件和cfd文件）
        /// </summary>
        Cxf_Order = 4,

        /// <summary>
        /// 打开订单包括（.cxd的cxf文件和cfd文件[2D图纸中]，cfd文件[3D平面图中]）
        /// </summary>
        Cx3d_Order = 5,

        #region 主界面使用的打开状态
        /// <summary>
        /// 未打开文件（平面）
        /// </summary>
        PingBan = 0,
        Cxf = CXF_Type,
        CxfFile = CXF_Type,
        OrderFile = OrderFile_Type,
        CfdFile = CFD_Type,
        Order = Cxf_Order,
        OrderCX3D = Cx3d_Order,
        /// <summary>
        /// 三维文件
        /// </summary>
        OFT_3D = 6,
        /// <summary>
        /// 新建
        /// </summary>
        _New = 7,
        /// <summary>
        /// 订单（不画2D）
        /// </summary>
        Nodraw2D = 8,
        /// <summary>
        /// 订单（不画2D，定制）
        /// </summary>
        Nodraw2D_Ding = 9,
        /// <summary>
        /// 打开或新建
        /// </summary>
        OpenOrCreate = 10,
        /// <summary>
        /// 下单
        /// </summary>
        IsXiaDan = 11,
        /// <summary>
        /// 三维打开
        /// </summary>
        Is3DDakai = 12,
        /// <summary>
        /// 空置
        /// </summary>
        IsKongZhi = 13,
        /// <summary>
        /// 订单确认
        /// </summary>
        IsOrderConfirm = 14,
        /// <summary>
        /// 户型文件
        /// </summary>
        HuXingFile = 15,
        /// <summary>
        /// 订单管理中编辑订单
        /// </summary>
        OpenFiileType_Frm_DinDanGuanLi_Edit_OBJ = 16,
        #endregion
    }
    /// <summary>
    /// 删除、隐藏框选， 打开订单类型的框选
    /// </summary>
    public enum KuangXuanOpt
    {

        /// <summary>
        /// //删除框选
        /// </summary>
        Delete_KuangXuan =1,
        /// <summary>
        /// 隐藏框选
        /// </summary>
        Hidden_KuangXuan =2,
        
    }

    /// <summary>
    /// 2D平面图
    /// </summary>
    public enum Class_Map_2D
    {
        /// <summary>
        /// 地板
        /// </summary>
        floor = 1,
        /// <summary>
        /// 墙体
        /// </summary>
        wall = 2,
        /// <summary>
        /// 模型
        /// </summary>
        model = 3,
        /// <summary>
        /// 组合模型
        /// </summary>
        composegroup = 4,
        /// <summary>
        /// 吊顶
        /// </summary>
        ceilinghole = 5,
        /// <summary>
        /// 装饰吊顶
        /// </summary>
        suspendedceiling = 6,
        /// <summary>
        /// 装饰线-吊顶边线
        /// </summary>
        decorativerib = 7,
        /// <summary>
        /// 吊顶
        /// </summary>
        platform =8,
        /// <summary>
        /// 窗体
        /// </summary>
        window =9,
        /// <summary>
        /// 门体
        /// </summary>
        door=10,
        /// <summary>
        /// 阳台
        /// </summary>
        balcony=11,
        /// <summary>
        /// 文字
        /// </summary>
        textline =12,
    }
    /// <summary>
    /// 设计模式
    /// </summary>
    public enum Design_Model
    {
        全屋定制模式 = 0,
        家具模式 = 1,
        /// <summary>
        /// 确认订单模式（家居设计之后）
        /// </summary>
        ConfirmModel = 3,
    }
}
