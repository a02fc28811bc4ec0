namespace LorriVo._3DModel
{
    /// <summary>
    /// 助手参数
    /// </summary>
   public class Suspended3D_Model
    {
       /// <summary>
       /// 煌悬浮
       /// </summary>
       public bool Huan_ShengCheng { get; set; }
       /// <summary>
       /// 逡悬浮
       /// </summary>
       public bool Huan_DengCao { get; set; }
       /// <summary>
       /// 通悬浮
       /// </summary>
       public bool Huan_TongDeng { get; set; }
       /// <summary>
       /// 悬浮顶缉线
       /// </summary>
       public bool Huan_DingJiaoXian { get; set; }
       /// <summary>
       /// 厚
       /// </summary>
       public float Huan_HouDu { get; set; }
       /// <summary>
       /// 阔
       /// </summary>
       public float Huan_KuanDu { get; set; }
       /// <summary>
       /// 间距
       /// </summary>
       public float Huan_JianJu { get; set; }
    }
}
