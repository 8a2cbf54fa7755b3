/*
 * Saves records of each event type and user type and reads back what each role and each setting
 * lets through. Save flags decide which new records reach the page file. Role rights and display
 * filters decide which stored records a viewer sees. The page size turns each page into a ring
 * that drops its oldest record. Sorting, the settings dialog and page delete are checked through
 * the same list and context menu.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>The rules beneath the jobs: what is saved, what each viewer sees, the ring, sorting, settings and delete.</summary>
    public class RuleTests : HostTest
    {
        [Fact]
        public void SaveFlagsRoleRightsAndFilters_DecideWhatIsKeptAndShown()
        {
            // Role 3 saves one record for each user type, plus a warning and an error, both by a
            // User.
            Login(3);
            Save(1, "user", 0, user: eUserType.User);
            Save(1, "operator", 1, user: eUserType.Operator);
            Save(1, "admin", 2, user: eUserType.Administrator);
            Save(1, "supervisor", 3);
            Save(1, "warn", 4, eEventType.Warning, eUserType.User);
            Save(1, "error", 5, eEventType.Error, eUserType.User);

            // Each role sees User records and the records of each role up to its own: 0 sees the
            // three User records, 1 adds the operator's, 2 adds the administrator's, and 3 sees
            // all six.
            Login(0);
            Assert.Equal(new[] { "error", "user", "warn" }, Sorted(Show(1)));
            Login(1);
            Assert.Equal(new[] { "error", "operator", "user", "warn" }, Sorted(Show(1)));
            Login(2);
            Assert.Equal(new[] { "admin", "error", "operator", "user", "warn" }, Sorted(Show(1)));
            Login(3);
            Assert.Equal(6, Show(1).Length);

            // chkBxUser and chkBxWarning are save flags; the two Filter boxes are display filters.
            Settings(s =>
            {
                Find<CheckBox>(s, "chkBxUser").Checked = false;
                Find<CheckBox>(s, "chkBxWarning").Checked = false;
                Find<CheckBox>(s, "chkBxFilterOperator").Checked = false;
                Find<CheckBox>(s, "chkBxFilterErrors").Checked = false;
            });
            // Only the display filters act on the stored page 1: the operator and error records
            // are hidden, and every record saved earlier is still there.
            Assert.Equal(new[] { "admin", "supervisor", "user", "warn" }, Sorted(Column(2)));
            Save(2, "user info", 0, user: eUserType.User);
            Save(2, "supervisor warning", 1, eEventType.Warning);
            Save(2, "supervisor info", 2);
            // The save flags act on new records: on page 2 the User record and the warning are not
            // written, which leaves only the supervisor's information record.
            Assert.Equal(new[] { "supervisor info" }, Show(2));
        }

        [Fact]
        public void TimeRangeIsOpen_AndNameSearchesMatchSubstrings()
        {
            Login(3);
            Save(1, "Start", 0);
            Save(1, "Stop", 1, name: "ivan");
            Save(1, "Restart", 2);
            Save(1, "Other", 3);
            Show(1);
            Settings(s =>
            {
                // With index 0 in both type combos, the range from T0 to T0 plus three seconds
                // keeps only the records at seconds 1 and 2, so both ends are left out.
                Find<ComboBox>(s, "cmbBxTypeStart").SelectedIndex = 0;
                Find<DateTimePicker>(s, "dtPickerStartDay").Value = T0.Date;
                Find<DateTimePicker>(s, "dtPickerStartSecond").Value = T0;
                Find<ComboBox>(s, "cmbBxTypeEnd").SelectedIndex = 0;
                Find<DateTimePicker>(s, "dtPickerEndDay").Value = T0.Date;
                Find<DateTimePicker>(s, "dtPickerEndSecond").Value = T0.AddSeconds(3);
            });
            Assert.Equal(new[] { "Restart", "Stop" }, Sorted(Column(2)));

            Settings(s =>
            {
                Find<CheckBox>(s, "chkFilterActionName").Checked = true;
                // Name filters match substrings: "tart" fits Restart, and Start already lies
                // outside the time range.
                Find<TextBox>(s, "txtBxFilterActionName").Text = "tart";
            });
            Assert.Equal(new[] { "Restart" }, Column(2));
            Settings(s => Find<TextBox>(s, "txtBxFilterActionName").Text = "Stop");
            Assert.Equal(new[] { "Stop" }, Column(2));

            Settings(s =>
            {
                Find<CheckBox>(s, "chkFilterActionName").Checked = false;
                Find<CheckBox>(s, "chkBxFilterUserName").Checked = true;
                // The user name filter also matches a substring, so "iva" fits ivan.
                Find<TextBox>(s, "txtBxFilterUserName").Text = "iva";
            });
            Assert.Equal(new[] { "Stop" }, Column(2));
            Settings(s => Find<TextBox>(s, "txtBxFilterUserName").Text = "nobody");
            Assert.Empty(Column(2));
        }

        [Fact]
        public void Ring_AFullPageLosesItsOldestRecord_EvenAfterAnotherPage_AndUnlimitedOrLargePagesGrow()
        {
            Login(3);
            // With three records per page, each page keeps its three newest. A1 goes when A4
            // arrives and A2 goes when A5 arrives, even though page 2 was written in between.
            Settings(s => Find<TextBox>(s, "txtCountEventOnPage").Text = "3");
            for (int i = 1; i <= 4; i++)
                Save(1, "A" + i, i);
            for (int i = 1; i <= 4; i++)
                Save(2, "B" + i, i);
            Save(1, "A5", 5);
            Save(2, "B5", 5);
            Assert.Equal(new[] { "A3", "A4", "A5" }, Sorted(Show(1)));
            Assert.Equal(new[] { "B3", "B4", "B5" }, Sorted(Show(2)));

            // Manual delete drops nothing: the three kept records plus A6 to A8 make six, and the
            // file grows to 6 × 28 = 168 bytes.
            Settings(s => Find<RadioButton>(s, "rdBtbManualDelete").Checked = true);
            for (int i = 6; i <= 8; i++)
                Save(1, "A" + i, i);
            Assert.Equal(6, Show(1).Length);
            Assert.Equal(6 * 28, new FileInfo(PageFile(1)).Length);

            Settings(s =>
            {
                Find<RadioButton>(s, "rdBtnMaxEventOnPage").Checked = true;
                // A size of 100000000 is accepted with the maximum option, and page 3 keeps both
                // of its records.
                Find<TextBox>(s, "txtCountEventOnPage").Text = "100000000";
            });
            Save(3, "C1", 1);
            Save(3, "C2", 2);
            Assert.Equal(new[] { "C1", "C2" }, Sorted(Show(3)));
        }

        [Fact]
        public void Comparer_OrdersTypeByRank_TimeNewestFirst_UserTypeByRank_TextAscending()
        {
            Login(3);
            Save(1, "b", 0, eEventType.Error, eUserType.User);
            Save(1, "c", 2, eEventType.Warning, eUserType.Administrator);
            Save(1, "a", 1, eEventType.Information, eUserType.SuperVisor);
            Save(1, "d", 3, eEventType.Information, eUserType.Operator);
            Show(1);

            // Column 0 sorts by type rank: information first, error last.
            ClickColumn(0);
            Assert.Equal(new[] { "Уведомление", "Уведомление", "Предупреждение", "Ошибка" }, Column(0));
            // Column 1 sorts by time, newest first: d at second 3, c at 2, a at 1, b at 0.
            ClickColumn(1);
            Assert.Equal(new[] { "d", "c", "a", "b" }, Column(2));
            // Column 4 sorts by user type rank: User, Operator, Administrator, SuperVisor.
            ClickColumn(4);
            Assert.Equal(new[] { "b", "d", "c", "a" }, Column(2));
            // Column 2 sorts the action text in ascending order.
            ClickColumn(2);
            Assert.Equal(new[] { "a", "b", "c", "d" }, Column(2));
        }

        [Fact]
        public void Settings_CancelFromTheContextMenuStoresNothing_AndAUserOrOperatorKeepsTheSaveFlagsAndTheRoleFilters()
        {
            Login(3);
            Form opened = null;
            // The context menu opens the same Setting dialog. Cancel leaves the stored error
            // filter true and the page size at 1000.
            Answer(() => Menu("SettingToolStripMenuItem").PerformClick(), dialog =>
            {
                opened = dialog;
                Find<CheckBox>(dialog, "chkBxFilterErrors").Checked = false;
                Find<TextBox>(dialog, "txtCountEventOnPage").Text = "7";
                Find<Button>(dialog, "btnCancel").PerformClick();
            });
            Assert.IsType<Setting>(opened);
            Assert.True(Convert.ToBoolean(Stored("FilterError")));
            Assert.Equal(1000, Stored("CountEventOnPage"));

            foreach (byte role in new byte[] { 0, 1 })
            {
                Login(role);
                // For roles 0 and 1 the error save box is disabled, and each listed save flag and
                // role filter still reads true.
                Settings(s => Assert.False(Find<CheckBox>(s, "chkBxErrors").Enabled));
                foreach (string flag in new[] { "SaveError", "SaveWarning", "SaveInformation", "SaveUser", "SaveOperator", "FilterOperator", "FilterAdministrator", "FilterSuperVisor" })
                    Assert.True(Convert.ToBoolean(Stored(flag)), flag);
            }
        }

        [Fact]
        public void DeletePage_NoKeepsThePage_AndTheItemIsHiddenForAnOperator()
        {
            Login(3);
            Save(1, "a", 0, user: eUserType.User);
            Show(1);
            Assert.True(Menu("очиститьToolStripMenuItem").Available);
            // Answering No keeps the record and the 28-byte file.
            Answer(() => Menu("очиститьToolStripMenuItem").PerformClick(), box => box.DialogResult = DialogResult.No);
            Assert.Equal(new[] { "a" }, Column(2));
            Assert.Equal(28, new FileInfo(PageFile(1)).Length);

            Login(1, "op");
            Show(1);
            // For an operator (role 1) the delete item is not available.
            Assert.False(Menu("очиститьToolStripMenuItem").Available);
        }
    }
}
