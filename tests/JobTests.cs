/*
 * Drives each public job of the audit library the way a host does: a test logs in with a role,
 * saves events into page files, loads a page into the list and reads its cells back, or clicks the
 * toolbar, context menu and dialogs as a user would. Every test starts from an empty registry key
 * and page store, so counts, file sizes and stored settings come from that test alone. Save stamps
 * each record with T0 plus a given second, so that argument sets the time order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>One test for each job of the library, driven as the host drives it.</summary>
    public class JobTests : HostTest
    {
        [Fact]
        public void SetUser_AcceptsRolesZeroToThree_AndTheNextUserSeesEveryRecord()
        {
            // A role outside 0 to 3 is refused with code 10, the code GetErrorDescription names as
            // a wrong user type; each role from 0 to 3 returns 0.
            Assert.Equal(10, Audit.SetUserType(7, "x", ""));
            for (byte role = 0; role < 4; role++)
                Assert.Equal(0, Audit.SetUserType(role, "n", ""));

            Login(3, "boss");
            Save(1, "by boss", 0);
            Save(1, "by operator", 1, user: eUserType.Operator);
            Save(1, "by admin", 2, user: eUserType.Administrator);
            Save(1, "by ivan", 3, user: eUserType.User, name: "ivan");
            // Role 3 sees all four records, whatever user type saved them.
            Assert.Equal(4, Show(1).Length);

            Audit.HideControl();
            // Role 0 sees only the record saved with the User type. Sorted is used below because
            // list order follows the current sort, not the save order.
            Login(0, "ivan");
            Assert.Equal(new[] { "by ivan" }, Show(1));
            Save(1, "again", 4, user: eUserType.User, name: "ivan");
            Assert.Equal(new[] { "again", "by ivan" }, Sorted(Show(1)));
        }

        [Fact]
        public void ShowInterface_PutsTheControlIntoTheHost_AndHideControlHidesIt()
        {
            AuditCntrl1 control = Login(3);
            // The control is placed directly into the form passed to ShowInterface, and it is
            // shown.
            Assert.Same(Host, control.Parent);
            Assert.True(control.Visible);
            ToolStrip strip = Find<ToolStrip>(control, "ToolStripUp");
            Assert.Equal("Настройки", strip.Items["toolStripButton1"].Text);
            Assert.Equal("Количество событий: 0", strip.Items["lblCountEvents"].Text);
            Assert.Equal("Нет событий для отображения", Find<Label>(control, "lblActionIsNotFound").Text);
            // The list starts with six columns, and tests read cells by index, with the action
            // text at 2.
            Assert.Equal(6, List.Columns.Count);

            Audit.HideControl();
            Assert.False(control.Visible);
        }

        [Fact]
        public void SaveEvents_WritesTheRecordToThePageFile_AndTheTextsToTheIdFiles()
        {
            Login(3);
            AUDIT_EVENT e = new AUDIT_EVENT();
            e.SectionID = 4;
            e.PageID = 5;
            e.ObjectAddress = 6;
            e.DeviceAddress = 7;
            e.DeviceIdentifier = "dev";
            e.DT = T0;
            e.UserType = 3;
            e.UserName = "boss";
            e.ActionDesc = "Open";
            e.ResultDesc = "Done";
            Audit.SaveEvents(e);
            Audit.SaveEvents(e);

            // Saving the same event twice appends two 28-byte records, so the file is 2 × 28 = 56
            // bytes long. Its name is the MD5 key of section, page, object address, device address
            // and device identifier joined by underscores.
            Assert.Equal(56, new FileInfo(Store + Md5("4_5_6_7_dev") + ".bin").Length);
            // The texts are kept outside the page file: action, result and user name each go to
            // their own file, keyed by "Action", "Result" or "User" and read here as UTF-16.
            Assert.Equal("Open", File.ReadAllText(Store + Md5("Action") + ".bin", Encoding.Unicode).Trim());
            Assert.Equal("Done", File.ReadAllText(Store + Md5("Result") + ".bin", Encoding.Unicode).Trim());
            Assert.Equal("boss", File.ReadAllText(Store + Md5("User") + ".bin", Encoding.Unicode).Trim());
        }

        [Fact]
        public void LoadEvents_FillsTheListWithTheLoadingPanel_OrShowsTheNoEventsLabel()
        {
            Login(3);
            List<ucAuditProgress> panels = new List<ucAuditProgress>();
            // Collects every progress panel that is added to the host while a load runs.
            Host.ControlAdded += (sender, e) => panels.AddRange(new[] { e.Control }.OfType<ucAuditProgress>());
            Save(1, "a", 0);
            Save(1, "b", 1, eEventType.Error, eUserType.User, "ivan");

            Assert.Equal(new[] { "a", "b" }, Sorted(Show(1)));
            Assert.True(List.Visible);
            Assert.Equal("Количество событий:  2", Find<ToolStrip>(Control, "ToolStripUp").Items["lblCountEvents"].Text);
            // Exactly one panel was shown for the load, and it is disposed when the load ends.
            Assert.True(panels.Single().IsDisposed);

            // Page 2 has no records, so the list is hidden and the count reads zero.
            Assert.Empty(Show(2));
            Assert.False(List.Visible);
            Assert.Equal("Количество событий:  0", Find<ToolStrip>(Control, "ToolStripUp").Items["lblCountEvents"].Text);

            // The Stop button ends the scan: no row is shown.
            Host.ControlAdded += (sender, e) => e.Control.VisibleChanged += (s, v) => ((ucAuditProgress)e.Control).btnStop.PerformClick();
            // The handler added above clicks Stop as soon as the panel shows, so page 1 loads no
            // row even though it holds two.
            Assert.Empty(Show(1));
        }

        [Fact]
        public void Sort_ByHeaderAndMenu_TheMenuChoiceIsKeptWithTheCurrentSettings()
        {
            Login(3);
            Save(1, "b", 0);
            Save(1, "a", 1);
            Save(1, "c", 2, eEventType.Warning);
            Show(1);
            // A header click on column 2 sorts the rows by action text, ascending.
            ClickColumn(2);
            Assert.Equal(new[] { "a", "b", "c" }, Column(2));

            // Unchecking the warning filter and pressing OK reloads the page without "c". The time
            // sort then puts the newer "a" (second 1) before "b" (second 0).
            Settings(s => Find<CheckBox>(s, "chkBxFilterWarning").Checked = false);
            Menu("поВремениToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "a", "b" }, Column(2));
            // The menu choice is stored as column 1, next to the filter settings.
            Assert.Equal(1, Stored("Column"));
            Assert.False(Convert.ToBoolean(Stored("FilterWarning")));

            // A new login reads the stored sort back, so the page comes out in time order without
            // a Sorted call.
            Login(3);
            Assert.True(((ToolStripMenuItem)Menu("поВремениToolStripMenuItem")).Checked);
            Assert.Equal(new[] { "a", "b" }, Show(1));
        }

        [Fact]
        public void Settings_OkStoresThemAndReloads_ANewCoreReadsThemBack()
        {
            Login(3);
            Save(1, "info", 0);
            Save(1, "error", 1, eEventType.Error);
            Show(1);
            string version = null, date = null;
            Settings(s =>
            {
                version = Find<Label>(s, "lbVersion").Text;
                date = Find<Label>(s, "lbProgram").Text;
                Find<TextBox>(s, "txtCountEventOnPage").Text = "3";
                Find<CheckBox>(s, "chkBxFilterInformation").Checked = false;
            });
            // OK stores page size 3 and the unchecked information filter, then reloads the page,
            // which leaves only the error record.
            Assert.Equal(new[] { "error" }, Column(2));
            Assert.Equal(3, Stored("CountEventOnPage"));
            // The dialog shows the version and a date that lies within a day of the last write
            // time of the assembly file.
            Assert.Equal("1.0.1", version);
            DateTime built = File.GetLastWriteTime(typeof(cAudit).Assembly.Location);
            Assert.InRange(DateTime.Parse(date), built.AddDays(-1), built.AddDays(1));

            // A second login, closed with Cancel, shows that the stored values are read back, and
            // the reload still applies the filter.
            Login(3);
            Settings(s =>
            {
                Assert.Equal("3", Find<TextBox>(s, "txtCountEventOnPage").Text);
                Assert.False(Find<CheckBox>(s, "chkBxFilterInformation").Checked);
            }, ok: false);
            Assert.Equal(new[] { "error" }, Show(1));
        }

        [Fact]
        public void DeletePage_AfterYes_DeletesTheFileRecordsTheDeletionAndReloads()
        {
            Login(3);
            Save(1, "a", 0);
            Save(1, "b", 1);
            Show(1);
            // A record on page 2 checks that delete touches only the page that was loaded last.
            Save(2, "other", 2);
            // Setting DialogResult on the modal confirmation closes it with Yes.
            Answer(() => Menu("очиститьToolStripMenuItem").PerformClick(), box => box.DialogResult = DialogResult.Yes);

            // After the delete the page holds one warning record of the deletion itself, so its
            // file is a single 28-byte record.
            Assert.Equal(new[] { "Удаление всех записей на странице" }, Column(2));
            Assert.Equal(new[] { "Предупреждение" }, Column(0));
            Assert.Equal(28, new FileInfo(PageFile(1)).Length);
            Assert.Equal(new[] { "other" }, Show(2));
        }

        [Fact]
        public void RefreshPage_ReloadsThePageLastLoaded()
        {
            Login(3);
            Save(1, "a", 0);
            Show(1);
            Save(2, "other", 1);
            Save(1, "b", 2);
            // Refresh reloads page 1, the page loaded last, even though page 2 was written later.
            Menu("обновитьToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "a", "b" }, Sorted(Column(2)));
        }

        [Fact]
        public void GetErrorDescription_NamesOkTheUserTypeErrorAndUnknownCodes()
        {
            Assert.Equal("Операция выполнена успешно", Audit.GetErrorDescription(0));
            Assert.Equal("Неверный тип пользователя", Audit.GetErrorDescription(10));
            // 5 is neither 0 nor 10, so the text for an unknown code comes back.
            Assert.Equal("Неизвестный код ошибки", Audit.GetErrorDescription(5));
        }

        [Fact]
        public void Captions_ComeFromTheHostOnROk_ElseBuiltIn_AndEmptyWithNoCallback()
        {
            cAudit.GetCaptionText = (module, id, text, textLength, res, resLength) =>
            {
                // The callback writes "host " plus the id, ended by a null, into the host buffer
                // and returns 0, so its text is used. Code 10 asks for caption 18, and column 0
                // asks for caption 1.
                Marshal.Copy(("host " + id + "\0").ToCharArray(), 0, text, ("host " + id + "\0").Length);
                return 0;
            };
            Assert.Equal("host 18", Audit.GetErrorDescription(10));
            Login(3);
            Assert.Equal("host 1", List.Columns[0].Text);

            // Any other return, such as 7, falls back to the built-in text; with no callback the
            // text is empty.
            cAudit.GetCaptionText = (module, id, text, textLength, res, resLength) => 7;
            Assert.Equal("Неверный тип пользователя", Audit.GetErrorDescription(10));

            cAudit.GetCaptionText = null;
            Assert.Equal("", Audit.GetErrorDescription(10));
        }

        [Fact]
        public void SetLanguage_KeepsTheId()
        {
            Assert.Equal(0, Audit.SetLanguage(5));
            // The id is kept as an unsigned value in the private Language field.
            Assert.Equal(5u, typeof(cAudit).GetField("Language", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Audit));
        }

        [Fact]
        public void Progress_ShowsTheActionAndCountsUpTo100()
        {
            using (Progress progress = new Progress())
            {
                progress.Show();
                progress.SetCaption("Copy");
                // After 101 steps the percent reads 100.
                for (int i = 0; i < 101; i++)
                    progress.Increment();
                Assert.Equal("Текущее действие", Find<Label>(progress, "lblActionDesc").Text);
                Assert.Equal("Copy", Find<Label>(progress, "lblCurrentAction").Text);
                Assert.Equal("100 %", Find<Label>(progress, "lblPercent").Text);
            }
        }
    }
}
