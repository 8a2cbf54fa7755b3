using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using AdminTools;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminTools.Tests
{
    /// <summary>
    /// Does the host's part for each test: a shown form as ParentControl, a caption callback that
    /// lets the built-in texts show, and a fresh registry key and page store. The key is removed again
    /// when the test ends, so that a later start finds the settings of a fresh account.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        protected const string Key = @"Software\Device managment\Audit";
        protected static readonly string Store = Path.GetDirectoryName(typeof(cAudit).Assembly.CodeBase).Remove(0, 6) + "\\AUDIT\\";
        protected static readonly DateTime T0 = new DateTime(2024, 3, 5, 14, 7, 0);
        protected readonly Form Host = new Form();
        protected readonly cAudit Audit = new cAudit();

        protected HostTest()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            string folder = Path.GetDirectoryName(Store + "x");
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder).Where(f => f.StartsWith(Store)))
                    File.Delete(file);
            cAudit.GetCaptionText = (module, id, text, textLength, res, resLength) => 1;
            Host.Show();
            Audit.ParentControl = Host;
        }

        public void Dispose()
        {
            Host.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        protected AuditCntrl1 Login(byte role, string name = "boss")
        {
            Assert.Equal(0, Audit.SetUserType(role, name, ""));
            Audit.ShowInterface(Host);
            return Control;
        }

        protected AuditCntrl1 Control => Host.Controls.OfType<AuditCntrl1>().Last();

        protected ListView List => Find<ListView>(Control, "lstAction");

        protected void Save(int page, string action, int second = 0, eEventType type = eEventType.Information, eUserType user = eUserType.SuperVisor, string name = "boss")
        {
            AUDIT_EVENT e = new AUDIT_EVENT();
            e.SectionID = 1;
            e.PageID = page;
            e.DeviceIdentifier = "test";
            e.DT = T0.AddSeconds(second);
            e.EventType = (byte)type;
            e.UserType = (byte)user;
            e.UserName = name;
            e.ActionDesc = action;
            e.ResultDesc = "OK";
            Audit.SaveEvents(e);
        }

        /// <summary>Loads the page and answers its rows' cells in column c, in list order.</summary>
        protected string[] Show(int page, int c = 2)
        {
            Audit.LoadEvents(1, page, 0, 0, "test");
            return Column(c);
        }

        protected string[] Column(int c) => List.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();

        protected string[] Sorted(string[] cells) => cells.OrderBy(s => s, StringComparer.Ordinal).ToArray();

        protected static string PageFile(int page) => Store + Md5("1_" + page + "_0_0_test") + ".bin";

        /// <summary>The store's file name for a key: the MD5 of its characters' low bytes, padded with zeros to twice its length.</summary>
        protected static string Md5(string key)
        {
            byte[] bytes = new byte[key.Length * 2];
            for (int i = 0; i < key.Length; i++)
                bytes[i] = (byte)key[i];
            return string.Concat(MD5.Create().ComputeHash(bytes).Select(b => b.ToString("X2")));
        }

        protected static object Stored(string name) => Registry.CurrentUser.OpenSubKey(Key).GetValue(name);

        protected static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        protected ToolStripItem Menu(string name) => List.ContextMenuStrip.Items[name] ?? ((ToolStripMenuItem)List.ContextMenuStrip.Items["сортироватьToolStripMenuItem"]).DropDownItems[name];

        protected void ClickColumn(int column)
        {
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { new ColumnClickEventArgs(column) });
        }

        /// <summary>Runs open and acts on the modal form it shows, as the user would.</summary>
        protected static void Answer(Action open, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null)
                    return;
                timer.Stop();
                act(modal);
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        /// <summary>Opens the settings dialog from the toolbar, edits it and presses OK or Cancel.</summary>
        protected void Settings(Action<Setting> edit, bool ok = true)
        {
            Answer(() => Find<ToolStrip>(Control, "ToolStripUp").Items["toolStripButton1"].PerformClick(), dialog =>
            {
                edit((Setting)dialog);
                Find<Button>(dialog, ok ? "btnOk" : "btnCancel").PerformClick();
            });
        }
    }
}
