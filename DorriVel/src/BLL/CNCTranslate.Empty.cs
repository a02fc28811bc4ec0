using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using DorriVel.Model.Lables;
using DataModel.NCSetting;
using DataModel.Template;
using DataModel.CutModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace DorriVel.BLL
{
    #region 加工程序

    public partial class CNCTranslate
    {
    }
    #endregion
}
