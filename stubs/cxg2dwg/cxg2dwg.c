/* Stands in for cxg2dwg.dll, the native DWG reader that ScenseBase.cal P/Invokes (get_dwgdata: turns a
   DWG furniture symbol into '|'-separated drawing commands for BaseDraw.LoadDwg). No DWG reader is
   part of this repository, so every file reads as unreadable (0) and nothing is written; the
   product\dwg\<name>.xml symbols (BaseDraw.LoadXML) are not affected. Built by cxg2dwg.targets
   into libcxg2dwg.so. */

#include <stdint.h>

/* dwgfile: UTF-16 path (CharSet.Unicode); cxgstr: the caller's 7000-byte buffer */
int64_t get_dwgdata(const uint16_t *dwgfile, unsigned char *cxgstr)
{
    (void)dwgfile;
    (void)cxgstr;
    return 0;
}
