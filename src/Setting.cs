/*
 * Shows a three-tab dialog for the audit settings: how many events a page keeps, which event types
 * and user roles are saved, the view filter, and an about tab. The constructor reads fGetStatus
 * once into currStatus before any control exists. Setting_Load then copies currStatus into the
 * controls, applies the user's role by disabling or hiding controls, and replaces the built-in
 * Russian texts with cCaptions. OK copies the controls back into currStatus and passes it to
 * fSetStatus, while Cancel only closes. KeyPress, KeyUp and TextChanged together keep the count
 * box numeric, and IsChange records edits made on the filter tab after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AdminTools
{
    public class Setting : Form
    {
        private IContainer components = null;
        private TabControl tabSetting;
        private TabPage tabPageSetting;
        private TabPage tabPageFilter;
        private TabPage tabPageAbout;
        private GroupBox grpSaveUsersType;
        private GroupBox grpBxSaveEvents;
        private GroupBox grpBxCountEventOnPage;
        private RadioButton rdBtbManualDelete;
        private RadioButton rdBtnMaxEventOnPage;
        private CheckBox chkBxSuperVisor;
        private CheckBox chkBxAdministrator;
        private CheckBox chkBxOperator;
        private CheckBox chkBxUser;
        private CheckBox chkBxErrors;
        private CheckBox chkBxWarning;
        private CheckBox chkBxInformation;
        private TextBox txtCountEventOnPage;
        private CheckBox chkFilterActionName;
        private GroupBox grpBxEventType;
        private CheckBox chkBxFilterErrors;
        private CheckBox chkBxFilterWarning;
        private CheckBox chkBxFilterInformation;
        private GroupBox grpBxUserType;
        private CheckBox chkBxFilterSuperVisor;
        private CheckBox chkBxFilterAdministrator;
        private CheckBox chkBxFilterUser;
        private CheckBox chkBxFilterOperator;
        private CheckBox chkBxFilterUserName;
        private CheckBox chkBxFilterResultName;
        private TextBox txtBxFilterUserName;
        private TextBox txtBxFilterResultName;
        private TextBox txtBxFilterActionName;
        private ComboBox cmbBxTypeEnd;
        private ComboBox cmbBxTypeStart;
        private Label lblEnd;
        private Label lblStart;
        private DateTimePicker dtPickerEndDay;
        private DateTimePicker dtPickerStartDay;
        private DateTimePicker dtPickerEndSecond;
        private DateTimePicker dtPickerStartSecond;
        private Label lblAboutLibrary;
        private Button btnOk;
        private Button btnCancel;
        private Label lblAboutSubdivisionLabel;
        private Label lblAboutBuild;
        private Label lblAboutVerLabel;
        private Label lblAboutOrgValue;
        private Label lbProgram;
        private PictureBox MainIco;
        /// <summary>
        /// Working copy of the settings. It is filled by RefreshStatus, read by Setting_Load,
        /// overwritten field by field by the OK or Apply handler, and then handed to fSetStatus.
        /// </summary>
        private Status currStatus;
        /// <summary>
        /// Callbacks supplied by the constructor's caller: fGetStatus supplies the settings and
        /// fSetStatus receives the edited ones.
        /// </summary>
        private ptrGetStatus fGetStatus;
        private ptrSetStatus fSetStatus;
        private ptrLoadTable fLoadTable;
        private Panel panel1;
        private Panel panel2;
        private Label lblAboutDeveloper;
        private Panel panel3;
        private Label lbVersion;
        /// <summary>
        /// Only the filter-tab handlers (filter checkboxes, name text boxes, time combos and
        /// date/time pickers) set this flag. The handlers on the settings tab are empty and leave
        /// it alone.
        /// </summary>
        public Boolean IsChange;
        /// <summary>
        /// Holds the icon shown on the about tab. Setting_Load sets its transparent colour and
        /// takes image 0 from it.
        /// </summary>
        private ImageList imgList;


        /// <summary>
        /// Parameter order is set, get, load, which differs from the order of the fields. The
        /// status is read here, before InitializeComponent, but it is only pushed into the controls
        /// in Setting_Load.
        /// </summary>
        public Setting(ptrSetStatus fSetStatus, ptrGetStatus fGetStatus, ptrLoadTable fLoadTable)
        {
            this.fGetStatus = fGetStatus;
            this.fSetStatus = fSetStatus;
            this.fLoadTable = fLoadTable;

            RefreshStatus();

            InitializeComponent();

            // Setting_Load clears the flag again at its end, because its own assignments fire the
            // filter handlers.
            IsChange = false;

        }

        private void tabPageAbout_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires when the radio is checked and again when it is unchecked, so the count box is
        /// enabled only while a page limit is chosen. An empty box is filled with "0" so that the
        /// later Convert.ToInt32 in OK has digits to parse.
        /// </summary>
        private void rdBtnMaxEventOnPage_CheckedChanged(object sender, EventArgs e)
        {
            txtCountEventOnPage.Enabled = rdBtnMaxEventOnPage.Checked;

            if (txtCountEventOnPage.Text.Length == 0)
            {
                txtCountEventOnPage.Text = "0";
            }
        }

        /// <summary>
        /// Replaces currStatus with a fresh result of fGetStatus; the constructor calls it once.
        /// </summary>
        private void RefreshStatus()
        {
            currStatus = fGetStatus();
        }
        private void Setting_Load(object sender, EventArgs e)
        {
            // Overrides the Transparent colour set in InitializeComponent, and swaps the image
            // assigned there for image 0 of the list.
            imgList.TransparentColor = Color.Teal;
            MainIco.Image = imgList.Images[0];


            // With sorting off, the items stay in insertion order, so index 0 is the moment item
            // and index 1 is the first or last item. The time-filter code relies on exactly that:
            // index 0 means filter from or to a picked time.
            cmbBxTypeEnd.Sorted = false;
            cmbBxTypeStart.Sorted = false;

            cmbBxTypeStart.Items.Add(cCaptions.GetCaption(CaptionsID.CMOMENT));
            cmbBxTypeStart.Items.Add(cCaptions.GetCaption(CaptionsID.CFIRST));

            cmbBxTypeEnd.Items.Add(cCaptions.GetCaption(CaptionsID.CMOMENT));
            cmbBxTypeEnd.Items.Add(cCaptions.GetCaption(CaptionsID.CLAST));


            // The items must be added before SelectedIndex is set, or the index is out of range.
            // Setting it fires cmbBxType*_SelectedIndexChanged, which toggles the pickers and sets
            // IsChange.
            cmbBxTypeStart.SelectedIndex = 1;
            cmbBxTypeEnd.SelectedIndex = 1;

           
                // Raises the limit from the 5 set in InitializeComponent to the digit count of
                // int.MaxValue, which is 10. TextChanged trims any value that still overflows.
                txtCountEventOnPage.MaxLength = (int.MaxValue).ToString().Length;
       
            // A count of -1 stands for no limit. Checking the radio triggers
            // rdBtnMaxEventOnPage_CheckedChanged, and setting Text triggers the TextChanged
            // validation.
            if (currStatus.CountEventOnPage != -1)
            {
                txtCountEventOnPage.Text = currStatus.CountEventOnPage.ToString();
                rdBtnMaxEventOnPage.Checked = true;
            }
            else
            {
                txtCountEventOnPage.Text = "";
                txtCountEventOnPage.Enabled = false;
                rdBtbManualDelete.Checked = true;
            }

            // Save flags are loaded for every role, so OK writes them back unchanged for the roles
            // whose boxes are disabled further down.
            chkBxErrors.Checked = currStatus.SaveError;
            chkBxWarning.Checked = currStatus.SaveWarning;
            chkBxInformation.Checked = currStatus.SaveInformation;

            chkBxOperator.Checked = currStatus.SaveOperator;
            chkBxUser.Checked = currStatus.SaveUser;
            chkBxAdministrator.Checked = currStatus.SaveAdministrator;

            // The SuperVisor save box reflects the stored flag only for a SuperVisor, and OK
            // writes SaveSuperVisor back only for that role, so other roles never change it.
            if ((currStatus.UserType == eUserType.SuperVisor))
            {
                chkBxSuperVisor.Checked = currStatus.SaveSuperVisor;
            }
            else
            {
                chkBxSuperVisor.Checked = false;
            }

            chkBxFilterInformation.Checked = currStatus.FilterInformation;
            chkBxFilterWarning.Checked = currStatus.FilterWarning;
            chkBxFilterErrors.Checked = currStatus.FilterError;
            chkBxFilterUser.Checked = currStatus.FilterUser;

        
            // The nested checks mean each role loads the filter boxes for its own level and those
            // below it. For example, an Administrator gets Operator and Administrator but not
            // SuperVisor. For None the Operator filter is disabled, and for any other type the
            // three boxes keep their unchecked initial state.
            if (currStatus.UserType != eUserType.None)
            {
                if ((currStatus.UserType == eUserType.Operator) || (currStatus.UserType == eUserType.Administrator) || (currStatus.UserType == eUserType.SuperVisor))
                {
                    chkBxFilterOperator.Checked = currStatus.FilterOperator;

                    if (((currStatus.UserType == eUserType.Administrator) || (currStatus.UserType == eUserType.SuperVisor)))
                    {
                        chkBxFilterAdministrator.Checked = currStatus.FilterAdministrator;

                        if (((currStatus.UserType == eUserType.SuperVisor)))
                        {
                            chkBxFilterSuperVisor.Checked = currStatus.FilterSuperVisor;
                        }
                    }
                }
            }
            else
            {
                chkBxFilterOperator.Enabled = false;
            }


            // Only tabs 1 and 2 are restored; 0 is already selected by InitializeComponent, and
            // any larger stored index is ignored.
            if (currStatus.TabIndex > 0 && currStatus.TabIndex < 3)
            {
                tabSetting.SelectedIndex = currStatus.TabIndex;
            }


            chkFilterActionName.Checked = currStatus.FilterOnAction;
            chkBxFilterResultName.Checked = currStatus.FilterOnResult;
            chkBxFilterUserName.Checked = currStatus.FilterOnUser;

            txtBxFilterActionName.Text = currStatus.SearchInfAction;
            txtBxFilterResultName.Text = currStatus.SearchInfResult;
            txtBxFilterUserName.Text = currStatus.SearchInfUser;

            // A zero year in StartTime leaves the start day at MinDate. Otherwise the end picker
            // is first set to its own MinDate, and the start day is moved from its current value
            // toward StartTime.
            if (currStatus.StartTime.Year == 0)
            {
                dtPickerStartDay.Value = dtPickerStartDay.MinDate;
            }
            else
            {
                dtPickerEndDay.Value = dtPickerEndDay.MinDate;


                // Year, month and day are adjusted in that order, and each difference is taken
                // from the value the previous step produced. If AddMonths clamps day 31 to the
                // 30th of a shorter month, the AddDays step still subtracts from 30 and lands on
                // the target day. Every assignment passes through the picker's MinDate and MaxDate
                // range check.
                dtPickerStartDay.Value = dtPickerStartDay.Value.AddYears((currStatus.StartTime.Year) - dtPickerStartDay.Value.Year);
                dtPickerStartDay.Value = dtPickerStartDay.Value.AddMonths((currStatus.StartTime.Month) - dtPickerStartDay.Value.Month);
                dtPickerStartDay.Value = dtPickerStartDay.Value.AddDays((currStatus.StartTime.Day) - dtPickerStartDay.Value.Day);
            }



            // Only the time of day is moved to StartTime's hour, minute, second and millisecond.
            // The date part of this picker is never read back, because OK takes the date from
            // dtPickerStartDay.
            dtPickerStartSecond.Value = dtPickerStartSecond.Value.AddHours((currStatus.StartTime.Hour) - dtPickerStartSecond.Value.Hour);
            dtPickerStartSecond.Value = dtPickerStartSecond.Value.AddMinutes((currStatus.StartTime.Min) - dtPickerStartSecond.Value.Minute);
            dtPickerStartSecond.Value = dtPickerStartSecond.Value.AddSeconds((currStatus.StartTime.Sec) - dtPickerStartSecond.Value.Second);
            dtPickerStartSecond.Value = dtPickerStartSecond.Value.AddMilliseconds((currStatus.StartTime.MSec) - dtPickerStartSecond.Value.Millisecond);


            // The end day also depends on StartTime.Year. When that year is 0, the end picker
            // takes dtPickerStartDay.MaxDate, which equals its own MaxDate as set in
            // InitializeComponent.
            if (currStatus.StartTime.Year == 0)
            {
                dtPickerEndDay.Value = dtPickerStartDay.MaxDate;
            }
            else
            {
                dtPickerEndDay.Value = dtPickerEndDay.Value.AddYears((currStatus.EndTime.Year) - dtPickerEndDay.Value.Year);
                dtPickerEndDay.Value = dtPickerEndDay.Value.AddMonths((currStatus.EndTime.Month) - dtPickerEndDay.Value.Month);
                dtPickerEndDay.Value = dtPickerEndDay.Value.AddDays((currStatus.EndTime.Day) - dtPickerEndDay.Value.Day);
            }

            dtPickerEndSecond.Value = dtPickerEndSecond.Value.AddHours((currStatus.EndTime.Hour) - dtPickerEndSecond.Value.Hour);
            dtPickerEndSecond.Value = dtPickerEndSecond.Value.AddMinutes((currStatus.EndTime.Min) - dtPickerEndSecond.Value.Minute);
            dtPickerEndSecond.Value = dtPickerEndSecond.Value.AddSeconds((currStatus.EndTime.Sec) - dtPickerEndSecond.Value.Second);
            dtPickerEndSecond.Value = dtPickerEndSecond.Value.AddMilliseconds((currStatus.EndTime.MSec) - dtPickerEndSecond.Value.Millisecond);
            

            // These lines repeat the work of the SelectedIndexChanged handlers explicitly. If the
            // index does not change, no event fires, so the pickers' Enabled state is set here
            // directly.
            if (currStatus.FilterTimeStart == false)
            {
                cmbBxTypeStart.SelectedIndex = 1;
                dtPickerStartDay.Enabled = false;
                dtPickerStartSecond.Enabled = false;
            }
            else
            {
                cmbBxTypeStart.SelectedIndex = 0;
                dtPickerStartDay.Enabled = true;
                dtPickerStartSecond.Enabled = true;
            }

            if (currStatus.FilterTimeEnd == false)
            {
                cmbBxTypeEnd.SelectedIndex = 1;
                dtPickerEndDay.Enabled = false;
                dtPickerEndSecond.Enabled = false;
            }
            else
            {
                cmbBxTypeEnd.SelectedIndex = 0;
                dtPickerEndDay.Enabled = true;
                dtPickerEndSecond.Enabled = true;
            }


            // Roles below Administrator cannot change anything on the settings tab and do not see
            // the Administrator or SuperVisor boxes. An Administrator sees everything except the
            // SuperVisor boxes. Disabled boxes still hold their loaded values, which OK writes
            // back.
            if ((currStatus.UserType != eUserType.SuperVisor) && (currStatus.UserType != eUserType.Administrator))
            {
                chkBxOperator.Enabled = false;
                chkBxUser.Enabled = false;
                chkBxAdministrator.Visible = false;
                chkBxSuperVisor.Visible = false;
                chkBxFilterSuperVisor.Visible = false;
                chkBxFilterAdministrator.Visible = false;

                chkBxInformation.Enabled = false;
                chkBxWarning.Enabled = false;
                chkBxErrors.Enabled = false;

                rdBtbManualDelete.Enabled = false;
                rdBtnMaxEventOnPage.Enabled = false;
                txtCountEventOnPage.Enabled = false;
            }
            else
            {
                if (currStatus.UserType == eUserType.Administrator)
                {
                    chkBxSuperVisor.Visible = false;
                    chkBxFilterSuperVisor.Visible = false;
                }
            }
            
            // All the programmatic changes above have fired the change handlers, so clearing the
            // flag here leaves IsChange true only for edits the user makes afterwards.
            IsChange = false;


            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            DateTime DLLCreateTime = new System.DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
            // The third part of the version shown is always the literal 1, not version.Build.
            lbVersion.Text = version.Major.ToString() + "." + version.Minor.ToString() + ".1";
            lbProgram.Text = DLLCreateTime.ToString();

            
            // Every Russian text set in InitializeComponent is replaced by a cCaptions text, with
            // a few exceptions. grpBxUserType.Text is set twice in this block, and the later
            // CUSER_TYPES value is the one that stays.
            this.Text = cCaptions.GetCaption(CaptionsID.CSETTING_AUDIT_ACTIONS_USER);
            tabPageSetting.Text = cCaptions.GetCaption(CaptionsID.CSETTING);
            tabPageFilter.Text = cCaptions.GetCaption(CaptionsID.CFILTER);
            tabPageAbout.Text = cCaptions.GetCaption(CaptionsID.CCOMMON);
            grpBxCountEventOnPage.Text = cCaptions.GetCaption(CaptionsID.CCOUNT_ACTIONS_ON_PAGE);
            grpBxSaveEvents.Text = cCaptions.GetCaption(CaptionsID.CSAVE_ACTIONS_TYPES);
            grpBxUserType.Text = cCaptions.GetCaption(CaptionsID.CSAVE_ACTIONS_USERS);

            rdBtnMaxEventOnPage.Text = cCaptions.GetCaption(CaptionsID.CMAX_ACTIONS_ON_PAGE);
            rdBtbManualDelete.Text = cCaptions.GetCaption(CaptionsID.CUNLIMIT);

            chkBxFilterInformation.Text = cCaptions.GetCaption(CaptionsID.CINFORMATION);
            chkBxFilterWarning.Text = cCaptions.GetCaption(CaptionsID.CWARNINGS);
            chkBxFilterErrors.Text = cCaptions.GetCaption(CaptionsID.CERROR);

            chkBxOperator.Text = cCaptions.GetCaption(CaptionsID.COPERATOR);
            chkBxUser.Text = cCaptions.GetCaption(CaptionsID.CUSER);
            chkBxSuperVisor.Text = cCaptions.GetCaption(CaptionsID.CSUPERVISOR);

            grpBxEventType.Text = cCaptions.GetCaption(CaptionsID.CACTION_TYPE);
            grpBxUserType.Text = cCaptions.GetCaption(CaptionsID.CUSER_TYPES);

            chkFilterActionName.Text = cCaptions.GetCaption(CaptionsID.CACTION_NAME);
            chkBxFilterResultName.Text = cCaptions.GetCaption(CaptionsID.CRESULT_NAME);
            chkBxFilterUserName.Text = cCaptions.GetCaption(CaptionsID.CUSER_NAME);

            chkBxFilterUser.Text = cCaptions.GetCaption(CaptionsID.CUSER);
            chkBxFilterOperator.Text = cCaptions.GetCaption(CaptionsID.COPERATOR);
            chkBxFilterAdministrator.Text = cCaptions.GetCaption(CaptionsID.CADMINISTRATOR);
            chkBxFilterSuperVisor.Text = cCaptions.GetCaption(CaptionsID.CSUPERVISOR);

            lblStart.Text = cCaptions.GetCaption(CaptionsID.CWITH);
            lblEnd.Text = cCaptions.GetCaption(CaptionsID.CTO);

            lblAboutLibrary.Text = cCaptions.GetCaption(CaptionsID.CLIBRARY_DESC);
            lblAboutVerLabel.Text = cCaptions.GetCaption(CaptionsID.CVERSION); 
            lblAboutBuild.Text = cCaptions.GetCaption(CaptionsID.CBUILD);
            lblAboutOrgValue.Text = cCaptions.GetCaption(CaptionsID.CMANUFACTURER);
            lblAboutDeveloper.Text = cCaptions.GetCaption(CaptionsID.CDEVELOPER);

            btnOk.Text = cCaptions.GetCaption(CaptionsID.COK);
            btnCancel.Text = cCaptions.GetCaption(CaptionsID.CCANCEL);

            grpSaveUsersType.Text = cCaptions.GetCaption(CaptionsID.CSAVE_ACTIONS_USERS);
            chkBxAdministrator.Text = cCaptions.GetCaption(CaptionsID.CADMINISTRATOR);

            chkBxErrors.Text = cCaptions.GetCaption(CaptionsID.CERROR_S);
            chkBxInformation.Text = cCaptions.GetCaption(CaptionsID.CINFORMATIONS_S); 
            chkBxWarning.Text = cCaptions.GetCaption(CaptionsID.CWARNING_S);
        }

        /// <summary>
        /// Performs the same copy-back as btnOk_Click, except that it writes all four role filters
        /// whatever the user type, and its count conversion is not wrapped in try/catch.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (rdBtnMaxEventOnPage.Checked)
            {
                // An empty box makes Convert.ToInt32 throw a FormatException, which
                // rdBtnMaxEventOnPage_CheckedChanged sidesteps by filling in "0".
                currStatus.CountEventOnPage = Convert.ToInt32(txtCountEventOnPage.Text);
            }
            else
            {
                currStatus.CountEventOnPage = -1;
            }

            currStatus.FilterAdministrator = chkBxFilterAdministrator.Checked;
            currStatus.FilterError = chkBxFilterErrors.Checked;
            currStatus.FilterInformation = chkBxFilterInformation.Checked;
            currStatus.FilterOperator = chkBxFilterOperator.Checked;
            currStatus.FilterSuperVisor = chkBxFilterSuperVisor.Checked;
            currStatus.FilterUser = chkBxFilterUser.Checked;
            currStatus.FilterWarning = chkBxFilterWarning.Checked;
        
            if (currStatus.UserType == eUserType.Administrator)
            {
                currStatus.SaveAdministrator = chkBxAdministrator.Checked;
            }

            currStatus.SaveError = chkBxErrors.Checked;
            currStatus.SaveInformation = chkBxInformation.Checked;
            currStatus.SaveOperator = chkBxOperator.Checked;

            if (currStatus.UserType == eUserType.SuperVisor)
            {
                currStatus.SaveSuperVisor = chkBxSuperVisor.Checked;
            }

            currStatus.SaveUser = chkBxUser.Checked;
            currStatus.SaveWarning = chkBxWarning.Checked;


            currStatus.FilterOnAction = chkFilterActionName.Checked;
            currStatus.FilterOnResult = chkBxFilterResultName.Checked;
            currStatus.FilterOnUser = chkBxFilterUserName.Checked;

            currStatus.SearchInfAction = txtBxFilterActionName.Text;
            currStatus.SearchInfResult = txtBxFilterResultName.Text;
            currStatus.SearchInfUser = txtBxFilterUserName.Text;


            // Each bound is put together from two pickers: the year, month and day from the day
            // picker, and the hour through millisecond from the time picker. The values are stored
            // even when the matching combo leaves that time filter off.
            currStatus.StartTime.Year = Convert.ToUInt16(dtPickerStartDay.Value.Year);
            currStatus.StartTime.Month = Convert.ToUInt16(dtPickerStartDay.Value.Month);
            currStatus.StartTime.Day = Convert.ToUInt16(dtPickerStartDay.Value.Day);


            currStatus.StartTime.Hour = Convert.ToUInt16(dtPickerStartSecond.Value.Hour);
            currStatus.StartTime.Min = Convert.ToUInt16(dtPickerStartSecond.Value.Minute);
            currStatus.StartTime.Sec = Convert.ToUInt16(dtPickerStartSecond.Value.Second);
            currStatus.StartTime.MSec = Convert.ToUInt16(dtPickerStartSecond.Value.Millisecond);

            currStatus.EndTime.Year = Convert.ToUInt16(dtPickerEndDay.Value.Year);
            currStatus.EndTime.Month = Convert.ToUInt16(dtPickerEndDay.Value.Month);
            currStatus.EndTime.Day = Convert.ToUInt16(dtPickerEndDay.Value.Day);

            currStatus.EndTime.Hour = Convert.ToUInt16(dtPickerEndSecond.Value.Hour);
            currStatus.EndTime.Min = Convert.ToUInt16(dtPickerEndSecond.Value.Minute);
            currStatus.EndTime.Sec = Convert.ToUInt16(dtPickerEndSecond.Value.Second);
            currStatus.EndTime.MSec = Convert.ToUInt16(dtPickerEndSecond.Value.Millisecond);

            // A narrowing cast; tabSetting has three pages, so the index ranges from 0 to 2, and
            // Setting_Load restores only 1 or 2.
            currStatus.TabIndex =(byte)tabSetting.SelectedIndex;


            // Combo index 0, the moment item, turns the start-time filter on, and index 1 turns it
            // off. The end combo below follows the same mapping.
            if (cmbBxTypeStart.SelectedIndex == 0)
            {
                currStatus.FilterTimeStart = true;
            }
            else
            {
                currStatus.FilterTimeStart = false;
            }

            if (cmbBxTypeEnd.SelectedIndex == 0)
            {
                currStatus.FilterTimeEnd = true;
            }
            else
            {
                currStatus.FilterTimeEnd = false;
            }

            // The status is handed back before the form closes, so the caller receives the edited
            // settings while this dialog still exists.
            fSetStatus(currStatus);

            this.Close();
        }

        /// <summary>
        /// Keeps the pickers in step with the combo: index 0 enables both start pickers, and any
        /// other index disables them. This also fires when Setting_Load sets the index.
        /// </summary>
        private void cmbBxTypeStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            

            if (cmbBxTypeStart.SelectedIndex == 0)
            {
                dtPickerStartDay.Enabled = true;
                dtPickerStartSecond.Enabled = true;
            }
            else
            {
                dtPickerStartDay.Enabled = false;
                dtPickerStartSecond.Enabled = false;
            }

            IsChange = true;
        }

        /// <summary>
        /// Mirrors the start handler for the end pickers.
        /// </summary>
        private void cmbBxTypeEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBxTypeEnd.SelectedIndex == 0)
            {
                dtPickerEndDay.Enabled = true;
                dtPickerEndSecond.Enabled = true;
            }
            else
            {
                dtPickerEndDay.Enabled = false;
                dtPickerEndSecond.Enabled = false;
            }

            IsChange = true;
        }

        /// <summary>
        /// Closes without calling fSetStatus, so any edits in the controls are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the controls back into currStatus, the role-bound ones only for their roles,
        /// hands it to fSetStatus and closes. Cancel closes without calling fSetStatus.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rdBtnMaxEventOnPage.Checked)
            {
                // If the box text cannot be parsed, for example when it is empty, the exception is
                // swallowed and CountEventOnPage keeps the value loaded from fGetStatus.
                try
                {
                    currStatus.CountEventOnPage = Convert.ToInt32(txtCountEventOnPage.Text);
                }
                catch
                {
                   
                }
            }
            else
            {
                currStatus.CountEventOnPage = -1;
            }

            // A role filter is written only for the roles that Setting_Load loads it for, so a
            // lower role's OK keeps the stored value of a filter it was not shown.
            if ((currStatus.UserType == eUserType.Administrator) || (currStatus.UserType == eUserType.SuperVisor))
            {
                currStatus.FilterAdministrator = chkBxFilterAdministrator.Checked;
            }
            currStatus.FilterError = chkBxFilterErrors.Checked;
            currStatus.FilterInformation = chkBxFilterInformation.Checked;
            if ((currStatus.UserType == eUserType.Operator) || (currStatus.UserType == eUserType.Administrator) || (currStatus.UserType == eUserType.SuperVisor))
            {
                currStatus.FilterOperator = chkBxFilterOperator.Checked;
            }
            if ((currStatus.UserType == eUserType.SuperVisor))
            {
                currStatus.FilterSuperVisor = chkBxFilterSuperVisor.Checked;
            }
            currStatus.FilterUser = chkBxFilterUser.Checked;
            currStatus.FilterWarning = chkBxFilterWarning.Checked;


            // Only an Administrator's OK writes SaveAdministrator; for every other role the stored
            // value stays as it was.
            if ((currStatus.UserType == eUserType.Administrator))
            {
                currStatus.SaveAdministrator = chkBxAdministrator.Checked;
            }

            currStatus.SaveError = chkBxErrors.Checked;
            currStatus.SaveInformation = chkBxInformation.Checked;
            currStatus.SaveOperator = chkBxOperator.Checked;

            // Paired with Setting_Load, which shows the stored SuperVisor flag only to a
            // SuperVisor. Any other role leaves SaveSuperVisor unchanged.
            if ((currStatus.UserType == eUserType.SuperVisor))
            {
                currStatus.SaveSuperVisor = chkBxSuperVisor.Checked;
            }

            currStatus.SaveUser = chkBxUser.Checked;
            currStatus.SaveWarning = chkBxWarning.Checked;

            currStatus.FilterOnAction = chkFilterActionName.Checked;
            currStatus.FilterOnResult = chkBxFilterResultName.Checked;
            currStatus.FilterOnUser = chkBxFilterUserName.Checked;

            currStatus.SearchInfAction = txtBxFilterActionName.Text;
            currStatus.SearchInfResult = txtBxFilterResultName.Text;
            currStatus.SearchInfUser = txtBxFilterUserName.Text;


            // Same assembly as in btnApply_Click: the date comes from the day pickers and the time
            // of day from the time pickers. Disabled pickers are read as well.
            currStatus.StartTime.Year = Convert.ToUInt16(dtPickerStartDay.Value.Year);
            currStatus.StartTime.Month = Convert.ToUInt16(dtPickerStartDay.Value.Month);
            currStatus.StartTime.Day = Convert.ToUInt16(dtPickerStartDay.Value.Day);


            currStatus.StartTime.Hour = Convert.ToUInt16(dtPickerStartSecond.Value.Hour);
            currStatus.StartTime.Min = Convert.ToUInt16(dtPickerStartSecond.Value.Minute);
            currStatus.StartTime.Sec = Convert.ToUInt16(dtPickerStartSecond.Value.Second);
            currStatus.StartTime.MSec = Convert.ToUInt16(dtPickerStartSecond.Value.Millisecond);

            currStatus.EndTime.Year = Convert.ToUInt16(dtPickerEndDay.Value.Year);
            currStatus.EndTime.Month = Convert.ToUInt16(dtPickerEndDay.Value.Month);
            currStatus.EndTime.Day = Convert.ToUInt16(dtPickerEndDay.Value.Day);

            currStatus.EndTime.Hour = Convert.ToUInt16(dtPickerEndSecond.Value.Hour);
            currStatus.EndTime.Min = Convert.ToUInt16(dtPickerEndSecond.Value.Minute);
            currStatus.EndTime.Sec = Convert.ToUInt16(dtPickerEndSecond.Value.Second);
            currStatus.EndTime.MSec = Convert.ToUInt16(dtPickerEndSecond.Value.Millisecond);

            currStatus.TabIndex = (byte)tabSetting.SelectedIndex;

            
            // Converts the combos back to the two flags, which Setting_Load turns into
            // SelectedIndex 0 or 1 on the next opening.
            if (cmbBxTypeStart.SelectedIndex == 0)
            {
                currStatus.FilterTimeStart = true;
            }
            else
            {
                currStatus.FilterTimeStart = false;
            }

            if (cmbBxTypeEnd.SelectedIndex == 0)
            {
                currStatus.FilterTimeEnd = true;
            }
            else
            {
                currStatus.FilterTimeEnd = false;
            }
            
            
            
            fSetStatus(currStatus);

           this.Close();
        }

        
        /// <summary>
        /// Validates after each change. ReadOnly is cleared first because KeyPress may have set it.
        /// An overflowing value loses its last digit, so "2147483648" becomes "214748364", and the
        /// caret moves to the end. Non-numeric text that is not empty is rolled back with Undo,
        /// while empty text is allowed.
        /// </summary>
        private void txtCountEventOnPage_TextChanged(object sender, EventArgs e)
        {
            txtCountEventOnPage.ReadOnly = false;

            try
            {
                Convert.ToInt32(txtCountEventOnPage.Text);
            }
            catch (OverflowException)
            {
                // Removing one character is enough, because every keystroke is checked. A number
                // that fits plus one more digit can overflow only by that one digit.
                txtCountEventOnPage.Text = txtCountEventOnPage.Text.Remove(txtCountEventOnPage.Text.Length - 1);
                txtCountEventOnPage.Select(txtCountEventOnPage.Text.Length, 0);
            }
            catch (FormatException)
            {
                if (txtCountEventOnPage.Text.Length != 0)
                {
                    // Undo reverts the box's last edit, for example a pasted word, which brings
                    // back the previous numeric text.
                    txtCountEventOnPage.Undo();
                }
            }
        }
   
        private void rdBtbManualDelete_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkBxInformation_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxWarning_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxErrors_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxUser_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkBxOperator_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxAdministrator_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBxSuperVisor_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The filter-tab handlers below also fire from the assignments in Setting_Load, before the
        /// flag is cleared at its end.
        /// </summary>
        private void chkBxFilterInformation_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterWarning_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterErrors_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkFilterActionName_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterResultName_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterUserName_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterUser_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterOperator_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void chkBxFilterSuperVisor_CheckedChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void txtBxFilterActionName_TextChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void txtBxFilterResultName_TextChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void txtBxFilterUserName_TextChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void dtPickerStartDay_ValueChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void dtPickerEndDay_ValueChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void dtPickerStartSecond_ValueChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        private void dtPickerEndSecond_ValueChanged(object sender, EventArgs e)
        {
            IsChange = true;
        }

        /// <summary>
        /// Digits and backspace (character code 8) leave the box editable. Any other key sets
        /// ReadOnly, so the box ignores that character. KeyUp then clears ReadOnly for the next
        /// key.
        /// </summary>
        private void txtCountEventOnPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtCountEventOnPage.ReadOnly = true;

            if (e.KeyChar == '0' || e.KeyChar == '1' || e.KeyChar == '2' || e.KeyChar == '3' || e.KeyChar == '4' || e.KeyChar == '5' || e.KeyChar == '6' || e.KeyChar == '7' || e.KeyChar == '8' || e.KeyChar == '9' || e.KeyChar == 8)
            {
                txtCountEventOnPage.ReadOnly = false;
            }

        }

        /// <summary>
        /// Clears the ReadOnly set by KeyPress once the key is released, so a rejected key does not
        /// lock the box.
        /// </summary>
        private void txtCountEventOnPage_KeyUp(object sender, KeyEventArgs e)
        {

            txtCountEventOnPage.ReadOnly = false;

        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the three tab pages, the OK and Cancel buttons and the image list, and wires
        /// every event handler. Several values set here are overridden in Setting_Load: all the
        /// texts, the count box MaxLength, the image list's transparent colour and the icon image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.grpSaveUsersType = new System.Windows.Forms.GroupBox();
            this.chkBxSuperVisor = new System.Windows.Forms.CheckBox();
            this.chkBxAdministrator = new System.Windows.Forms.CheckBox();
            this.chkBxOperator = new System.Windows.Forms.CheckBox();
            this.chkBxUser = new System.Windows.Forms.CheckBox();
            this.grpBxSaveEvents = new System.Windows.Forms.GroupBox();
            this.chkBxErrors = new System.Windows.Forms.CheckBox();
            this.chkBxWarning = new System.Windows.Forms.CheckBox();
            this.chkBxInformation = new System.Windows.Forms.CheckBox();
            this.grpBxCountEventOnPage = new System.Windows.Forms.GroupBox();
            this.txtCountEventOnPage = new System.Windows.Forms.TextBox();
            this.rdBtbManualDelete = new System.Windows.Forms.RadioButton();
            this.rdBtnMaxEventOnPage = new System.Windows.Forms.RadioButton();
            this.tabPageFilter = new System.Windows.Forms.TabPage();
            this.dtPickerEndSecond = new System.Windows.Forms.DateTimePicker();
            this.dtPickerStartSecond = new System.Windows.Forms.DateTimePicker();
            this.dtPickerEndDay = new System.Windows.Forms.DateTimePicker();
            this.dtPickerStartDay = new System.Windows.Forms.DateTimePicker();
            this.cmbBxTypeEnd = new System.Windows.Forms.ComboBox();
            this.cmbBxTypeStart = new System.Windows.Forms.ComboBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtBxFilterUserName = new System.Windows.Forms.TextBox();
            this.txtBxFilterResultName = new System.Windows.Forms.TextBox();
            this.txtBxFilterActionName = new System.Windows.Forms.TextBox();
            this.grpBxUserType = new System.Windows.Forms.GroupBox();
            this.chkBxFilterSuperVisor = new System.Windows.Forms.CheckBox();
            this.chkBxFilterAdministrator = new System.Windows.Forms.CheckBox();
            this.chkBxFilterUser = new System.Windows.Forms.CheckBox();
            this.chkBxFilterOperator = new System.Windows.Forms.CheckBox();
            this.chkBxFilterUserName = new System.Windows.Forms.CheckBox();
            this.chkBxFilterResultName = new System.Windows.Forms.CheckBox();
            this.chkFilterActionName = new System.Windows.Forms.CheckBox();
            this.grpBxEventType = new System.Windows.Forms.GroupBox();
            this.chkBxFilterErrors = new System.Windows.Forms.CheckBox();
            this.chkBxFilterWarning = new System.Windows.Forms.CheckBox();
            this.chkBxFilterInformation = new System.Windows.Forms.CheckBox();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.lbVersion = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblAboutDeveloper = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainIco = new System.Windows.Forms.PictureBox();
            this.lblAboutOrgValue = new System.Windows.Forms.Label();
            this.lbProgram = new System.Windows.Forms.Label();
            this.lblAboutSubdivisionLabel = new System.Windows.Forms.Label();
            this.lblAboutBuild = new System.Windows.Forms.Label();
            this.lblAboutVerLabel = new System.Windows.Forms.Label();
            this.lblAboutLibrary = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tabSetting.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.grpSaveUsersType.SuspendLayout();
            this.grpBxSaveEvents.SuspendLayout();
            this.grpBxCountEventOnPage.SuspendLayout();
            this.tabPageFilter.SuspendLayout();
            this.grpBxUserType.SuspendLayout();
            this.grpBxEventType.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainIco)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabPageSetting);
            this.tabSetting.Controls.Add(this.tabPageFilter);
            this.tabSetting.Controls.Add(this.tabPageAbout);
            this.tabSetting.Location = new System.Drawing.Point(6, 5);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(369, 373);
            this.tabSetting.TabIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.grpSaveUsersType);
            this.tabPageSetting.Controls.Add(this.grpBxSaveEvents);
            this.tabPageSetting.Controls.Add(this.grpBxCountEventOnPage);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetting.Size = new System.Drawing.Size(361, 347);
            this.tabPageSetting.TabIndex = 0;
            this.tabPageSetting.Text = "Настройки";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // grpSaveUsersType
            // 
            this.grpSaveUsersType.Controls.Add(this.chkBxSuperVisor);
            this.grpSaveUsersType.Controls.Add(this.chkBxAdministrator);
            this.grpSaveUsersType.Controls.Add(this.chkBxOperator);
            this.grpSaveUsersType.Controls.Add(this.chkBxUser);
            this.grpSaveUsersType.Location = new System.Drawing.Point(6, 174);
            this.grpSaveUsersType.Name = "grpSaveUsersType";
            this.grpSaveUsersType.Size = new System.Drawing.Size(349, 114);
            this.grpSaveUsersType.TabIndex = 2;
            this.grpSaveUsersType.TabStop = false;
            this.grpSaveUsersType.Text = "Сохранять события пользователей:";
            // 
            // chkBxSuperVisor
            // 
            this.chkBxSuperVisor.AutoSize = true;
            this.chkBxSuperVisor.Location = new System.Drawing.Point(6, 88);
            this.chkBxSuperVisor.Name = "chkBxSuperVisor";
            this.chkBxSuperVisor.Size = new System.Drawing.Size(86, 17);
            this.chkBxSuperVisor.TabIndex = 6;
            this.chkBxSuperVisor.Text = "Супервизор";
            this.chkBxSuperVisor.UseVisualStyleBackColor = true;
            this.chkBxSuperVisor.CheckedChanged += new System.EventHandler(this.chkBxSuperVisor_CheckedChanged);
            // 
            // chkBxAdministrator
            // 
            this.chkBxAdministrator.AutoSize = true;
            this.chkBxAdministrator.Location = new System.Drawing.Point(6, 65);
            this.chkBxAdministrator.Name = "chkBxAdministrator";
            this.chkBxAdministrator.Size = new System.Drawing.Size(105, 17);
            this.chkBxAdministrator.TabIndex = 5;
            this.chkBxAdministrator.Text = "Администратор";
            this.chkBxAdministrator.UseVisualStyleBackColor = true;
            this.chkBxAdministrator.CheckedChanged += new System.EventHandler(this.chkBxAdministrator_CheckedChanged);
            // 
            // chkBxOperator
            // 
            this.chkBxOperator.AutoSize = true;
            this.chkBxOperator.Location = new System.Drawing.Point(6, 42);
            this.chkBxOperator.Name = "chkBxOperator";
            this.chkBxOperator.Size = new System.Drawing.Size(76, 17);
            this.chkBxOperator.TabIndex = 4;
            this.chkBxOperator.Text = "Оператор";
            this.chkBxOperator.UseVisualStyleBackColor = true;
            this.chkBxOperator.CheckedChanged += new System.EventHandler(this.chkBxOperator_CheckedChanged);
            // 
            // chkBxUser
            // 
            this.chkBxUser.AutoSize = true;
            this.chkBxUser.Location = new System.Drawing.Point(6, 19);
            this.chkBxUser.Name = "chkBxUser";
            this.chkBxUser.Size = new System.Drawing.Size(98, 17);
            this.chkBxUser.TabIndex = 3;
            this.chkBxUser.Text = "Пользователь";
            this.chkBxUser.UseVisualStyleBackColor = true;
            this.chkBxUser.CheckedChanged += new System.EventHandler(this.chkBxUser_CheckedChanged);
            // 
            // grpBxSaveEvents
            // 
            this.grpBxSaveEvents.Controls.Add(this.chkBxErrors);
            this.grpBxSaveEvents.Controls.Add(this.chkBxWarning);
            this.grpBxSaveEvents.Controls.Add(this.chkBxInformation);
            this.grpBxSaveEvents.Location = new System.Drawing.Point(6, 80);
            this.grpBxSaveEvents.Name = "grpBxSaveEvents";
            this.grpBxSaveEvents.Size = new System.Drawing.Size(349, 88);
            this.grpBxSaveEvents.TabIndex = 1;
            this.grpBxSaveEvents.TabStop = false;
            this.grpBxSaveEvents.Text = "Сохранять типы событий:";
            // 
            // chkBxErrors
            // 
            this.chkBxErrors.AutoSize = true;
            this.chkBxErrors.Location = new System.Drawing.Point(6, 64);
            this.chkBxErrors.Name = "chkBxErrors";
            this.chkBxErrors.Size = new System.Drawing.Size(66, 17);
            this.chkBxErrors.TabIndex = 2;
            this.chkBxErrors.Text = "Ошибки";
            this.chkBxErrors.UseVisualStyleBackColor = true;
            this.chkBxErrors.CheckedChanged += new System.EventHandler(this.chkBxErrors_CheckedChanged);
            // 
            // chkBxWarning
            // 
            this.chkBxWarning.AutoSize = true;
            this.chkBxWarning.Location = new System.Drawing.Point(6, 41);
            this.chkBxWarning.Name = "chkBxWarning";
            this.chkBxWarning.Size = new System.Drawing.Size(115, 17);
            this.chkBxWarning.TabIndex = 1;
            this.chkBxWarning.Text = "Предупреждения";
            this.chkBxWarning.UseVisualStyleBackColor = true;
            this.chkBxWarning.CheckedChanged += new System.EventHandler(this.chkBxWarning_CheckedChanged);
            // 
            // chkBxInformation
            // 
            this.chkBxInformation.AutoSize = true;
            this.chkBxInformation.Location = new System.Drawing.Point(6, 19);
            this.chkBxInformation.Name = "chkBxInformation";
            this.chkBxInformation.Size = new System.Drawing.Size(94, 17);
            this.chkBxInformation.TabIndex = 0;
            this.chkBxInformation.Text = "Уведомления";
            this.chkBxInformation.UseVisualStyleBackColor = true;
            this.chkBxInformation.CheckedChanged += new System.EventHandler(this.chkBxInformation_CheckedChanged);
            // 
            // grpBxCountEventOnPage
            // 
            this.grpBxCountEventOnPage.Controls.Add(this.txtCountEventOnPage);
            this.grpBxCountEventOnPage.Controls.Add(this.rdBtbManualDelete);
            this.grpBxCountEventOnPage.Controls.Add(this.rdBtnMaxEventOnPage);
            this.grpBxCountEventOnPage.Location = new System.Drawing.Point(6, 6);
            this.grpBxCountEventOnPage.Name = "grpBxCountEventOnPage";
            this.grpBxCountEventOnPage.Size = new System.Drawing.Size(349, 68);
            this.grpBxCountEventOnPage.TabIndex = 0;
            this.grpBxCountEventOnPage.TabStop = false;
            this.grpBxCountEventOnPage.Text = "Количество событий на странице:";
            // 
            // txtCountEventOnPage
            // 
            this.txtCountEventOnPage.Location = new System.Drawing.Point(268, 16);
            this.txtCountEventOnPage.MaxLength = 5;
            this.txtCountEventOnPage.Name = "txtCountEventOnPage";
            this.txtCountEventOnPage.Size = new System.Drawing.Size(70, 21);
            this.txtCountEventOnPage.TabIndex = 2;
            this.txtCountEventOnPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCountEventOnPage_KeyUp);
            this.txtCountEventOnPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCountEventOnPage_KeyPress);
            this.txtCountEventOnPage.TextChanged += new System.EventHandler(this.txtCountEventOnPage_TextChanged);
            // 
            // rdBtbManualDelete
            // 
            this.rdBtbManualDelete.AutoSize = true;
            this.rdBtbManualDelete.Location = new System.Drawing.Point(6, 42);
            this.rdBtbManualDelete.Name = "rdBtbManualDelete";
            this.rdBtbManualDelete.Size = new System.Drawing.Size(200, 17);
            this.rdBtbManualDelete.TabIndex = 1;
            this.rdBtbManualDelete.TabStop = true;
            this.rdBtbManualDelete.Text = "Не ограничено (очистка вручную)";
            this.rdBtbManualDelete.UseVisualStyleBackColor = true;
            this.rdBtbManualDelete.CheckedChanged += new System.EventHandler(this.rdBtbManualDelete_CheckedChanged);
            // 
            // rdBtnMaxEventOnPage
            // 
            this.rdBtnMaxEventOnPage.AutoSize = true;
            this.rdBtnMaxEventOnPage.Location = new System.Drawing.Point(6, 19);
            this.rdBtnMaxEventOnPage.Name = "rdBtnMaxEventOnPage";
            this.rdBtnMaxEventOnPage.Size = new System.Drawing.Size(255, 17);
            this.rdBtnMaxEventOnPage.TabIndex = 0;
            this.rdBtnMaxEventOnPage.TabStop = true;
            this.rdBtnMaxEventOnPage.Text = "Максимально на странице (затирать старые)";
            this.rdBtnMaxEventOnPage.UseVisualStyleBackColor = true;
            this.rdBtnMaxEventOnPage.CheckedChanged += new System.EventHandler(this.rdBtnMaxEventOnPage_CheckedChanged);
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.dtPickerEndSecond);
            this.tabPageFilter.Controls.Add(this.dtPickerStartSecond);
            this.tabPageFilter.Controls.Add(this.dtPickerEndDay);
            this.tabPageFilter.Controls.Add(this.dtPickerStartDay);
            this.tabPageFilter.Controls.Add(this.cmbBxTypeEnd);
            this.tabPageFilter.Controls.Add(this.cmbBxTypeStart);
            this.tabPageFilter.Controls.Add(this.lblEnd);
            this.tabPageFilter.Controls.Add(this.lblStart);
            this.tabPageFilter.Controls.Add(this.txtBxFilterUserName);
            this.tabPageFilter.Controls.Add(this.txtBxFilterResultName);
            this.tabPageFilter.Controls.Add(this.txtBxFilterActionName);
            this.tabPageFilter.Controls.Add(this.grpBxUserType);
            this.tabPageFilter.Controls.Add(this.chkBxFilterUserName);
            this.tabPageFilter.Controls.Add(this.chkBxFilterResultName);
            this.tabPageFilter.Controls.Add(this.chkFilterActionName);
            this.tabPageFilter.Controls.Add(this.grpBxEventType);
            this.tabPageFilter.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilter.Name = "tabPageFilter";
            this.tabPageFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilter.Size = new System.Drawing.Size(361, 347);
            this.tabPageFilter.TabIndex = 1;
            this.tabPageFilter.Text = "Фильтр";
            this.tabPageFilter.UseVisualStyleBackColor = true;
            // 
            // dtPickerEndSecond
            // 
            this.dtPickerEndSecond.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPickerEndSecond.Location = new System.Drawing.Point(247, 263);
            this.dtPickerEndSecond.Name = "dtPickerEndSecond";
            this.dtPickerEndSecond.ShowUpDown = true;
            this.dtPickerEndSecond.Size = new System.Drawing.Size(101, 21);
            this.dtPickerEndSecond.TabIndex = 15;
            this.dtPickerEndSecond.ValueChanged += new System.EventHandler(this.dtPickerEndSecond_ValueChanged);
            // 
            // dtPickerStartSecond
            // 
            this.dtPickerStartSecond.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPickerStartSecond.Location = new System.Drawing.Point(247, 231);
            this.dtPickerStartSecond.Name = "dtPickerStartSecond";
            this.dtPickerStartSecond.ShowUpDown = true;
            this.dtPickerStartSecond.Size = new System.Drawing.Size(101, 21);
            this.dtPickerStartSecond.TabIndex = 14;
            this.dtPickerStartSecond.ValueChanged += new System.EventHandler(this.dtPickerStartSecond_ValueChanged);
            // 
            // dtPickerEndDay
            // 
            this.dtPickerEndDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickerEndDay.Location = new System.Drawing.Point(140, 263);
            this.dtPickerEndDay.MaxDate = new System.DateTime(2900, 12, 31, 0, 0, 0, 0);
            this.dtPickerEndDay.MinDate = new System.DateTime(2002, 1, 1, 0, 0, 0, 0);
            this.dtPickerEndDay.Name = "dtPickerEndDay";
            this.dtPickerEndDay.Size = new System.Drawing.Size(101, 21);
            this.dtPickerEndDay.TabIndex = 13;
            this.dtPickerEndDay.ValueChanged += new System.EventHandler(this.dtPickerEndDay_ValueChanged);
            // 
            // dtPickerStartDay
            // 
            this.dtPickerStartDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickerStartDay.Location = new System.Drawing.Point(140, 231);
            this.dtPickerStartDay.MaxDate = new System.DateTime(2900, 12, 31, 0, 0, 0, 0);
            this.dtPickerStartDay.MinDate = new System.DateTime(2002, 1, 1, 0, 0, 0, 0);
            this.dtPickerStartDay.Name = "dtPickerStartDay";
            this.dtPickerStartDay.Size = new System.Drawing.Size(101, 21);
            this.dtPickerStartDay.TabIndex = 12;
            this.dtPickerStartDay.ValueChanged += new System.EventHandler(this.dtPickerStartDay_ValueChanged);
            // 
            // cmbBxTypeEnd
            // 
            this.cmbBxTypeEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxTypeEnd.FormattingEnabled = true;
            this.cmbBxTypeEnd.Location = new System.Drawing.Point(34, 263);
            this.cmbBxTypeEnd.Name = "cmbBxTypeEnd";
            this.cmbBxTypeEnd.Size = new System.Drawing.Size(99, 21);
            this.cmbBxTypeEnd.TabIndex = 11;
            this.cmbBxTypeEnd.SelectedIndexChanged += new System.EventHandler(this.cmbBxTypeEnd_SelectedIndexChanged);
            // 
            // cmbBxTypeStart
            // 
            this.cmbBxTypeStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxTypeStart.FormattingEnabled = true;
            this.cmbBxTypeStart.Location = new System.Drawing.Point(35, 231);
            this.cmbBxTypeStart.Name = "cmbBxTypeStart";
            this.cmbBxTypeStart.Size = new System.Drawing.Size(99, 21);
            this.cmbBxTypeStart.TabIndex = 10;
            this.cmbBxTypeStart.SelectedIndexChanged += new System.EventHandler(this.cmbBxTypeStart_SelectedIndexChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(3, 266);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(25, 13);
            this.lblEnd.TabIndex = 9;
            this.lblEnd.Text = "До:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(3, 236);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(18, 13);
            this.lblStart.TabIndex = 8;
            this.lblStart.Text = "C:";
            // 
            // txtBxFilterUserName
            // 
            this.txtBxFilterUserName.Location = new System.Drawing.Point(173, 189);
            this.txtBxFilterUserName.Name = "txtBxFilterUserName";
            this.txtBxFilterUserName.Size = new System.Drawing.Size(182, 21);
            this.txtBxFilterUserName.TabIndex = 7;
            this.txtBxFilterUserName.TextChanged += new System.EventHandler(this.txtBxFilterUserName_TextChanged);
            // 
            // txtBxFilterResultName
            // 
            this.txtBxFilterResultName.Location = new System.Drawing.Point(173, 163);
            this.txtBxFilterResultName.Name = "txtBxFilterResultName";
            this.txtBxFilterResultName.Size = new System.Drawing.Size(182, 21);
            this.txtBxFilterResultName.TabIndex = 6;
            this.txtBxFilterResultName.TextChanged += new System.EventHandler(this.txtBxFilterResultName_TextChanged);
            // 
            // txtBxFilterActionName
            // 
            this.txtBxFilterActionName.Location = new System.Drawing.Point(173, 137);
            this.txtBxFilterActionName.Name = "txtBxFilterActionName";
            this.txtBxFilterActionName.Size = new System.Drawing.Size(182, 21);
            this.txtBxFilterActionName.TabIndex = 5;
            this.txtBxFilterActionName.TextChanged += new System.EventHandler(this.txtBxFilterActionName_TextChanged);
            // 
            // grpBxUserType
            // 
            this.grpBxUserType.Controls.Add(this.chkBxFilterSuperVisor);
            this.grpBxUserType.Controls.Add(this.chkBxFilterAdministrator);
            this.grpBxUserType.Controls.Add(this.chkBxFilterUser);
            this.grpBxUserType.Controls.Add(this.chkBxFilterOperator);
            this.grpBxUserType.Location = new System.Drawing.Point(187, 6);
            this.grpBxUserType.Name = "grpBxUserType";
            this.grpBxUserType.Size = new System.Drawing.Size(168, 114);
            this.grpBxUserType.TabIndex = 4;
            this.grpBxUserType.TabStop = false;
            this.grpBxUserType.Text = "Типы пользователей:";
            // 
            // chkBxFilterSuperVisor
            // 
            this.chkBxFilterSuperVisor.AutoSize = true;
            this.chkBxFilterSuperVisor.Location = new System.Drawing.Point(6, 88);
            this.chkBxFilterSuperVisor.Name = "chkBxFilterSuperVisor";
            this.chkBxFilterSuperVisor.Size = new System.Drawing.Size(86, 17);
            this.chkBxFilterSuperVisor.TabIndex = 3;
            this.chkBxFilterSuperVisor.Text = "Супервизор";
            this.chkBxFilterSuperVisor.UseVisualStyleBackColor = true;
            this.chkBxFilterSuperVisor.CheckedChanged += new System.EventHandler(this.chkBxFilterSuperVisor_CheckedChanged);
            // 
            // chkBxFilterAdministrator
            // 
            this.chkBxFilterAdministrator.AutoSize = true;
            this.chkBxFilterAdministrator.Location = new System.Drawing.Point(6, 65);
            this.chkBxFilterAdministrator.Name = "chkBxFilterAdministrator";
            this.chkBxFilterAdministrator.Size = new System.Drawing.Size(105, 17);
            this.chkBxFilterAdministrator.TabIndex = 2;
            this.chkBxFilterAdministrator.Text = "Администратор";
            this.chkBxFilterAdministrator.UseVisualStyleBackColor = true;
            this.chkBxFilterAdministrator.CheckedChanged += new System.EventHandler(this.chkBxFilterAdministrator_CheckedChanged);
            // 
            // chkBxFilterUser
            // 
            this.chkBxFilterUser.AutoSize = true;
            this.chkBxFilterUser.Location = new System.Drawing.Point(6, 19);
            this.chkBxFilterUser.Name = "chkBxFilterUser";
            this.chkBxFilterUser.Size = new System.Drawing.Size(98, 17);
            this.chkBxFilterUser.TabIndex = 1;
            this.chkBxFilterUser.Text = "Пользователь";
            this.chkBxFilterUser.UseVisualStyleBackColor = true;
            this.chkBxFilterUser.CheckedChanged += new System.EventHandler(this.chkBxFilterUser_CheckedChanged);
            // 
            // chkBxFilterOperator
            // 
            this.chkBxFilterOperator.AutoSize = true;
            this.chkBxFilterOperator.Location = new System.Drawing.Point(6, 42);
            this.chkBxFilterOperator.Name = "chkBxFilterOperator";
            this.chkBxFilterOperator.Size = new System.Drawing.Size(76, 17);
            this.chkBxFilterOperator.TabIndex = 0;
            this.chkBxFilterOperator.Text = "Оператор";
            this.chkBxFilterOperator.UseVisualStyleBackColor = true;
            this.chkBxFilterOperator.CheckedChanged += new System.EventHandler(this.chkBxFilterOperator_CheckedChanged);
            // 
            // chkBxFilterUserName
            // 
            this.chkBxFilterUserName.AutoSize = true;
            this.chkBxFilterUserName.Location = new System.Drawing.Point(12, 191);
            this.chkBxFilterUserName.Name = "chkBxFilterUserName";
            this.chkBxFilterUserName.Size = new System.Drawing.Size(123, 17);
            this.chkBxFilterUserName.TabIndex = 3;
            this.chkBxFilterUserName.Text = "Имя пользователя:";
            this.chkBxFilterUserName.UseVisualStyleBackColor = true;
            this.chkBxFilterUserName.CheckedChanged += new System.EventHandler(this.chkBxFilterUserName_CheckedChanged);
            // 
            // chkBxFilterResultName
            // 
            this.chkBxFilterResultName.AutoSize = true;
            this.chkBxFilterResultName.Location = new System.Drawing.Point(12, 165);
            this.chkBxFilterResultName.Name = "chkBxFilterResultName";
            this.chkBxFilterResultName.Size = new System.Drawing.Size(140, 17);
            this.chkBxFilterResultName.TabIndex = 2;
            this.chkBxFilterResultName.Text = "Название результата:";
            this.chkBxFilterResultName.UseVisualStyleBackColor = true;
            this.chkBxFilterResultName.CheckedChanged += new System.EventHandler(this.chkBxFilterResultName_CheckedChanged);
            // 
            // chkFilterActionName
            // 
            this.chkFilterActionName.AutoSize = true;
            this.chkFilterActionName.Location = new System.Drawing.Point(12, 139);
            this.chkFilterActionName.Name = "chkFilterActionName";
            this.chkFilterActionName.Size = new System.Drawing.Size(129, 17);
            this.chkFilterActionName.TabIndex = 1;
            this.chkFilterActionName.Text = "Название действия:";
            this.chkFilterActionName.UseVisualStyleBackColor = true;
            this.chkFilterActionName.CheckedChanged += new System.EventHandler(this.chkFilterActionName_CheckedChanged);
            // 
            // grpBxEventType
            // 
            this.grpBxEventType.Controls.Add(this.chkBxFilterErrors);
            this.grpBxEventType.Controls.Add(this.chkBxFilterWarning);
            this.grpBxEventType.Controls.Add(this.chkBxFilterInformation);
            this.grpBxEventType.Location = new System.Drawing.Point(6, 6);
            this.grpBxEventType.Name = "grpBxEventType";
            this.grpBxEventType.Size = new System.Drawing.Size(168, 114);
            this.grpBxEventType.TabIndex = 0;
            this.grpBxEventType.TabStop = false;
            this.grpBxEventType.Text = "Типы событий:";
            // 
            // chkBxFilterErrors
            // 
            this.chkBxFilterErrors.AutoSize = true;
            this.chkBxFilterErrors.Location = new System.Drawing.Point(6, 65);
            this.chkBxFilterErrors.Name = "chkBxFilterErrors";
            this.chkBxFilterErrors.Size = new System.Drawing.Size(66, 17);
            this.chkBxFilterErrors.TabIndex = 2;
            this.chkBxFilterErrors.Text = "Ошибки";
            this.chkBxFilterErrors.UseVisualStyleBackColor = true;
            this.chkBxFilterErrors.CheckedChanged += new System.EventHandler(this.chkBxFilterErrors_CheckedChanged);
            // 
            // chkBxFilterWarning
            // 
            this.chkBxFilterWarning.AutoSize = true;
            this.chkBxFilterWarning.Location = new System.Drawing.Point(6, 42);
            this.chkBxFilterWarning.Name = "chkBxFilterWarning";
            this.chkBxFilterWarning.Size = new System.Drawing.Size(115, 17);
            this.chkBxFilterWarning.TabIndex = 1;
            this.chkBxFilterWarning.Text = "Предупреждения";
            this.chkBxFilterWarning.UseVisualStyleBackColor = true;
            this.chkBxFilterWarning.CheckedChanged += new System.EventHandler(this.chkBxFilterWarning_CheckedChanged);
            // 
            // chkBxFilterInformation
            // 
            this.chkBxFilterInformation.AutoSize = true;
            this.chkBxFilterInformation.Location = new System.Drawing.Point(6, 19);
            this.chkBxFilterInformation.Name = "chkBxFilterInformation";
            this.chkBxFilterInformation.Size = new System.Drawing.Size(94, 17);
            this.chkBxFilterInformation.TabIndex = 0;
            this.chkBxFilterInformation.Text = "Уведомления";
            this.chkBxFilterInformation.UseVisualStyleBackColor = true;
            this.chkBxFilterInformation.CheckedChanged += new System.EventHandler(this.chkBxFilterInformation_CheckedChanged);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.lbVersion);
            this.tabPageAbout.Controls.Add(this.panel3);
            this.tabPageAbout.Controls.Add(this.lblAboutDeveloper);
            this.tabPageAbout.Controls.Add(this.panel2);
            this.tabPageAbout.Controls.Add(this.panel1);
            this.tabPageAbout.Controls.Add(this.MainIco);
            this.tabPageAbout.Controls.Add(this.lblAboutOrgValue);
            this.tabPageAbout.Controls.Add(this.lbProgram);
            this.tabPageAbout.Controls.Add(this.lblAboutSubdivisionLabel);
            this.tabPageAbout.Controls.Add(this.lblAboutBuild);
            this.tabPageAbout.Controls.Add(this.lblAboutVerLabel);
            this.tabPageAbout.Controls.Add(this.lblAboutLibrary);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(361, 347);
            this.tabPageAbout.TabIndex = 2;
            this.tabPageAbout.Text = "Общие";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            this.tabPageAbout.Click += new System.EventHandler(this.tabPageAbout_Click);
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbVersion.Location = new System.Drawing.Point(57, 59);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(19, 13);
            this.lbVersion.TabIndex = 12;
            this.lbVersion.Text = "---";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 145);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(349, 1);
            this.panel3.TabIndex = 11;
            // 
            // lblAboutDeveloper
            // 
            this.lblAboutDeveloper.AutoSize = true;
            this.lblAboutDeveloper.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAboutDeveloper.Location = new System.Drawing.Point(7, 124);
            this.lblAboutDeveloper.Name = "lblAboutDeveloper";
            this.lblAboutDeveloper.Size = new System.Drawing.Size(168, 13);
            this.lblAboutDeveloper.TabIndex = 11;
            this.lblAboutDeveloper.Text = "ООО \"Пример Софт\" (Отдел разработки)";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(6, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(349, 1);
            this.panel2.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(6, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(349, 1);
            this.panel1.TabIndex = 9;
            // 
            // MainIco
            // 
            this.MainIco.BackColor = System.Drawing.Color.Transparent;
            this.MainIco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainIco.Image = global::AdminTools.Properties.Resources.Journal;
            this.MainIco.Location = new System.Drawing.Point(8, 19);
            this.MainIco.Name = "MainIco";
            this.MainIco.Size = new System.Drawing.Size(26, 26);
            this.MainIco.TabIndex = 8;
            this.MainIco.TabStop = false;
            // 
            // lblAboutOrgValue
            // 
            this.lblAboutOrgValue.AutoSize = true;
            this.lblAboutOrgValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAboutOrgValue.Location = new System.Drawing.Point(24, 107);
            this.lblAboutOrgValue.Name = "lblAboutOrgValue";
            this.lblAboutOrgValue.Size = new System.Drawing.Size(147, 13);
            this.lblAboutOrgValue.TabIndex = 6;
            this.lblAboutOrgValue.Text = "ОАО \"Пример Холдинг\"";
            // 
            // lbProgram
            // 
            this.lbProgram.AutoSize = true;
            this.lbProgram.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProgram.Location = new System.Drawing.Point(57, 76);
            this.lbProgram.Name = "lbProgram";
            this.lbProgram.Size = new System.Drawing.Size(19, 13);
            this.lbProgram.TabIndex = 5;
            this.lbProgram.Text = "---";
            // 
            // lblAboutSubdivisionLabel
            // 
            this.lblAboutSubdivisionLabel.AutoSize = true;
            this.lblAboutSubdivisionLabel.Font = new System.Drawing.Font("Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblAboutSubdivisionLabel.Location = new System.Drawing.Point(7, 105);
            this.lblAboutSubdivisionLabel.Name = "lblAboutSubdivisionLabel";
            this.lblAboutSubdivisionLabel.Size = new System.Drawing.Size(18, 16);
            this.lblAboutSubdivisionLabel.TabIndex = 4;
            this.lblAboutSubdivisionLabel.Text = "У";
            // 
            // lblAboutBuild
            // 
            this.lblAboutBuild.AutoSize = true;
            this.lblAboutBuild.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAboutBuild.Location = new System.Drawing.Point(6, 76);
            this.lblAboutBuild.Name = "lblAboutBuild";
            this.lblAboutBuild.Size = new System.Drawing.Size(48, 13);
            this.lblAboutBuild.TabIndex = 3;
            this.lblAboutBuild.Text = "Сборка:";
            // 
            // lblAboutVerLabel
            // 
            this.lblAboutVerLabel.AutoSize = true;
            this.lblAboutVerLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAboutVerLabel.Location = new System.Drawing.Point(6, 59);
            this.lblAboutVerLabel.Name = "lblAboutVerLabel";
            this.lblAboutVerLabel.Size = new System.Drawing.Size(49, 13);
            this.lblAboutVerLabel.TabIndex = 2;
            this.lblAboutVerLabel.Text = "Версия: ";
            // 
            // lblAboutLibrary
            // 
            this.lblAboutLibrary.AutoSize = true;
            this.lblAboutLibrary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAboutLibrary.Location = new System.Drawing.Point(40, 27);
            this.lblAboutLibrary.Name = "lblAboutLibrary";
            this.lblAboutLibrary.Size = new System.Drawing.Size(232, 13);
            this.lblAboutLibrary.TabIndex = 0;
            this.lblAboutLibrary.Text = "Библиотека аудита действий пользователя";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(206, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(295, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Journal.bmp");
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 416);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки аудита действий пользователя";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.tabSetting.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.grpSaveUsersType.ResumeLayout(false);
            this.grpSaveUsersType.PerformLayout();
            this.grpBxSaveEvents.ResumeLayout(false);
            this.grpBxSaveEvents.PerformLayout();
            this.grpBxCountEventOnPage.ResumeLayout(false);
            this.grpBxCountEventOnPage.PerformLayout();
            this.tabPageFilter.ResumeLayout(false);
            this.tabPageFilter.PerformLayout();
            this.grpBxUserType.ResumeLayout(false);
            this.grpBxUserType.PerformLayout();
            this.grpBxEventType.ResumeLayout(false);
            this.grpBxEventType.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainIco)).EndInit();
            this.ResumeLayout(false);

        }

      
    }
}
