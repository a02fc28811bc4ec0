using System;

namespace JallaNex.EnumClass
{
    /// <summary>
    /// Numeric command codes sent to the 3D engine. Every member has an explicit value, so the
    /// order of members does not matter, but changing a value changes which command the engine
    /// receives. Members marked Obsolete with error=true fail the build wherever they are used. Two
    /// names may share one value. FuncID_WireState and FunclD_Wirestate are both 5031, so
    /// Enum.GetName or ToString returns only one of them, and a switch cannot list both as separate
    /// cases.
    /// </summary>
    public enum CommandSetting
    {
        /// <summary>
        /// 3d界面 缩放
        /// </summary>
        [Obsolete("弃用", true)]
        FuncID_Win3dResize = 5100,
        /// <summary>
        /// 线框状态
        /// </summary>
        FuncID_WireState = 5031,
        /// <summary>
        /// 漫游状态
        /// </summary>
        FuncID_WalkViewState = 5060 ,
        /// <summary>
        /// 闪烁状态
        /// </summary>
        FuncID_QuickState = 5193 ,
        /// <summary>
        /// 快速选门
        /// </summary>
        FuncID_LoadTemple = 5290 ,
        #region 副菜单
        /// <summary>
        /// 前视图
        /// </summary>
        FuncID_ViewXy = 4109 ,
        /// <summary>
        /// 上视图
        /// </summary>
        FuncID_ViewTop = 4110 ,
        /// <summary>
        /// 按类型选择
        /// </summary>
        FuncID_Selbyname = 4210 ,
        /// <summary>
        /// 材质编辑
        /// </summary>
        FuncID_Matedit = 4211 ,
        /// <summary>
        /// 编辑变换
        /// </summary>
        FuncID_Transform = 4214 ,
        /// <summary>
        /// 编辑灯光
        /// </summary>
        FuncID_Light = 4212 ,

        /// <summary>
        /// 重置视图
        /// </summary>
        FuncID_ViewReset = 4213 
        ,
        /// <summary>
        /// 保存图片
        /// </summary>
        FuncID_Save = 4216,

        /// <summary>
        /// 显示坐标
        /// </summary>
        FuncID_ViewAxis = 4217,
        /// <summary>
        /// 背景图片
        /// </summary>
        FuncID_Backimage = 4218

        , // 3d界面 副菜单开始命令
        #endregion
        #region 主菜单
        /// <summary>
        /// 3d界面 加载模型
        /// </summary>
        FuncID_LoadModelEx = 5000 ,

        /// <summary>
        /// 锁定状态
        /// </summary>
        FuncID_SetLockState = 5002 ,
        /// <summary>
        /// 清空视图
        /// </summary>
        FuncID_ClearScene = 5003 ,

        /// <summary>
        /// 3d界面 拖动位图替换
        /// </summary>
        FuncID_DragBitmap = 5004 ,

        /// <summary>
        /// 加载商品库模型
        /// </summary>
        FuncID_Libparts = 5005 ,

        /// <summary>
        /// 撤销上一步操作
        /// </summary>
        FuncID_Undo = 5025 ,

        /// <summary>
        /// 调整相机视角
        /// </summary>
        FuncID_SetCamera = 5028 ,

        /// <summary>
        /// 导出OUT7格式 场景光能文件
        /// </summary>
        FuncID_OutLight = 5032 ,
        /// <summary>
        /// 移除背景图片
        /// </summary>
        FuncID_RemoveBackimg = 5033 ,

        /// <summary>
        /// x轴镜像  ( 弃用重复命令 2016.8.26 )
        /// </summary>
        FuncID_MirrorX = 5034 ,

        /// <summary>
        /// 穿墙状态
        /// </summary>
        FuncID_CrossWallState = 5054,
        /// <summary>
        /// 快速下载JPG
        /// </summary>
        FuncID_Download = 5073 ,
        /// <summary>
        /// 编辑物品图标
        /// </summary>
        FuncID_RemoveIcon = 5074,

        /// <summary>
        /// 隐藏室内装饰
        /// </summary>
        FuncID_HideOutside = 5082,

        /// <summary>
        /// 打开场景灯带
        /// </summary>
        FuncID_LightDai = 5084,
        /// <summary>
        /// 灯带综合编辑
        /// </summary>
        FuncID_LightSet = 5085,
        /// <summary>
        /// 线框状态
        /// </summary>
        FuncID_SetWireState = 5093,
        /// <summary>
        /// 打开场景灯光
        /// </summary>
        FuncID_SetLightState = 5094,
        /// <summary>
        /// 组合柜体拖动
        /// </summary>
        FuncID_DragCompose = 5141,
        /// <summary>
        /// 组合Group柜体拖动
        /// </summary>
        FuncID_DragManyGroup = 5150,
        /// <summary>
        /// 转换场景
        /// </summary>
        FuncID_ChangeSpace = 5151,
        /// <summary>
        /// 保存Group柜体
        /// </summary>
        FuncID_SaveManyGroup = 5152,
        /// <summary>
        /// 保存组合体
        /// </summary>
        FuncID_SaveCompose = 5153,
        /// <summary>
        /// 吊柜拖动 5185 通用
        /// </summary>
        FuncID_DragTopGui = 5157,
        /// <summary>
        /// 垃圾分类柜 拖出来蒙面 
        /// </summary>
        FuncID_DragLashou = 5158,
        /// <summary>
        /// 移动
        /// </summary>
        FuncID_DragLoft = 5160,

        /// <summary>
        /// 置入天花板
        /// </summary>
        FuncID_LoftFace = 5256,

        /// <summary>
        /// 单柜体拖出来自动供下层做天花板
        /// </summary>
        FuncID_DragCeilGroup = 5196,

        /// <summary>
        /// 白叶窗拖动 （打开模型面板 台面根据尺寸自动显示等 2016.10.28）
        /// </summary>
        FuncID_DragBaiye = 5211 ,


        /// <summary>
        /// 吊柜拖出来生成3D模型
        /// </summary>
        FuncID_DragFreeGui = 5185,

        /// <summary>
        /// 下柜拖出来生成3D模型
        /// </summary>
        FuncID_DragSingleNew = 5174,

        /// <summary>
        /// 拖动门拖出一个柜子 (切割面板板材 根据本单柜切割 2016.10.20 )
        /// </summary>
        FuncID_DragGuiModel = 5159,

        /// <summary>
        /// 联动门旋转
        /// </summary>
        FuncID_PivotDoor = 5307,

        /// <summary>
        /// 组合柜
        /// </summary>
        FuncID_DragManyGroupNew = 5175,

        /// <summary>
        /// 加载按门搜索的柜子
        /// </summary>
        FuncID_LoadDoorGroup= 5279,

        /// <summary>
        /// 自动配件
        /// </summary>
        FuncID_AutoAccModel = 5188 ,


        /// <summary>
        /// 保存组合柜
        /// </summary>
        FuncID_LoadCompose = 5203,

        /// <summary>
        /// 另保存组合柜（LoadZCompose)
        /// </summary>
        FuncID_LoadZCompose = 5243,

        /// <summary>
        /// 挡板
        /// </summary>
        FuncID_WallBoard = 5209 ,

        /// <summary>
        /// 天花顶板
        /// </summary>
        FuncID_TopBoard = 5210 ,

        /// <summary>
        /// 组合柜体拷贝   5204
        /// </summary>
        FuncID_CopyParts = 5204 ,

        /// <summary>
        /// 保存图片云端  5139  5156
        /// </summary>
        FuncID_SaveCloud = 5139,

        /// <summary>
        /// 保存图片本地 即Y图本地
        /// </summary>
        FuncID_SaveImage = 5156 ,

        /// <summary>
        /// 获取场景数据(5001) 按柜体ID 更换柜体或者灯具(5202)
        /// </summary>
        FuncID_GetData = 5001,

        /// <summary>
        /// Value 5019 sits next to FuncID_GetData (5001) but is a separate code. The two are not
        /// interchangeable.
        /// </summary>
        FuncID_Get2dData = 5019 ,

        /// <summary>
        /// 按柜体ID 更换柜体或者灯具
        /// </summary>
        FuncID_RefParts = 5202 ,

        /// <summary>
        /// 按天花顶板ID 更换
        /// </summary>
        FuncID_RefCeiling = 5353,

        /// <summary>
        /// 设置模型尺寸
        /// </summary>
        FuncID_SetSize = 5048,

        /// <summary>
        /// 删除节点 删除子节点
        /// </summary>
        FuncID_Delete = 4107,
            /// <summary>
            /// 平面图中 模型复制
            /// </summary>
        FuncID_MeshCopy = 5030,
        /// <summary>
        /// 隐藏指定节点
        /// </summary>
        FuncID_HideNode = 5130,
        /// <summary>
        /// 显示TOPGUI板材
        /// </summary>
        FuncID_UnHideFace = 5273,
        /// <summary>
        /// GUI垢板尺寸修改
        /// </summary>
        FuncID_SetGuiNew = 5299,
        /// <summary>
        /// 删除定位配件
        /// </summary>
        FuncID_DelAccModel = 5280,
        /// <summary>
        /// 组合柜切割
        /// </summary>
        FuncID_ComposeCut = 5221,
        /// <summary>
        /// 垫高产品
        /// </summary>
        FuncID_FloorID = 5308,
        /// <summary>
        /// 快速开门
        /// </summary>
        FuncID_OpenDoor = 5291,
        /// <summary>
        /// Gui自动移门
        /// </summary>
        FuncID_GuiAutoSize = 5181,
        /// <summary>
        /// 显示5D开槽孔
        /// </summary>
        FuncID_ShowDrill = 5309,
        /// <summary>
        /// 保存图片
        /// </summary>
        FuncID_ViewSave = 5300,
        /// <summary>
        /// 旋转Gui位置
        /// </summary>
        FuncID_RotGui = 5272,
        /// <summary>
        /// 部件编辑界面（同步材质、颜色、纹理、HSB)
        /// </summary>
        FuncID_SetSubMat = 5125,
        /// <summary>
        /// 编辑组合材质
        /// </summary>
        FuncID_ComposeMaterial = 5149,
        /// <summary>
        /// 编辑组合内材质
        /// </summary>
        FuncID_GroupMaterial = 5232,
        /// <summary>
        /// 框架材质编辑
        /// </summary>
        FuncID_FrameMaterial = 5155,
        /// <summary>
        /// 编辑门的材质
        /// </summary>
        FuncID_DoorMaterial = 5145,
        /// <summary>
        /// 编辑抽面材质
        /// </summary>
        FuncID_DrawerFaceMat = 5276,
        /// <summary>
        /// 编辑部件材质
        /// </summary>
        FuncID_SubMaterial = 5286,
        /// <summary>
        /// 切换拉手
        /// </summary>
        FuncID_ChangeHandle = 5251,
        /// <summary>
        /// 快速排抽面
        /// </summary>
        FuncID_DrawerFace = 5281,
        /// <summary>
        /// 线框状态
        /// </summary>
        FunclD_Wirestate = 5031,
        #endregion
        #region 平面图相关
        /// <summary>
        ///灯光打开关闭
        /// </summary>
        FuncID_LightOnOff = 5072 ,

        /// <summary>
        /// Code 5315. Its value must match what the engine expects for this name.
        /// </summary>
        FuncID_GetRoomInfo = 5315,
        /// <summary>
        ///联网组装
        /// </summary>
        FuncID_WebUnitGui = 5260,

        /// <summary>
        ///联网组装组合
        /// </summary>
        FuncID_WebZuGui = 5261,


        /// <summary>
        /// 调用OCX保存BOM表 3 参数
        /// </summary>
        FuncID_SaveAllBom = 5220,
        /// <summary>
        /// 导出拆解单@5236 单项 配套产品 测算预算单 扩张导出的5236 5233
        /// </summary>
        FuncID_SaveOneBom = 5233 ,

        /// <summary>
        /// 导出DWG
        /// </summary>
        FuncID_OutputAcad = 5245,

        /// <summary>
        /// 开启关闭标注
        /// </summary>
        FuncID_DimState = 5316,

        /// <summary>
        /// 定制拖动下柜
        /// </summary>
        FuncID_DragFreeGuiData = 5317,

        /// <summary>
        /// 替换方案
        /// </summary>
        FuncID_ReplaceNode = 5318,

        /// <summary>
        /// 按类型切换
        /// </summary>
        FuncID_SelNodeType = 5319,
        /// <summary>
        /// 定制板件排序
        /// </summary>
        FuncID_OrderMode = 5320,

        /// <summary>
        /// 改变皮肤
        /// </summary>
        FuncID_OemVersion = 5236,

        /// <summary>
        /// 材质排门
        /// </summary>
        FuncID_ChangeDoor = 5148,

        /// <summary>
        /// 门把手选择
        /// </summary>
        FuncID_DoorHandle = 5287,

        /// <summary>
        /// 改变全部Gui饰面
        /// </summary>
        FuncID_SetAllGuiMat = 5275,

        /// <summary>
        /// 彻底删除数据ID
        /// </summary>
        FuncID_ClearLastData = 5088,
        /// <summary>
        /// 5117 and 5118 are adjacent codes. Renumbering one does not move the other, because every
        /// value is explicit.
        /// </summary>
        FuncID_SaveBoundXml = 5117,
        FuncID_MatToNode = 5118,

        /// <summary>
        /// 打开门动画
        /// </summary>
        FuncID_OpenDoorAni = 5321,
        /// <summary>
        /// 关闭门动画
        /// </summary>
        FuncID_CloseDoorAni = 5322,
        /// <summary>
        /// 打开抽屉动画
        /// </summary>
        FuncID_OpenDrawerAni = 5323,
        /// <summary>
        /// 关闭抽屉动画
        /// </summary>
        FuncID_CloseDrawerAni = 5324,

        /// <summary>
        /// 开关吸附
        /// </summary>
        FuncID_SetSnapState = 5014,

        /// <summary>
        /// 选择材质
        /// </summary>
        FuncID_SelMat = 5277,
        /// <summary>
        /// 拖动普通板材拖动(拖动革新后的新账 2016.10.26 )
        /// </summary>
        FuncID_DragSingleData = 5325 ,

        /// <summary>
        /// 拖动吊柜 （联动 新命令 2016.10.28 ）
        /// </summary>
        FuncID_DragTopGuiData = 5326 ,

        /// <summary>
        /// 单柜体拖动 新命令(不最大切割 2016.10.28 )
        /// </summary>
        FuncID_DragCeilGroupData = 5327 ,

        /// <summary>
        /// 联动门拖动 新命令(不最大切割 2016.10.28 )
        /// </summary>
        FuncID_DragPivotDoorData = 5328,

        /// <summary>
        /// 按门查找不显示台面等门拖动（新命令 2016.10.28 )   
        /// </summary>
        FuncID_DragGroupDoorData = 5329,
        /// <summary>
        /// 批量修改
        /// </summary>
        FuncID_UpdateCabsColor = 5330 ,
        /// <summary>
        /// 组合柜批量修改
        /// </summary>
        FuncID_UpdateGroupsColor = 5331 ,
        /// <summary>
        /// 场景比较 改变选择柜颜色
        /// </summary>
        FuncID_UpdateSelectColor = 5332,
        /// <summary>
        /// 改为拖动柜体
        /// </summary>
        FuncID_DragZGroupData = 5333 ,
        /// <summary>
        /// 个性化编辑组合柜
        /// </summary>
        FuncID_ObjEdit = 5334,

        /// <summary>
        /// 组成成组
        /// </summary>
        FuncID_MakeGroup = 5120,
        /// <summary>
        /// 解散成组
        /// </summary>
        FuncID_DeleteGroup = 5121,
        /// <summary>
        /// 组合和柜体参数
        /// </summary>
        FuncID_GroupParam = 5146,
        /// <summary>
        /// 客户参考户型之间内存转换
        /// </summary>
        FuncID_MemoState = 5258,
        /// <summary>
        /// 重置共享参数
        /// </summary>
        FuncID_ReloadState =5050 ,

        /// <summary>
        /// 导出xml文件
        /// </summary>
        FuncID_LoadXmlFile = 5102,

        /// <summary>
        /// 导出xaml文件
        /// </summary>
        FuncID_SaveXmlFile = 5104,
        /// <summary>
        /// 加载cxf成品数据包
        /// </summary>
        FuncID_LoadCxfData = 5311,
        /// <summary>
        /// 获取当前数据包cxf
        /// </summary>
        FuncID_GetCxfData = 5312,
        /// <summary>
        /// 导出修改后的数据包
        /// </summary>
        FuncID_SaveXmlAll = 5310,
        /// <summary>
        /// 设置cxf路径
        /// </summary>
        FuncID_SetCxfPath = 5313,
        /// <summary>
        /// 获取实际长度
        /// </summary>
        FuncID_GetCxfLength = 5314,
        
        /// <summary>
        /// 环绕置顶
        /// </summary>
        FuncID_RingTop = 5169,

        /// <summary>
        /// 智能配件 获取配件信息
        /// </summary>
        FuncID_GetAccList = 5336,

        /// <summary>
        /// 智能配件 调增配件
        /// </summary>
        FuncID_SetAccList = 5337,
        /// <summary>
        /// 外卖建模
        /// </summary>
        FuncID_LoadCfdXml = 5335,

        /// <summary>
        /// 智能配件选中同侧配件
        /// </summary>
        FuncID_SetAccSel = 5338,
        /// <summary>
        /// 调整相机位置 
        /// </summary>
        FuncID_CamPos = 5342,
        /// <summary>
        /// 调整相机目标焦点
        /// </summary>
        FuncID_CamTarget = 5341,
        /// <summary>
        /// 设置场景张合角度
        /// </summary>
        FuncID_ViewRegion = 5343,
        /// <summary>
        /// 5344 and 5345 follow FuncID_ViewRegion (5343) in sequence. Each still needs its own
        /// explicit value.
        /// </summary>
        FuncID_ViewHalf = 5344,
        FuncID_HalfWall = 5345,
        /// <summary>
        /// 组合柜对齐
        /// </summary>
        FuncID_GuiAlign = 5282,
        /// <summary>
        /// 清空报警信息
        /// </summary>
        FuncID_ClearWarn = 5257,

        /// <summary>
        /// 外卖建模 切换门板
        /// </summary>
        FuncID_ChangePanel = 5248,

        /// <summary>
        /// Code 5346. Keep it distinct from the other codes here, or this name becomes an alias of
        /// another command.
        /// </summary>
        FuncID_OutModel = 5346,
        /// <summary>
        /// 批量预算 自动门锁
        /// </summary>
        FuncID_TempAuto = 5294,
        /// <summary>
        /// 按用户的Id保存数据包到GetPlanPath(MyDocument/01UserData/01Cache/)
        /// </summary>
        FuncID_SaveXmlLocal = 5350,

        /// <summary>
        /// 获取背板列表清单
        /// </summary>
        FuncID_GetHideList = 5351,

        /// <summary>
        /// 背板列表反选
        /// </summary>
        FuncID_UnHideList = 5352,

        /// <summary>
        /// 导出邻居
        /// </summary>
        FuncID_ExportRib = 5027,

        /// <summary>
        /// Code 5354, next to FuncID_RefCeiling (5353) by number but declared far from it.
        /// </summary>
        FuncID_Save3D = 5354,
        /// <summary>
        /// 获取客户树描述
        /// </summary>
        FuncID_OnlineVer = 5355,

        /// <summary>
        /// 获取bomset
        /// </summary>
        FuncID_GetBomset = 5356,
        /// <summary>
        /// 获取效果图当前客户树及柜体库
        /// </summary>
        FuncID_GetAiCheckRule = 5375,
        /// <summary>
        /// 设置操作员工号（展台下单）
        /// </summary>
        FuncID_WholePanel = 5263,
        /// <summary>
        /// 选中物体事件
        /// </summary>
        FuncID_SelectNode = 5098,
        /// <summary>
        /// 配件调长度	
        /// </summary>
        FuncID_SetAccSize = 5360,
        /// <summary>
        /// 成品门 保存门进cxf
        /// </summary>
        FuncID_CxfTemple = 5361,
        #region v12.0.4
        /// <summary>
        /// 设置柜体移动状态 线框、吸附
        /// </summary>
        FuncID_SetMoveState = 5362,
        /// <summary>
        /// 选择柜体来切割背板
        /// </summary>
        FuncID_SetWinSelState = 5363,
        /// <summary>
        /// 场景切割
        /// </summary>
        FuncID_SceneDrill = 5364,
        /// <summary>
        /// 设置布西选择状态
        /// </summary>
        FuncID_WinSelType = 5365,
        /// <summary>
        /// 编辑点光源
        /// </summary>
        FuncID_MakeLinght = 5051,
        /// <summary>
        /// 云端资产作为脚线建模
        /// </summary>
        FuncID_FootPath = 5347,
        /// <summary>
        /// 云端资产作为脚线异形板
        /// </summary>
        FuncID_RefFootPath = 5348,
        /// <summary>
        /// 编辑指定门，需要回避背板的尺寸
        /// </summary>
        FuncID_DoorSD = 5366,
        /// <summary>
        /// 编辑指定抽屉面，需要回避背板的尺寸
        /// </summary>
        FuncID_DrawerSD = 5367,
        /// <summary>
        /// 12代切门指定面前后左右5个距离
        /// </summary>
        FuncID_PanelParam = 5368,
        /// <summary>
        /// 5370 and 5201 are unrelated in number even though they are declared together. Only the
        /// value is sent, so the declaration position carries no meaning.
        /// </summary>
        FuncID_GroupEdit = 5370,
        FuncID_DelParts = 5201,
        /// <summary>
        /// 选中部件 来 切割柜体
        /// </summary>
        FuncID_SelObjMat = 5295,
        /// <summary>
        /// 界面区分
        /// </summary>
        uncID_ClientName=5371,

        /// <summary>
        /// Code 5374.
        /// </summary>
        FuncID_CurRoomType=5374,

        /// <summary>
        /// Code 5349, which falls between FuncID_RefFootPath (5348) and FuncID_SaveXmlLocal (5350).
        /// </summary>
        FuncID_FileCodeWarn=5349,
        /// <summary>
        /// 连接关系异常
        /// </summary>
        FuncID_ModLinkState=5267,
        /// <summary>
        /// 保存为组合柜，不带门
        /// </summary>
        FuncID_SaveGuiGroup=5194,
        /// <summary>
        /// 清空部件材质
        /// </summary>
        FuncID_ClearMatGroup=5235,

        /// <summary>
        /// 保存门组合快捷柜
        /// </summary>
        FuncID_SaveDoorGroup=5278,
        /// <summary>
        /// 另保存组合柜 有门
        /// </summary>
        FuncID_SaveZCompose=5242,

        /// <summary>
        /// 设置场景压根方式
        /// </summary>
        FuncID_CurSceneDrill=5376,

        /// <summary>
        /// 切换用户权限
        /// </summary>
        FuncID_UserPowerType=5377,
        /// <summary>
        /// 效果图比较
        /// </summary>
        FuncID_SceneAiCheck=5379,
        /// <summary>
        /// 开门带出的5种数据
        /// </summary>
        FuncID_DoorLinkData=5380,
        /// <summary>
        /// 开抽面带出的配件和44数据
        /// </summary>
        FuncID_PeijianData=5381,
        /// <summary>
        /// 设置切割
        /// </summary>
        FuncID_BoardExclude=5385,

        /// <summary>
        /// 4101 belongs to the 41xx range alongside FuncID_Delete (4107), not to the 5xxx range
        /// around it.
        /// </summary>
        FuncID_Insert=4101,

        /// <summary>
        /// 5382, 5383 and 5384 are consecutive camera-related codes, placed between
        /// FuncID_PeijianData (5381) and FuncID_BoardExclude (5385).
        /// </summary>
        FuncID_CamZpos=5382,

        FuncID_CamClip=5383,

        FuncID_CamFov=5384,

        /// <summary>
        /// 清除5D临时面数据
        /// </summary>
        FuncID_ClearTemp=5271,

        /// <summary>
        /// 硬件配置
        /// </summary>
        FuncID_HardWareSet=5386,

        /// <summary>
        /// 设置
        /// </summary>
        FuncID_GlobalSet=5387,

        /// <summary>
        /// 选择类型
        /// </summary>
        FuncID_SelGroupType=5388 ,

        /// <summary>
        /// 设置选择线框状态
        /// </summary>
        FuncID_SetSelStyle=5389,

        /// <summary>
        /// 设置场景设置
        /// </summary>
        FuncID_SetSceneStyle=5390 ,

        /// <summary>
        /// 查看柜体参数
        /// </summary>
        FuncID_ViewCab=5391,
        /// <summary>
        /// 5392 through 5397 are consecutive. Adding a member in this range needs an unused value,
        /// or it becomes an alias of an existing one.
        /// </summary>
        FuncID_RoomType=5392,

        FuncID_RepDownload=5393,

        FuncID_UiStyle=5394,

        FuncID_PropWnd=5395,

        FuncID_ReplaceCab=5396,

        FuncID_ShowGrid=5397,
        /// <summary>
        /// 结果判断
        /// </summary>
        FuncID_AiCheckLimit=5398,
        #endregion
        #endregion
    }
}
