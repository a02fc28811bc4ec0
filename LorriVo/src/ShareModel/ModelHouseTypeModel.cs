/*
 * Holds one house type entry (ID, Name and Number), listed in FilterModel.ModelHouseTypeModels.
 */
namespace LorriVo.ShareModel
{
    /// <summary>
    /// 户型类型
    /// </summary>
    public class ModelHouseTypeModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
