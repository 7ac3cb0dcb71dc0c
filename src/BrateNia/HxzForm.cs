/*
 * Runs the main window of a Windows Mobile audio client. It shows a timed loading bar, then a
 * panel of category buttons, and talks to a server over one socket: string requests go out through
 * socketMgr.SendMessage and typed reply packets come back into HandlePacket. Each server-backed
 * category action clears browseHistory, pushes a PageHistory holding a request, sets title and
 * sends the request. The listing reply is decoded into the current PageHistory and drawn by
 * showPage in a fresh modal tempForm, whose menu depends on history depth and title. Playable
 * items have their duration parsed into tLong and sumTime before playBut_Click builds a PlayForm
 * on the shared Maplay, while downloads run as FileDownloader objects kept in fdlist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Net;
using AsynchSocketLib;
using System.Reflection;
using System.Net.Sockets;

using BrateNia.browse;
using System.IO;
using BrateNia.record;
using BrateNia.form;
using filedownload;

using System.Threading;
using System.Diagnostics;
using Microsoft.WindowsMobile.Status;
using hxzn;


using BrateNia;
namespace BrateNia
{
    public class HxzForm : Form
    {
        /// <summary>
        /// Packet type codes compared against packet.type in HandlePacket. PT_BROWSE, PT_SEARCH,
        /// PT_COMMEND, PT_RECENT, PT_HOTSEARCH and PT_MEDIA all go to HandlePacketBrowse and must
        /// share the listing layout it decodes. PT_NOTICE carries a single string.
        /// </summary>
        private const int PT_RECENT = 14;
        private const int PT_HOTSEARCH = 13;
        private const int PT_COMMEND = 12;
        private const int PT_NOTICE = 11;
        private const int PT_BROWSE = 10;
        private const int PT_SEARCH = 9;
        private const int PT_MEDIA = 19;
        /// <summary>
        /// CMPTP_VERSION carries a version string followed by an upgrade URL. CMPTP_INTRODUCE
        /// carries an int id followed by a text, and HandlePacket decodes both in that order.
        /// </summary>
        private const int CMPTP_VERSION = 100;
        private const int CMPTP_INTRODUCE = 15;

        /// <summary>
        /// Used with Control.Invoke so showPage runs on the form's own thread, whichever thread
        /// raised the page update.
        /// </summary>
        private delegate void HandleBrowseDelegate(PageHistory pageHistory);
        /// <summary>
        /// Invoke signature for DownloadFile, matching the url and file path pair built in
        /// downLoadMenu_Click.
        /// </summary>
        private delegate void DownloadFileDelegate(String url, String fname);
        /// <summary>
        /// Ticker text rebuilt by NoticeTimer_Tick from todayMsg and copied into GdtLabel.
        /// </summary>
        public string content;
        #region Variable definitions
        /// <summary>
        /// Created from CreateGraphics in HxzForm_Load. Painting itself uses the Graphics supplied
        /// in PaintEventArgs.
        /// </summary>
        private Graphics graph;
        // Object to handle asynchronous connection and socket communication
        private AsynchSocketLib.AsynchSocketManager socketMgr;

        private System.Threading.Timer statusTimer;

        private delegate void DeleteUpdateStatus(string s);
        private System.Windows.Forms.Label CatchLabel;
        private HxzForm hxzForm;

        private System.IAsyncResult bufferAr;
        private delegate void UpdateBufferDelegate(string status);
        private delegate void DelegateSmsSetMessage();
        #endregion
        /// <summary>
        /// Static lists created in HxzForm_Load, so they are null until the form has loaded.
        /// recentPlayList fills the PlayForm playlist, recentDownloadList backs the
        /// recent-downloads page and favoriteList backs the favourites page.
        /// </summary>
        public static RecordList recentPlayList;
        public static RecordList recentDownloadList;
        public static RecordList favoriteList;


        /// <summary>
        /// Stack of PageHistory entries. A category action clears it and adds one entry, and
        /// drilling into a non-URL item adds another. Its Count selects the menu layout in
        /// showPage.
        /// </summary>
        BrowseHistory browseHistory = new BrowseHistory();
        /// <summary>
        /// Every FileDownloader started by DownloadFile is kept here and passed to each new
        /// DownLoadForm. The list of downloads therefore outlives any one download window.
        /// </summary>
        List<FileDownloader> fdlist = new List<FileDownloader>();
        /// <summary>
        /// Call-in-progress watcher created by IsPhoneCall. The telNum field declared near
        /// IsPhoneCall watches the incoming caller number.
        /// </summary>
        private SystemState telStats;

        /// <summary>
        /// Single slot for the current secondary window. showPage and the search, help, about and
        /// exit dialogs all overwrite it. Many menu handlers close whatever it holds before opening
        /// the next view.
        /// </summary>
        public Form tempForm = new Form();
        /// <summary>
        /// Shared player created and initialised in HxzForm_Load. It is passed to every PlayForm
        /// and paused by telNum_Changed.
        /// </summary>
        public Maplay maplay;


        private void SmsSetMsg()
        {
        }

        /// <summary>
        /// Latest PT_NOTICE text. Until one arrives it is null, and string concatenation treats
        /// null as empty, so the ticker shows only its leading spaces.
        /// </summary>
        private string todayMsg;
        /// <summary>
        /// Server port used with the resolved address in HxzForm_Load.
        /// </summary>
        private int port = 9180;
        public int type = 1;
        /// <summary>
        /// Heading of the page being browsed. Each category action sets it before sending its
        /// request, so showPage, RefreshList_Click and the menu choice see the right value when the
        /// reply is drawn.
        /// </summary>
        String title;
        /// <summary>
        /// True after OpenMyHxz_Click and false after DownOldMenu_Click. FiveMenu adds the delete
        /// item only when it is true and the history holds exactly one entry.
        /// </summary>
        bool DelMenuBol = false;


        /// <summary>
        /// Rebuilt by every showPage call. Item actions read its FocusedItem, or its first item
        /// when nothing is focused, to get the ItemInfo they act on.
        /// </summary>
        private ListView ReadList;
        private ListViewItem LVItem;
        /// <summary>
        /// version and sjUrl come from the CMPTP_VERSION reply and are read again by
        /// UpgradeMenu_Click.
        /// </summary>
        String version;
        String sjUrl;
        private int id;

        private MenuItem downLoadMenu;
        private MenuItem addHxzMenu;
        private MenuItem xzMenu;
        private MenuItem introduceMenu;
        private MenuItem searchMenu;
        private MenuItem navigationMenu;
        private MenuItem RefreshList;
        private MenuItem MyRetMenu;
        private MenuItem MyChooseMenu;
        private MenuItem WDHZXMenu;
        private MenuItem JrtjMenu;
        private MenuItem NewsMenu;
        private MenuItem PhbMenu;
        private MenuItem JpdwMenu;
        private MenuItem DwdqMenu;
        private MenuItem IndexMenu;
        private hxzn.PictureButton NextPage;
        private hxzn.PictureButton BackBut;
        private Label myLabel;
        private string introduce;
        private int productId;
        /// <summary>
        /// Address and local path of the download last started from downLoadMenu_Click.
        /// </summary>
        private string url;
        private string fname;
        private TextBox KeyText;
        private long timePlay;
        private string stats;
        /// <summary>
        /// Track length in seconds, parsed from the item name. sumTime keeps the original duration
        /// text. playBut_Click copies them into PlayBar.Maximum and TotalTime.
        /// </summary>
        public int tLong;
        public string sumTime;
        private Form IntroduceForm;
        /// <summary>
        /// Only one PlayForm is kept. playBut_Click closes the previous one before creating the
        /// next.
        /// </summary>
        private PlayForm playForm;
        private bool isHide;
        private TextBox telText;
        private TextBox NickText;

        private MainMenu MyMenu = new MainMenu();
        private Panel ChanningPanl = new Panel();
        /// <summary>
        /// TabIndex of the main-panel button the next Right key press will highlight. It starts at
        /// playBut's TabIndex 5, so the first Right press highlights playBut. Enter acts on the
        /// button whose TabIndex equals tab - 1.
        /// </summary>
        private int tab = 5;
        private bool bol = true;

        /// <summary>
        /// Only builds the designer controls. The socket, the record lists and the player are
        /// created later in HxzForm_Load.
        /// </summary>
        public HxzForm()
        {
            InitializeComponent();
        }

        #region HxzForm_Load
        /// <summary>
        /// Runs once when the form loads. It prepares GPRS connections, subscribes to page updates
        /// and creates the three record lists and the player. It then resolves the server host,
        /// connects on port and sends the version check whose reply leads to IsUpdate. The loading
        /// and notice timers and the call watcher are started only when the socket reports a
        /// connection. A failed connect shows a message, and a SocketException from resolving or
        /// connecting is shown as text.
        /// </summary>
        private void HxzForm_Load(object sender, EventArgs e)
        {
            GPRSConnection.Setup("http://www.audiobook.example/");
            Uri wapUri = new Uri("http://wap.audiobook.example/");
            GPRSConnection.Setup(wapUri);
            GPRSConnection.Release("http://wap.audiobook.example/");
            GPRSConnection.Setup("http://wap.audiobook.example/");
            graph = this.CreateGraphics();

            // Subscribed before any request is sent, so page updates raised by browseHistory reach
            // doShowPage.
            browseHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(doShowPage);
            recentPlayList = new RecordList("recentPlay", 7);
            recentDownloadList = new RecordList("recentDownload", 7);
            favoriteList = new RecordList("favorite", 0);
            maplay = new Maplay();
            maplay.Initialize();
            try
            {
                Uri uri = new Uri("http://server1.audiobook.example");
                String hostname = uri.Host;
                // The socket manager is given the first resolved address as a string, not the host
                // name.
                String ipaddress = Dns.Resolve(hostname).AddressList[0].ToString();
                socketMgr = new AsynchSocketManager();
                // HandlePacket is attached before Connect, so every packet received on this
                // connection reaches it.
                socketMgr.OnPacket += new AsynchSocketManager.OnPacketDelegate(HandlePacket);
                socketMgr.Connect(ipaddress, port);

                if (!socketMgr.IsConnected)
                    MessageBox.Show("连接失败!");

                else
                {
                    // Version check request built from Constants.category and
                    // Constants.Oldversion. Its CMPTP_VERSION reply goes to IsUpdate, which either
                    // exits for an upgrade or asks for the notice text.
                    string CheckAppMessage = string.Format("<r m=\"version\"><p v=\"{0}\"/><p v=\"{1}\"/></r>", Constants.category, Constants.Oldversion);
                    socketMgr.SendMessage(CheckAppMessage);
                    LoadTimer.Enabled = true;

                    NoticeTimer.Enabled = true;

                    // BeginInvoke queues IsPhoneCall to run on the UI thread after Load returns,
                    // rather than inside it.
                    BeginInvoke(new DelegatePhone(this.IsPhoneCall));
                }
            }
            catch (SocketException ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion

        #region RetBack() 返回
        /// <summary>
        /// Pops one browsing level. What appears next is decided by BrowseHistory, whose
        /// notifyPageUpdate event is wired to doShowPage.
        /// </summary>
        public void RetBack()
        {
            browseHistory.goBack();
        }
        #endregion

        /// <summary>
        /// Draws the loading image at the origin while mainPanel, which covers the same area, is
        /// still hidden.
        /// </summary>
        private void HxzForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(BrateNia.Properties.Resources._0803手机UI_loading_副本, 0, 0);
        }

        #region LoadTimer_Tick
        /// <summary>
        /// Advances the loading bar so it fills in about ten seconds whatever the interval. With
        /// the designer values, 10000 / 1000 gives 10 ticks and 10000 / 10 gives a step of 1000, so
        /// from 10 the value reaches 9010 after nine ticks. The tenth tick would give 10010, which
        /// is clamped to 10000; then mainPanel is shown, the timer stops and mainPanel_GotFocus
        /// runs. The interval must stay at or below 10000 ms, because above that the first division
        /// gives 0 and the second throws DivideByZeroException.
        /// </summary>
        private void LoadTimer_Tick(object sender, EventArgs e)
        {
            int count = 10000 / LoadTimer.Interval;
            count = LoadProgress.Maximum / count;
            int i = LoadProgress.Value + count;
            if (i > LoadProgress.Maximum)
            {
                LoadProgress.Value = LoadProgress.Maximum;
                if (LoadProgress.Value == LoadProgress.Maximum)
                {
                    mainPanel.Visible = true;
                    LoadTimer.Enabled = false;
                    mainPanel_GotFocus(sender, e);
                }
            }
            else
            {
                LoadProgress.Value = i;
            }
        }
        #endregion

        #region mainPanel_GotFocus
        /// <summary>
        /// Shows the main panel, keeps the notice timer running and makes a click on the panel
        /// refresh the ticker at once. The handler is removed before it is added so only one
        /// subscription exists however often focus returns. Removing a delegate that is not
        /// attached does nothing.
        /// </summary>
        private void mainPanel_GotFocus(object sender, EventArgs e)
        {

             mainPanel.Visible = true;

            NoticeTimer.Enabled = true;
            mainPanel.Click -= new EventHandler(NoticeTimer_Tick);
            mainPanel.Click += new EventHandler(NoticeTimer_Tick);
        }
        #endregion

        #region NoticeTimer_Tick
        /// <summary>
        /// Rebuilds the notice ticker from todayMsg, sizes GdtLabel to the measured text and moves
        /// it 10 pixels left. The C# remainder keeps the dividend's sign, so with a form width of
        /// 240 and Left starting at 3 the values run 3, -7, -17 down to -237, and then -247 % 240
        /// gives -7 again. The label therefore cycles instead of drifting off without limit. It
        /// runs on each 2000 ms NoticeTimer tick and on clicks of mainPanel.
        /// </summary>
        private void NoticeTimer_Tick(object sender, EventArgs e)
        {
                // The list holds just the one notice, prefixed with ten spaces as a gap before the
                // text.
                List<String> noticeList = new List<String>();
                noticeList.Add(todayMsg);
                content = "";
                foreach (String m in noticeList)
                {
                        content += "          " + m;
                }

                Console.Write(todayMsg);
                GdtLabel.Text = content;
                using (Graphics g = this.CreateGraphics())
                {
                    SizeF labelSize = g.MeasureString(GdtLabel.Text, GdtLabel.Font);
                    GdtLabel.Size = labelSize.ToSize();
                }
                GdtLabel.Left = (GdtLabel.Left - 10) % this.Width;
        }
        #endregion
        #region doShowPage
        /// <summary>
        /// Handler for browseHistory.notifyPageUpdate. Control.Invoke waits until showPage returns
        /// on the UI thread. Because showPage ends in a modal ShowDialog, the code that raised the
        /// event waits until that page dialog closes.
        /// </summary>
        private void doShowPage(PageHistory pageHistory)
        {
            HandleBrowseDelegate showDelegate = new HandleBrowseDelegate(showPage);
            this.Invoke(showDelegate, new object[] { pageHistory });
        }
        #endregion

        #region showPage
        /// <summary>
        /// Replaces the current page dialog with one built from the current PageInfo of
        /// pageHistory. It closes and clears tempForm first, returns early for a null history and
        /// reports a null page. It then lays out the title image, a title label, a ListView of item
        /// names, previous and next buttons and a page counter. It picks one of three menu layouts
        /// and shows the form modally, so the call returns only when that form closes.
        /// </summary>
        private void showPage(PageHistory pageHistory)
        {


                if (tempForm != null)
                {
                    tempForm.Close();
                    tempForm = null;


                }




                if (pageHistory == null)
                {
                    return;
                }
                PageInfo pageInfo = pageHistory.getCurrentPage();
                if (pageInfo == null)
                {
                    MessageBox.Show("ShowPage pageInfo=null");
                    return;
                }
                // A new form is built on every call, so no control or menu from the previous page
                // carries over.
                tempForm = new Form();
                tempForm.BackColor = Color.Black;
                tempForm.Text = "话匣子客户端";


                PictureBox pBox = new PictureBox();
                pBox.Location = new Point(0, 0);
                pBox.Image = BrateNia.Properties.Resources.talktitle;
                pBox.Size = new Size(240, 50);
                tempForm.Controls.Add(pBox);

                // ChanningPanl is replaced on every call with a hidden panel, and this method
                // never makes it visible.
                ChanningPanl = new Panel();
                ChanningPanl.Visible = false;
                ChanningPanl.Location = new Point(0, 0);
                ChanningPanl.Size = new Size(240, 266);
                ChanningPanl.BackColor = Color.Black;
                tempForm.Controls.Add(ChanningPanl);


                myLabel = new Label();
                myLabel.BackColor = Color.Black;
                myLabel.Font = new Font("Tahoma", 9, FontStyle.Regular);
                myLabel.ForeColor = Color.White;
                myLabel.Location = new Point(52, 53);
                myLabel.Size = new Size(116, 30);
                myLabel.Text = title;
                myLabel.TextAlign = ContentAlignment.TopCenter;

                ReadList = new ListView();
                ReadList.View = View.List;
                ReadList.BackColor = Color.Black;
                ReadList.Font = new Font("Tahoma", 10, FontStyle.Regular);
                ReadList.ForeColor = Color.Gold;



                // Each entry shows only the text before the first space of the item name; for
                // example "Story 01:02:03" becomes "Story". Its Tag keeps the full ItemInfo, which
                // the activation and menu handlers read back. ReadList.Tag ends up holding the
                // last item added.
                string[] temp;
                for (int i = 0; i < pageInfo.items.Length; i++)
                {
                    if (pageInfo.items != null && pageInfo.items[i] != null && pageInfo.items[i].name != null)
                    {
                        String name = pageInfo.items[i].name;
                        temp = name.Split(' ');
                        if (temp != null && temp.Length != 0)
                        {
                            ListViewItem item = new ListViewItem(temp[0]);
                            item.Tag = pageInfo.items[i];
                            ReadList.Tag = pageInfo.items[i];

                            ReadList.Items.Add(item);
                        }
                    }

                }

                ReadList.Location = new Point(3, 91);
                ReadList.Size = new Size(240, 135);
                ReadList.TabIndex = 3;
                // Activating an entry is handled by ReadList_ItemActivate.
                ReadList.ItemActivate += new EventHandler(ReadList_ItemActivate);

                NextPage = new hxzn.PictureButton();
                NextPage.BackColor = Color.Black;
                NextPage.BackgroundImage = BrateNia.Properties.Resources.next1;
                NextPage.PressedImage = BrateNia.Properties.Resources.next2;
                NextPage.Location = new Point(160, 235);
                NextPage.Size = new Size(80,30);
                NextPage.Click += new EventHandler(NextPage_Click);

                BackBut = new hxzn.PictureButton();

                BackBut.BackColor = Color.Black;
                BackBut.BackgroundImage = BrateNia.Properties.Resources.back1;
                BackBut.Location = new Point(0, 235);
                BackBut.PressedImage = BrateNia.Properties.Resources.back2;
                BackBut.Size = new Size(80, 30);
                BackBut.Click += new EventHandler(BackBut_Click);

                Label ZylLabel = new Label();
                ZylLabel.BackColor = Color.Black;
                ZylLabel.ForeColor = Color.White;
                ZylLabel.Location = new Point(100, 245);
                ZylLabel.Size = new Size(100, 50);
                // Counter text in the form (current/total), for example (2/5), taken from the
                // PageHistory.
                ZylLabel.Text = "(" + pageHistory.getCurrentPageNum() + "/" + pageHistory.getTotalPageNum()+")";



                #region 增加菜单

                //检查栈中有几个对象
                List<PageHistory> PageHistoryList = browseHistory.pageHistories;
                // Chooses the menu from the number of stacked PageHistory entries and the title.
                // At depth 1, the ReaderAllBut and MediaBut titles get GetTMenu, the list
                // categories and search results get GetFMenu, and favourites and recent downloads
                // get FiveMenu. At depth 2 the list categories, favourites and hot-search results
                // get FiveMenu and any other title gets GetTMenu. Depths 3 and 5 use GetFMenu for
                // the ReaderAllBut and MediaBut titles, and depths 4, 6 and 7 always use FiveMenu.
                // Depths above 7, and unlisted depth and title pairs, leave tempForm without a
                // menu.
                int m = PageHistoryList.Count;
                if (m == 1)
                {
                    if (title == "读物大全" || title == "媒体合作")
                    {
                        GetTMenu();
                    }
                    else if (title == "今日推荐" || title == "最新上架" || title == "排行榜" || title == "精品读物" ||
                        title == "媒体合作" || title == "搜索结果")
                    {
                        GetFMenu();
                    }
                    else if (title == "我的话匣子" || title == "最近下载")
                    {
                        FiveMenu();
                    }
                    else if (title == "热门-查询结果")
                    {
                        GetFMenu();
                    }



                }
                else if (m == 2)
                {
                    if (title == "今日推荐" || title == "最新上架"
                        || title == "排行榜" || title == "精品读物"
                        || title == "我的话匣子" || title == "热门-查询结果")
                    {
                        FiveMenu();
                    }
                    else
                    {
                        GetTMenu();
                    }
                }
                else if (m == 3)
                {
                    if (title == "今日推荐" || title == "最新上架"
                        || title == "排行榜" || title == "精品读物")
                    {
                        FiveMenu();
                    }
                    else if (title == "读物大全" || title == "媒体合作")
                    {
                        GetFMenu();
                    }

                }
                else if (m == 4)
                {
                    FiveMenu();
                }
                else if (m == 5)
                {
                    if (title == "读物大全" || title == "媒体合作")
                    {
                        GetFMenu();
                    }
                    else
                        FiveMenu();
                }
                else if (m == 6)
                {
                    FiveMenu();
                }
                else if (m == 7)
                {
                    FiveMenu();
                }
                #endregion

                tempForm.Controls.Add(myLabel);
                tempForm.Controls.Add(ReadList);
                tempForm.Controls.Add(NextPage);
                tempForm.Controls.Add(ZylLabel);
                tempForm.Controls.Add(BackBut);
                // ShowDialog blocks here. A showPage call made while this dialog is open closes it
                // through tempForm and opens the next dialog nested inside the current call.
                tempForm.ShowDialog();

        }

        #endregion

        #region ReadList_ItemActivate() 双击项
        /// <summary>
        /// Opens the activated entry, falling back to the first list item when none is focused. A
        /// non-URL item pushes a new PageHistory holding a BrowseReq for its id and type and sends
        /// that request. HandlePacketBrowse then decodes the reply into whatever
        /// browseHistory.getCurrent() returns. A URL item is recorded in recentPlayList and its
        /// duration is parsed from the second space-separated part of its name. playBut_Click then
        /// creates playForm, which must exist before Play is called with the item's url.
        /// </summary>
        private void ReadList_ItemActivate(object sender, EventArgs e)
        {
            if (this.ReadList.FocusedItem == null)
            {
                ItemInfo itemInfo1 = ReadList.Items[0].Tag as ItemInfo;
                if (itemInfo1.type != ItemInfo.TYPE_URL)
                {
                    PageHistory pageHistory1 = new PageHistory();
                    pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                    pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                    BrowseReq req = new BrowseReq(itemInfo1.id, itemInfo1.type);
                    pageHistory1.req = req;

                    // The new level goes on top of the history, so its reply is drawn one level
                    // deeper and gets the menu for that depth.
                    browseHistory.pageHistories.Add(pageHistory1);
                    socketMgr.SendMessage(req.toRequestString());
                    return;
                }
                recentPlayList.AddItem(itemInfo1);
                string[] temp1;
                string[] time1;
                temp1 = itemInfo1.name.Split(' ');
                String str1 = temp1[1];
                time1 = str1.Split(':');
                sumTime = temp1[1];
                // Duration text is h:m:s or m:s. "01:02:03" gives 3 + 2*60 + 1*3600 = 3723
                // seconds, and "12:34" gives 12*60 + 34 = 754. Any other shape leaves tLong at its
                // previous value. A name with no space makes temp1[1] throw
                // IndexOutOfRangeException.
                if (time1.Length == 3)
                {
                    tLong = int.Parse(time1[2]) + int.Parse(time1[1]) * 60 + int.Parse(time1[0]) * 3600;
                }
                else if (time1.Length == 2)
                {
                    tLong = int.Parse(time1[0]) * 60 + int.Parse(time1[1]);
                }
                playBut_Click(null, null);
                playForm.Play(itemInfo1.url);
            }

            else
            {
                ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
                if (itemInfo.type != ItemInfo.TYPE_URL)
                {
                    PageHistory pageHistory1 = new PageHistory();
                    pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                    pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                    BrowseReq req = new BrowseReq(itemInfo.id, itemInfo.type);
                    pageHistory1.req = req;

                    browseHistory.pageHistories.Add(pageHistory1);
                    socketMgr.SendMessage(req.toRequestString());
                    return;
                }
                recentPlayList.AddItem(itemInfo);
                string[] temp;
                string[] time;
                temp = itemInfo.name.Split(' ');
                String str = temp[1];
                time = str.Split(':');
                //时间
                sumTime = temp[1];

                if (time.Length == 3)
                {
                    tLong = int.Parse(time[2]) + int.Parse(time[1]) * 60 + int.Parse(time[0]) * 3600;
                }
                else if (time.Length == 2)
                {
                    tLong = int.Parse(time[0]) * 60 + int.Parse(time[1]);
                }

                playBut_Click(null, null);
                playForm.Play(itemInfo.url);

            }
        }
        #endregion





        #region 左菜单栏
        //媒体合作
        private void GetTMenu()
        {
            // Builds the GetTMenu layout. It has a back item and an options menu with search,
            // refresh, exit and a navigation submenu holding home, play and every category.
            // tempForm.Menu is set to the same MainMenu after each addition, so the result is one
            // menu bar; tempForm must already exist, which showPage ensures. The MenuItem fields
            // are overwritten on every call and refer to the newest page's menu.
            MainMenu MyMenu = new MainMenu();
            this.MyRetMenu = new MenuItem();
            this.MyRetMenu.Text = "返回";
            MyMenu.MenuItems.Add(MyRetMenu);
            this.tempForm.Menu = MyMenu;
            this.MyRetMenu.Click += new System.EventHandler(MyRetMenu_Click);


            this.MyChooseMenu = new MenuItem();
            this.MyChooseMenu.Text = "选项";
            MyMenu.MenuItems.Add(MyChooseMenu);
            this.tempForm.Menu = MyMenu;

            this.searchMenu = new MenuItem();
            this.searchMenu.Text = "搜索";
            this.MyChooseMenu.MenuItems.Add(searchMenu);
            this.tempForm.Menu = MyMenu;
            this.searchMenu.Click += new System.EventHandler(searchMenu_Click);

            this.RefreshList = new MenuItem();
            this.RefreshList.Text = "刷新列表";
            this.MyChooseMenu.MenuItems.Add(RefreshList);
            this.tempForm.Menu = MyMenu;
            this.RefreshList.Click += new System.EventHandler(RefreshList_Click);



            this.navigationMenu = new MenuItem();
            this.navigationMenu.Text = "导航";
            this.MyChooseMenu.MenuItems.Add(navigationMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu = new MenuItem();
            this.IndexMenu.Text = "主界面";
            this.navigationMenu.MenuItems.Add(IndexMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu.Click += new System.EventHandler(IndexMenu_Click);

            MenuItem mu = new MenuItem();
            mu.Text = "播放";
            this.navigationMenu.MenuItems.Add(mu);
            this.tempForm.Menu = MyMenu;
            mu.Click += new System.EventHandler(OpenPlay_Click);


            this.WDHZXMenu = new MenuItem();
            this.WDHZXMenu.Text = "我的话匣子";
            this.navigationMenu.MenuItems.Add(WDHZXMenu);
            this.tempForm.Menu = MyMenu;
            this.WDHZXMenu.Click += new System.EventHandler(WDHZXMenu_Click);


            this.JrtjMenu = new MenuItem();
            this.JrtjMenu.Text = "今日推荐";
            this.navigationMenu.MenuItems.Add(JrtjMenu);
            this.tempForm.Menu = MyMenu;
            this.JrtjMenu.Click += new System.EventHandler(JrtjMenu_Click);

            this.NewsMenu = new MenuItem();
            this.NewsMenu.Text = "最新上架";
            this.navigationMenu.MenuItems.Add(NewsMenu);
            this.tempForm.Menu = MyMenu;
            this.NewsMenu.Click += new System.EventHandler(NewsMenu_Click);

            MenuItem wu = new MenuItem();
            wu.Text = "媒体合作";
            this.navigationMenu.MenuItems.Add(wu);
            this.tempForm.Menu = MyMenu;
            wu.Click += new System.EventHandler(MediaMenu_Click);


            this.PhbMenu = new MenuItem();
            this.PhbMenu.Text = "排行榜";
            this.navigationMenu.MenuItems.Add(PhbMenu);
            this.tempForm.Menu = MyMenu;
            this.PhbMenu.Click += new System.EventHandler(PhbMenu_Click);


            this.JpdwMenu = new MenuItem();
            this.JpdwMenu.Text = "精品读物";
            this.navigationMenu.MenuItems.Add(JpdwMenu);
            this.tempForm.Menu = MyMenu;
            this.JpdwMenu.Click += new System.EventHandler(JpdwMenu_Click);


            this.DwdqMenu = new MenuItem();
            this.DwdqMenu.Text = "读物大全";
            this.navigationMenu.MenuItems.Add(DwdqMenu);
            this.tempForm.Menu = MyMenu;
            this.DwdqMenu.Click += new System.EventHandler(DwdqMenu_Click);

            MenuItem ex = new MenuItem();
            ex.Text = "退出";
            this.MyChooseMenu.MenuItems.Add(ex);
            this.tempForm.Menu = MyMenu;
            ex.Click += new System.EventHandler(ExitApp_Click);
        }
        //返回主菜单退出
        private void ExitApp_Click(object sender, EventArgs e)
        {
            // Exit items on page menus open the same confirmation dialog as the main menu's exit
            // item.
            this.ExitMenu_Click(null, null);
        }


        private void GetFMenu()
        {
            // Same layout as GetTMenu, with an introduction item added and refresh placed before
            // search. showPage uses it for list categories and search results.
            MainMenu MyMenu = new MainMenu();
            this.MyRetMenu = new MenuItem();
            this.MyRetMenu.Text = "返回";
            MyMenu.MenuItems.Add(MyRetMenu);
            this.tempForm.Menu = MyMenu;
            this.MyRetMenu.Click += new System.EventHandler(MyRetMenu_Click);


            this.MyChooseMenu = new MenuItem();
            this.MyChooseMenu.Text = "选项";
            MyMenu.MenuItems.Add(MyChooseMenu);
            this.tempForm.Menu = MyMenu;

            this.introduceMenu = new MenuItem();
            this.introduceMenu.Text = "作品简介";
            this.MyChooseMenu.MenuItems.Add(introduceMenu);
            this.tempForm.Menu = MyMenu;
            this.introduceMenu.Click += new System.EventHandler(this.introduceMenu_Click);



            this.RefreshList = new MenuItem();
            this.RefreshList.Text = "刷新列表";
            this.MyChooseMenu.MenuItems.Add(RefreshList);
            this.tempForm.Menu = MyMenu;
            this.RefreshList.Click += new System.EventHandler(RefreshList_Click);

            this.searchMenu = new MenuItem();
            this.searchMenu.Text = "搜索";
            this.MyChooseMenu.MenuItems.Add(searchMenu);
            this.tempForm.Menu = MyMenu;
            this.searchMenu.Click += new System.EventHandler(searchMenu_Click);


            this.navigationMenu = new MenuItem();
            this.navigationMenu.Text = "导航";
            this.MyChooseMenu.MenuItems.Add(navigationMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu = new MenuItem();
            this.IndexMenu.Text = "主界面";
            this.navigationMenu.MenuItems.Add(IndexMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu.Click += new System.EventHandler(IndexMenu_Click);

            MenuItem mu = new MenuItem();
            mu.Text = "播放";
            this.navigationMenu.MenuItems.Add(mu);
            this.tempForm.Menu = MyMenu;
            mu.Click += new System.EventHandler(OpenPlay_Click);


            this.WDHZXMenu = new MenuItem();
            this.WDHZXMenu.Text = "我的话匣子";
            this.navigationMenu.MenuItems.Add(WDHZXMenu);
            this.tempForm.Menu = MyMenu;
            this.WDHZXMenu.Click += new System.EventHandler(WDHZXMenu_Click);


            this.JrtjMenu = new MenuItem();
            this.JrtjMenu.Text = "今日推荐";
            this.navigationMenu.MenuItems.Add(JrtjMenu);
            this.tempForm.Menu = MyMenu;
            this.JrtjMenu.Click += new System.EventHandler(JrtjMenu_Click);

            this.NewsMenu = new MenuItem();
            this.NewsMenu.Text = "最新上架";
            this.navigationMenu.MenuItems.Add(NewsMenu);
            this.tempForm.Menu = MyMenu;
            this.NewsMenu.Click += new System.EventHandler(NewsMenu_Click);

            MenuItem wu = new MenuItem();
            wu.Text = "媒体合作";
            this.navigationMenu.MenuItems.Add(wu);
            this.tempForm.Menu = MyMenu;
            wu.Click += new System.EventHandler(MediaMenu_Click);


            this.PhbMenu = new MenuItem();
            this.PhbMenu.Text = "排行榜";
            this.navigationMenu.MenuItems.Add(PhbMenu);
            this.tempForm.Menu = MyMenu;
            this.PhbMenu.Click += new System.EventHandler(PhbMenu_Click);


            this.JpdwMenu = new MenuItem();
            this.JpdwMenu.Text = "精品读物";
            this.navigationMenu.MenuItems.Add(JpdwMenu);
            this.tempForm.Menu = MyMenu;
            this.JpdwMenu.Click += new System.EventHandler(JpdwMenu_Click);


            this.DwdqMenu = new MenuItem();
            this.DwdqMenu.Text = "读物大全";
            this.navigationMenu.MenuItems.Add(DwdqMenu);
            this.tempForm.Menu = MyMenu;
            this.DwdqMenu.Click += new System.EventHandler(DwdqMenu_Click);

            MenuItem ex = new MenuItem();
            ex.Text = "退出";
            this.MyChooseMenu.MenuItems.Add(ex);
            this.tempForm.Menu = MyMenu;
            ex.Click += new System.EventHandler(ExitApp_Click);
        }

        /// <summary>
        /// Asks the server for the introduction of the focused item, or of the first item when none
        /// is focused, by sending its id. The CMPTP_INTRODUCE reply is handled in HandlePacket,
        /// which calls GoIntroduce. productId keeps the id that was sent.
        /// </summary>
        private void introduceMenu_Click(object sender, EventArgs e)
        {
            if (this.ReadList.FocusedItem == null)
            {
                ItemInfo itemInfo1 = ReadList.Items[0].Tag as ItemInfo;
                productId = itemInfo1.id;
                String product = string.Format("<r m=\"introduce\"><p v=\"{0}\"/></r>", productId);
                socketMgr.SendMessage(product);

            }
            else
            {
                ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
                productId = itemInfo.id;
                String product = string.Format("<r m=\"introduce\"><p v=\"{0}\"/></r>", productId);
                socketMgr.SendMessage(product);
            }
        }


        private void FiveMenu()
        {
            // Fullest page menu. It adds download, listen-online, introduction and
            // add-to-favourites items on top of the shared refresh, search, navigation and exit
            // items. The delete item appears only when DelMenuBol is true and the history holds
            // one entry. DelMenuBol is set by OpenMyHxz_Click and cleared by DownOldMenu_Click, so
            // at depth 1 only the favourites page offers deletion.
            MainMenu MyMenu = new MainMenu();
            this.MyRetMenu = new MenuItem();
            this.MyRetMenu.Text = "返回";
            MyMenu.MenuItems.Add(MyRetMenu);
            this.tempForm.Menu = MyMenu;
            this.MyRetMenu.Click += new System.EventHandler(MyRetMenu_Click);


            this.MyChooseMenu = new MenuItem();
            this.MyChooseMenu.Text = "选项";
            MyMenu.MenuItems.Add(MyChooseMenu);
            this.tempForm.Menu = MyMenu;


            this.downLoadMenu = new MenuItem();
            this.downLoadMenu.Text = "在线下载";
            this.MyChooseMenu.MenuItems.Add(downLoadMenu);
            this.tempForm.Menu = MyMenu;
            this.downLoadMenu.Click += new System.EventHandler(downLoadMenu_Click);


            this.xzMenu = new MenuItem();
            this.xzMenu.Text = "在线收听";
            this.MyChooseMenu.MenuItems.Add(xzMenu);
            this.tempForm.Menu = MyMenu;
            this.xzMenu.Click += new System.EventHandler(xzMenu_Click);


            this.introduceMenu = new MenuItem();
            this.introduceMenu.Text = "作品简介";
            this.MyChooseMenu.MenuItems.Add(introduceMenu);
            this.tempForm.Menu = MyMenu;
            this.introduceMenu.Click += new System.EventHandler(this.introduceMenu_Click);


            this.addHxzMenu = new MenuItem();
            this.addHxzMenu.Text = "添加到我的话匣子";
            this.MyChooseMenu.MenuItems.Add(this.addHxzMenu);
            this.tempForm.Menu = this.MyMenu;
            addHxzMenu.Click += new System.EventHandler(this.addHxzMenu_Click);

            //我的话匣子列表：删除所选
            if (DelMenuBol && browseHistory.pageHistories.Count == 1)
            {
                MenuItem delMenu = new MenuItem();
                delMenu.Text = "删除所选";
                this.MyChooseMenu.MenuItems.Add(delMenu);
                this.tempForm.Menu = MyMenu;
                delMenu.Click += new System.EventHandler(DelMenu_Click);
            }


            this.RefreshList = new MenuItem();
            this.RefreshList.Text = "刷新列表";
            this.MyChooseMenu.MenuItems.Add(RefreshList);
            this.tempForm.Menu = MyMenu;
            this.RefreshList.Click += new System.EventHandler(RefreshList_Click);

            this.searchMenu = new MenuItem();
            this.searchMenu.Text = "搜索";
            this.MyChooseMenu.MenuItems.Add(searchMenu);
            this.tempForm.Menu = MyMenu;
            this.searchMenu.Click += new System.EventHandler(searchMenu_Click);


            this.navigationMenu = new MenuItem();
            this.navigationMenu.Text = "导航";
            this.MyChooseMenu.MenuItems.Add(navigationMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu = new MenuItem();
            this.IndexMenu.Text = "主界面";
            this.navigationMenu.MenuItems.Add(IndexMenu);
            this.tempForm.Menu = MyMenu;
            this.IndexMenu.Click += new System.EventHandler(IndexMenu_Click);

            MenuItem mu = new MenuItem();
            mu.Text = "播放";
            this.navigationMenu.MenuItems.Add(mu);
            this.tempForm.Menu = MyMenu;
            mu.Click += new System.EventHandler(OpenPlay_Click);


            this.WDHZXMenu = new MenuItem();
            this.WDHZXMenu.Text = "我的话匣子";
            this.navigationMenu.MenuItems.Add(WDHZXMenu);
            this.tempForm.Menu = MyMenu;
            this.WDHZXMenu.Click += new System.EventHandler(WDHZXMenu_Click);


            this.JrtjMenu = new MenuItem();
            this.JrtjMenu.Text = "今日推荐";
            this.navigationMenu.MenuItems.Add(JrtjMenu);
            this.tempForm.Menu = MyMenu;
            this.JrtjMenu.Click += new System.EventHandler(JrtjMenu_Click);

            this.NewsMenu = new MenuItem();
            this.NewsMenu.Text = "最新上架";
            this.navigationMenu.MenuItems.Add(NewsMenu);
            this.tempForm.Menu = MyMenu;
            this.NewsMenu.Click += new System.EventHandler(NewsMenu_Click);

            MenuItem wu = new MenuItem();
            wu.Text = "媒体合作";
            this.navigationMenu.MenuItems.Add(wu);
            this.tempForm.Menu = MyMenu;
            wu.Click += new System.EventHandler(MediaMenu_Click);


            this.PhbMenu = new MenuItem();
            this.PhbMenu.Text = "排行榜";
            this.navigationMenu.MenuItems.Add(PhbMenu);
            this.tempForm.Menu = MyMenu;
            this.PhbMenu.Click += new System.EventHandler(PhbMenu_Click);


            this.JpdwMenu = new MenuItem();
            this.JpdwMenu.Text = "精品读物";
            this.navigationMenu.MenuItems.Add(JpdwMenu);
            this.tempForm.Menu = MyMenu;
            this.JpdwMenu.Click += new System.EventHandler(JpdwMenu_Click);


            this.DwdqMenu = new MenuItem();
            this.DwdqMenu.Text = "读物大全";
            this.navigationMenu.MenuItems.Add(DwdqMenu);
            this.tempForm.Menu = MyMenu;
            this.DwdqMenu.Click += new System.EventHandler(DwdqMenu_Click);

            MenuItem ex = new MenuItem();
            ex.Text = "退出";
            this.MyChooseMenu.MenuItems.Add(ex);
            this.tempForm.Menu = MyMenu;
            ex.Click += new System.EventHandler(ExitApp_Click);
        }
        #endregion
        /// <summary>
        /// Closes the current page dialog before starting the media category, so the old modal page
        /// goes away ahead of the new request.
        /// </summary>
        private void MediaMenu_Click(object sender, EventArgs e)
        {
            if (this.tempForm != null)
            {
                this.tempForm.Close();
            }

            MediaBut_Click(null, null);
        }
        /// <summary>
        /// Closes the page dialog and opens a fresh PlayForm listing the recent plays.
        /// </summary>
        private void OpenPlay_Click(object sender, EventArgs e)
        {
            if (this.tempForm != null)
            {
                this.tempForm.Close();
            }
            this.playBut_Click(null, null);
        }
        /// <summary>
        /// Re-requests the current category by matching title. Only the four list categories are
        /// sent again; any other title leaves the page as it is.
        /// </summary>
        private void RefreshList_Click(object sender, EventArgs e)
        {
            if (title == "今日推荐")
            {
                TodayRecBut_Click(null, null);
            }
            if (title == "媒体合作")
            {

            }
            if (title == "最新上架")
            {
                NewsBut_Click(null, null);

            }
            if (title == "排行榜")
            {
                BillboardBut_Click(null, null);
            }
            if (title == "精品读物")
            {
                BoutiqueBut_Click(null, null);
            }
        }
        /// <summary>
        /// Ends the application directly, without the confirmation dialog.
        /// </summary>
        private void ExitAppMenu_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        //在线下载
        private void downLoadMenu_Click(object sender, EventArgs e)
        {

            // Starts downloading the focused item, or the first item when none is focused. The
            // file goes into an HxzMp3 folder beside the executable, created on first use. It is
            // named from the part of the item name before the first space plus .mp3, so "Story
            // 12:34" gives HxzMp3\Story.mp3. Path.GetFileName drops any directory part inside that
            // name. The item is then added to recentDownloadList.
            if (this.ReadList.FocusedItem == null)
            {

                ItemInfo itemInfo1 = ReadList.Items[0].Tag as ItemInfo;
                url = itemInfo1.url;
                url = itemInfo1.url;
                string[] temp;

                temp = itemInfo1.name.Split(' ');

                string filepath = Assembly.GetExecutingAssembly().Location;
                string path = Path.GetDirectoryName(filepath);

                if (!Directory.Exists(path + @"\HxzMp3"))
                {


                    Directory.CreateDirectory(path + @"\HxzMp3");

                }

                fname = path + @"\HxzMp3\" + Path.GetFileName(temp[0]) + ".mp3";
                // Invoke runs DownloadFile on the form's thread and returns after it finishes.
                // Called from a menu handler, this is already the UI thread.
                DownloadFileDelegate showDelegate = new DownloadFileDelegate(DownloadFile);
                this.Invoke(showDelegate, new object[] { url, fname });
                recentDownloadList.AddItem(itemInfo1);
            }
            else
            {

                ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
                url = itemInfo.url;
                string[] temp;

                temp = itemInfo.name.Split(' ');

                string filepath = Assembly.GetExecutingAssembly().Location;
                string path = Path.GetDirectoryName(filepath);

                if (!Directory.Exists(path + @"\HxzMp3"))
                {


                    Directory.CreateDirectory(path + @"\HxzMp3");

                }
                fname = path + @"\HxzMp3\" + Path.GetFileName(temp[0]) + ".mp3";
                DownloadFileDelegate showDelegate = new DownloadFileDelegate(DownloadFile);
                this.Invoke(showDelegate, new object[] { url, fname });
                recentDownloadList.AddItem(itemInfo);
            }

        }

        /// <summary>
        /// Starts a FileDownloader for the url and path and keeps it in fdlist. It then opens a new
        /// DownLoadForm listing every downloader started so far.
        /// </summary>
        private void DownloadFile(string url, string fname)
        {

            FileDownloader fileDownloader = new FileDownloader(url, fname);
            fileDownloader.Start();
            fdlist.Add(fileDownloader);
            DownNowMenu_Click(null, null);
        }



        //菜单 

        public void WDHZXMenu_Click(object sender, EventArgs e)
        {
            this.tempForm.Close();
            OpenMyHxz_Click(null, null);
        }
        public void JrtjMenu_Click(object sender, EventArgs e)
        {
            // Closes the page dialog if one is open, otherwise the player window, then requests
            // today's recommendations.
            if (tempForm != null)
            {
                tempForm.Close();
            }
            else if (playForm != null)
            {
                playForm.Close();
            }
            TodayRecBut_Click(null, null);
        }
        private void NewsMenu_Click(object sender, EventArgs e)
        {

            tempForm.Close();
            NewsBut_Click(null, null);
        }
        private void PhbMenu_Click(object sender, EventArgs e)
        {
            tempForm.Close();
            BillboardBut_Click(null, null);
        }
        private void JpdwMenu_Click(object sender, EventArgs e)
        {
            tempForm.Close();
            BoutiqueBut_Click(null, null);
        }
        private void DwdqMenu_Click(object sender, EventArgs e)
        {
            tempForm.Close();
            ReaderAllBut_Click(null, null);
        }

        //删除我的话匣子菜单
        private void DelMenu_Click(object sender, EventArgs e)
        {
            // Removes the focused favourite by id and rebuilds the favourites page. With nothing
            // focused it does nothing.
            if (ReadList.FocusedItem == null)
                return;
            ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
            favoriteList.RemoveItem(itemInfo.id);
            OpenMyHxz_Click(null, null);
        }

        private void MyRetMenu_Click(object sender, EventArgs e)
        {

            // At depth 1 going back leaves no page to show, so the main panel is made visible. At
            // deeper levels goBack alone returns to the previous level.
            if (browseHistory.pageHistories.Count == 1)
            {
                browseHistory.goBack();
                mainPanel.Visible = true;
                return;
            }
            else
            {
                browseHistory.goBack();
            }


        }
        /// <summary>
        /// Closes both secondary windows, when present, and shows the main panel.
        /// </summary>
        private void IndexMenu_Click(object sender, EventArgs e)
        {
            if (tempForm != null)
            {
                tempForm.Close();
            }

            if (playForm != null)
            {
                playForm.Close();
            }
            mainPanel.Visible = true;
        }
        public void addHxzMenu_Click(object sender, EventArgs e)
        {

            // Adds the focused item to favourites, closes the page and shows the favourites page
            // with the new entry.
            LVItem = new ListViewItem();
            ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
            favoriteList.AddItem(itemInfo);
            tempForm.Close();
            OpenMyHxz_Click(null, null);


        }
        /// <summary>
        /// Opens a modal search dialog in tempForm with one text box. Its search item runs
        /// SousMenu_Click, which reads KeyText, and its back item runs SsRetMenu_Click.
        /// </summary>
        private void searchMenu_Click(object sender, EventArgs e)
        {
            // tempForm is replaced without closing the page dialog that opened this one, so the
            // search dialog opens on top of it.
            tempForm = new Form();
            tempForm.BackColor = Color.Black;
            tempForm.Text = "搜索";

            PictureBox pBox = new PictureBox();
            pBox.Location = new Point(0, 0);
            pBox.Image = BrateNia.Properties.Resources.talktitle;
            pBox.Size = new Size(240, 50);
            tempForm.Controls.Add(pBox);

            Label sousLabel = new Label();
            sousLabel.Text = "搜索";
            sousLabel.Location = new Point(67, 72);
            sousLabel.Size = new Size(100, 20);
            sousLabel.ForeColor = Color.White;
            sousLabel.BackColor = Color.Black;
            sousLabel.Font = new Font("Tahoma", 11, FontStyle.Regular);
            sousLabel.TextAlign = ContentAlignment.TopCenter;

            tempForm.Controls.Add(sousLabel);

            KeyText = new TextBox();
            KeyText.Location = new Point(12, 93);
            KeyText.Size = new Size(199, 21);
            KeyText.ForeColor = Color.Black;
            KeyText.BackColor = Color.White;
            tempForm.Controls.Add(KeyText);



            MainMenu MyMenu = new MainMenu();
            MenuItem ssRetMenu = new MenuItem();
            ssRetMenu.Text = "返回";
            MyMenu.MenuItems.Add(ssRetMenu);
            this.tempForm.Menu = MyMenu;
            ssRetMenu.Click += new EventHandler(this.SsRetMenu_Click);

            MenuItem jySouMenu = new MenuItem();
            jySouMenu.Text = "搜索";
            MyMenu.MenuItems.Add(jySouMenu);
            this.tempForm.Menu = MyMenu;
            jySouMenu.Click += new EventHandler(this.SousMenu_Click);
            tempForm.ShowDialog();
        }
        /// <summary>
        /// Starts a fresh search from index 0, asking for Constants.NUM_PER_PAGE results for the
        /// typed words. The history is cleared first, so the results sit at depth 1, where their
        /// title gets GetFMenu.
        /// </summary>
        private void SousMenu_Click(object sender, EventArgs e)
        {
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "搜索结果";
            SearchReq req = new SearchReq();
            req.startIdx = 0;
            req.count = Constants.NUM_PER_PAGE;
            req.words = KeyText.Text;
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        /// <summary>
        /// Steps back in the browse history. The search dialog itself is not closed here.
        /// </summary>
        private void SsRetMenu_Click(object sender, EventArgs e)
        {
            browseHistory.goBack();
        }
        /// <summary>
        /// Paging is delegated to the current PageHistory. Where its notifySendReq and
        /// notifyPageUpdate events are wired to SendReq and showPage, they carry any resulting
        /// request and the redraw.
        /// </summary>
        private void NextPage_Click(object sender, EventArgs e)
        {
            browseHistory.getCurrent().nextPage();
        }
        private void BackBut_Click(object sender, EventArgs e)
        {
            browseHistory.getCurrent().prevPage();
        }
        /// <summary>
        /// Listen-online action. It handles items like ReadList_ItemActivate, but closes any open
        /// player first. For a focused search-type item it starts doSearch instead of a browse
        /// request.
        /// </summary>
        private void xzMenu_Click(object sender, EventArgs e)
        {
            if (this.ReadList.FocusedItem == null)
            {
                ItemInfo itemInfo1 = ReadList.Items[0].Tag as ItemInfo;
                if (itemInfo1.type != ItemInfo.TYPE_URL)
                {
                    PageHistory pageHistory1 = new PageHistory();
                    pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                    pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                    BrowseReq req = new BrowseReq(itemInfo1.id, itemInfo1.type);
                    pageHistory1.req = req;
                    browseHistory.pageHistories.Add(pageHistory1);
                    socketMgr.SendMessage(req.toRequestString());
                    return;
                }
                if (playForm != null)
                {
                    playForm.Close();
                }
                recentPlayList.AddItem(itemInfo1);
                string[] temp1;
                string[] time1;
                temp1 = itemInfo1.name.Split(' ');
                String str1 = temp1[1];
                time1 = str1.Split(':');

                if (time1.Length == 3)
                {
                    tLong = int.Parse(time1[2]) + int.Parse(time1[1]) * 60 + int.Parse(time1[0]) * 3600;
                }
                else if (time1.Length == 2)
                {
                    tLong = int.Parse(time1[0]) * 60 + int.Parse(time1[1]);
                }
                playBut_Click(null, null);
                playForm.Play(itemInfo1.url);
            }

            else
            {
                ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
                if (itemInfo.type != ItemInfo.TYPE_URL)
                {
                    if (itemInfo.type == ItemInfo.TYPE_SEARCH)
                    {
                        // The entry's name is passed as the search words.
                        this.doSearch(itemInfo.name);
                    }
                    else
                    {
                        PageHistory pageHistory1 = new PageHistory();
                        pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                        pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                        BrowseReq req = new BrowseReq(itemInfo.id, itemInfo.type);
                        pageHistory1.req = req;
                        browseHistory.pageHistories.Add(pageHistory1);
                        socketMgr.SendMessage(req.toRequestString());
                    }
                    return;
                }
                if (playForm != null)
                {
                    playForm.Close();
                }
                recentPlayList.AddItem(itemInfo);
                string[] temp;
                string[] time;
                temp = itemInfo.name.Split(' ');
                String str = temp[1];
                time = str.Split(':');

                if (time.Length == 3)
                {
                    tLong = int.Parse(time[2]) + int.Parse(time[1]) * 60 + int.Parse(time[0]) * 3600;
                }
                else if (time.Length == 2)
                {
                    tLong = int.Parse(time[0]) * 60 + int.Parse(time[1]);
                }

                playBut_Click(null, null);
                playForm.Play(itemInfo.url);

            }
        }
        /// <summary>
        /// Shows a message box for either of the two characters checked, then passes every key
        /// press to the base implementation so normal handling still runs.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '%')
            {
                MessageBox.Show("Left");
            }
            if (e.KeyChar == '\'')
            {
                MessageBox.Show("Right");
            }
            base.OnKeyPress(e);

        }
        /// <summary>
        /// A carriage return acts like activating the list. The focused item, or the first one, is
        /// either browsed into with a new BrowseReq or recorded and played, using the same duration
        /// parsing as ReadList_ItemActivate.
        /// </summary>
        private void tempForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.ReadList.FocusedItem == null)
                {
                    ItemInfo itemInfo1 = ReadList.Items[0].Tag as ItemInfo;
                    if (itemInfo1.type != ItemInfo.TYPE_URL)
                    {
                        PageHistory pageHistory1 = new PageHistory();
                        pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                        pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                        BrowseReq req = new BrowseReq(itemInfo1.id, itemInfo1.type);
                        pageHistory1.req = req;
                        browseHistory.pageHistories.Add(pageHistory1);
                        socketMgr.SendMessage(req.toRequestString());
                    }
                    else
                    {
                        recentPlayList.AddItem(itemInfo1);
                        string[] temp1;
                        string[] time1;
                        temp1 = itemInfo1.name.Split(' ');
                        String str1 = temp1[1];
                        time1 = str1.Split(':');
                        sumTime = temp1[1];
                        if (time1.Length == 3)
                        {
                            tLong = int.Parse(time1[2]) + int.Parse(time1[1]) * 60 + int.Parse(time1[0]) * 3600;
                        }
                        else if (time1.Length == 2)
                        {
                            tLong = int.Parse(time1[0]) * 60 + int.Parse(time1[1]);
                        }
                        playBut_Click(null, null);
                        playForm.Play(itemInfo1.url);
                    }
                }

                else
                {
                    ItemInfo itemInfo = ReadList.FocusedItem.Tag as ItemInfo;
                    if (itemInfo.type != ItemInfo.TYPE_URL)
                    {
                        PageHistory pageHistory1 = new PageHistory();
                        pageHistory1.notifySendReq += new DelegateNotifySendReq(SendReq);
                        pageHistory1.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
                        BrowseReq req = new BrowseReq(itemInfo.id, itemInfo.type);
                        pageHistory1.req = req;
                        browseHistory.pageHistories.Add(pageHistory1);
                        socketMgr.SendMessage(req.toRequestString());
                    }
                    else
                    {
                        recentPlayList.AddItem(itemInfo);
                        string[] temp;
                        string[] time;
                        temp = itemInfo.name.Split(' ');
                        String str = temp[1];
                        time = str.Split(':');
                        sumTime = temp[1];
                        if (time.Length == 3)
                        {
                            tLong = int.Parse(time[2]) + int.Parse(time[1]) * 60 + int.Parse(time[0]) * 3600;
                        }
                        else if (time.Length == 2)
                        {
                            tLong = int.Parse(time[0]) * 60 + int.Parse(time[1]);
                        }

                        playBut_Click(null, null);
                        playForm.Play(itemInfo.url);

                    }
                }

            }

        }
        //更新
        #region IsUpdate()
        private void IsUpdate(String version, String sjUrl)
        {
            // Any difference from Constants.Oldversion counts as an update, not only a newer
            // version. In that case the user is told, the browser is opened on sjUrl and the
            // application exits. Otherwise the notice request is sent, and its PT_NOTICE reply
            // fills todayMsg.
            if (version != Constants.Oldversion)
            {
                MessageBox.Show("话匣子程序有新版本，请升级!", "更新提示:");
                // Process.Start hands the upgrade URL to the browser. Application.Exit then ends
                // the message loop.
                Process.Start("IExplore.exe", sjUrl);
                Application.Exit();
            }
            else
            {
                string FmAppMessage = "<r m=\"notice\"></r>";
                socketMgr.SendMessage(FmAppMessage);
            }
        }
        #endregion
        /// <summary>
        /// Dispatches server replies by packet.type. Fields are decoded in the order the server
        /// wrote them, so each case reads its values in sequence. The six listing types share
        /// HandlePacketBrowse, and unknown types are ignored.
        /// </summary>
        private void HandlePacket(Packet packet)
        {
            switch (packet.type)
            {


                case CMPTP_VERSION:
                    {
                        // The version string comes before the upgrade URL in the packet.
                        version = packet.decodeString();
                        sjUrl = packet.decodeString();

                        IsUpdate(version, sjUrl);
                        break;
                    }
                case PT_NOTICE:
                    {
                        // Only stored here. The ticker picks it up on the next NoticeTimer tick or
                        // panel click.
                        todayMsg = packet.decodeString();
                        break;
                    }

                case PT_BROWSE:
                    this.HandlePacketBrowse(packet);
                    break;
                case PT_SEARCH:
                    this.HandlePacketBrowse(packet);
                    break;
                case PT_COMMEND:
                    this.HandlePacketBrowse(packet);
                    break;
                 case PT_RECENT:
                    this.HandlePacketBrowse(packet);
                    break;
                case PT_HOTSEARCH:
                    this.HandlePacketBrowse(packet);
                    break;
                case PT_MEDIA:
                    this.HandlePacketBrowse(packet);
                    break;
                case CMPTP_INTRODUCE:
                    {
                        // The id precedes the text in the reply and is kept in id; only the text
                        // is shown.
                        id = packet.decodeInt();
                        introduce = packet.decodeString();
                        GoIntroduce(introduce);
                        break;
                    }
                default:

                    break;
            }
        }
        #region GoIntroduce（） 
        private void GoIntroduce(string introduce)
        {
            // Shows the introduction in a modal form with a multiline box, and both menu items
            // only close it. The form is held in IntroduceForm so those handlers can reach it.
            IntroduceForm = new Form();
            IntroduceForm.BackColor = Color.Black;
            IntroduceForm.Text = "作品简介";
            PictureBox pBox = new PictureBox();
            pBox.Image = BrateNia.Properties.Resources.talktitle;
            pBox.Location = new Point(0, 0);
            pBox.Size = new Size(240, 41);
            IntroduceForm.Controls.Add(pBox);

            TextBox intro = new TextBox();
            intro.WordWrap = true;
            intro.Multiline = true;
            intro.ScrollBars = ScrollBars.Horizontal;
            intro.Text = introduce;
            intro.BackColor = Color.Black;
            intro.ForeColor = Color.White;
            intro.Location = new Point(3, 62);
            intro.Size = new Size(237, 204);
            intro.BackColor = Color.Black;
            intro.Font = new Font("Segoe Condensed", 10, FontStyle.Regular);
            IntroduceForm.Controls.Add(intro);
            MainMenu MyMenu = new MainMenu();
            MenuItem MyMenu1 = new MenuItem();
            MyMenu1.Text = "返回";
            MyMenu.MenuItems.Add(MyMenu1);
            IntroduceForm.Menu = MyMenu;
            MyMenu1.Click += new EventHandler(this.IntroduceRet_Click);
            MenuItem MyMenu2 = new MenuItem();
            MyMenu2.Text = "关闭";
            MyMenu.MenuItems.Add(MyMenu2);
            IntroduceForm.Menu = MyMenu;
            MyMenu2.Click += new EventHandler(this.IntroduceClose_Click);
            IntroduceForm.ShowDialog();
        }
        private void IntroduceRet_Click(object sender, EventArgs e)
        {
            IntroduceForm.Close();
        }
        private void IntroduceClose_Click(object sender, EventArgs e)
        {

            IntroduceForm.Close();
        }
        #endregion
        #region HandlePacketBrowse
        private void HandlePacketBrowse(Packet packet)
        {
            // Decodes a listing reply into the current PageHistory; a reply that arrives with no
            // current history is dropped before anything is read. The layout is a short total, a
            // short start index, an int, a short item count, then for each item a string name, an
            // int id, a byte type and a string url. A count of zero shows a message instead of a
            // page. The page is stored with setCurrentPage and drawn through Invoke on the UI
            // thread.
            PageHistory pageHistory = browseHistory.getCurrent();
            if (pageHistory == null)
            {
                return;
            }
            int total = packet.decodeShort();
            int startIdx = packet.decodeShort();
            // This value is read and discarded, and the read is still needed so the following
            // fields line up.
            packet.decodeInt();
            int count = packet.decodeShort();
            if (count == 0)
            {
                MessageBox.Show("无内容显示!");
                return;
            }
            PageInfo pageInfo = new PageInfo();
            pageInfo.startIdx = startIdx;
            pageInfo.total = total;
            pageInfo.items = new ItemInfo[count];
            for (int i = 0; i < count; i++)
            {
                ItemInfo itemInfo = new ItemInfo();
                itemInfo.name = packet.decodeString();
                itemInfo.id = packet.decodeInt();
                itemInfo.type = packet.decodeByte();
                itemInfo.url = packet.decodeString();
                pageInfo.items[i] = itemInfo;
            }

            pageHistory.totalCount = total;
            // Allocated once per PageHistory, right after totalCount is assigned from this reply,
            // and sized by getTotalPageNum.
            if (pageHistory.pageInfos == null)
                pageHistory.pageInfos = new PageInfo[pageHistory.getTotalPageNum()];
            pageHistory.setCurrentPage(pageInfo);
            HandleBrowseDelegate showDelegate = new HandleBrowseDelegate(showPage);

            // Invoke keeps this caller waiting until showPage returns, which for a modal page is
            // when it closes.
            this.Invoke(showDelegate, new object[] { pageHistory });
        }
        #endregion
        #region HandleComplete
        private void HandleComplete(IAsyncResult ar)
        {
            // Completion callback for an asynchronous delegate call. The HandleBrowseDelegate
            // passed as the state object calls EndInvoke, which finishes the call and rethrows any
            // exception it raised.
            HandleBrowseDelegate showDelegate = ar.AsyncState as HandleBrowseDelegate;
            showDelegate.EndInvoke(ar);
        }
        #endregion
        private void SendReq(Req req)
        {
            // Handler for PageHistory.notifySendReq. It sends a page history's request over the
            // shared socket.
            socketMgr.SendMessage(req.toRequestString());
        }

        public void playBut_Click(object sender, EventArgs e)
        {   
            // Replaces any open player with a new PlayForm and fills its playlist from
            // recentPlayList, showing each name before the first space and keeping the ItemInfo in
            // Tag. It then copies sumTime and tLong into the total-time label and the progress bar
            // maximum. Callers that play an item set those two fields first and call Play on
            // playForm after this returns.
            if (playForm != null)
            {
                playForm.Close();
            }
            // maplay is shared, so the new PlayForm drives the same player that telNum_Changed
            // pauses.
            playForm = new PlayForm(maplay ,this);
            PageHistory pageHistory = recentPlayList.ToPageHistory();
            if (pageHistory != null)
            {
                //最近播放列表只给播放窗口用，不放进浏览历史
                PageInfo pageInfo = pageHistory.getCurrentPage();
                for (int i = 0; i < pageInfo.items.Length; i++)
                {
                    String name = pageInfo.items[i].name;
                    string[] temp;
                    temp = name.Split(' ');
                    ListViewItem item = new ListViewItem(temp[0]);
                    item.Tag = pageInfo.items[i];
                    playForm.playList.Tag = pageInfo.items[i];
                    playForm.playList.Items.Add(item);

                }


            }

            // Set after the playlist is filled and before Show, from the fields the caller parsed.
            playForm.TotalTime.Text = this.sumTime;
            playForm.PlayBar.Maximum = tLong;
            playForm.Show();
        }
        #region TodayRecBut_Click
        private void TodayRecBut_Click(object sender, EventArgs e)
        {
            // Starts a category from scratch: the history is cleared, one PageHistory with its
            // request is pushed and the request is sent. title is set before sending because
            // showPage uses it for the label and the menu choice when the reply is drawn. The
            // other category handlers below follow the same steps with a different request and
            // title.
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "今日推荐";
            CommendReq req = new CommendReq(CommendReq.TYPE_HOT);
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion
        #region recentMenu_Click
        private void recentMenu_Click(object sender, EventArgs e)
        {
            // Same request and title as NewsBut_Click.
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "最新上架";
            RecentReq req = new RecentReq();
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());

        }
        #endregion
        #region OpenMyHxz_Click
        public void OpenMyHxz_Click(object sender, EventArgs e)
        {
            // Shows favourites from the local list without any server request. An empty result
            // gives a message; otherwise the page is pushed and drawn directly. Only
            // notifyPageUpdate is attached to this history. DelMenuBol is set so FiveMenu offers
            // deletion on this page.
            browseHistory.clear();
            PageHistory pageHistory = favoriteList.ToPageHistory();
            if (pageHistory == null)
            {
                MessageBox.Show("无内容显示!");
                return;
            }
            DelMenuBol = true;
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "我的话匣子";
            browseHistory.pageHistories.Add(pageHistory);
            showPage(pageHistory);
        }
        #endregion
        #region BillboardBut_Click
        private void BillboardBut_Click(object sender, EventArgs e)
        {
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "排行榜";
            CommendReq req = new CommendReq(CommendReq.TYPE_RANK);
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion
        #region BoutiqueBut_Click
        private void BoutiqueBut_Click(object sender, EventArgs e)
        {
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "精品读物";
            CommendReq req = new CommendReq(CommendReq.TYPE_GOOD);
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory); 
            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion
        #region ReaderAllBut_Click
        private void ReaderAllBut_Click(object sender, EventArgs e)
        {
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "读物大全";
            // Browses node id 1 of TYPE_NODE. At depth 1 this title gets GetTMenu.
            BrowseReq req = new BrowseReq(1, ItemInfo.TYPE_NODE);
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        private void doSearch(String words)
        {
            // Searches for the given words under its own title, which showPage maps to GetFMenu at
            // depth 1 and FiveMenu at depth 2. xzMenu_Click calls it for search-type items.
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "热门-查询结果";
            SearchReq req = new SearchReq();
            req.startIdx = 0;
            req.count = Constants.NUM_PER_PAGE;
            req.words = words;
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion
        #region SelectButton_Click
        private void SelectButton_Click(object sender, EventArgs e)
        {
            // The main panel's search button opens the same dialog as the page menus' search item.
            this.searchMenu_Click(null, null);
        }
        #endregion
        #region NewsBut_Click
        private void NewsBut_Click(object sender, EventArgs e)
        {
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "最新上架";
            RecentReq req = new RecentReq();
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);

            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion



        #region ExitMenu_Click
        private void ExitMenu_Click(object sender, EventArgs e)
        {
            // Confirmation dialog held in tempForm. ShowDialog blocks until Yes ends the process
            // or No closes the form; after that the form is disposed.
            tempForm = new Form();
            tempForm.Text = "退出提示：";
            tempForm.BackColor = Color.Black;

            PictureBox pBox = new PictureBox();
            pBox.Location = new Point(0, 0);
            pBox.Size = new Size(240, 47);
            pBox.Image = BrateNia.Properties.Resources.talktitle;
            tempForm.Controls.Add(pBox);

            MainMenu f_Menu = new MainMenu();
            MenuItem M1 = new MenuItem();
            M1.Text = "是";
            f_Menu.MenuItems.Add(M1);
            this.tempForm.Menu = f_Menu;
            MenuItem M2 = new MenuItem();
            M2.Text = "否";
            f_Menu.MenuItems.Add(M2);
            this.tempForm.Menu = f_Menu;

            Label text = new Label();
            text.Location = new Point(0, 100);
            text.TextAlign = ContentAlignment.TopCenter;
            text.BackColor = Color.Black;
            text.ForeColor = Color.White;
            text.Size = new Size(240, 81);
            text.Text = "\r\n\r\n是否确认退出？";
            tempForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            tempForm.Controls.Add(text);

            M1.Click += new EventHandler(this.YesMenu_Click);
            M2.Click += new EventHandler(this.NoMenu_Click);
            tempForm.ShowDialog();
            tempForm.Dispose();
        }
        private void YesMenu_Click(object sender, EventArgs e)
        {
            Application.Exit();
            //在模态窗口里 Application.Exit 只结束最里层的消息循环，主循环还在，所以结束进程
            Environment.Exit(0);
        }
        private void NoMenu_Click(object sender, EventArgs e)
        {
            this.tempForm.Close();
        }
        #endregion


        #region 选项


        #region GiveFriend_Click 推荐好友
        private void GiveFriend_Click(object sender, EventArgs e)
        {
            // Starts the messaging program with an SMS transport, an empty recipient and a
            // prefilled body, for the user to complete and send.
            Process.Start("tmail.exe", "-transport \"SMS\" -to \"\" -body \"推荐一款本人非常喜欢且超级实用的在线听书播放软件-话匣子，下载地址:http://wap.audiobook.example\"");
        }
        private void telText_TextChanged(object sender, EventArgs e)
        {
            // When the phone field reaches 11 characters, focus moves to the nickname field with
            // the caret at its start.
            if (this.telText.Text.Length == 11)
            {
                this.NickText.SelectionStart = 0;
                this.NickText.Focus();
                this.NickText.ScrollToCaret();
            }
        }
        private void FRetMenu_Click(object sender, EventArgs e)
        {
            tempForm.Close();
        }
        private void FOKMenu_Click(object sender, EventArgs e)
        {
            // Requires a phone number of exactly 11 characters and a non-empty nickname before
            // showing the confirmation. Shorter, longer or empty input only shows a prompt and
            // keeps the dialog open.
            if (telText.Text.Length != 11 || NickText.Text.Length == 0)
            {
                MessageBox.Show("提示", "请填写完整信息!");
            }
            else
            {
                //发短信
                string ss = "您的朋友" + telText.Text + "为您推荐话匣子有声读物链接地址HTTP://http://wap.audiobook.example/Download.aspx";
                string a = "您已成功向您的朋友(" + telText.Text + ")发送话匣子有声读物链接地址。";
                MessageBox.Show(a);
                tempForm.Close();
            }
        }
        #endregion
        #endregion
        #region UpgradeMenu_Click 在线升级
        private void UpgradeMenu_Click(object sender, EventArgs e)
        {
            // Acts only after a version reply has arrived and it differs from
            // Constants.Oldversion; otherwise the menu item does nothing.
            if (version != null && version != Constants.Oldversion)
            {
                Process.Start("IExplore.exe", sjUrl);
                Application.Exit();
            }
            else
            {                
                return;
            }
        }
        #endregion
        #region CleanSession_Click 清空缓存
        private void CleanSession_Click(object sender, EventArgs e)
        {
            // Empties the three record lists, calling Clean only on lists for which ToPageHistory
            // returns a history.
            PageHistory reFoList = favoriteList.ToPageHistory();
            if (reFoList != null)
            {
                favoriteList.Clean();
            }
            PageHistory retPlayList = recentPlayList.ToPageHistory();
            if (retPlayList != null)
            {
                recentPlayList.Clean();
            }

            PageHistory retDwList = recentDownloadList.ToPageHistory();
            if (retDwList != null)
            {
                recentDownloadList.Clean();
            }




        }
        #endregion
        #region HelpMenu_Click 帮助
        private void HelpMenu_Click(object sender, EventArgs e)
        {
            // Builds a modal help page in tempForm; its single menu item closes it.
            tempForm = new Form();
            tempForm.BackColor = Color.Black;
            tempForm.Text = "帮助";

            PictureBox pBox = new PictureBox();
            pBox.Image = BrateNia.Properties.Resources.talktitle;
            pBox.Location = new Point(0, 0);
            pBox.Size = new Size(240, 50);

            Label titleLabel = new Label();
            titleLabel.Text = "\r\n帮助";
            titleLabel.TextAlign = ContentAlignment.TopCenter;
            titleLabel.Font = new Font("Tahoma", 10, FontStyle.Regular);
            titleLabel.Size = new Size(240, 37);
            titleLabel.Location = new Point(0, 53);
            titleLabel.BackColor = Color.Black;
            titleLabel.ForeColor = Color.White;

            Label Txt = new Label();
            Txt.Text = "手机中最炫的有声读物下载播放器\r\n1、海量有声读物任你听；\r\n2、支持在线收听和下载；\r\n3、完善的播放列表和播放控制；\r\n4、客户端智能升级，随时享用新功能；\r\n5、注意事项：下载文件存放在话匣子客户端安装目录下。";
            Txt.Font = new Font("Tahoma", 9, FontStyle.Regular);
            Txt.ForeColor = Color.White;
            Txt.BackColor = Color.Black;
            Txt.Location = new Point(0, 90);
            Txt.Size = new Size(240, 155);
            tempForm.Controls.Add(pBox);
            tempForm.Controls.Add(Txt);
            tempForm.Controls.Add(titleLabel);



            MainMenu Menu = new MainMenu();
            MenuItem HMenu = new MenuItem();
            HMenu.Text = "确定";
            Menu.MenuItems.Add(HMenu);
            this.tempForm.Menu = Menu;
            HMenu.Click += new EventHandler(this.OKHelpMenu_Click);
            tempForm.ShowDialog();
        }
        private void OKHelpMenu_Click(object sender, EventArgs e)
        {
            tempForm.Close();
        }
        #endregion

        #region AboutMenu_Click 关于
        private void AboutMenu_Click(object sender, EventArgs e)
        {
            tempForm = new Form();
            tempForm.BackColor = Color.Black;
            tempForm.Text = "关于";

            PictureBox pBox = new PictureBox();
            pBox.Image = BrateNia.Properties.Resources.talktitle;
            pBox.Location = new Point(0, 0);
            pBox.Size = new Size(240, 50);

            Label titleLabel = new Label();
            titleLabel.Text = "\r\n关于";
            titleLabel.Font = new Font("Tahoma", 9, FontStyle.Regular);
            titleLabel.Size = new Size(240, 36);
            titleLabel.Location = new Point(0, 53);
            titleLabel.BackColor = Color.Black;
            titleLabel.ForeColor = Color.White;
            titleLabel.TextAlign = ContentAlignment.TopCenter;
            Label Txt = new Label();
            Txt.BackColor = Color.Black;
            Txt.ForeColor = Color.White;
            Txt.Font = new Font("Tahoma", 7, FontStyle.Regular);
            Txt.Location = new Point(0, 89);
            Txt.Size = new Size(240, 130);
            Txt.Text = "版本:1.0\r\n\r\n官网地址:Http://www.audiobook.example/\r\n\r\n手机版地址:Http://wap.audiobook.example/\r\n\r\n示例科技版权所有";
            MainMenu menu = new MainMenu();
            MenuItem okMenu = new MenuItem();
            okMenu.Text = "确定";
            menu.MenuItems.Add(okMenu);
            this.tempForm.Menu = menu;

            tempForm.Controls.Add(pBox);
            tempForm.Controls.Add(Txt);
            tempForm.Controls.Add(titleLabel);
            okMenu.Click += new EventHandler(this.AboutOkBut_Click);
            tempForm.ShowDialog();
        }
        private void AboutOkBut_Click(object sender, EventArgs e)
        {
            tempForm.Close();
        }
        #endregion


        #region ExitMenu2_Click  关闭
        private void ExitMenu2_Click(object sender, EventArgs e)
        {
            // Closes the main form without the confirmation dialog used by ExitMenu.
            this.Close();
        }
        #endregion
        #region DownLoadMenu_Click
        private void DownNowMenu_Click(System.Object sender, System.EventArgs e)
        {
            // Opens a new download window each time and gives it every downloader in fdlist.
            DownLoadForm downLoadForm = new DownLoadForm(this);
            downLoadForm.AddItems(fdlist);
            downLoadForm.Show();
        }
        public void DownOldMenu_Click(System.Object sender, System.EventArgs e)
        {

            // Shows recent downloads as a local page like the favourites, but clears DelMenuBol so
            // FiveMenu offers no delete item.
            browseHistory.clear();
            PageHistory pageHistory = recentDownloadList.ToPageHistory();
            if (pageHistory == null)
            {
                MessageBox.Show("没有最近下载!");
                return;
            }
            //最近下载也用 FiveMenu，不显示删除菜单
            DelMenuBol = false;
            title = "最近下载";
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            browseHistory.pageHistories.Add(pageHistory);
            showPage(pageHistory);
        }
        public void GetToday(String today)
        {
            // Maps one of two short keys to a category request; any other key does nothing.
            if (today == "Jrtj")
                TodayRecBut_Click(null, null);
            else if (today == "News")
                NewsBut_Click(null, null);
        }
        public void GoToday(String today)
        {
            // Maps short keys to category actions, the main panel or the favourites page; unknown
            // keys are ignored.
            if (today == "Jrtj")
            {
                TodayRecBut_Click(null, null);
            }
            else if (today == "News")
            {
                NewsBut_Click(null, null);
            }
            else if (today == "Phb")
            {
                BillboardBut_Click(null, null);
            }
            else if (today == "Jpdw")
            {
                BoutiqueBut_Click(null, null);
            }
            else if (today == "Dwdq")
            {
                ReaderAllBut_Click(null, null);
            }
            else if (today == "Mthz")
            {
                MediaBut_Click(null, null);
            }
            else if (today == "Index")
            {
                if (this.tempForm != null)
                {
                    this.tempForm.Close();
                }
                mainPanel.Visible = true;
            }
            else if (today == "RetHxz")
            {
                OpenMyHxz_Click(null, null);
            }
        }
        public void ClearDownloadList(FileDownloadList list)
        {
            if (list != null)
                list.Clear();
        }
        private void MediaBut_Click(object sender, EventArgs e)
        {
            // Same steps as ReaderAllBut_Click, with node id 119 and its own title. At depth 1
            // that title gets GetTMenu.
            browseHistory.clear();
            PageHistory pageHistory = new PageHistory();
            pageHistory.notifySendReq += new DelegateNotifySendReq(SendReq);
            pageHistory.notifyPageUpdate += new DelegateNotifyPageUpdate(showPage);
            title = "媒体合作";
            BrowseReq req = new BrowseReq(119, ItemInfo.TYPE_NODE);
            pageHistory.req = req;
            browseHistory.pageHistories.Add(pageHistory);
            socketMgr.SendMessage(req.toRequestString());
        }
        #endregion
        /// <summary>
        /// Keyboard navigation of the main panel; the form sees these keys first because KeyPreview
        /// is true. Down moves focus through mainPanel.Controls. Right moves a highlight across the
        /// buttons by TabIndex using tab, and Enter runs the highlighted button's action.
        /// </summary>
        private void HxzForm_KeyDown(object sender, KeyEventArgs e)
        {
            #region 四个箭头指令
            if (e.KeyCode == Keys.Down)
            {


                // For each control whose Focus() succeeds, the next control is selected. The loop
                // stops early only when the loop index equals playBut's TabIndex 5 or OpenMyHxz's
                // TabIndex 6, after highlighting that button.
                for (int i = 0; i < this.mainPanel.Controls.Count; i++)
                {

                    if (mainPanel.Controls[i].Focus())
                    {
                        base.SelectNextControl(this.mainPanel.Controls[i], true, true, true, true);

                        e.Handled = true;
                        if (playBut.TabIndex == i)
                        {
                            playBut.handleOver();
                            i++;
                            break;
                        }
                        if (OpenMyHxz.TabIndex == i)
                        {
                            OpenMyHxz.handleOver();
                            i++;
                            break;
                        }
                    }
                }
            }
            #endregion
            #region 右键方向 Focus()获得焦点 ->(向右)
            // tab names the TabIndex to highlight next, from 5 through 14. From 5 the first Right
            // press highlights playBut and sets tab to 6. Each later press unhighlights the
            // previous button and highlights the next, until ReaderAllBut (14) sets tab to 15. The
            // next press matches ReaderAllBut.TabIndex == tab - 1, so the highlight wraps to
            // playBut and tab becomes 6 again.
            if (e.KeyCode == Keys.Right)
            {

                if (playBut.TabIndex == tab || ReaderAllBut.TabIndex == tab - 1)
                {
                    ReaderAllBut.handleOut();
                    playBut.handleOver();
                    tab = playBut.TabIndex + 1;
                }
                else if (OpenMyHxz.TabIndex == tab)
                {
                    playBut.handleOut();
                    OpenMyHxz.handleOver();
                    tab = OpenMyHxz.TabIndex + 1;
                }
                else if (MyDownBut.TabIndex == tab)
                {
                    OpenMyHxz.handleOut();
                    MyDownBut.handleOver();
                    tab = MyDownBut.TabIndex + 1;

                }
                else if (SelectButton.TabIndex == tab)
                {
                    MyDownBut.handleOut();
                    SelectButton.handleOver();
                    tab = SelectButton.TabIndex + 1;
                }
                else if (TodayRecBut.TabIndex == tab)
                {
                    SelectButton.handleOut();
                    TodayRecBut.handleOver();
                    tab = TodayRecBut.TabIndex + 1;
                }
                else if (NewsBut.TabIndex == tab)
                {
                    TodayRecBut.handleOut();
                    NewsBut.handleOver();
                    tab = NewsBut.TabIndex + 1;
                }
                else if (MediaBut.TabIndex == tab)
                {
                    NewsBut.handleOut();
                    MediaBut.handleOver();
                    tab = MediaBut.TabIndex + 1;
                }
                else if (BillboardBut.TabIndex == tab)
                {
                    MediaBut.handleOut();
                    BillboardBut.handleOver();
                    tab = BillboardBut.TabIndex + 1;
                }
                else if (BoutiqueBut.TabIndex == tab)
                {
                    BillboardBut.handleOut();
                    BoutiqueBut.handleOver();
                    tab = BoutiqueBut.TabIndex + 1;
                }
                else if (ReaderAllBut.TabIndex == tab)
                {
                    BoutiqueBut.handleOut();
                    ReaderAllBut.handleOver();
                    tab = ReaderAllBut.TabIndex + 1;
                }
            }
            #endregion
            #region 回车按键功能 Enter
            // Enter runs the action of the button last highlighted, whose TabIndex is tab - 1;
            // with tab at 6 that is playBut. Before any Right press tab is 5, so tab - 1 matches
            // no button and Enter does nothing here. The first four buttons are also unhighlighted
            // after their action.
            if (e.KeyCode == Keys.Enter)
            {
                if (playBut.TabIndex == tab - 1)
                {
                    playBut_Click(null, null);
                    playBut.handleOut();
                    return;
                }
                if (OpenMyHxz.TabIndex == tab - 1)
                {
                    OpenMyHxz_Click(null, null);
                    OpenMyHxz.handleOut();
                    return;
                }
                if (MyDownBut.TabIndex == tab - 1)
                {
                    MyDownBut_Click(null, null);
                    MyDownBut.handleOut();
                    return;
                }
                if (SelectButton.TabIndex == tab - 1)
                {
                    SelectButton_Click(null, null);
                    SelectButton.handleOut();
                    return;
                }
                if (TodayRecBut.TabIndex == tab - 1)
                {
                    TodayRecBut_Click(null, null);
                    return;
                }
                if (NewsBut.TabIndex == tab - 1)
                {
                    NewsBut_Click(null, null);
                    return;
                }
                if (MediaBut.TabIndex == tab - 1)
                {
                    MediaBut_Click(null, null);
                    return;
                }
                if (BillboardBut.TabIndex == tab - 1)
                {
                    BillboardBut_Click(null, null);
                    return;
                }
                if (BoutiqueBut.TabIndex == tab - 1)
                {
                    BoutiqueBut_Click(null, null);
                    return;
                }
                if (ReaderAllBut.TabIndex == tab - 1)
                {
                    ReaderAllBut_Click(null, null);
                    return;
                }


            }
            #endregion
        }

        private void HxzForm_Closing(object sender, CancelEventArgs e)
        {

        }
        private delegate void DelegatePhone();
        private SystemState telNum;
        /// <summary>
        /// Watches call state and the incoming caller number through SystemState. Both objects are
        /// kept in fields so they, and their Changed handlers, stay referenced for the life of the
        /// form.
        /// </summary>
        public void IsPhoneCall()
        {
            this.telStats = new SystemState(SystemProperty.PhoneCallInProgress);
            this.telStats.Changed += new ChangeEventHandler(telStats_Changed);

            this.telNum = new SystemState(SystemProperty.PhoneIncomingCallerNumber);
            this.telNum.Changed += new ChangeEventHandler(telNum_Changed);
        }
        //改变
        void telStats_Changed(object sender, ChangeEventArgs args)
        {
            if (args != null && args.NewValue != null)
            {
                int a = (int)args.NewValue;
            }

        }
        //电话状态改变
        void telNum_Changed(object sender, ChangeEventArgs args)
        {

            // A non-empty caller number pauses the shared player. A null value, an empty number or
            // a missing player leaves playback alone.
            if (args != null && args.NewValue != null)
            {
                //来电号码是字符串
                string a = args.NewValue.ToString();
                if (a.Length != 0 && maplay != null)
                {
                    maplay.Pause();
                }


            }

        }




        private void MyDownBut_Click(object sender, EventArgs e)
        {
            // The main panel's recent-downloads button reuses DownOldMenu_Click.
            DownOldMenu_Click(null, null);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components when called with disposing true, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout that other code relies on. LoadTimer ticks every 1000 ms and
        /// LoadProgress runs from 10 to 10000, which LoadTimer_Tick turns into a ten-second fill,
        /// and mainPanel starts hidden until loading ends. The main buttons carry TabIndex 5 to 14
        /// in the order playBut, OpenMyHxz, MyDownBut, SelectButton, TodayRecBut, NewsBut,
        /// MediaBut, BillboardBut, BoutiqueBut, ReaderAllBut, which HxzForm_KeyDown walks.
        /// KeyPreview lets the form see keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HxzForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.ExitMenu = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.GiveFriend = new System.Windows.Forms.MenuItem();
            this.UpgradeMenu = new System.Windows.Forms.MenuItem();
            this.CleanSession = new System.Windows.Forms.MenuItem();
            this.HelpMenu = new System.Windows.Forms.MenuItem();
            this.AboutMenu = new System.Windows.Forms.MenuItem();
            this.ExitMenu2 = new System.Windows.Forms.MenuItem();
            this.DownNowMenu = new System.Windows.Forms.MenuItem();
            this.DownOldMenu = new System.Windows.Forms.MenuItem();
            this.LoadTimer = new System.Windows.Forms.Timer();
            this.LoadProgress = new System.Windows.Forms.ProgressBar();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.MyDownBut = new hxzn.PictureButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ReaderAllBut = new hxzn.PictureButton();
            this.BoutiqueBut = new hxzn.PictureButton();
            this.BillboardBut = new hxzn.PictureButton();
            this.MediaBut = new hxzn.PictureButton();
            this.NewsBut = new hxzn.PictureButton();
            this.TodayRecBut = new hxzn.PictureButton();
            this.SelectButton = new hxzn.PictureButton();
            this.OpenMyHxz = new hxzn.PictureButton();
            this.playBut = new hxzn.PictureButton();
            this.GdtLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NoticeTimer = new System.Windows.Forms.Timer();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.ExitMenu);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // ExitMenu
            // 
            this.ExitMenu.Text = "退出";
            this.ExitMenu.Click += new System.EventHandler(this.ExitMenu_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.GiveFriend);
            this.menuItem2.MenuItems.Add(this.UpgradeMenu);
            this.menuItem2.MenuItems.Add(this.CleanSession);
            this.menuItem2.MenuItems.Add(this.HelpMenu);
            this.menuItem2.MenuItems.Add(this.AboutMenu);
            this.menuItem2.MenuItems.Add(this.ExitMenu2);
            this.menuItem2.MenuItems.Add(this.DownNowMenu);
            this.menuItem2.MenuItems.Add(this.DownOldMenu);
            this.menuItem2.Text = "选项";
            // 
            // GiveFriend
            // 
            this.GiveFriend.Text = "推荐好友";
            this.GiveFriend.Click += new System.EventHandler(this.GiveFriend_Click);
            // 
            // UpgradeMenu
            // 
            this.UpgradeMenu.Text = "在线升级";
            this.UpgradeMenu.Click += new System.EventHandler(this.UpgradeMenu_Click);
            // 
            // CleanSession
            // 
            this.CleanSession.Text = "清空缓存";
            this.CleanSession.Click += new System.EventHandler(this.CleanSession_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.Text = "帮助";
            this.HelpMenu.Click += new System.EventHandler(this.HelpMenu_Click);
            // 
            // AboutMenu
            // 
            this.AboutMenu.Text = "关于";
            this.AboutMenu.Click += new System.EventHandler(this.AboutMenu_Click);
            // 
            // ExitMenu2
            // 
            this.ExitMenu2.Text = "退出";
            this.ExitMenu2.Click += new System.EventHandler(this.ExitMenu2_Click);
            // 
            // DownNowMenu
            // 
            this.DownNowMenu.Text = "正在下载";
            this.DownNowMenu.Click += new System.EventHandler(this.DownNowMenu_Click);
            // 
            // DownOldMenu
            // 
            this.DownOldMenu.Text = "最近下载";
            this.DownOldMenu.Click += new System.EventHandler(this.DownOldMenu_Click);
            // 
            // LoadTimer
            // 
            this.LoadTimer.Interval = 1000;
            this.LoadTimer.Tick += new System.EventHandler(this.LoadTimer_Tick);
            // 
            // LoadProgress
            // 
            this.LoadProgress.Location = new System.Drawing.Point(13, 175);
            this.LoadProgress.Maximum = 10000;
            this.LoadProgress.Minimum = 10;
            this.LoadProgress.Name = "LoadProgress";
            this.LoadProgress.Size = new System.Drawing.Size(207, 17);
            this.LoadProgress.Value = 10;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.Black;
            this.mainPanel.Controls.Add(this.MyDownBut);
            this.mainPanel.Controls.Add(this.label6);
            this.mainPanel.Controls.Add(this.label5);
            this.mainPanel.Controls.Add(this.label4);
            this.mainPanel.Controls.Add(this.label3);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Controls.Add(this.ReaderAllBut);
            this.mainPanel.Controls.Add(this.BoutiqueBut);
            this.mainPanel.Controls.Add(this.BillboardBut);
            this.mainPanel.Controls.Add(this.MediaBut);
            this.mainPanel.Controls.Add(this.NewsBut);
            this.mainPanel.Controls.Add(this.TodayRecBut);
            this.mainPanel.Controls.Add(this.SelectButton);
            this.mainPanel.Controls.Add(this.OpenMyHxz);
            this.mainPanel.Controls.Add(this.playBut);
            this.mainPanel.Controls.Add(this.GdtLabel);
            this.mainPanel.Controls.Add(this.pictureBox1);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(240, 268);
            this.mainPanel.Visible = false;
            this.mainPanel.GotFocus += new System.EventHandler(this.mainPanel_GotFocus);
            // 
            // MyDownBut
            // 
            this.MyDownBut.BackColor = System.Drawing.Color.Black;
            this.MyDownBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MyDownBut.BackgroundImage")));
            this.MyDownBut.Location = new System.Drawing.Point(134, 55);
            this.MyDownBut.Name = "MyDownBut";
            this.MyDownBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("MyDownBut.PressedImage")));
            this.MyDownBut.Size = new System.Drawing.Size(68, 21);
            this.MyDownBut.TabIndex = 7;
            this.MyDownBut.Click += new System.EventHandler(this.MyDownBut_Click);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(160, 248);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.Text = "读物大全";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(83, 248);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.Text = "精品读物";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.Text = "排行榜";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(165, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.Text = "媒体合作";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(85, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.Text = "最新上架";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.Text = "今日推荐";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ReaderAllBut
            // 
            this.ReaderAllBut.BackColor = System.Drawing.Color.Black;
            this.ReaderAllBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReaderAllBut.BackgroundImage")));
            this.ReaderAllBut.Location = new System.Drawing.Point(165, 175);
            this.ReaderAllBut.Name = "ReaderAllBut";
            this.ReaderAllBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("ReaderAllBut.PressedImage")));
            this.ReaderAllBut.Size = new System.Drawing.Size(74, 70);
            this.ReaderAllBut.TabIndex = 14;
            this.ReaderAllBut.Click += new System.EventHandler(this.ReaderAllBut_Click);
            // 
            // BoutiqueBut
            // 
            this.BoutiqueBut.BackColor = System.Drawing.Color.Black;
            this.BoutiqueBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BoutiqueBut.BackgroundImage")));
            this.BoutiqueBut.Location = new System.Drawing.Point(85, 175);
            this.BoutiqueBut.Name = "BoutiqueBut";
            this.BoutiqueBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("BoutiqueBut.PressedImage")));
            this.BoutiqueBut.Size = new System.Drawing.Size(74, 70);
            this.BoutiqueBut.TabIndex = 13;
            this.BoutiqueBut.Click += new System.EventHandler(this.BoutiqueBut_Click);
            // 
            // BillboardBut
            // 
            this.BillboardBut.BackColor = System.Drawing.Color.Black;
            this.BillboardBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BillboardBut.BackgroundImage")));
            this.BillboardBut.Location = new System.Drawing.Point(3, 175);
            this.BillboardBut.Name = "BillboardBut";
            this.BillboardBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("BillboardBut.PressedImage")));
            this.BillboardBut.Size = new System.Drawing.Size(74, 70);
            this.BillboardBut.TabIndex = 12;
            this.BillboardBut.Click += new System.EventHandler(this.BillboardBut_Click);
            // 
            // MediaBut
            // 
            this.MediaBut.BackColor = System.Drawing.Color.Black;
            this.MediaBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MediaBut.BackgroundImage")));
            this.MediaBut.Location = new System.Drawing.Point(165, 84);
            this.MediaBut.Name = "MediaBut";
            this.MediaBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("MediaBut.PressedImage")));
            this.MediaBut.Size = new System.Drawing.Size(74, 70);
            this.MediaBut.TabIndex = 11;
            this.MediaBut.Click += new System.EventHandler(this.MediaBut_Click);
            // 
            // NewsBut
            // 
            this.NewsBut.BackColor = System.Drawing.Color.Black;
            this.NewsBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewsBut.BackgroundImage")));
            this.NewsBut.Location = new System.Drawing.Point(85, 84);
            this.NewsBut.Name = "NewsBut";
            this.NewsBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("NewsBut.PressedImage")));
            this.NewsBut.Size = new System.Drawing.Size(74, 70);
            this.NewsBut.TabIndex = 10;
            this.NewsBut.Click += new System.EventHandler(this.NewsBut_Click);
            // 
            // TodayRecBut
            // 
            this.TodayRecBut.BackColor = System.Drawing.Color.Black;
            this.TodayRecBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TodayRecBut.BackgroundImage")));
            this.TodayRecBut.Location = new System.Drawing.Point(5, 84);
            this.TodayRecBut.Name = "TodayRecBut";
            this.TodayRecBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("TodayRecBut.PressedImage")));
            this.TodayRecBut.Size = new System.Drawing.Size(74, 70);
            this.TodayRecBut.TabIndex = 9;
            this.TodayRecBut.Click += new System.EventHandler(this.TodayRecBut_Click);
            // 
            // SelectButton
            // 
            this.SelectButton.BackColor = System.Drawing.Color.Black;
            this.SelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectButton.BackgroundImage")));
            this.SelectButton.Location = new System.Drawing.Point(200, 55);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.PressedImage = ((System.Drawing.Image)(resources.GetObject("SelectButton.PressedImage")));
            this.SelectButton.Size = new System.Drawing.Size(39, 21);
            this.SelectButton.TabIndex = 8;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // OpenMyHxz
            // 
            this.OpenMyHxz.BackColor = System.Drawing.Color.Black;
            this.OpenMyHxz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OpenMyHxz.BackgroundImage")));
            this.OpenMyHxz.Location = new System.Drawing.Point(51, 55);
            this.OpenMyHxz.Name = "OpenMyHxz";
            this.OpenMyHxz.PressedImage = ((System.Drawing.Image)(resources.GetObject("OpenMyHxz.PressedImage")));
            this.OpenMyHxz.Size = new System.Drawing.Size(86, 25);
            this.OpenMyHxz.TabIndex = 6;
            this.OpenMyHxz.Click += new System.EventHandler(this.OpenMyHxz_Click);
            // 
            // playBut
            // 
            this.playBut.BackColor = System.Drawing.Color.Black;
            this.playBut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("playBut.BackgroundImage")));
            this.playBut.Location = new System.Drawing.Point(0, 55);
            this.playBut.Name = "playBut";
            this.playBut.PressedImage = ((System.Drawing.Image)(resources.GetObject("playBut.PressedImage")));
            this.playBut.Size = new System.Drawing.Size(56, 25);
            this.playBut.TabIndex = 5;
            this.playBut.Click += new System.EventHandler(this.playBut_Click);
            // 
            // GdtLabel
            // 
            this.GdtLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.GdtLabel.Location = new System.Drawing.Point(3, 36);
            this.GdtLabel.Name = "GdtLabel";
            this.GdtLabel.Size = new System.Drawing.Size(230, 24);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 41);
            // 
            // NoticeTimer
            // 
            this.NoticeTimer.Enabled = true;
            this.NoticeTimer.Interval = 2000;
            this.NoticeTimer.Tick += new System.EventHandler(this.NoticeTimer_Tick);
            // 
            // HxzForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.LoadProgress);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "HxzForm";
            this.Text = " 话匣子客户端";
            this.Load += new System.EventHandler(this.HxzForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HxzForm_Paint);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.HxzForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HxzForm_KeyDown);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent does not assign it, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem ExitMenu;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Timer LoadTimer;
        private System.Windows.Forms.ProgressBar LoadProgress;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Enabled in the designer and again in HxzForm_Load and mainPanel_GotFocus; each tick
        /// refreshes the notice ticker.
        /// </summary>
        private System.Windows.Forms.Timer NoticeTimer;
        private System.Windows.Forms.Label GdtLabel;
        private hxzn.PictureButton playBut;
        private hxzn.PictureButton OpenMyHxz;
        private hxzn.PictureButton SelectButton;
        private hxzn.PictureButton TodayRecBut;
        private hxzn.PictureButton NewsBut;
        private hxzn.PictureButton MediaBut;
        private hxzn.PictureButton BillboardBut;
        private hxzn.PictureButton BoutiqueBut;
        private hxzn.PictureButton ReaderAllBut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MenuItem GiveFriend;
        private System.Windows.Forms.MenuItem UpgradeMenu;
        private System.Windows.Forms.MenuItem CleanSession;
        private System.Windows.Forms.MenuItem HelpMenu;
        private System.Windows.Forms.MenuItem AboutMenu;
        private System.Windows.Forms.MenuItem ExitMenu2;
        private System.Windows.Forms.MenuItem DownNowMenu;
        private System.Windows.Forms.MenuItem DownOldMenu;
        public System.Windows.Forms.Panel mainPanel;
        private hxzn.PictureButton MyDownBut;
    }
}
