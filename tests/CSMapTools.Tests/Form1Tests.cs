using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSMapTools;
using CSMapTools.Properties;
using MaterialSkin;
using MaterialSkin.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSMapTools.Tests
{
    public class Form1Tests : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string workDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(workDirectory);
            Environment.CurrentDirectory = workDirectory;
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Close();
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(workDirectory, true);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Selects the row and clicks the list, as a user's click on that row does.
        /// </summary>
        private void ClickRow(string list, int row)
        {
            var view = Field<MaterialListView>(list);
            Field<MaterialTabControl>("materialTabControl1").SelectedTab = (TabPage)view.Parent;
            view.Items[row].Selected = true;
            Click(view);
        }

        /// <summary>
        /// Clicks the row while a timer waits for the modal MessageBox, closes it and returns its caption.
        /// </summary>
        private string ClickRowToMessageBox(string list, int row)
        {
            string caption = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box == null)
                        return;
                    timer.Stop();
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                ClickRow(list, row);
            }
            return caption;
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        private string StandInTool(string path)
        {
            string file = Path.Combine(workDirectory, path.Replace('\\', '/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "#!/bin/sh\ntouch started\n");
            Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
            return Path.Combine(workDirectory, "started");
        }

        [Fact]
        public void StartShowsHeaderTabsAndFilledColumns()
        {
            var tabs = Field<MaterialTabControl>("materialTabControl1");
            Assert.Equal("CS地图制作工具", form.Text);
            Assert.Equal(new[] { " 起源", "金源", "教程", "关于" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Equal(new ColorScheme(MapToolsSettings.Default.color, MapToolsSettings.Default.color, MapToolsSettings.Default.color, Accent.Orange200, TextShade.WHITE).PrimaryColor, form.SkinManager.ColorScheme.PrimaryColor);
            foreach (string name in new[] { "materialListView1", "materialListView2", "materialListView3", "materialListView4" })
            {
                var list = Field<MaterialListView>(name);
                Assert.Equal(list.ClientSize.Width, list.Columns.Cast<ColumnHeader>().Sum(c => c.Width));
            }
        }

        [Fact]
        public void SourceRowStartsItsTool()
        {
            string started = StandInTool("tools\\pes dds converter tools\\PES DDS Converter.exe");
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
            Assert.Equal("提示", ClickRowToMessageBox("materialListView1", 0));
        }

        [Fact]
        public void ChangelogShowsTheVersion()
        {
            Assert.Equal("版本1.3", ClickRowToMessageBox("materialListView4", 2));
        }

        [Fact]
        public void ThemeIconSwapsOnHover()
        {
            var label = Field<MaterialLabel>("skinLabel");
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            Assert.Equal(Resources.theme_p.GetPixel(0, 0), ((Bitmap)label.Image).GetPixel(0, 0));
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            Assert.Equal(Resources.theme_n.GetPixel(0, 0), ((Bitmap)label.Image).GetPixel(0, 0));
        }

        [Fact]
        public void PickedColourRecoloursAndIsSaved()
        {
            Click(Field<MaterialLabel>("skinLabel"));
            Assert.False(form.Enabled);
            SkinForm skin = Application.OpenForms.OfType<SkinForm>().Single();
            Button pick = skin.Controls[0].Controls.OfType<Button>().First(b => b.BackColor != form.SkinManager.ColorScheme.PrimaryColor);
            pick.PerformClick();
            Assert.Equal(pick.BackColor, form.SkinManager.ColorScheme.PrimaryColor);
            MapToolsSettings.Default.Reload();
            Assert.Equal(pick.BackColor, new ColorScheme(MapToolsSettings.Default.color, MapToolsSettings.Default.color, MapToolsSettings.Default.color, Accent.Orange200, TextShade.WHITE).PrimaryColor);
            skin.Close();
            Assert.True(form.Enabled);
        }
    }
}
