/*
 * A view server builds a WindowsFormsHost from a Scence_Set, saves and opens files, and switches
 * between 2D and 3D.
 */
using GarraVia;
using System.Windows;
using System.Windows.Forms.Integration;

namespace NorvaLin
{
    interface IServer_Base
    {
        WindowsFormsHost Initialize(Scence_Set scence_set);
        OperationResult<string> SaveFile(string Path);
        int OpenCFD_From_File(string Path);
        bool ComeTo2D();
        bool ComeTo3D();
    }
}
