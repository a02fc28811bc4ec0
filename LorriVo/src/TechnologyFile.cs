/*
 * Describes one technology file record: type text, content, audit fields held as strings, name,
 * number, file path, MD5 code, description and a status flag.
 */
using System;

namespace LorriVo
{
    public class TechnologyFile
    {
        public string TypeText { get; set; }
        public string DomContent { get; set; }
        //DZ_TechnologyFile
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// Version and Versio are separate properties, so setting one leaves the other unchanged.
        /// </summary>
        public string Version { get; set; }
        public string Versio { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string TypeId { get; set; }
        public string FilePath { get; set; }
        public string MD5Code { get; set; }
        public string Describe { get; set; }
        public bool Status { get; set; }
    }
}
