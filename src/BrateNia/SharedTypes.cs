/*
 * Declares a callback type taking a FileDownloadList, and an enum of five streaming states ordered
 * from disabled through disconnected, connecting and buffering to connected.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.WindowsMobile.Status;
using BrateNia.browse;
using AsynchSocketLib;
using BrateNia.form;
using filedownload;

using System.Net.Sockets;

namespace BrateNia
{
    public delegate void DelegateClearDownloadList(FileDownloadList list);
    /// <summary>
    /// 流服务状态
    /// </summary>
    public enum MAP_STREAMING_STATUS 
    {
        MAP_STREAMING_DISABLED,
        MAP_STREAMING_DISCONNECTED,
        MAP_STREAMING_CONNECTING,
        MAP_STREAMING_BUFFERING,
        MAP_STREAMING_CONNECTED,
    }
}
