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
        #region 调用方使用的命令名（有对应命令的为其别名，其余为新编号 5401 起）
        /// <summary>
        /// 关闭当前场景（新场景打开前）
        /// </summary>
        Command_NewCloseScene = FuncID_ClearScene,
        /// <summary>
        /// 清场
        /// </summary>
        ResetSceense = FuncID_ClearScene,
        /// <summary>
        /// 重新加载场景数据
        /// </summary>
        ResetSceense_Refresh = FuncID_ReloadState,
        /// <summary>
        /// 二维户型数据传给三维
        /// </summary>
        FuncID_GiSvr3DPath = FuncID_Get2dData,
        /// <summary>
        /// 平面显示柜体
        /// </summary>
        Command_ViewCab_Home = FuncID_ViewCab,
        /// <summary>
        /// 保存柜体组合文件
        /// </summary>
        FuncID_GuiGroup = FuncID_SaveGuiGroup,
        /// <summary>
        /// 保存定制饰品文件
        /// </summary>
        FuncID_DingZhiCompose = FuncID_SaveCompose,
        /// <summary>
        /// 鼠标移动时的信息
        /// </summary>
        GetMouseMove_Info = FuncID_GetData,
        /// <summary>
        /// 加载文件数据
        /// </summary>
        LoadD3dFile = FuncID_LoadCxfData,
        /// <summary>
        /// 设置临时CXF文件路径
        /// </summary>
        SetTempCxfFile = FuncID_SetCxfPath,
        /// <summary>
        /// 保存三维文件
        /// </summary>
        Save3dFile = FuncID_Save3D,
        /// <summary>
        /// 场景另存到文件
        /// </summary>
        Save3DScenseAs = FuncID_SaveXmlFile,
        /// <summary>
        /// 保存文件
        /// </summary>
        SaveFile = FuncID_SaveXmlFile,
        /// <summary>
        /// 另存全部文件
        /// </summary>
        CloseSave = FuncID_SaveXmlAll,
        /// <summary>
        /// 移动相机点
        /// </summary>
        ReLocationCamera = FuncID_CamPos,
        /// <summary>
        /// 移动目标点
        /// </summary>
        ChangelTargetStand = FuncID_CamTarget,
        /// <summary>
        /// 设置房间（楼层编号）
        /// </summary>
        SetFloorId = FuncID_FloorID,
        /// <summary>
        /// 设置开门数据
        /// </summary>
        SaveOpenDoorInfo = FuncID_DoorSD,
        /// <summary>
        /// 设置抽屉数据
        /// </summary>
        SaveOpenDrawerInfo = FuncID_DrawerSD,
        /// <summary>
        /// 产品库类型（在线/本地）
        /// </summary>
        SetStyle = FuncID_OnlineVer,
        /// <summary>
        /// 智能审核权限
        /// </summary>
        Show_Merge_Wall_Components = FuncID_AiCheckLimit,
        /// <summary>
        /// BOM设置
        /// </summary>
        SetConfigCommandString = FuncID_GetBomset,
        /// <summary>
        /// 智能审核规则
        /// </summary>
        SetConfigCheckSetting = FuncID_GetAiCheckRule,
        /// <summary>
        /// 线框状态
        /// </summary>
        Set_WireState = FuncID_WireState,
        /// <summary>
        /// 标注显示
        /// </summary>
        SetIsShowDis = FuncID_DimState,
        /// <summary>
        /// 效果/下单模式
        /// </summary>
        Set_EffectMode = FuncID_OrderMode,
        /// <summary>
        /// 客户名称
        /// </summary>
        SetClientName = uncID_ClientName,
        /// <summary>
        /// 备注显示状态
        /// </summary>
        SetShowMemoState = FuncID_MemoState,
        /// <summary>
        /// 漫游状态
        /// </summary>
        Set_WalkViewState = FuncID_WalkViewState,
        /// <summary>
        /// 捕捉状态
        /// </summary>
        SetSnapState = FuncID_SetSnapState,
        /// <summary>
        /// 文件编码警告
        /// </summary>
        IsClickOptWarn = FuncID_FileCodeWarn,
        /// <summary>
        /// 用户权限类型
        /// </summary>
        SetPowerType = FuncID_UserPowerType,
        /// <summary>
        /// 在线门规则
        /// </summary>
        OnlineSetDoorRule = FuncID_DoorLinkData,
        /// <summary>
        /// 在线配件规则
        /// </summary>
        OnlineSetPeiJianRule = FuncID_PeijianData,
        /// <summary>
        /// 在线排除颜色
        /// </summary>
        OnlineExcColorSet = FuncID_BoardExclude,
        /// <summary>
        /// 界面风格
        /// </summary>
        SetModelType = FuncID_UiStyle,
        /// <summary>
        /// 二维墙体视角
        /// </summary>
        Set_WallPosSight2d = 5401,
        /// <summary>
        /// 切换到三维
        /// </summary>
        Cut3D = 5402,
        /// <summary>
        /// 文件加载完成
        /// </summary>
        LoadFile_IsOk = 5403,
        #endregion
        #region 主界面使用的命令名（未列出值者为新增命令号）
        COMMAND_SET_BACK_IMG = FuncID_Backimage,
        COMMAND_XS_AXIS = FuncID_ViewAxis,
        CYNENOR_SwitchOrderMode = FuncID_OrderMode,
        FuncID_Btn_Undo = FuncID_Undo,
        FuncID_ShowGridState = FuncID_ShowGrid,
        SetCurSceneDrill = FuncID_CurSceneDrill,
        SetFileCodeWarn = FuncID_FileCodeWarn,
        SetModLinkState = FuncID_ModLinkState,
        删除对象 = FuncID_Delete,
        镜像操作 = FuncID_MirrorX,
        AutoSaveCache = 5404,
        BiaoZhunMoKuai = 5405,
        C3DCHANGECABSIZE = 5406,
        C3DCHANGEMATERIALSIZE = 5407,
        C3DTOCADPAREMTOSETDLGDATA = 5408,
        CAD_LINK = 5409,
        CMC_修改板件类型 = 5410,
        CMC_更换抽面风格 = 5411,
        CMC_更换拉手 = 5412,
        CMC_更换框架板材 = 5413,
        CMC_更改孔位属性 = 5414,
        CMC_更改抽面板材 = 5415,
        CMC_更改组替材料 = 5416,
        CMC_组替板材 = 5417,
        COMMAND_CHANGE_ALL_STYLE = 5418,
        COMMAND_CHANGE_OPT_BODIAN = 5419,
        COMMAND_CHANGE_TYPE_3D = 5420,
        COMMAND_CHANGE_WALL_ALL = 5421,
        COMMAND_LIULANFANGSHI_Visibility = 5422,
        COMMAND_NEW_BUGHUO = 5423,
        COMMAND_TO_LIGHTOPTSHOW = 5424,
        COMMAND_XS_ALL = 5425,
        COMMAND_XS_BIRD = 5426,
        COMMAND_XS_CAMERA = 5427,
        COMMAND_XS_RUS = 5428,
        COMMAND_XS_SIT = 5429,
        CT_NODESETTING_GET_JSON = 5430,
        CT_NODESETTING_GET_SELECTNODETYPE = 5431,
        CYNENOR_CreateOrderBom = 5432,
        CYNENOR_ExportAllGroupXml = 5433,
        CYNENOR_Print_PrintImage = 5434,
        CYNENOR_SaveSelectedObjToModel = 5435,
        CabinetStruct_OpenFittingsDlg_FromClient = 5436,
        CaiZhiBianJi = 5437,
        ComSet_3DSetRenderSize = 5438,
        ComSet_3DSetSheXiangTou = 5439,
        ComSet_3DSetXJCJ = 5440,
        ComSet_3DSetXJGD = 5441,
        ComSet_3DSetXJSJ = 5442,
        DESIGN_SELECT3D_CEILING = 5443,
        DESIGN_SELECT3D_ISSOLO = 5444,
        Export3DAXML = 5445,
        FuncID_Btn_LookWall = 5446,
        FuncID_CenterShow = 5447,
        FuncID_HoleCrevice = 5448,
        FuncID_LightMove = 5449,
        FuncID_XuanZhuanG_Frame = 5450,
        HIDDEN_MOUSE_INFO = 5451,
        HY_MP_CMD64 = 5452,
        ImportCustomXml = 5453,
        InitFilterNode_Method20 = 5454,
        LINEARRULE = 5455,
        MODEL_SWITH = 5456,
        MOVERULE = 5457,
        NORMALRULE = 5458,
        Noun_XuanZeZhengTi = 5459,
        OneKeyClear = 5460,
        OnlyAllowFrozenScreen = 5461,
        OpenSelGui_DoorSave = 5462,
        OpenSelGui_GroupSave = 5463,
        OpenSelGui_GuiSave = 5464,
        OpenSelGui_MatSave = 5465,
        OpenSelGui_SaveGui = 5466,
        RETURN_TO_CMD_15_OUTALLMAX = 5467,
        RETURN_TO_CMD_18 = 5468,
        RETURN_TO_CMD_19 = 5469,
        RETURN_TO_CMD_2 = 5470,
        ROTATERULE = 5471,
        RemapSceneFloorID_Method14 = 5472,
        RenderCameraAngle = 5473,
        RenderCameraCutoff = 5474,
        RenderCameraHeight = 5475,
        RenderOpenCamera = 5476,
        RenderWidthHeight = 5477,
        SETMEATERIALZROT = 5478,
        SET_CMD_EXPORT_LOD = 5479,
        SET_INFO_BYTYPE_58 = 5480,
        SET_INFO_BYTYPE_59 = 5481,
        SET_MATINFO = 5482,
        SET_MAT_CAIDAN = 5483,
        SET_OUTSTOCK_CMD = 5484,
        SET_OUTSTOCK_CMD_2 = 5485,
        SET_POPMENU_CMD5 = 5486,
        SHOW_LIGHT_MANAGE = 5487,
        SaveOrWriteInfo = 5488,
        SomeCabinetReplace = 5489,
        TempOpenC3dEditor = 5490,
        TranSelectOper_Method32 = 5491,
        TransferShowLine_Method52 = 5492,
        ViewCutMode = 5493,
        XL_HELP = 5494,
        command_3dsolution_EditPart = 5495,
        command_3dsolution_JiaoXian = 5496,
        command_3dsolution_copy = 5497,
        command_3dsolution_del = 5498,
        command_3dsolution_return = 5499,
        setting_AnalysisCDF = 5500,
        setting_AutoCreateModel_Scene = 5501,
        setting_CXFOpenAndPURR = 5502,
        setting_GetAllModelToTemp = 5503,
        setting_GetHideXmPos = 5504,
        setting_GetRunGatherInfo = 5505,
        setting_SetGroupObjectModel = 5506,
        修改Obj参数 = 5507,
        修改家具的参数 = 5508,
        修改对象的材质 = 5509,
        修改房间类型 = 5510,
        修改线段 = 5511,
        切换场景 = 5512,
        切换灯具 = 5513,
        切梁柱 = 5514,
        吊顶设置 = 5515,
        复制对象 = 5516,
        导出当前墙面的边框数据 = 5517,
        导出当前异形根柜中的切片 = 5518,
        导出效果图重置镜头 = 5519,
        摆放单一模型 = 5520,
        旋转柜体单元 = 5521,
        材质替换 = 5522,
        材质替换_柜体 = 5523,
        模型菜单颜色修改 = 5524,
        清除家具配置五金件 = 5525,
        物体显示隐藏 = 5526,
        移动抽屉 = 5527,
        移动抽屉_1 = 5528,
        移动门 = 5529,
        移动门_1 = 5530,
        经由传入数据设置异形墙 = 5531,
        编辑单窗饰品 = 5532,
        编辑异形板件 = 5533,
        获取当前窗口图片 = 5534,
        获得房间名称 = 5535,
        设置场景 = 5536,
        设置物体参数 = 5537,
        隐藏或显示曲尺复线 = 5538,
        顶面墙面地面柜体设计 = 5539,
        #endregion
    }
}
