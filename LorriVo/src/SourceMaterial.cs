/*
 * Describes a source material with type, function and class texts, file and image paths, and a
 * linked DZ_Mat that holds numeric material factors.
 */
namespace LorriVo
{
    public class DZ_SourceMaterial
    {
        public string TypeText { get; set; }
        public string FuncTypeId { get; set; }
        public string BigClass { get; set; }
        public string FuncText { get; set; }
        public string BigClassText { get; set; }
        public string PathText { get; set; }
        //----DZ_SourceMaterial
        public string Id { get; set; }
        public string TypeId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string DesignPath { get; set; }
        public string ImagePath { get; set; }
        public string Spec { get; set; }
        public string Memo { get; set; }
        public string MD5Code { get; set; }
        //----list
        public DZ_Mat BaseMat { get; set; }
    }

    public class DZ_Mat
    {
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// phd, atd, fsxs and tmd are doubles here, unlike the string versions in DZ_Color.
        /// </summary>
        public double phd { get; set; }
        public double atd { get; set; }
        public double fsxs { get; set; }
        public double tmd { get; set; }
    }
}
