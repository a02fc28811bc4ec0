/*
 * Carries one cutting tool's settings as strings, plus the commands placed before a cut, after it
 * starts and after it ends. Each command exists twice, as one string and as a list of strings.
 * Nothing here keeps the two forms in step, so code that changes one must update the other itself.
 */
using System.Collections.Generic;


namespace DorriVel.Model
{
    /// <summary>
    /// Unlike the shape classes it has no XML attributes, so serializing it uses the default
    /// mapping of its public properties.
    /// </summary>
    public class CutToolModel
    {
        private string cutFunc;
        private string cutType;
        private string callTool;
        private string cutDiam;
        private string cutName;
        private string frontCmd;
        private string backCmd;
        private string endCmd;
        private List<string> front;
        private List<string> back;
        private List<string> end;

        /// <summary>
        /// cutfunc='1'  切割程序
        /// </summary>
        public string CutFunc { get => cutFunc; set => cutFunc = value; }
        /// <summary>
        /// callTool= '1'
        /// </summary>
        public string CutType { get => cutType; set => cutType = value; }

        /// <summary>
        /// 号码
        /// </summary>
        public string CallTool { get => callTool; set => callTool = value; }

        /// <summary>
        /// 刀具直径
        /// </summary>
        public string CutDiam { get => cutDiam; set => cutDiam = value; }


        /// <summary>
        /// 名称
        /// </summary>
        public string CutName { get => cutName; set => cutName = value; }

        /// <summary>
        /// 切割开始前加入的代码
        /// </summary>
        public string FrontCmd { get => frontCmd; set => frontCmd = value; }
        /// <summary>
        /// 切割开始后加入的代码
        /// </summary>
        public string BackCmd { get => backCmd; set => backCmd = value; }
        /// <summary>
        /// 切割结束后加入的代码
        /// </summary>
        public string EndCmd { get => endCmd; set => endCmd = value; }
        /// <summary>
        /// These lists start null rather than empty, so a caller must check for null before adding
        /// to them or iterating over them.
        /// </summary>
        public List<string> FrontCmdList { get => front; set => front = value; }
        public List<string> BackCmdList { get => back; set => back = value; }
        public List<string> EndCmdList { get => end; set => end = value; }
    }
}
