/* Stands in for housedll.dll, the native plan recognition that ScenseBase.ReadOldFile P/Invokes
   (PreHouseData: ruler "x,y;x,y;length" found on a plan image; HouseData: walls, doors and windows
   recognised on it). No recogniser is part of this repository, so both report nothing found
   (false, empty buffer) and the callers fall back: a 5000 mm ruler the user sets by hand, and no
   automatic walls. Built by housedll.targets into libhousedll.so. */

#include <stdbool.h>

bool PreHouseData(const char *path, char *strData)
{
    (void)path;
    if (strData)
        strData[0] = 0;
    return false;
}

bool HouseData(const char *path, float scal, char *retVal)
{
    (void)path;
    (void)scal;
    if (retVal)
        retVal[0] = 0;
    return false;
}
