/*
 * Carries five settable values with no logic or checks: Name, Pid3D, LocPath, WebPath and a
 * FileType.
 */
using System;

namespace GarraVia
{
    public class DownLoadData
    {
        public String Name { get; set; }

        public String Pid3D { get; set; }

        public String LocPath { get; set; }

        public String WebPath { get; set; }

        public FileType fileTP { get; set; }
    }
}
