/*
 * Names two compression formats: BZIP2 with value 0 and GZIP with value 1.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace JallaNex.Helper
{
    public enum ZipEnum
    {
        BZIP2, GZIP
    }
}
