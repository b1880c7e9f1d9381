/*
 * Main window of a launcher with four tabs: two list tools under a relative tools folder, one
 * lists tutorial articles fetched from the configured site, and one holds about actions, where
 * clicking a row starts a program or opens a page. The constructor scales and centres the window
 * on wide screens and applies the stored colour scheme, and Form1_Load widens list columns by the
 * same ratio. Selecting the tutorial tab starts bw1, which scrapes article links into the parallel
 * lists aItem and aUrl, and its completion handler moves them into the list view on the UI thread.
 * The about tab starts bw2, which reads a version number and link from the site. Both workers
 * report through the shared updateState field, and their popups disable the main window until a
 * button re-enables it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HtmlAgilityPack;
using MaterialSkin;
using MaterialSkin.Controls;
using CSMapTools.Properties;
using Microsoft.Win32;

namespace CSMapTools
{
    public class Form1 : MaterialSkin.Controls.MaterialForm
    {
        private IContainer components = null;
        private MaterialTabControl materialTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private MaterialTabSelector materialTabSelector1;
        private MaterialListView materialListView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private MaterialListView materialListView2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabPage tabPage4;
        private MaterialListView materialListView4;
        private ColumnHeader columnHeader7;
        private TabPage tabPage3;
        private MaterialListView materialListView3;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private BackgroundWorker bw1;
        private MaterialLabel mLabel1;
        private BackgroundWorker bw2;
        private MaterialLabel skinLabel;

        /// <summary>
        /// Any failure to start, such as a missing file, is caught and shown in a message box
        /// instead of propagating to the click handler.
        /// </summary>
        private void NewProcess(string path)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = path;
                p.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提示",MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Shared by both background workers: 0 means nothing to report, 1 means bw2 found a newer
        /// version, 2 means a load or parse error.
        /// </summary>
        private int updateState = 0;
        /// <summary>
        /// Kept parallel to aItem: entry i is the address opened when row i of materialListView3 is
        /// clicked, so both lists must be added to and cleared together.
        /// </summary>
        private List<String> aUrl = new List<string>();
        private List<ListViewItem> aItem = new List<ListViewItem>();
        /// <summary>
        /// Compared numerically against the version read by bw2 and shown in the change log title.
        /// </summary>
        private string VERSION = "1.3";
        private string updateUrl = "";
        /// <summary>
        /// Stays 1 unless the working area is wider than 1920 pixels, so column widths are scaled
        /// only on wide screens.
        /// </summary>
        private double ratioX = 1;
        public Form1()
        {
            InitializeComponent();
            // Index 1 is not the tutorial tab, so no fetch starts here; Form1_Load later returns
            // to the first tab.
            materialTabControl1.SelectedIndex = 1;
            var workingRectangle = Screen.GetWorkingArea(this);
            if (workingRectangle.Width > 1920)
            {
                ratioX = workingRectangle.Width / 1920.0;
                // Width scales by ratioX and height by the working height over 1080 with integer
                // division; for a 2560x1400 area a 900x720 form becomes 1200x933.
                this.Size = new Size((int)(this.Size.Width * ratioX), (this.Size.Height * workingRectangle.Height / 1080));
            }
            // Centres the window by client size inside the working area; StartPosition is Manual,
            // so this location is used as set.
            this.Location = new Point((workingRectangle.Width- this.ClientSize.Width) / 2, (workingRectangle.Height - this.ClientSize.Height) / 2);
            SkinManager.ColorScheme = new ColorScheme(MapToolsSettings.Default.color, MapToolsSettings.Default.color, MapToolsSettings.Default.color, Accent.Orange200, TextShade.WHITE);
            SkinManager.SetFont(new Font("Microsoft YaHei UI", 10f));
            SetTitleFont(new Font("Microsoft YaHei UI",16f));
            materialListView3.Font = new Font("微软雅黑", 22.0f);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            materialTabControl1.SelectedIndex = 0;
            foreach (TabPage page in materialTabControl1.TabPages)
            {
                foreach (var item in page.Controls)
                {
                    if (item is MaterialListView)
                    {
                        var list = item as MaterialListView;
                        // The first two columns scale by ratioX and the third takes whatever
                        // client width is left, so rows fill the list exactly.
                        list.Columns[0].Width = (int)(list.Columns[0].Width * ratioX);
                        list.Columns[1].Width = (int)(list.Columns[1].Width * ratioX);
                        list.Columns[2].Width = list.ClientSize.Width - list.Columns[0].Width - list.Columns[1].Width;
                    }
                }
            }
            // Centres the loading label over tabPage3, offset by the tab page's own location
            // inside the tab control.
            mLabel1.Location = new Point(tabPage3.Location.X + (tabPage3.ClientSize.Width - mLabel1.ClientSize.Width) / 2, tabPage3.Location.Y + (tabPage3.ClientSize.Height - mLabel1.ClientSize.Height) / 2);
        }

        private void materialListView1_Click(object sender, EventArgs e)
        {
            // The row index selects the tool, so these cases must follow the order of the items
            // added in InitializeComponent; relative paths resolve against the working directory.
            int index = materialListView1.SelectedItems[0].Index;
            // Clearing the selection leaves no row highlighted after a launch.
            materialListView1.SelectedItems[0].Selected = false;
            switch (index)
            {
                case 0:
                    NewProcess("tools\\bspsrc\\bspsrc.bat");
                    break;
                case 1:
                    NewProcess("tools\\crowbar\\Crowbar.exe");
                    break;
                case 2:
                    NewProcess("tools\\gcfscape\\GCFScape.exe");
                    break;
                case 3:
                    NewProcess("tools\\goldwave\\GoldWave.exe");
                    break;
                case 4:
                    NewProcess("tools\\pakrat\\pakrat.bat");
                    break;
                case 5:
                    NewProcess("tools\\pes dds converter tools\\PES DDS Converter.exe");
                    break;
                case 6:
                    NewProcess("tools\\vtfedit\\VTFEdit.exe");
                    break;
                case 7:
                    NewProcess("tools\\xvi32\\XVI32.exe");
                    break;
                case 8:
                    NewProcess("tools\\entspy-hl\\entspy.bat");
                    break;
                case 9:
                    NewProcess("tools\\entspy-csgo\\entspy.bat");
                    break;
                default:
                    break;
            }
        }

        private void MaterialListView2_Click(object sender, EventArgs e)
        {
            int index = materialListView2.SelectedItems[0].Index;
            materialListView2.SelectedItems[0].Selected = false;
            switch (index)
            {
                case 0:
                    NewProcess("tools\\winbspc v1.4.exe");
                    break;
                case 1:
                    NewProcess("tools\\wally\\Wally.exe");
                    break;
                case 2:
                    NewProcess("tools\\Half-LifeBSPTextureTools.exe");
                    break;
                case 3:
                    NewProcess("tools\\hammer3.5\\hammer3.5.exe");
                    break;
                default:
                    break;
            }
        }

        private void materialListView3_Click(object sender, EventArgs e)
        {
            // aUrl has the same order as the rows added from aItem, so the row index selects its
            // address, and the last row opens the collection page.
            int index = materialListView3.SelectedItems[0].Index;
            materialListView3.SelectedItems[0].Selected = false;
            NewProcess(aUrl[index]);
        }

        private void MaterialListView4_Click(object sender, EventArgs e)
        {
            int index = materialListView4.SelectedItems[0].Index;
            materialListView4.SelectedItems[0].Selected = false;
            switch (index)
            {
                case 0:
                    Process.Start("https://author.example/");
                    break;
                case 1:
                    // RunWorkerAsync throws on a busy worker, so repeated clicks during a check
                    // are ignored.
                    if(!bw2.IsBusy)
                        bw2.RunWorkerAsync();
                    break;
                case 2:
                    MessageBox.Show("-更新BSPSource 1.4.0\r\n-更新Crowbar 0.64\r\n-更新DDS Converter Tools 1.2\r\n-更新Hammer3.5 ZHLT工具 v30\r\n-教程页可以显示更多文章\r\n", "版本"+VERSION);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reads the Release value from the 32-bit registry view and returns true when it is at
        /// least the given number; a missing key or value gives false.
        /// </summary>
        private static bool GetDotNetRelease(int release)
        {
            RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using (RegistryKey ndpKey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    return (int)ndpKey.GetValue("Release") >= release;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 创建文件
        /// </summary>
        private static void CreateFile(string fileName, string outputFile)
        {
            //1、获取当前程序集的资源流  
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName);
            //2、将资源流保存到字节数组中  
            byte[] buffer = new byte[stream.Length];
            // The whole resource is read in one call into a buffer sized to its length; if no
            // resource has that name the stream is null and the Length access throws.
            stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
            FileStream fileStream = null;
            try
            {
                //3、将字节数组保存到文件中  
                fileStream = new FileStream(outputFile, FileMode.Create);
                fileStream.Write(buffer, 0, buffer.Length);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        private static bool TryGetWebUri(string baseUrl, string link, out Uri uri)
        {
            uri = null;
            // The link is resolved against baseUrl, so relative hrefs become absolute; an empty or
            // unresolvable link returns false.
            if (string.IsNullOrEmpty(link) || !Uri.TryCreate(new Uri(baseUrl), link, out uri))
                return false;
            // Only http and https results count, so links with other schemes are skipped by
            // callers.
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// Returns null both when loading throws and when the XPath matches nothing; only the
        /// exception case sets updateState to 2.
        /// </summary>
        private HtmlNodeCollection ParseHtml(String url, String node)
        {
            HtmlAgilityPack.HtmlNodeCollection nodes = null;
            try
            {
                //实例化HtmlWeb
                HtmlWeb hw = new HtmlWeb();
                //从URL载入到HtmlAgilityPack.HtmlDocument
                HtmlAgilityPack.HtmlDocument doc = hw.Load(url);
                nodes = doc.DocumentNode.SelectNodes(node);
            }
            catch (Exception)
            {
                updateState = 2;
            }
            return nodes;
        }

        private void materialTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each visit to the tutorial tab clears and reloads the list, unless a fetch is still
            // running.
            if (materialTabControl1.SelectedIndex == 2 && !bw1.IsBusy)
            {
                mLabel1.Visible = true;
                materialListView3.Items.Clear();
                aItem.Clear();
                aUrl.Clear();
                bw1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills aItem and aUrl; the list view itself is
        /// touched in bw1_RunWorkerCompleted.
        /// </summary>
        private void bw1_DoWork(object sender, DoWorkEventArgs e)
        {
            updateState = 0;
            string pageUrl = MapToolsSettings.Default.siteUrl + "/p/index";
            HtmlNodeCollection nodes = ParseHtml(pageUrl, "//article[@class='_2rhmJa']/p/a");
            if (nodes != null)
            {
                foreach (HtmlNode it in nodes)
                {
                    string href = it.GetAttributeValue("href", "");
                    Uri link;
                    // Skipping adds to neither list, which keeps the row and address indices
                    // aligned.
                    if (!TryGetWebUri(pageUrl, href, out link))
                        continue;
                    var item = new ListViewItem();
                    item.Text = it.InnerText;
                    aItem.Add(item);
                    aUrl.Add(link.AbsoluteUri);
                }
                // A final row pointing to the collection page is appended whenever any nodes were
                // found.
                var itemFooter = new ListViewItem();
                itemFooter.Text = "更多教程...";
                aItem.Add(itemFooter);
                aUrl.Add(MapToolsSettings.Default.siteUrl + "/c/collection");
            }
        }

        private void bw1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mLabel1.Visible = false;
            // When the page loaded but matched no links, updateState stays 0 and the list is left
            // empty.
            if (updateState == 2)
            {
                PopupForm form = new PopupForm();
                // The main window stays disabled until the popup's button handler re-enables it.
                this.Enabled = false;
                form.Text = "提示";
                form.lb.Text = "更新错误，请确认网络已打开！";
                form.btn1.Dock = DockStyle.Bottom;
                form.btn2.Visible = false;
                form.btn1.Click += (s, ev) => { this.Enabled = true; form.Close(); };
                form.Show(this);
            }
            else
            {
                foreach (var item in aItem)
                {
                    materialListView3.Items.Add(item);
                }
            }
            // Recomputed after filling so the third column takes the remaining width.
            materialListView3.Columns[2].Width = materialListView3.ClientSize.Width - materialListView3.Columns[0].Width - materialListView3.Columns[1].Width;
        }

        /// <summary>
        /// The first matched paragraph starts with a three-character version and then the update
        /// link; for "1.5 /p/abc", 1.5 is greater than 1.3, the link resolves against the
        /// collection page and updateState becomes 1.
        /// </summary>
        private void bw2_DoWork(object sender, DoWorkEventArgs e)
        {
            updateState = 0;
            string pageUrl = MapToolsSettings.Default.siteUrl + "/c/collection";
            HtmlNodeCollection nodes = ParseHtml(pageUrl, "//div[@class='description js-description']/p");
            if (nodes != null)
            {
                string info = nodes[0].InnerText;
                // A version not greater than VERSION leaves updateState at 0, reported as already
                // up to date; a text too short or not numeric throws here.
                if (float.Parse(info.Substring(0, 3)) > float.Parse(VERSION))
                {
                    Uri link;
                    if (TryGetWebUri(pageUrl, info.Substring(3).Trim(), out link))
                    {
                        updateState = 1;
                        updateUrl = link.AbsoluteUri;
                    }
                    else
                    {
                        updateState = 2;
                    }
                }
            }
        }

        private void bw2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PopupForm form = new PopupForm();
            this.Enabled = false;
            // Exceptions thrown in bw2_DoWork, such as a failed parse, arrive here through e.Error
            // and are reported as the error case.
            if (e.Error != null)
                updateState = 2;
            if (updateState == 0)
            {
                form.lb.Text = "已是最新版本！";
                form.btn1.Dock = DockStyle.Bottom;
                form.btn2.Visible = false;
                form.btn1.Click += (s, ev) => { this.Enabled = true; form.Close(); };
            }
            else if (updateState == 1)
            {
                form.lb.Text = "检查到新版本，是否更新？";
                // Confirming re-enables the main window, closes the popup and opens the link found
                // by bw2; the second button only dismisses.
                form.btn1.Click += (s, ev) => { this.Enabled = true; form.Close(); Process.Start(updateUrl); };
                form.btn2.Click += (s, ev) => { this.Enabled = true; form.Close(); };
            }
            else
            {
                form.lb.Text = "更新错误，请确认网络已打开！";
                form.btn1.Dock = DockStyle.Bottom;
                form.btn2.Visible = false;
                form.btn1.Click += (s, ev) => { this.Enabled = true; form.Close(); };
            }
            form.Show(this);
        }

        private void skinLabel_MouseEnter(object sender, EventArgs e)
        {
            skinLabel.Image = Resources.theme_p;
        }

        private void skinLabel_MouseLeave(object sender, EventArgs e)
        {
            skinLabel.Image = Resources.theme_n;
        }

        private void skinLabel_Click(object sender, EventArgs e)
        {
            // The main window is disabled while the skin form is shown.
            SkinForm form = new SkinForm();
            this.Enabled = false;
            form.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of items passed to each AddRange fixes the row indices used by the click
        /// handlers; the zero-width columns of the tutorial and about lists are filled later by the
        /// third-column width calculations.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "BSPSource", "地图反编译工具", "1.4.0" }, -1, Color.Empty, Color.Empty, new Font("微软雅黑", 22f));
            ListViewItem listViewItem2 = new ListViewItem(new string[] { "Crowbar", "模型编译工具", "0.64" }, -1);
            ListViewItem listViewItem3 = new ListViewItem(new string[] { "GCFScape", "VPK工具", "1.8.5" }, -1);
            ListViewItem listViewItem4 = new ListViewItem(new string[] { "GoldWave", "音频工具", "4.26" }, -1);
            ListViewItem listViewItem5 = new ListViewItem(new string[] { "Pakrat", "地图打包工具", "0.95" }, -1);
            ListViewItem listViewItem6 = new ListViewItem(new string[] { "DDS Converter Tools", "雷达图转换工具", "1.2" }, -1);
            ListViewItem listViewItem7 = new ListViewItem(new string[] { "VTFEdit", "VTF贴图工具", "1.3.3" }, -1);
            ListViewItem listViewItem8 = new ListViewItem(new string[] { "XVI32", "十六进制编辑器", "2.55" }, -1);
            ListViewItem listViewItem9 = new ListViewItem(new string[] { "Entspy-CSS", "CS起源地图实体修改工具", "0.8" }, -1);
            ListViewItem listViewItem10 = new ListViewItem(new string[] { "Entspy-CSGO", "CSGO地图实体修改工具", "0.8" }, -1);
            ListViewItem listViewItem11 = new ListViewItem(new string[] { "WinBSP", "地图反编译工具", "1.4" }, -1);
            ListViewItem listViewItem12 = new ListViewItem(new string[] { "Wally", "wad贴图工具", "1.55b" }, -1);
            ListViewItem listViewItem13 = new ListViewItem(new string[] { "BSPTextureTools", "地图贴图提取工具", "1.0b" }, -1);
            ListViewItem listViewItem14 = new ListViewItem(new string[] { "Hammer3.5", "CS地图编辑器", "3.5" }, -1);
            ListViewItem listViewItem15 = new ListViewItem("示例作者");
            ListViewItem listViewItem16 = new ListViewItem("检查更新");
            ListViewItem listViewItem17 = new ListViewItem("更新日志");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.materialTabControl1 = new MaterialTabControl();
            this.tabPage1 = new TabPage();
            this.materialListView1 = new MaterialListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.tabPage2 = new TabPage();
            this.materialListView2 = new MaterialListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.tabPage3 = new TabPage();
            this.mLabel1 = new MaterialLabel();
            this.materialListView3 = new MaterialListView();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.tabPage4 = new TabPage();
            this.materialListView4 = new MaterialListView();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.materialTabSelector1 = new MaterialTabSelector();
            this.bw1 = new BackgroundWorker();
            this.bw2 = new BackgroundWorker();
            this.skinLabel = new MaterialLabel();
            this.materialTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.materialTabControl1.Controls.Add(this.tabPage1);
            this.materialTabControl1.Controls.Add(this.tabPage2);
            this.materialTabControl1.Controls.Add(this.tabPage3);
            this.materialTabControl1.Controls.Add(this.tabPage4);
            this.materialTabControl1.Depth = 0;
            this.materialTabControl1.Location = new Point(-1, 142);
            this.materialTabControl1.MouseState = MouseState.HOVER;
            this.materialTabControl1.Multiline = true;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.Size = new Size(914, 568);
            this.materialTabControl1.TabIndex = 0;
            this.materialTabControl1.SelectedIndexChanged += new EventHandler(this.materialTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.materialListView1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(906, 542);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " 起源";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // materialListView1
            // 
            this.materialListView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.materialListView1.BorderStyle = BorderStyle.None;
            this.materialListView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.materialListView1.Depth = 0;
            this.materialListView1.Font = new Font("微软雅黑", 22f);
            this.materialListView1.FullRowSelect = true;
            this.materialListView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.materialListView1.Items.AddRange(new ListViewItem[] { listViewItem1, listViewItem2, listViewItem3, listViewItem4, listViewItem5, listViewItem6, listViewItem7, listViewItem8, listViewItem9, listViewItem10 });
            this.materialListView1.Location = new Point(33, 0);
            this.materialListView1.MouseLocation = new Point(-1, -1);
            this.materialListView1.MouseState = MouseState.OUT;
            this.materialListView1.Name = "materialListView1";
            this.materialListView1.OwnerDraw = true;
            this.materialListView1.Size = new Size(844, 542);
            this.materialListView1.TabIndex = 2;
            this.materialListView1.Tag = "";
            this.materialListView1.UseCompatibleStateImageBehavior = false;
            this.materialListView1.View = View.Details;
            this.materialListView1.Click += new EventHandler(this.materialListView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "";
            this.columnHeader1.Text = "工具";
            this.columnHeader1.Width = 313;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "";
            this.columnHeader2.Text = "说明";
            this.columnHeader2.Width = 320;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "版本";
            this.columnHeader3.Width = 187;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.materialListView2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(906, 542);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "金源";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // materialListView2
            // 
            this.materialListView2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.materialListView2.BorderStyle = BorderStyle.None;
            this.materialListView2.Columns.AddRange(new ColumnHeader[] { this.columnHeader4, this.columnHeader5, this.columnHeader6 });
            this.materialListView2.Depth = 0;
            this.materialListView2.Font = new Font("微软雅黑", 22f);
            this.materialListView2.FullRowSelect = true;
            this.materialListView2.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.materialListView2.Items.AddRange(new ListViewItem[] { listViewItem11, listViewItem12, listViewItem13, listViewItem14 });
            this.materialListView2.Location = new Point(33, 0);
            this.materialListView2.MouseLocation = new Point(-1, -1);
            this.materialListView2.MouseState = MouseState.OUT;
            this.materialListView2.Name = "materialListView2";
            this.materialListView2.OwnerDraw = true;
            this.materialListView2.Size = new Size(844, 546);
            this.materialListView2.TabIndex = 0;
            this.materialListView2.UseCompatibleStateImageBehavior = false;
            this.materialListView2.View = View.Details;
            this.materialListView2.Click += new EventHandler(this.MaterialListView2_Click);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "工具";
            this.columnHeader4.Width = 313;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "说明";
            this.columnHeader5.Width = 320;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "版本";
            this.columnHeader6.Width = 187;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mLabel1);
            this.tabPage3.Controls.Add(this.materialListView3);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(906, 542);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "教程";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mLabel1
            // 
            this.mLabel1.Depth = 0;
            this.mLabel1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mLabel1.Image = Resources.loading;
            this.mLabel1.Location = new Point(388, 173);
            this.mLabel1.MouseState = MouseState.HOVER;
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new Size(48, 48);
            this.mLabel1.TabIndex = 1;
            this.mLabel1.Visible = false;
            // 
            // materialListView3
            // 
            this.materialListView3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.materialListView3.BorderStyle = BorderStyle.None;
            this.materialListView3.Columns.AddRange(new ColumnHeader[] { this.columnHeader10, this.columnHeader11, this.columnHeader12 });
            this.materialListView3.Depth = 0;
            this.materialListView3.Font = new Font("微软雅黑", 22f);
            this.materialListView3.FullRowSelect = true;
            this.materialListView3.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.materialListView3.Location = new Point(33, 0);
            this.materialListView3.MouseLocation = new Point(-1, -1);
            this.materialListView3.MouseState = MouseState.OUT;
            this.materialListView3.Name = "materialListView3";
            this.materialListView3.OwnerDraw = true;
            this.materialListView3.Size = new Size(844, 549);
            this.materialListView3.TabIndex = 0;
            this.materialListView3.UseCompatibleStateImageBehavior = false;
            this.materialListView3.View = View.Details;
            this.materialListView3.Click += new EventHandler(this.materialListView3_Click);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "文章";
            this.columnHeader10.Width = 800;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 0;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "";
            this.columnHeader12.Width = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.materialListView4);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(906, 542);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "关于";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // materialListView4
            // 
            this.materialListView4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.materialListView4.BorderStyle = BorderStyle.None;
            this.materialListView4.Columns.AddRange(new ColumnHeader[] { this.columnHeader7, this.columnHeader8, this.columnHeader9 });
            this.materialListView4.Depth = 0;
            this.materialListView4.Font = new Font("微软雅黑", 22f);
            this.materialListView4.FullRowSelect = true;
            this.materialListView4.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.materialListView4.Items.AddRange(new ListViewItem[] { listViewItem15, listViewItem16, listViewItem17 });
            this.materialListView4.Location = new Point(33, 0);
            this.materialListView4.MouseLocation = new Point(-1, -1);
            this.materialListView4.MouseState = MouseState.OUT;
            this.materialListView4.Name = "materialListView4";
            this.materialListView4.OwnerDraw = true;
            this.materialListView4.Size = new Size(846, 549);
            this.materialListView4.TabIndex = 0;
            this.materialListView4.UseCompatibleStateImageBehavior = false;
            this.materialListView4.View = View.Details;
            this.materialListView4.Click += new EventHandler(this.MaterialListView4_Click);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "版本：1.3";
            this.columnHeader7.Width = 844;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 0;
            // 
            // materialTabSelector1
            // 
            this.materialTabSelector1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.materialTabSelector1.BaseTabControl = this.materialTabControl1;
            this.materialTabSelector1.Depth = 0;
            this.materialTabSelector1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.materialTabSelector1.Location = new Point(0, 64);
            this.materialTabSelector1.MouseState = MouseState.HOVER;
            this.materialTabSelector1.Name = "materialTabSelector1";
            this.materialTabSelector1.Size = new Size(880, 72);
            this.materialTabSelector1.TabIndex = 1;
            this.materialTabSelector1.Text = "materialTabSelector1";
            // 
            // bw1
            // 
            this.bw1.WorkerSupportsCancellation = true;
            this.bw1.DoWork += new DoWorkEventHandler(this.bw1_DoWork);
            this.bw1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw1_RunWorkerCompleted);
            // 
            // bw2
            // 
            this.bw2.DoWork += new DoWorkEventHandler(this.bw2_DoWork);
            this.bw2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw2_RunWorkerCompleted);
            // 
            // skinLabel
            // 
            this.skinLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.skinLabel.BackColor = Color.Transparent;
            this.skinLabel.Depth = 0;
            this.skinLabel.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.skinLabel.Image = Resources.theme_n;
            this.skinLabel.Location = new Point(802, 4);
            this.skinLabel.MouseState = MouseState.HOVER;
            this.skinLabel.Name = "skinLabel";
            this.skinLabel.Size = new Size(16, 16);
            this.skinLabel.TabIndex = 2;
            this.skinLabel.Click += new EventHandler(this.skinLabel_Click);
            this.skinLabel.MouseEnter += new EventHandler(this.skinLabel_MouseEnter);
            this.skinLabel.MouseLeave += new EventHandler(this.skinLabel_MouseLeave);
            // 
            // Form1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(880, 710);
            this.Controls.Add(this.skinLabel);
            this.Controls.Add(this.materialTabControl1);
            this.Controls.Add(this.materialTabSelector1);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "CS地图制作工具";
            this.Load += new EventHandler(this.Form1_Load);
            this.materialTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
