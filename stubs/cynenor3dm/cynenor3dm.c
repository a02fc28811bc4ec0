/*
 * Stand-in for cynenor3dm.dll, the native panorama viewer Pano3D hosts in its preview window (Direct3D, Windows
 * only). A plain stand-in: there is no 3D device here, so the viewer cannot be created and Pano3D's PanoPlayer
 * shows the panorama picture flat instead.
 * Built by gcc through stubs/cynenor3dm/cynenor3dm.targets as libcynenor3dm.so beside the assembly.
 *
 * Exports:
 *   CreateD3dPano(hwnd, dir)   no viewer: answers a null window handle.
 *   Show3dPano(file)           nothing is shown: 0.
 *   MainCommand(cmdID, args)   no viewer takes the command: 0.
 */
#include <stddef.h>

void *CreateD3dPano(void *hwnd, const char *currentDir)
{
    (void)hwnd;
    (void)currentDir;
    return NULL;
}

int Show3dPano(const char *panoFile)
{
    (void)panoFile;
    return 0;
}

int MainCommand(int cmdID, const char *args)
{
    (void)cmdID;
    (void)args;
    return 0;
}
