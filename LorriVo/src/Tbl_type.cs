/*
 * Plain type row holding an integer id, audit fields, a deleted flag, a name and an optional
 * integer code.
 */
using System;

namespace LorriVo
{
    public class tbl_type
    {
        public int Id { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public Nullable<DateTime> UpdateTime { get; set; }
        public bool Deleted { get; set; }
        public string Name { get; set; }
        public Nullable<int> Code { get; set; }
    }
}
