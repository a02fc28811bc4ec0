/*
 * Plain data record that ties an action to a company, with a maximum file count, an optional due
 * time and display name fields.
 */
using System;

namespace LorriVo
{
    public class Base_CompanyAction
    {
        public string Id { get; set; }
        public string ActionId { get; set; }
        public string CompanyId { get; set; }
        public int MaxFileCount { get; set; }
        public Nullable<DateTime> DueTime { get; set; }
        public string ActionName { get; set; }
        public string ActionNameTypeSign { get; set; }
    }
}
