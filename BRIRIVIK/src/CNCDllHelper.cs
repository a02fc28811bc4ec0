/*
 * Passes path, token and save directory unchanged to CncFactory.OutPutCncToken.
 */
namespace BririVik
{
    public class CNCDllHelper
    {
        public static void OutPutCncToken(string path,string token, string savedir)
        {
            Cynenor.IMFactor.CNC.CncFactory.OutPutCncToken(path, token, savedir);
        }
    }
}
