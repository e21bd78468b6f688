// Stand-in for Windows System Restore, a host service this machine lacks: a restore point is
// neither made nor needed, so both calls only report success with sequence number 0.

namespace RegScanner
{
    internal static class SysRestore
    {
        public static bool StartRestore(string strDescription, out long lSeqNum)
        {
            lSeqNum = 0;
            return true;
        }

        public static bool EndRestore(long lSeqNum)
        {
            return true;
        }
    }
}
