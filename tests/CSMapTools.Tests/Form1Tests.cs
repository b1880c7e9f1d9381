/*
 * Drives Form1 and its pop-up windows through xUnit, using reflection to reach private controls
 * and calling protected On* methods to stand in for mouse input. Each test runs in a fresh
 * temporary working directory. Tool launches are checked with shell scripts that create a marker
 * file. Web features are checked against a local HttpListener whose address is put into the
 * siteUrl setting. Modal boxes are caught either by a UI-thread timer or by polling
 * Application.OpenForms while pumping messages. Dispose closes every form and the listener and
 * restores the directory, so the tests leave no state for the next one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CSMapTools.Properties;
using MaterialSkin;
using MaterialSkin.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSMapTools.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor and Dispose wrap every test
    /// with a new Form1 and a new directory.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string workDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form = new Form1();
        private readonly HttpListener site = new HttpListener();

        public Form1Tests()
        {
            Directory.CreateDirectory(workDirectory);
            // The app and its child processes inherit this directory, so the tool paths it starts
            // and the marker files the scripts touch both land inside workDirectory.
            Environment.CurrentDirectory = workDirectory;
            form.Show();
            // Pumps pending window messages so the form finishes showing before the test touches
            // it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Copied to a list first, because closing a form removes it from OpenForms while the
            // loop is running.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Close();
            // Closing the listener makes the serving thread's blocked GetContext throw, which ends
            // that thread.
            site.Close();
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(workDirectory, true);
        }

        private T Field<T>(string name)
        {
            // Reads a private instance field of Form1 by name. A wrong name makes GetField return
            // null, and the test then fails here.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Raises a control's event (OnClick, OnMouseEnter, ...) as the user's mouse does.
        /// </summary>
        private static void Raise(Control control, string handler)
        {
            // Only works for On* methods whose single parameter accepts EventArgs, such as
            // OnClick, OnMouseEnter and OnMouseLeave.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static Color SavedColour()
        {
            Primary color = MapToolsSettings.Default.color;
            // Rebuilds the colour the same way SkinForm does, so a saved Primary can be compared
            // with live PrimaryColor values.
            return new ColorScheme(color, color, color, Accent.Orange200, TextShade.WHITE).PrimaryColor;
        }

        /// <summary>
        /// Selects the row and clicks the list, as a user's click on that row does.
        /// </summary>
        private void ClickRow(string list, int row)
        {
            var view = Field<MaterialListView>(list);
            // The cast means the list must sit directly on a TabPage. That page is brought forward
            // before the row is picked.
            Field<MaterialTabControl>("materialTabControl1").SelectedTab = (TabPage)view.Parent;
            view.Items[row].Selected = true;
            Raise(view, "OnClick");
        }

        /// <summary>
        /// Clicks the row while a timer waits for the modal MessageBox, closes it and returns its caption.
        /// </summary>
        private string ClickRowToMessageBox(string list, int row)
        {
            string caption = null;
            // A Forms timer ticks on the UI thread, and it keeps ticking inside the message loop a
            // modal MessageBox runs. So it can find and close the box while ClickRow is still
            // blocked.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null)
                        return;
                    // Stopped before closing so no later tick picks up another modal form.
                    timer.Stop();
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                ClickRow(list, row);
            }
            // Stays null if no modal form appeared before ClickRow returned.
            return caption;
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls up to 1000 times with a 10 ms sleep, about ten seconds, pumping messages each
            // time so UI-thread work can finish. The final Assert fails the test if the condition
            // never held.
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        private string StandInTool(string path)
        {
            // Backslashes become slashes so a Windows-style tool path nests as real folders here.
            // The script is made executable so starting it runs the shell and touches "started" in
            // the inherited working directory.
            string file = Path.Combine(workDirectory, path.Replace('\\', '/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "#!/bin/sh\ntouch started\n");
            Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
            return Path.Combine(workDirectory, "started");
        }

        private static string FreeAddress()
        {
            // Port 0 lets the system pick an unused port, which is read back and then released for
            // the HttpListener to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// Answers every request with the body as a text/html page and points siteUrl at it.
        /// </summary>
        private void ServeSite(string body)
        {
            string address = FreeAddress();
            // Set through the indexer in memory only. Form1 reads this address when it fetches
            // pages.
            MapToolsSettings.Default["siteUrl"] = address;
            // HttpListener prefixes must end with a slash. This one matches every path under the
            // address, so each request gets the same page.
            site.Prefixes.Add(address + "/");
            site.Start();
            byte[] page = Encoding.UTF8.GetBytes("<html><body>" + body + "</body></html>");
            // A background thread, so it never keeps the test process alive. It serves requests
            // one at a time until the listener closes.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = site.GetContext();
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(page, 0, page.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
        }

        private PopupForm WaitForPopup()
        {
            PopupForm popup = null;
            // The lambda stores the form it finds, so the same lookup both ends the wait and gives
            // the result.
            WaitFor(() => (popup = Application.OpenForms.OfType<PopupForm>().FirstOrDefault()) != null);
            return popup;
        }

        [Fact]
        public void StartShowsHeaderTabsAndFilledColumns()
        {
            var tabs = Field<MaterialTabControl>("materialTabControl1");
            Assert.Equal("CS地图制作工具", form.Text);
            // The first tab's text starts with a space, and the expected value keeps it.
            Assert.Equal(new[] { " 起源", "金源", "教程", "关于" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Equal(SavedColour(), form.SkinManager.ColorScheme.PrimaryColor);
            foreach (string name in new[] { "materialListView1", "materialListView2", "materialListView3", "materialListView4" })
            {
                var list = Field<MaterialListView>(name);
                // Form1 must size the columns so their widths add up exactly to each list's client
                // width.
                Assert.Equal(list.ClientSize.Width, list.Columns.Cast<ColumnHeader>().Sum(c => c.Width));
            }
        }

        [Fact]
        public void SourceRowStartsItsTool()
        {
            string started = StandInTool("tools\\pes dds converter tools\\PES DDS Converter.exe");
            // Row 5 of the first list is expected to launch the PES DDS Converter path, and row 3
            // of the second list the hammer3.5 path.
            ClickRow("materialListView1", 5);
            WaitFor(() => File.Exists(started));
        }

        [Fact]
        public void GoldSrcRowStartsItsTool()
        {
            string started = StandInTool("tools\\hammer3.5\\hammer3.5.exe");
            ClickRow("materialListView2", 3);
            WaitFor(() => File.Exists(started));
        }

        [Fact]
        public void MissingToolShowsTheError()
        {
            // The new directory holds no tools, so starting row 0's tool fails and a box captioned
            // 提示 is expected.
            Assert.Equal("提示", ClickRowToMessageBox("materialListView1", 0));
        }

        [Fact]
        public void ChangelogShowsTheVersion()
        {
            // The third changelog row is expected to show a box captioned with the current
            // version, 1.3.
            Assert.Equal("版本1.3", ClickRowToMessageBox("materialListView4", 2));
        }

        [Fact]
        public void ThemeIconSwapsOnHover()
        {
            var label = Field<MaterialLabel>("skinLabel");
            Raise(label, "OnMouseEnter");
            Assert.Equal(Resources.theme_p.GetPixel(0, 0), ((Bitmap)label.Image).GetPixel(0, 0));
            Raise(label, "OnMouseLeave");
            Assert.Equal(Resources.theme_n.GetPixel(0, 0), ((Bitmap)label.Image).GetPixel(0, 0));
        }

        [Fact]
        public void PickedColourRecoloursAndIsSaved()
        {
            Raise(Field<MaterialLabel>("skinLabel"), "OnClick");
            // Clicking the label opens SkinForm and disables the main window until SkinForm
            // closes.
            Assert.False(form.Enabled);
            SkinForm skin = Application.OpenForms.OfType<SkinForm>().Single();
            // Takes the first button whose colour differs from the current one, so the click makes
            // a visible change.
            Button pick = skin.Controls[0].Controls.OfType<Button>().First(b => b.BackColor != form.SkinManager.ColorScheme.PrimaryColor);
            pick.PerformClick();
            Assert.Equal(pick.BackColor, form.SkinManager.ColorScheme.PrimaryColor);
            // Reload reads the settings back from storage, proving Save wrote the pick and not
            // just the in-memory value.
            MapToolsSettings.Default.Reload();
            Assert.Equal(pick.BackColor, SavedColour());
            skin.Close();
            Assert.True(form.Enabled);
        }

        [Fact]
        public void TutorialsListWebLinksThenFooter()
        {
            // The hrefs resolve as follows: "/p/a" to address/p/a, and the bare "b" to
            // address/p/b. The mailto link is dropped, the external link is kept as is, and a
            // "更多教程..." footer pointing at address/c/collection is appended.
            ServeSite("<article class='_2rhmJa'><p><a href='/p/a'>甲</a></p><p><a href='b'>乙</a></p><p><a href='mailto:x@example.com'>丙</a></p><p><a href='https://other.example/c'>丁</a></p></article>");
            Field<MaterialTabControl>("materialTabControl1").SelectedIndex = 2;
            var list = Field<MaterialListView>("materialListView3");
            WaitFor(() => list.Items.Count > 0);
            string address = MapToolsSettings.Default.siteUrl;
            Assert.Equal(new[] { "甲", "乙", "丁", "更多教程..." }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { address + "/p/a", address + "/p/b", "https://other.example/c", address + "/c/collection" }, Field<List<string>>("aUrl"));
            Assert.False(Field<MaterialLabel>("mLabel1").Visible);
        }

        [Fact]
        public void FailedFetchKeepsWindowDisabledUntilPopupButton()
        {
            // Nothing listens at this address, so the tutorial fetch fails and the error popup
            // appears.
            MapToolsSettings.Default["siteUrl"] = FreeAddress();
            Field<MaterialTabControl>("materialTabControl1").SelectedIndex = 2;
            PopupForm popup = WaitForPopup();
            Assert.Equal("更新错误，请确认网络已打开！", popup.lb.Text);
            Assert.Empty(Field<MaterialListView>("materialListView3").Items);
            Assert.False(form.Enabled);
            popup.btn1.PerformClick();
            Assert.True(form.Enabled);
        }

        [Theory]
        [InlineData("1.4 https://tutorials.example/p/update", "检查到新版本，是否更新？")]
        [InlineData("1.3 https://tutorials.example/p/update", "已是最新版本！")]
        [InlineData("1.4 mailto:author@example.com", "更新错误，请确认网络已打开！")]
        public void UpdateCheckComparesVersions(string description, string message)
        {
            // With the app at version 1.3, a newer 1.4 offers an update and an equal 1.3 reports
            // the latest version. A non-web link gives the network error text whatever the
            // version.
            ServeSite("<div class='description js-description'><p>" + description + "</p></div>");
            ClickRow("materialListView4", 1);
            PopupForm popup = WaitForPopup();
            Assert.Equal(message, popup.lb.Text);
            Assert.False(form.Enabled);
            (popup.btn2.Visible ? popup.btn2 : popup.btn1).PerformClick();
            Assert.True(form.Enabled);
        }
    }
}
