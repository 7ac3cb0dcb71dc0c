/*
 * Wraps a native media player library through P/Invoke, holding one opaque player handle per
 * instance. Initialize creates the handle and must come first; OpenUrl or Open then loads a
 * source, after which Play, Pause, Stop, Close and the position queries act on the same handle,
 * and Uninitialize releases it. Only Initialize, OpenUrl and Open check for a null handle, showing
 * a message box instead of calling into the library.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrateNia
{
    public class Maplay
    {

            /// <summary>
            /// Every import except MAP_Initialize takes the handle that MAP_Initialize returned.
            /// </summary>
            [DllImport("maplay.dll")]
            public static extern unsafe void* MAP_Initialize();

            [DllImport("maplay.dll")]
            public static extern unsafe void MAP_Uninitialize(void* handle);

            [DllImport("maplay.dll")]
            public static extern unsafe bool MAP_OpenURL(void* handle, string url);

            [DllImport("maplay.dll")]
            public static extern unsafe bool MAP_Open(void* handle, string file);

            [DllImport("maplay.dll")]
            public static extern unsafe void MAP_Close(void* handle);

            /// <summary>
            /// Returns the library's streaming state, which GetStreamingStatus turns into display
            /// text.
            /// </summary>
            [DllImport("maplay.dll")]
            public static extern unsafe MAP_STREAMING_STATUS MAP_GetStreamingStatus(void* handle);

            [DllImport("maplay.dll")]
            public static extern unsafe int MAP_GetStreamingBufferingPercent(void* handle);

            [DllImport("maplay.dll")]
            public static extern unsafe void MAP_AfterInit(void* handle);

            //控制

            //开始
            [DllImport("maplay.dll")]
            public static extern unsafe bool MAP_Play(void* handle);

            [DllImport("maplay.dll")]
            public static extern unsafe long MAP_GetDuration(void* handle);

            [DllImport("maplay.dll")]
            public static extern unsafe long MAP_GetCurrent(void* handle);

            //暂停
            [DllImport("maplay.dll")]
            public static extern unsafe void MAP_Pause(void* handle);

            //停止
            [DllImport("maplay.dll")]
            public static extern unsafe void MAP_Stop(void* handle);

            /// <summary>
            /// On a null handle the message is shown and MAP_AfterInit is skipped, so player stays
            /// null and OpenUrl and Open later return false.
            /// </summary>
            public void Initialize()
            {

                unsafe
                {
                    player = MAP_Initialize();
                    if (player == null)
                    {
                        MessageBox.Show("maplay init Player is null!");
                        return;
                    }
                    MAP_AfterInit(player);

                }

            }
            public void Uninitialize()
            {
                unsafe
                {
                    MAP_Uninitialize(player);
                }

            }
            public bool OpenUrl(string url)
            {
                unsafe
                {
                    if (player == null)
                    {
                        MessageBox.Show("Player is null!");
                        return false;
                    }
                    // A null url is refused with a message before any native call.
                    if (url == null)
                    {
                        MessageBox.Show("Url is null!");
                        return false;
                    }
                    bool opened = false;
                    bool returned = false;
                    int i = 0;
                    // Retries only when the native call throws, up to 10 attempts 2 seconds apart,
                    // about 20 seconds at most; a call that returns false ends the loop at once.
                    while (!returned && i < 10)
                    {
                        try
                        {
                            //断连或出错session自动断开，在获取标签信息等操作中容易发生，影响不大
                            opened = MAP_OpenURL(player, url);
                            returned = true;
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(2000);
                            i++;
                            continue;
                        }
                        break;
                    }

                    // False when every attempt threw, since opened keeps its initial value.
                    return opened;

                }

            }
            public bool Open(string file)
            {
                unsafe
                {
                    if (player == null)
                    {
                        MessageBox.Show("player is null!");
                        return false;
                    }
                    if (file == null)
                    {
                        MessageBox.Show("Url is null!");
                        return false;
                    }
                    // No retry here, unlike OpenUrl.
                    return MAP_Open(player, file);
                }
            }
            /// <summary>
            /// Play and the wrappers after it pass player straight to the library without a null
            /// check.
            /// </summary>
            public bool Play()
            {
                unsafe
                {
                    return MAP_Play(player);
                }
            }
            public void Close()
            {
                unsafe
                {

                    MAP_Close(player);
                }
            }
            public void Pause()
            {
                unsafe
                {
                    MAP_Pause(player);
                }
            }
            public void Stop()
            {
                unsafe
                {
                    MAP_Stop(player);
                }
            }
            public long GetCurrent()
            {
                unsafe
                {
                    return MAP_GetCurrent(player);
                }
            }
            public long GetDuration()
            {
                unsafe
                {
                    return MAP_GetDuration(player);
                }
            }
            
			/// <summary>
			/// Null until Initialize gets a handle from MAP_Initialize.
			/// </summary>
			private unsafe void* player = null;

            /// <summary>
            /// The constructor loads nothing; the native side starts only in Initialize.
            /// </summary>
            public unsafe Maplay()
            {
            }

            /// <summary>
            /// Maps the connecting, connected and buffering states to a status line; any other
            /// state gives an empty string.
            /// </summary>
            public unsafe string GetStreamingStatus()
            {
                
                    MAP_STREAMING_STATUS status = MAP_GetStreamingStatus(player);

                    string buf = "";
                    if (status == MAP_STREAMING_STATUS.MAP_STREAMING_CONNECTING)
                    {
                        buf = "正在连接....";
                    }
                    else if (status == MAP_STREAMING_STATUS.MAP_STREAMING_CONNECTED)
                    {
                        buf = "正在播放...";
                    }
                    else if (status == MAP_STREAMING_STATUS.MAP_STREAMING_BUFFERING)
                    {
                        buf = "文件缓冲...";
                    }

                    return buf;
                
            }

    }
}
