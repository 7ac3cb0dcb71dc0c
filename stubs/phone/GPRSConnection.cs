// Stand-in for GPRSConnection, the wrapper over the phone's connection manager (a device).
// Only the members that Program and HxzForm call; the network is always up here, so each reports success.
using System;

namespace filedownload
{
    public static class GPRSConnection
    {
        public static bool Setup(string url)
        {
            return true;
        }

        public static bool Setup(Uri uri)
        {
            return true;
        }

        public static bool Release(string url)
        {
            return true;
        }
    }
}
