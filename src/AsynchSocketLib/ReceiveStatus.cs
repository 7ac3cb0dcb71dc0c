/*
 * Names two receive states: reading a header and reading a body.
 */
using System.Net.Sockets;
using System.Windows.Forms;

namespace AsynchSocketLib
{
    internal enum ReceiveStatus
    {
        ReadHeader,//头
        ReadBody,
    }
}
