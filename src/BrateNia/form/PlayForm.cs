/*
 * Plays items from a list through a Maplay instance and shows progress with three timers that each
 * tick once per second. statusTimer passes maplay.GetStreamingStatus() to UpdateBufferStatus,
 * which shows it in CatchLabel and enables the other two timers when the text is "正在播放...".
 * playTime counts elapsed seconds in t for PTimeLabel, and SpentTime moves PlayBar toward tLong,
 * the duration parsed from the text after the first space of ItemInfo.name. Playback starts from
 * item activation or the Enter key. Menu handlers stop the timers and player, then hand control to
 * the parent HxzForm, mostly by posting GoToday with a section key and closing this form.
 */
#region using
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BrateNia.record;
using BrateNia.browse;
using filedownload;
#endregion

namespace BrateNia.form
{
    public class PlayForm : Form
    {
        #region 变量
        /// <summary>
        /// The constructor replaces this instance with the one passed in, so every handler drives
        /// the caller's player.
        /// </summary>
        Maplay maplay = new Maplay();
        /// <summary>
        /// Created in code rather than in InitializeComponent, so its Tick handler is attached in
        /// the constructor and its interval is set in PlayForm_Load.
        /// </summary>
        public Timer statusTimer = new Timer();
        /// <summary>
        /// Holds the result of the latest BeginInvoke from statusTimer_Tick so that
        /// UpdateBufferStatus can end it. Each tick overwrites it.
        /// </summary>
        private IAsyncResult ar;
        /// <summary>
        /// The parent form that the navigation handlers call back into. Most of them check it for
        /// null first.
        /// </summary>
        HxzForm hxzForm;
        /// <summary>
        /// Elapsed seconds, raised by one on each playTime tick and reset to 0 whenever an item
        /// starts or playback stops.
        /// </summary>
        private int t;
        public static RecordList recentDownloadList;
        /// <summary>
        /// The current item's total length in seconds, used as PlayBar.Maximum. A duration with
        /// neither two nor three colon parts leaves the previous value in place.
        /// </summary>
        private int tLong;
        /// <summary>
        /// The duration text exactly as it appears in the item name; upTime shows it in TotalTime.
        /// </summary>
        private string sTime;
        private List<FileDownloader> fdlist = new List<FileDownloader>();
        /// <summary>
        /// Set by MinMenu_Click when the form hides itself. It is public so other forms can read
        /// it.
        /// </summary>
        public bool isHide = false;
        /// <summary>
        /// Kept in a field so that NoMenu_Click can close the dialog built by ExitPlay_Click.
        /// </summary>
        private Form playTempForm;
        #endregion
        #region 传参
        /// <summary>
        /// InitializeComponent must run first because it creates playList, which the next lines
        /// attach handlers to.
        /// </summary>
        public PlayForm(Maplay maplay,HxzForm hxzForm_)
        {
            InitializeComponent();
            this.maplay = maplay;
            this.playList.ItemActivate += new EventHandler(playList_ItemActivate);
            this.statusTimer.Tick += new EventHandler(statusTimer_Tick);
            //通过参数传值传入父窗口（主页面）
            this.hxzForm = hxzForm_;
        }
        #endregion 传参
        #region 播放
        /// <summary>
        /// Chooses how to open the source, starts the player and switches playBut to its playing
        /// image. Callers set t, PlayBar and tLong themselves.
        /// </summary>
        public void Play(string url)
        {
            //如果是网络地址，那么就打开URL，否则就打开文件
            if (url.StartsWith("http"))
            {
                // A false result only shows a message box; the method still goes on to call
                // maplay.Play().
                if (!this.maplay.OpenUrl(url))
                {
                    System.Windows.Forms.MessageBox.Show("该链接无效!");
                }
            }
            else
            {
                maplay.Open(url);

            }
            //打开播放器的播放功能开始播放
            maplay.Play();
            this.playBut.BackgroundImage = BrateNia.Properties.Resources.nplay2;
            if (statusTimer.Enabled == false)
            {
                //启动播放状态查询的时钟
                statusTimer.Enabled = true;
                return;
            }
            if (statusTimer.Enabled == true)
            {
                //关闭查看播放状态的时钟
                statusTimer.Enabled = false;
            }
        }
        #endregion
        #region 播放控制
        /// <summary>
        /// With a focused item, this starts that item from zero. With no focus it treats item 0 as
        /// a play/pause toggle, keyed on the marker in its text: no "(" starts it, "(播放)" pauses it
        /// and "(暂停)" resumes it.
        /// </summary>
        private void playList_ItemActivate(object sender, EventArgs e)
        {
            //判断双击播放项控制播放
            if (this.playList.FocusedItem == null)
            {
                // The text is split at '(', so "Title(播放)" gives {"Title", "播放)"} and a plain
                // "Title" gives a single element.
                string aa = playList.Items[0].Text;
                string[] a = aa.Split('(');
                ItemInfo itemInfoA = this.playList.Items[0].Tag as ItemInfo;
                if (a.Length == 1)
                {
                    string url = itemInfoA.url;
                    // The name is read as a title, a space, then a duration; a1[1] is taken as the
                    // duration text.
                    string[] a1 = itemInfoA.name.Split(' ');
                    // For a duration of "12:34", timeParts is {"12","34"}, and the two-part branch
                    // gives 12*60+34 = 754 seconds.
                    string[] timeParts = a1[1].Split(':');
                    // The "(播放)" marker makes the next activation take the pause branch.
                    string b = a1[0] + "(播放)";
                    this.playList.Items[0].Text = b;
                    sTime = a1[1];
                    // BeginInvoke posts upTime to the form's message queue, so TotalTime changes
                    // after this handler returns.
                    this.BeginInvoke(new UpdateTotalTime(upTime), new object[] { sTime });
                    // Three parts are read as h:m:s, so "1:02:03" gives 3600 + 120 + 3 = 3723
                    // seconds.
                    if (timeParts.Length == 3)
                    {
                        //取节目的时间
                        tLong = (int.Parse(timeParts[0]) * 3600) + (int.Parse(timeParts[1]) * 60) + (int.Parse(timeParts[2]));
                    }
                    else if (timeParts.Length == 2)
                    {
                        tLong = (int.Parse(timeParts[0]) * 60) + (int.Parse(timeParts[1]));
                    }
                    this.maplay.OpenUrl(url);
                    this.maplay.Play();
                    this.playBut.BackgroundImage = BrateNia.Properties.Resources.nplay2;
                    // Counters restart for the new item. Value is reset before Maximum changes, so
                    // the bar starts at zero under the new length.
                    t = 0;
                    this.PlayBar.Value = 0;
                    this.PTimeLabel.Text = GetAllTime(0);
                    // Only statusTimer starts here. playTime and SpentTime are enabled later by
                    // UpdateBufferStatus once the status text is "正在播放...".
                    this.statusTimer.Enabled = true;
                    this.PlayBar.Maximum = tLong;
                    return;
                }
                else if (a[1] == "播放)")
                {
                    // Stopping all three timers freezes t and PlayBar, so a resume continues from
                    // the same counts.
                    this.CatchLabel.Text = "播放暂停";
                    this.playList.Items[0].Text = a[0] + "(暂停)";
                    this.statusTimer.Enabled = false;
                    this.playTime.Enabled = false;
                    this.SpentTime.Enabled = false;
                    this.maplay.Pause();
                    return;
                }
                else if (a[1] == "暂停)")
                {
                    // Resume relabels the item and restarts the player and timers without
                    // resetting t or PlayBar.
                    string url = itemInfoA.url;
                    string[] a1 = itemInfoA.name.Split(' ');
                    string[] timeParts = a1[1].Split(':');
                    string b = a1[0] + "(播放)";
                    this.playList.Items[0].Text = b;
                    this.maplay.Play();
                    this.statusTimer.Enabled = true;
                    this.playTime.Enabled = true;
                    this.SpentTime.Enabled = true;

                    return;
                }
            }
            else
            {
                //得到当前播放项的转递参数
                ItemInfo itemInfo = this.playList.FocusedItem.Tag as ItemInfo;
                string url = itemInfo.url;
                // Parsed in the same way as in the no-focus branch: the title comes before the
                // first space and the duration after it.
                string[] aa = itemInfo.name.Split(' ');
                string[] timeParts = aa[1].Split(':');
                string b = aa[0] + "(播放)";
                // The focused item is relabelled, and the times and bar are reset for it.
                this.playList.FocusedItem.Text = b;
                sTime = aa[1];
                this.BeginInvoke(new UpdateTotalTime(upTime), new object[] { sTime });
                if (timeParts.Length == 3)
                {
                    tLong = (int.Parse(timeParts[0]) * 3600) + (int.Parse(timeParts[1]) * 60) + (int.Parse(timeParts[2]));
                }
                else if (timeParts.Length == 2)
                {
                    tLong = (int.Parse(timeParts[0]) * 60) + (int.Parse(timeParts[1]));
                }
                // This path calls OpenUrl directly, while the Enter-key path goes through
                // Play(url), which sends non-"http" sources to Open.
                this.maplay.OpenUrl(url);
                this.maplay.Play();
                t = 0;
                this.PlayBar.Value = 0;
                this.PTimeLabel.Text = GetAllTime(0);
                this.PlayBar.Maximum = tLong;
                this.statusTimer.Enabled = true;
                // Unlike the no-focus start, this enables the counters at once instead of waiting
                // for the playing status.
                playTime.Enabled = true;
                this.SpentTime.Enabled = true;
                return;

            }
        }
        #endregion
        #region 查询播放状态
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so GetStreamingStatus runs here and only
        /// the label update is deferred through BeginInvoke.
        /// </summary>
        private void statusTimer_Tick(object sender, EventArgs e)
        {
            //检查播放状态
            this.ar = this.BeginInvoke(new UpdateBufferStatusDelegate(UpdateBufferStatus), new object[] { maplay.GetStreamingStatus() });
        }
        #endregion
        #region 控制状态标签
        /// <summary>
        /// Runs as the posted call from statusTimer_Tick, about once per second while statusTimer
        /// is enabled.
        /// </summary>
        private void UpdateBufferStatus(string desc)
        {
            //通过检查播放器内部的状态值来修改状态文本框中的内容
            if (ar != null && ar.IsCompleted)
            {
                // ar is the BeginInvoke that runs this very call until it returns, so it is ended
                // only once completed: waiting on it here would block the UI thread for good.
                this.EndInvoke(ar);
                // Cleared so that the same result is not ended a second time by a later call.
                ar = null;

            }
            //检查当前的描述信息的值，通过描述已完成对状态标签的显示
            this.CatchLabel.Text = desc;
            // Only this exact text changes the timers. Any other status leaves them as they are,
            // so buffering text neither stops nor starts the counters.
            if (desc == "正在播放...")
            {
                playTime.Enabled = true;
                this.SpentTime.Enabled = true;
                this.PlayBar.Enabled = true;
            }
        }
        #endregion
        #region 播放控制
        /// <summary>
        /// Resets the elapsed count and the bar but keeps statusTimer running, so CatchLabel goes
        /// on showing the player's status.
        /// </summary>
        private void StopMenu_Click(object sender, EventArgs e)
        {
            maplay.Stop();
            t = 0;
            PTimeLabel.Text = GetAllTime(t);
            playTime.Enabled = false;
            SpentTime.Enabled = false;
            PlayBar.Value = 0;

        }

        /// <summary>
        /// t and PlayBar keep their values. playBut_Click then restarts only statusTimer, and the
        /// counters resume once the playing status is seen.
        /// </summary>
        private void PauseMenu_Click(object sender, EventArgs e)
        {
            this.maplay.Pause();
            this.statusTimer.Enabled = false;
            playTime.Enabled = false;
            SpentTime.Enabled = false;
        }

        private void CloseMenu_Click(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Does not reset t or PlayBar, so the counters continue from where they stopped.
        /// PlayMenu_Click and SpentTime_Tick also call it.
        /// </summary>
        private void playBut_Click(object sender, EventArgs e)
        {
            this.maplay.Play();
            this.statusTimer.Enabled = true;
        }
        #region 更新总时长
        //更新播放时常
        public void upTime(string sTime)
        {
            // Runs through the UpdateTotalTime delegate posted by the play handlers.
            this.TotalTime.Text = sTime;

        }
        #endregion
        private void PlayForm_Load(object sender, EventArgs e)
        {

            // All three timers start disabled with 1000 ms intervals. statusTimer gets its
            // interval only here because the designer code does not create it.
            statusTimer.Enabled = false;
            statusTimer.Interval = 1000;
            playTime.Enabled = false;
            playTime.Interval = 1000;
            SpentTime.Enabled = false;
            SpentTime.Interval = 1000;
        }
        #region 计算新的播放时间
        /// <summary>
        /// 计算新的播放时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string GetAllTime(int time)
        {

            // Splits a count of seconds into h, m and s, padding each to two digits. For 3723:
            // depTime2 = 62, depTime3 = 1, then s = 3 and m = 2, giving "01:02:03". Hours are not
            // wrapped, so 360000 seconds gives "100:00:00".
            int depTime = time;
            string h, m, s;

            int depTime2 = depTime / 60;

            int depTime3 = depTime2 / 60;

            depTime = depTime % 60;
            depTime2 = depTime2 % 60;
            if (depTime < 10)
                s = "0" + depTime.ToString();
            else
                s = depTime.ToString();
            if (depTime2 < 10)
                m = "0" + depTime2.ToString();
            else
                m = depTime2.ToString();
            if (depTime3 < 10)
                h = "0" + depTime3.ToString();
            else
                h = depTime3.ToString();
            return h + ":" + m + ":" + s;

        }
        #endregion

        private void CatchTime_Tick(object sender, EventArgs e)
        {

        }

        private void PlayForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on the Closing event wired in InitializeComponent, whichever handler triggers
            // the close. It shuts down the player and the counters and disables the bar.
            maplay.Close();
            if (statusTimer != null)
            {
                statusTimer.Enabled = false;
                statusTimer = null;
            }
            SpentTime.Enabled = false;
            playTime.Enabled = false;
            this.PlayBar.Enabled = false;
            this.Close();


        }
        #region 播放时长检查
        #region 把播放时间从string中取出转换成int，计算，再转换成string，赋予当前播放时间
        /// <summary>
        /// t counts timer ticks, not the player's own position, so PTimeLabel shows seconds spent
        /// with playTime enabled.
        /// </summary>
        private void playTime_Tick(object sender, EventArgs e)
        {
            //更新已播放时间

            t += 1;
            string str = GetAllTime(t);
            PTimeLabel.Text = str;
        }
        #endregion

        #endregion

        private void retPlay_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so this form and its player state remain while the
            // parent's mainPanel is shown.
            this.Hide();
            this.hxzForm.mainPanel.Visible = true;
        }
        #region 确认播放
        private void PlayForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts the focused item, or item 0 when nothing has focus. It marks the item
            // red, parses its duration and starts it through Play(url).
            if (e.KeyChar == '\r')
            {
                if (this.playList.FocusedItem == null)
                {
                    this.playList.Items[0].BackColor = Color.Red;
                    //得到当前播放项的转递参数
                    ItemInfo itemInfo = this.playList.Items[0].Tag as ItemInfo;

                    string url = itemInfo.url;
                    string[] a1 = itemInfo.name.Split(' ');
                    string[] timeParts = a1[1].Split(':');
                    sTime = a1[1];
                    this.BeginInvoke(new UpdateTotalTime(upTime), new object[] { sTime, });
                    if (timeParts.Length == 3)
                    {
                        //取节目的时间
                        tLong = (int.Parse(timeParts[0]) * 3600) + (int.Parse(timeParts[1]) * 60) + (int.Parse(timeParts[2]));
                    }
                    else if (timeParts.Length == 2)
                    {
                        tLong = (int.Parse(timeParts[0]) * 60) + (int.Parse(timeParts[1]));
                    }
                    // After Play returns, the next lines set statusTimer and reset the counters
                    // and bar for the new item.
                    Play(url);

                    statusTimer.Enabled = true;
                    this.t = 0;
                    this.PlayBar.Value = 0;
                    this.PTimeLabel.Text = GetAllTime(0);
                    this.PlayBar.Maximum = tLong;

                    return;
                }
                else
                {
                    //得到当前播放项的转递参数
                    ItemInfo itemInfo = this.playList.FocusedItem.Tag as ItemInfo;
                    this.playList.FocusedItem.BackColor = Color.Red;
                    //播放列表循环 找到颜色不为空的，设为默认颜色
                    for (int k = 0; k < this.playList.Items.Count; k++)
                    {
                        if (playList.Items[k].BackColor == Color.Red)
                        {
                            playList.Items[k].BackColor = Color.Black;
                            break;
                        }
                        int l = 1;
                        while (l < this.playList.Items.Count - 1)
                        {
                            if (playList.Items[this.playList.Items.Count - l++].BackColor == Color.Red)
                            {
                                playList.Items[this.playList.Items.Count - (l - 1)].BackColor = Color.Black;
                                break;
                            }
                            else
                                playList.Items[this.playList.Items.Count - l].BackColor = Color.Black;
                            break;
                        }
                        continue;
                    }

                    // Parsing and counter reset match the no-focus branch above.
                    string url = itemInfo.url;
                    string[] aa = itemInfo.name.Split(' ');
                    string[] timeParts = aa[1].Split(':');
                    sTime = aa[1];
                    this.BeginInvoke(new UpdateTotalTime(upTime), new object[] { sTime, });
                    if (timeParts.Length == 3)
                    {
                        //取节目的时间
                        tLong = (int.Parse(timeParts[0]) * 3600) + (int.Parse(timeParts[1]) * 60) + (int.Parse(timeParts[2]));
                    }
                    else if (timeParts.Length == 2)
                    {
                        tLong = (int.Parse(timeParts[0]) * 60) + (int.Parse(timeParts[1]));
                    }
                    Play(url);
                    this.t = 0;
                    this.PlayBar.Value = 0;
                    this.PTimeLabel.Text = GetAllTime(0);
                    statusTimer.Enabled = true;
                    this.PlayBar.Maximum = tLong;
                }

            }
        }
        #endregion

        #region 选项菜单
        /// <summary>
        /// Does nothing when no item has focus.
        /// </summary>
        private void DelChooseMenu_Click(object sender, EventArgs e)
        {
            if (playList.FocusedItem == null)
                return;
            int currentChooseIndex = playList.FocusedItem.Index;
            playList.Items.RemoveAt(currentChooseIndex);
        }

        private void AddMyHxz_Click(object sender, EventArgs e)
        {
            //如果没有指定高亮则添加第一个播放项
            if (this.playList.FocusedItem == null)
            {
                // With no focused item, the first list entry is added.
                ItemInfo itemInfo = this.playList.Items[0].Tag as ItemInfo;
                // favoriteList is static on HxzForm, so the item is added to the parent's shared
                // list, not to a copy owned by this form.
                HxzForm.favoriteList.AddItem(itemInfo);
            }
            else
            {
                //得到播放项的转递参数
                ItemInfo itemInfo = this.playList.FocusedItem.Tag as ItemInfo;
                HxzForm.favoriteList.AddItem(itemInfo);
            }
        }

        private void PlayRet_Click(object sender, EventArgs e)
        {
            // Shuts down the player and the timers, then disposes this form. No navigation call is
            // made on the parent.
            maplay.Close();
            statusTimer.Dispose();
            playTime.Dispose();
            SpentTime.Dispose();
            this.Dispose();
        }
        #endregion

        private void DaoHMenu_Click(object sender, EventArgs e)
        {
        }
        #region 选中播放项，选项菜单删除按
        private void DelPlayMenu_Click(object sender, EventArgs e)
        {
            // Removes only the list entry. DeleteMenu_Click also removes the id from
            // HxzForm.recentPlayList.
            if (this.playList.FocusedItem != null)
            {
                this.playList.Items.Remove(playList.FocusedItem);
            }
        }
        #endregion
        #region 返回主页面，调用父窗口的返回主页面

        /*调用父窗口的方法返回主页面
关闭播放器和计时器后再打开主页面
      */
        private void RetIndex_Click(object sender, EventArgs e)
        {

            // Each timer is disposed only if it is enabled at this point, so a paused form keeps
            // its stopped timers.
            maplay.Close();

            if (SpentTime.Enabled == true)
            {
                SpentTime.Dispose();
            }

            if (statusTimer.Enabled == true)
            {
                statusTimer.Dispose();
            }
            if (playTime.Enabled == true)
            {
                playTime.Dispose();
            }

            //调用线程的方式打开父窗口（必须调用线程的方式）
            string a = "Index";
            if (hxzForm != null)
            {
                // Posting GoToday through the parent's BeginInvoke makes it run after this handler
                // and the Close below return. The key "Index" selects the page.
                hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            }
            Close();

        }
        #endregion 返回主页面

        //修改动态播放计时
        private void SpentTime_Tick(object sender, EventArgs e)
        {
            // Example with Maximum 754. At Value 753 the next value, 754, is not above the
            // maximum, so it is stored. On the following tick 755 > 754, so the bar is clamped to
            // 754, the counters stop, the player is closed and playBut_Click is called.
            SpentTime.Interval = 1000;


            // The bar counts seconds, so each tick moves it by the seconds of one interval.
            int a = SpentTime.Interval / 1000;
            int aa = PlayBar.Value + a;
            //检查进度值，
            //如果超过了总时间则关闭本集并重新调用播放
            if (aa > PlayBar.Maximum)
            {
               PlayBar.Value = PlayBar.Maximum;

                if (PlayBar.Value == PlayBar.Maximum)
                {
                    //本集结束，停止计时
                    SpentTime.Enabled = false;
                    playTime.Enabled = false;
                    maplay.Close();
                    playBut_Click(null, null);
                    return;
                }


            }
            //如果未超过则推进进度条
            else
                PlayBar.Value = aa;


        }

        private void MyHxzMenu_Click(object sender, EventArgs e)
        {
            // Stops the counters and the player, then calls the parent's handler directly and
            // synchronously. This form stays open.
            this.SpentTime.Enabled = false;
            playTime.Enabled = false;
            statusTimer.Enabled = false;
            maplay.Close();
            //调用父窗体的方法打开我的话匣子
            hxzForm.OpenMyHxz_Click(null, null);
        }

        private void OldDownMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            statusTimer.Enabled = false;
            maplay.Close();
            // Closing first runs PlayForm_Closing; the parent's handler is called only after that.
            this.Close();
            hxzForm.DownOldMenu_Click(null, null);

        }

        private void OldPlayMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            statusTimer.Enabled = false;
            maplay.Close();
            this.Close();
            // Same order as OldDownMenu_Click, but it ends in the parent's playBut_Click.
            hxzForm.playBut_Click(null, null);

        }

        private void MinMenu_Click(object sender, EventArgs e)
        {
            // Timers and player are not stopped, so playback and counting continue while the form
            // is hidden.
            this.Hide();
            this.isHide = true;


        }
        #region 退出播放
        private void ExitPlay_Click(object sender, EventArgs e)
        {
            // Builds a modal confirmation form in code: a title image, a centered prompt and two
            // menu items wired to YesMenu_Click and NoMenu_Click.
            playTempForm = new Form();
            playTempForm.Text = "退出提示：";
            playTempForm.BackColor = Color.Black;
            System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Size = new System.Drawing.Size(240, 47);
            pictureBox1.Image = BrateNia.Properties.Resources.talktitle;

            playTempForm.Controls.Add(pictureBox1);

            MainMenu playMenu = new MainMenu();
            MenuItem YesMenu = new MenuItem();
            YesMenu.Text = "是";
            playMenu.MenuItems.Add(YesMenu);
            playTempForm.Menu = playMenu;

            MenuItem NoMenu = new MenuItem();
            NoMenu.Text = "否";
            playMenu.MenuItems.Add(NoMenu);
            playTempForm.Menu = playMenu;


            Label ChooseLabel = new Label();
            ChooseLabel.Location = new System.Drawing.Point(0, 100);
            ChooseLabel.TextAlign = ContentAlignment.TopCenter;
            ChooseLabel.BackColor = Color.Black;
            ChooseLabel.ForeColor = Color.White;
            ChooseLabel.Size = new System.Drawing.Size(240, 81);
            ChooseLabel.Text = "\r\n\r\n是否确认退出？";
            playTempForm.FormBorderStyle =FormBorderStyle.FixedDialog;

            playTempForm.Controls.Add(ChooseLabel);

            YesMenu.Click += new EventHandler(YesMenu_Click);
            NoMenu.Click += new EventHandler(NoMenu_Click);
            // ShowDialog blocks until NoMenu_Click closes the form or YesMenu_Click ends the
            // process. The form is disposed only after it returns.
            playTempForm.ShowDialog();
            playTempForm.Dispose();


        }

        private void YesMenu_Click(object sender, EventArgs e)
        {
            Application.Exit();
            // Inside modal loops Application.Exit ends only the innermost one, so the process ends here.
            Environment.Exit(0);
        }

        private void NoMenu_Click(object sender, EventArgs e)
        {
            // Closing the dialog lets ShowDialog in ExitPlay_Click return, and that method then
            // disposes it.
            this.playTempForm.Close();
        }
        #endregion 退出播放
        #region 菜单栏
        /// <summary>
        /// Stops all three timers and the player, posts GoToday("Jrtj") to the parent, then closes
        /// this form. NewsMenu, MediaMenu, PhbMenu, JpdwMenu, ReadAllMenu and RetHxz follow the
        /// same steps with their own keys.
        /// </summary>
        private void JrtjMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();


            string a = "Jrtj";
            if (hxzForm != null)
            {
                hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            }
            // Close raises the Closing event, so PlayForm_Closing runs and calls maplay.Close() a
            // second time.
            Close();
        }

        private void NewsMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();

            string a = "News";
            if(hxzForm!=null)
            hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();
        }

        private void MediaMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();
            string a = "Mthz";
            if (hxzForm != null)
            hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();
        }

        private void PhbMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();

            string a = "Phb";
            if (hxzForm != null)
                hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();

        }

        private void JpdwMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();

            string a = "Jpdw";
            if (hxzForm != null)
                hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();

        }

        private void ReadAllMenu_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();

            string a = "Dwdq";
            if (hxzForm != null)
                hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();
        }
        /// <summary>
        /// The item's id is removed from HxzForm.recentPlayList too. Does nothing when no item has
        /// focus.
        /// </summary>
        private void DeleteMenu_Click(object sender, EventArgs e)
        {
            if (playList.FocusedItem == null)
                return;
            int currentChooseIndex = playList.FocusedItem.Index;
            ItemInfo itemInfo = playList.FocusedItem.Tag as ItemInfo;
            // itemInfo is read before RemoveAt because FocusedItem no longer refers to the removed
            // entry afterwards.
            playList.Items.RemoveAt(currentChooseIndex);
            // recentPlayList is static on HxzForm, so the entry is removed from the parent's
            // shared list by id.
            HxzForm.recentPlayList.RemoveItem(itemInfo.id);
        }

        private void PlayMenu_Click(object sender, EventArgs e)
        {
            // Resumes the player without touching t or PlayBar.
            this.playBut_Click(null, null);
        }
        #endregion 菜单栏
        //我的话匣子
        #region 返回我的话匣子主页面
        private void RetHxz_Click(object sender, EventArgs e)
        {
            this.playTime.Enabled = false;
            this.SpentTime.Enabled = false;
            this.statusTimer.Enabled = false;
            maplay.Close();
            //调用父窗体的方法打开我的话匣子
            string a = "RetHxz";
            if (hxzForm != null)
            hxzForm.BeginInvoke(new DelegateGoToday(hxzForm.GoToday), new object[] { a });
            Close();

        }
        #endregion

        #region 键盘操作
        private void PlayForm_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion 键盘操作

        #region 委托方法
        private delegate void DelegatePhone();
        /// <summary>
        /// Matches upTime's signature so it can be posted through BeginInvoke with the duration
        /// text as its only argument.
        /// </summary>
        private delegate void UpdateTotalTime(string sTime);
        /// <summary>
        /// 跨线程读取数据的方式必须是委托
        /// </summary>
        //下载 通过方法委托
        private delegate void DownloadFileDelegate(string url, string fname);

        #endregion

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label CatchLabel;
        private System.Windows.Forms.MenuItem PlayRet;
        private System.Windows.Forms.MenuItem menuItem2;
        public System.Windows.Forms.ListView playList;
        private System.Windows.Forms.MenuItem AddMyHxz;
        private System.Windows.Forms.MenuItem DaoHMenu;
        private System.Windows.Forms.MenuItem RetIndex;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Timer playTime;
        public System.Windows.Forms.Label PTimeLabel;
        public System.Windows.Forms.Timer SpentTime;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem MyHxzMenu;
        private System.Windows.Forms.MenuItem OldDownMenu;
        private System.Windows.Forms.MenuItem OldPlayMenu;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem PlayMenu;
        private System.Windows.Forms.MenuItem StopMenu;
        private System.Windows.Forms.MenuItem PauseMenu;
        private System.Windows.Forms.MenuItem ExitPlay;
        private System.Windows.Forms.MenuItem NewsMenu;
        private System.Windows.Forms.MenuItem MediaMenu;
        private System.Windows.Forms.MenuItem PhbMenu;
        private System.Windows.Forms.MenuItem JpdwMenu;
        private System.Windows.Forms.MenuItem ReadAllMenu;
        private System.Windows.Forms.MenuItem DeleteMenu;
        private System.Windows.Forms.MenuItem JrtjMenu;
        private System.Windows.Forms.MenuItem RetHxz;
        /// <summary>
        /// Measured in seconds. Each play handler sets Maximum to tLong, and SpentTime_Tick
        /// advances Value by one per tick.
        /// </summary>
        public System.Windows.Forms.TrackBar PlayBar;
        public System.Windows.Forms.Label TotalTime;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public hxzn.PictureButton playBut;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, then the base form releases its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top menu, with "返回" and the "选项" submenus for navigation, local lists and
        /// playback control, and lays out the list, labels, bar and button. It sets KeyPreview so
        /// form key events see keys before the focused control, and wires the Load, Closing and
        /// KeyDown events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.PlayRet = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.AddMyHxz = new System.Windows.Forms.MenuItem();
            this.DaoHMenu = new System.Windows.Forms.MenuItem();
            this.RetIndex = new System.Windows.Forms.MenuItem();
            this.JrtjMenu = new System.Windows.Forms.MenuItem();
            this.NewsMenu = new System.Windows.Forms.MenuItem();
            this.MediaMenu = new System.Windows.Forms.MenuItem();
            this.PhbMenu = new System.Windows.Forms.MenuItem();
            this.JpdwMenu = new System.Windows.Forms.MenuItem();
            this.ReadAllMenu = new System.Windows.Forms.MenuItem();
            this.RetHxz = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.MyHxzMenu = new System.Windows.Forms.MenuItem();
            this.OldDownMenu = new System.Windows.Forms.MenuItem();
            this.OldPlayMenu = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.PlayMenu = new System.Windows.Forms.MenuItem();
            this.StopMenu = new System.Windows.Forms.MenuItem();
            this.PauseMenu = new System.Windows.Forms.MenuItem();
            this.ExitPlay = new System.Windows.Forms.MenuItem();
            this.DeleteMenu = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.playList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.CatchLabel = new System.Windows.Forms.Label();
            this.PTimeLabel = new System.Windows.Forms.Label();
            this.playTime = new System.Windows.Forms.Timer();
            this.label1 = new System.Windows.Forms.Label();
            this.SpentTime = new System.Windows.Forms.Timer();
            this.PlayBar = new System.Windows.Forms.TrackBar();
            this.TotalTime = new System.Windows.Forms.Label();
            this.playBut = new hxzn.PictureButton();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.PlayRet);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // PlayRet
            // 
            this.PlayRet.Text = "返回";
            this.PlayRet.Click += new System.EventHandler(this.PlayRet_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.AddMyHxz);
            this.menuItem2.MenuItems.Add(this.DaoHMenu);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.ExitPlay);
            this.menuItem2.MenuItems.Add(this.DeleteMenu);
            this.menuItem2.Text = "选项";
            // 
            // AddMyHxz
            // 
            this.AddMyHxz.Text = "添加到我的话匣子";
            this.AddMyHxz.Click += new System.EventHandler(this.AddMyHxz_Click);
            // 
            // DaoHMenu
            // 
            this.DaoHMenu.MenuItems.Add(this.RetIndex);
            this.DaoHMenu.MenuItems.Add(this.JrtjMenu);
            this.DaoHMenu.MenuItems.Add(this.NewsMenu);
            this.DaoHMenu.MenuItems.Add(this.MediaMenu);
            this.DaoHMenu.MenuItems.Add(this.PhbMenu);
            this.DaoHMenu.MenuItems.Add(this.JpdwMenu);
            this.DaoHMenu.MenuItems.Add(this.ReadAllMenu);
            this.DaoHMenu.MenuItems.Add(this.RetHxz);
            this.DaoHMenu.Text = "导航";
            this.DaoHMenu.Click += new System.EventHandler(this.DaoHMenu_Click);
            // 
            // RetIndex
            // 
            this.RetIndex.Text = "主页面";
            this.RetIndex.Click += new System.EventHandler(this.RetIndex_Click);
            // 
            // JrtjMenu
            // 
            this.JrtjMenu.Text = "今日推荐";
            this.JrtjMenu.Click += new System.EventHandler(this.JrtjMenu_Click);
            // 
            // NewsMenu
            // 
            this.NewsMenu.Text = "最新上架";
            this.NewsMenu.Click += new System.EventHandler(this.NewsMenu_Click);
            // 
            // MediaMenu
            // 
            this.MediaMenu.Text = "媒体合作";
            this.MediaMenu.Click += new System.EventHandler(this.MediaMenu_Click);
            // 
            // PhbMenu
            // 
            this.PhbMenu.Text = "排行榜";
            this.PhbMenu.Click += new System.EventHandler(this.PhbMenu_Click);
            // 
            // JpdwMenu
            // 
            this.JpdwMenu.Text = "精品读物";
            this.JpdwMenu.Click += new System.EventHandler(this.JpdwMenu_Click);
            // 
            // ReadAllMenu
            // 
            this.ReadAllMenu.Text = "读物大全";
            this.ReadAllMenu.Click += new System.EventHandler(this.ReadAllMenu_Click);
            // 
            // RetHxz
            // 
            this.RetHxz.Text = "我的话匣子";
            this.RetHxz.Click += new System.EventHandler(this.RetHxz_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.MyHxzMenu);
            this.menuItem1.MenuItems.Add(this.OldDownMenu);
            this.menuItem1.MenuItems.Add(this.OldPlayMenu);
            this.menuItem1.Text = "本机播放列表";
            // 
            // MyHxzMenu
            // 
            this.MyHxzMenu.Text = "我的话匣子";
            this.MyHxzMenu.Click += new System.EventHandler(this.MyHxzMenu_Click);
            // 
            // OldDownMenu
            // 
            this.OldDownMenu.Text = "最近下载";
            this.OldDownMenu.Click += new System.EventHandler(this.OldDownMenu_Click);
            // 
            // OldPlayMenu
            // 
            this.OldPlayMenu.Text = "最近播放";
            this.OldPlayMenu.Click += new System.EventHandler(this.OldPlayMenu_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.MenuItems.Add(this.PlayMenu);
            this.menuItem3.MenuItems.Add(this.StopMenu);
            this.menuItem3.MenuItems.Add(this.PauseMenu);
            this.menuItem3.Text = "播放控制";
            // 
            // PlayMenu
            // 
            this.PlayMenu.Text = "播放";
            this.PlayMenu.Click += new System.EventHandler(this.PlayMenu_Click);
            // 
            // StopMenu
            // 
            this.StopMenu.Text = "停止";
            this.StopMenu.Click += new System.EventHandler(this.StopMenu_Click);
            // 
            // PauseMenu
            // 
            this.PauseMenu.Text = "暂停";
            this.PauseMenu.Click += new System.EventHandler(this.PauseMenu_Click);
            // 
            // ExitPlay
            // 
            this.ExitPlay.Text = "退出";
            this.ExitPlay.Click += new System.EventHandler(this.ExitPlay_Click);
            // 
            // DeleteMenu
            // 
            this.DeleteMenu.Text = "删除所选";
            this.DeleteMenu.Click += new System.EventHandler(this.DeleteMenu_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 50);
            // 
            // playList
            // 
            this.playList.BackColor = System.Drawing.Color.Black;
            this.playList.Columns.Add(this.columnHeader1);
            this.playList.ForeColor = System.Drawing.Color.Gold;
            this.playList.Location = new System.Drawing.Point(3, 91);
            this.playList.Name = "playList";
            this.playList.Size = new System.Drawing.Size(233, 128);
            this.playList.TabIndex = 1;
            this.playList.View = System.Windows.Forms.View.List;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ColumnHeader";
            this.columnHeader1.Width = 240;
            // 
            // CatchLabel
            // 
            this.CatchLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CatchLabel.ForeColor = System.Drawing.Color.White;
            this.CatchLabel.Location = new System.Drawing.Point(52, 214);
            this.CatchLabel.Name = "CatchLabel";
            this.CatchLabel.Size = new System.Drawing.Size(101, 21);
            this.CatchLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PTimeLabel
            // 
            this.PTimeLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.PTimeLabel.ForeColor = System.Drawing.Color.Gold;
            this.PTimeLabel.Location = new System.Drawing.Point(171, 214);
            this.PTimeLabel.Name = "PTimeLabel";
            this.PTimeLabel.Size = new System.Drawing.Size(65, 20);
            this.PTimeLabel.Text = "00:00:00";
            this.PTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // playTime
            // 
            this.playTime.Interval = 1000;
            this.playTime.Tick += new System.EventHandler(this.playTime_Tick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(52, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.Text = "最近-在线播放";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SpentTime
            // 
            this.SpentTime.Interval = 1000;
            this.SpentTime.Tick += new System.EventHandler(this.SpentTime_Tick);
            // 
            // PlayBar
            // 
            this.PlayBar.Location = new System.Drawing.Point(31, 240);
            this.PlayBar.Name = "PlayBar";
            this.PlayBar.Size = new System.Drawing.Size(148, 23);
            this.PlayBar.TabIndex = 7;
            // 
            // TotalTime
            // 
            this.TotalTime.ForeColor = System.Drawing.Color.Gold;
            this.TotalTime.Location = new System.Drawing.Point(171, 240);
            this.TotalTime.Name = "TotalTime";
            this.TotalTime.Size = new System.Drawing.Size(61, 20);
            this.TotalTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // playBut
            // 
            this.playBut.BackColor = System.Drawing.Color.Black;
            this.playBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("playBut.BackgroundImage")));
            this.playBut.Location = new System.Drawing.Point(3, 240);
            this.playBut.Name = "playBut";
            this.playBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("playBut.PressedImage")));
            this.playBut.Size = new System.Drawing.Size(39, 25);
            this.playBut.TabIndex = 6;
            this.playBut.Click += new System.EventHandler(this.playBut_Click);
            // 
            // PlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.TotalTime);
            this.Controls.Add(this.PlayBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PTimeLabel);
            this.Controls.Add(this.CatchLabel);
            this.Controls.Add(this.playList);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.playBut);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "PlayForm";
            this.Text = "播放";
            this.Load += new System.EventHandler(this.PlayForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PlayForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PlayForm_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
