/*
 * Copies a file through File.Copy, replacing an existing target only when overwrite is true.
 */
using System.IO;

namespace 行情提醒
{
    static class FileOperator
    {
        public static void CopyBigFile(string src, string dst, bool overwrite)
        {
            File.Copy(src, dst, overwrite);
        }
    }
}
