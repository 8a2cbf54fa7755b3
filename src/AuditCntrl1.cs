/*
 * A Windows Forms control that lists the audit events of one page in a details ListView. The rows
 * are filled by a loader delegate from the host. The constructor stores the host's delegates and
 * reads the status once. The Load event builds the columns and applies the saved sort column.
 * LoadTable records which page to show, unless it is reloading, then rebuilds captions and columns
 * and asks fLoadEvent to fill the list. The sort menu items, header clicks and the nested comparer
 * keep currStatus.Column in step with the list order. Clearing a page empties it through fClear,
 * saves a warning record through fSaveEvent, and reloads the stored page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AdminTools
{
    public class AuditCntrl1 : UserControl
    {
        /// <summary>
        /// Orders rows by the column index given at construction, and that index also picks the
        /// rule; the parameterless constructor uses column 0.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Index into SubItems; a value past an item's SubItems count makes the indexer throw
            /// during Sort.
            /// </summary>
            private int col;

            public ListViewItemComparer()
            {
                col = 0;
            }

            public ListViewItemComparer(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                // Column 0 ranks by icon: ImageIndex 0 gets 2, 1 gets 1 and 2 gets 0, so rows with
                // index 2 sort first and index 0 last. Any other index, including -1 for no image,
                // keeps rank 0 and ties with index 2. Example: x has index 0 (rank 2) and y has
                // index 1 (rank 1), so the result is 1 and x goes after y.
                if (col == 0)
                {
                    int rankX = 0;
                    int rankY = 0;
                    switch (((ListViewItem)x).ImageIndex)
                    {
                        case 0:
                            rankX = 2;
                            break;
                        case 1:
                            rankX = 1;
                            break;
                        case 2:
                            rankX = 0;
                            break;
                    }

                    switch (((ListViewItem)y).ImageIndex)
                    {
                        case 0:
                            rankY = 2;
                            break;
                        case 1:
                            rankY = 1;
                            break;
                        case 2:
                            rankY = 0;
                            break;
                    }

                    if (rankX > rankY)
                        return 1;
                    if (rankX < rankY)
                        return -1;
                    if (rankX == rankY)
                        return 0;
                }

                if (col == 1)
                {
                    // Convert.ToDateTime parses with the current culture, and text it cannot parse
                    // throws out of Sort.
                    DateTime timeX = Convert.ToDateTime(((ListViewItem)x).SubItems[col].Text);
                    DateTime timeY = Convert.ToDateTime(((ListViewItem)y).SubItems[col].Text);
                    // The arguments are swapped, so later times sort first. Example: x at 10:00
                    // and y at 09:00 gives DateTime.Compare(09:00, 10:00) = -1, putting x ahead.
                    return DateTime.Compare(timeY, timeX);
                }

                // Column 4 ranks roles by matching the text against the current localized
                // captions: user 0, operator 1, administrator 2, supervisor 3. Text that matches
                // none keeps rank 0 and sorts with users, so rows filled under a different caption
                // language all tie.
                if (col == 4)
                {
                    int rankX = 0;
                    int rankY = 0;
                    if (((ListViewItem)x).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CUSER))
                    {
                        rankX = 0;
                    }

                    if (((ListViewItem)x).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.COPERATOR))
                    {
                        rankX = 1;
                    }

                    if (((ListViewItem)x).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CADMINISTRATOR))
                    {
                        rankX = 2;
                    }

                    if (((ListViewItem)x).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CSUPERVISOR))
                    {
                        rankX = 3;
                    }

                    if (((ListViewItem)y).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CUSER))
                    {
                        rankY = 0;
                    }

                    if (((ListViewItem)y).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.COPERATOR))
                    {
                        rankY = 1;
                    }

                    if (((ListViewItem)y).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CADMINISTRATOR))
                    {
                        rankY = 2;
                    }

                    if (((ListViewItem)y).SubItems[col].Text == cCaptions.GetCaption(CaptionsID.CSUPERVISOR))
                    {
                        rankY = 3;
                    }

                    if (rankX > rankY)
                        return 1;
                    if (rankX < rankY)
                        return -1;
                    if (rankX == rankY)
                        return 0;
                }

                // Every other column, including 2, 3 and 5, falls back to culture-sensitive
                // string.Compare on the cell text.
                return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }
        }

        private IContainer components;
        private ListView lstAction;
        private ContextMenuStrip ContextMenu;
        private ToolStripMenuItem SettingToolStripMenuItem;
        private ToolStripMenuItem очиститьToolStripMenuItem;
        private ToolStripMenuItem обновитьToolStripMenuItem;
        private ToolStripMenuItem сортироватьToolStripMenuItem;
        private ToolStripMenuItem поТипуToolStripMenuItem;
        private ToolStripMenuItem поВремениToolStripMenuItem;
        private ToolStripMenuItem поНазваниюДействияToolStripMenuItem;
        private ToolStripMenuItem поРезультатуДействияToolStripMenuItem;
        private ToolStripMenuItem поТипуПользователяToolStripMenuItem;
        private ToolStripMenuItem поИмениПользователяToolStripMenuItem;
        private Label lblActionIsNotFound;
        private ImageList ImgList_Event;
        private ToolStrip ToolStripUp;
        private ToolStripLabel lblCountEvents;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private byte EvType;
        private cAudit TestAudit;
        private bool IsRun;
        /// <summary>
        /// Status read once from the host in the constructor. Column holds the active sort column,
        /// and UserType decides whether the delete-page menu item stays visible.
        /// </summary>
        private Status currStatus;
        /// <summary>
        /// Host delegates that read and write the shared status. fLoadEvent fills the list and
        /// returns a row count, fSaveEvent stores one audit record, and fClear deletes a page's
        /// events.
        /// </summary>
        private ptrGetStatus fGetStatus;
        private ptrSetStatus fSetStatus;
        private ptrLoadEvent fLoadEvent;
        /// <summary>
        /// Points at this control's own LoadTable. It is handed to the Setting dialog so the dialog
        /// can trigger a reload.
        /// </summary>
        private ptrLoadTable fLoadTable;
        private ptrSaveEvent fSaveEvent;
        private ptrClear fClear;
        /// <summary>
        /// Identity of the displayed page. LoadTable sets it only when Reload is false; refresh,
        /// settings reload and page clear all reuse it.
        /// </summary>
        private int currSectionID;
        private int currPageID;
        private uint currObjectAddress;
        private uint currDeviceAdress;
        private string currDeviceIdentifier;
        /// <summary>
        /// Passed through to fLoadEvent on every load.
        /// </summary>
        public Control ParentControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AuditCntrl1));
            lstAction = new ListView();
            ImgList_Event = new ImageList(components);
            ContextMenu = new ContextMenuStrip(components);
            сортироватьToolStripMenuItem = new ToolStripMenuItem();
            поТипуToolStripMenuItem = new ToolStripMenuItem();
            поВремениToolStripMenuItem = new ToolStripMenuItem();
            поНазваниюДействияToolStripMenuItem = new ToolStripMenuItem();
            поРезультатуДействияToolStripMenuItem = new ToolStripMenuItem();
            поТипуПользователяToolStripMenuItem = new ToolStripMenuItem();
            поИмениПользователяToolStripMenuItem = new ToolStripMenuItem();
            SettingToolStripMenuItem = new ToolStripMenuItem();
            очиститьToolStripMenuItem = new ToolStripMenuItem();
            обновитьToolStripMenuItem = new ToolStripMenuItem();
            lblActionIsNotFound = new Label();
            ToolStripUp = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            lblCountEvents = new ToolStripLabel();
            toolStripSeparator1 = new ToolStripSeparator();
            ContextMenu.SuspendLayout();
            ToolStripUp.SuspendLayout();
            SuspendLayout();
            lstAction.Dock = DockStyle.Fill;
            lstAction.FullRowSelect = true;
            lstAction.Location = new Point(0, 25);
            lstAction.Name = "lstAction";
            lstAction.Size = new Size(611, 498);
            lstAction.SmallImageList = ImgList_Event;
            lstAction.TabIndex = 0;
            lstAction.UseCompatibleStateImageBehavior = false;
            lstAction.MouseDoubleClick += lstAction_MouseDoubleClick;
            lstAction.MouseClick += lstAction_MouseClick;
            lstAction.SelectedIndexChanged += lstAction_SelectedIndexChanged;
            lstAction.SizeChanged += lstAction_SizeChanged;
            lstAction.MouseEnter += lstAction_MouseEnter;
            lstAction.ColumnClick += lstAction_ColumnClick;
            lstAction.ColumnWidthChanging += lstAction_ColumnWidthChanging;
            lstAction.Click += lstAction_Click;
            ImgList_Event.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ImgList_Event.ImageStream");
            ImgList_Event.TransparentColor = Color.Teal;
            ImgList_Event.Images.SetKeyName(0, "Bitmap1.bmp");
            ImgList_Event.Images.SetKeyName(1, "WarningICO.bmp");
            ImgList_Event.Images.SetKeyName(2, "InformationICO.bmp");
            ContextMenu.Items.AddRange(new ToolStripItem[4] { сортироватьToolStripMenuItem, SettingToolStripMenuItem, очиститьToolStripMenuItem, обновитьToolStripMenuItem });
            ContextMenu.Name = "ContextMenu";
            ContextMenu.Size = new Size(186, 92);
            сортироватьToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[6] { поТипуToolStripMenuItem, поВремениToolStripMenuItem, поНазваниюДействияToolStripMenuItem, поРезультатуДействияToolStripMenuItem, поТипуПользователяToolStripMenuItem, поИмениПользователяToolStripMenuItem });
            сортироватьToolStripMenuItem.Name = "сортироватьToolStripMenuItem";
            сортироватьToolStripMenuItem.Size = new Size(185, 22);
            сортироватьToolStripMenuItem.Text = "Упорядочить";
            поТипуToolStripMenuItem.Name = "поТипуToolStripMenuItem";
            поТипуToolStripMenuItem.Size = new Size(210, 22);
            поТипуToolStripMenuItem.Text = "по типу события";
            поТипуToolStripMenuItem.Click += поТипуToolStripMenuItem_Click;
            поВремениToolStripMenuItem.Name = "поВремениToolStripMenuItem";
            поВремениToolStripMenuItem.Size = new Size(210, 22);
            поВремениToolStripMenuItem.Text = "по времени";
            поВремениToolStripMenuItem.Click += поВремениToolStripMenuItem_Click;
            поНазваниюДействияToolStripMenuItem.Name = "поНазваниюДействияToolStripMenuItem";
            поНазваниюДействияToolStripMenuItem.Size = new Size(210, 22);
            поНазваниюДействияToolStripMenuItem.Text = "по названию действия";
            поНазваниюДействияToolStripMenuItem.Click += поНазваниюДействияToolStripMenuItem_Click;
            поРезультатуДействияToolStripMenuItem.Name = "поРезультатуДействияToolStripMenuItem";
            поРезультатуДействияToolStripMenuItem.Size = new Size(210, 22);
            поРезультатуДействияToolStripMenuItem.Text = "по результату действия";
            поРезультатуДействияToolStripMenuItem.Click += поРезультатуДействияToolStripMenuItem_Click;
            поТипуПользователяToolStripMenuItem.Name = "поТипуПользователяToolStripMenuItem";
            поТипуПользователяToolStripMenuItem.Size = new Size(210, 22);
            поТипуПользователяToolStripMenuItem.Text = "по типу пользователя";
            поТипуПользователяToolStripMenuItem.Click += поТипуПользователяToolStripMenuItem_Click;
            поИмениПользователяToolStripMenuItem.Name = "поИмениПользователяToolStripMenuItem";
            поИмениПользователяToolStripMenuItem.Size = new Size(210, 22);
            поИмениПользователяToolStripMenuItem.Text = "по имени пользователя";
            поИмениПользователяToolStripMenuItem.Click += поИмениПользователяToolStripMenuItem_Click;
            SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            SettingToolStripMenuItem.Size = new Size(185, 22);
            SettingToolStripMenuItem.Text = "Настройки";
            SettingToolStripMenuItem.Click += настройкиToolStripMenuItem_Click;
            очиститьToolStripMenuItem.Name = "очиститьToolStripMenuItem";
            очиститьToolStripMenuItem.Size = new Size(185, 22);
            очиститьToolStripMenuItem.Text = "Удалить страницу";
            очиститьToolStripMenuItem.Click += очиститьToolStripMenuItem_Click;
            обновитьToolStripMenuItem.Name = "обновитьToolStripMenuItem";
            обновитьToolStripMenuItem.Size = new Size(185, 22);
            обновитьToolStripMenuItem.Text = "Обновить страницу";
            обновитьToolStripMenuItem.Click += обновитьToolStripMenuItem_Click;
            lblActionIsNotFound.Dock = DockStyle.Fill;
            lblActionIsNotFound.Location = new Point(0, 0);
            lblActionIsNotFound.Name = "lblActionIsNotFound";
            lblActionIsNotFound.Size = new Size(611, 523);
            lblActionIsNotFound.TabIndex = 1;
            lblActionIsNotFound.Text = "Нет событий для отображения";
            lblActionIsNotFound.TextAlign = ContentAlignment.MiddleCenter;
            lblActionIsNotFound.Click += lblActionIsNotFound_Click;
            ToolStripUp.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripUp.Items.AddRange(new ToolStripItem[3] { toolStripButton1, lblCountEvents, toolStripSeparator1 });
            ToolStripUp.Location = new Point(0, 0);
            ToolStripUp.Name = "ToolStripUp";
            ToolStripUp.RenderMode = ToolStripRenderMode.System;
            ToolStripUp.RightToLeft = RightToLeft.Yes;
            ToolStripUp.Size = new Size(611, 25);
            ToolStripUp.TabIndex = 5;
            ToolStripUp.TabStop = true;
            ToolStripUp.Text = "toolStripUp";
            ToolStripUp.ItemClicked += ToolStripUp_ItemClicked;
            toolStripButton1.Image = (Image)componentResourceManager.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Teal;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.RightToLeft = RightToLeft.No;
            toolStripButton1.Size = new Size(81, 22);
            toolStripButton1.Text = "Настройки";
            toolStripButton1.Click += toolStripButton1_Click;
            lblCountEvents.Alignment = ToolStripItemAlignment.Right;
            lblCountEvents.Name = "lblCountEvents";
            lblCountEvents.Size = new Size(126, 22);
            lblCountEvents.Text = "Количество событий: 0";
            toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            BackColor = SystemColors.Control;
            base.Controls.Add(lstAction);
            base.Controls.Add(ToolStripUp);
            base.Controls.Add(lblActionIsNotFound);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Location = new Point(50, 50);
            base.Name = "AuditCntrl1";
            base.Size = new Size(611, 523);
            base.Load += AuditCntrl1_Load;
            ContextMenu.ResumeLayout(false);
            ToolStripUp.ResumeLayout(false);
            ToolStripUp.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The status is read before InitializeComponent, so fGetStatus must already be usable when
        /// the control is constructed. Later status changes made through fSetStatus are not seen
        /// here, except Column, which this control writes itself.
        /// </summary>
        public AuditCntrl1(ptrSetStatus fSetStatus, ptrGetStatus fGetStatus, ptrLoadEvent fLoadEvent, ptrClear fClear, ptrSaveEvent fSaveEvent, Control ParentControl)
        {
            IsRun = false;
            this.fGetStatus = fGetStatus;
            this.fSetStatus = fSetStatus;
            this.fLoadEvent = fLoadEvent;
            this.fSaveEvent = fSaveEvent;
            this.fClear = fClear;
            this.ParentControl = ParentControl;
            currStatus = fGetStatus();
            InitializeComponent();
            EvType = 170;
            fLoadTable = LoadTable;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once when the control loads. It applies localized captions, creates the six columns
        /// in the fixed order the comparer's column indexes rely on, and installs the comparer for
        /// the saved column. The comparer stays assigned as the list's sorter.
        /// </summary>
        private void AuditCntrl1_Load(object sender, EventArgs e)
        {
            lblCountEvents.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_COUNT) + "0";
            toolStripButton1.Text = cCaptions.GetCaption(CaptionsID.CSETTING);
            lblActionIsNotFound.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_IS_NOT_FOUND);
            Dock = DockStyle.Fill;
            lstAction.Dock = DockStyle.Fill;
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CTYPE));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CDATE_TIME));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CACTIONS));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CRESULT));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CUSER_TYPE));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CUSER_NAME));
            lstAction.View = View.Details;
            lstAction.ContextMenuStrip = ContextMenu;
            // Sorting is cleared before the comparer is assigned so the row order comes from the
            // comparer rather than the list's built-in text ordering.
            lstAction.Sorting = SortOrder.None;
            lstAction.ListViewItemSorter = new ListViewItemComparer(currStatus.Column);
            lstAction.Sort();
            // Checks the menu entry matching the saved column. A saved value outside 0–5 leaves
            // every entry unchecked while the comparer still uses that index.
            switch (currStatus.Column)
            {
                case 0:
                    поТипуToolStripMenuItem.Checked = true;
                    currStatus.Column = 0;
                    break;
                case 1:
                    поВремениToolStripMenuItem.Checked = true;
                    currStatus.Column = 1;
                    break;
                case 2:
                    поНазваниюДействияToolStripMenuItem.Checked = true;
                    currStatus.Column = 2;
                    break;
                case 3:
                    поРезультатуДействияToolStripMenuItem.Checked = true;
                    currStatus.Column = 3;
                    break;
                case 4:
                    поТипуПользователяToolStripMenuItem.Checked = true;
                    currStatus.Column = 4;
                    break;
                case 5:
                    поИмениПользователяToolStripMenuItem.Checked = true;
                    currStatus.Column = 5;
                    break;
            }
        }

        /// <summary>
        /// Builds an event whose action, result and user texts end in random numbers; each call
        /// creates a new Random.
        /// </summary>
        private AUDIT_EVENT GetRandomEvent()
        {
            Random random = new Random();
            return new AUDIT_EVENT
            {
                ActionDesc = "Action" + random.Next(),
                ResultDesc = "Resutlt1" + random.Next(),
                UserName = "User1" + random.Next()
            };
        }

        /// <summary>
        /// Re-sorts by the clicked header and moves the check mark to the matching menu entry. The
        /// column is stored only in currStatus; unlike the menu handlers, this does not call
        /// SaveCurrStatus.
        /// </summary>
        private void lstAction_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lstAction.Sorting = SortOrder.None;
            lstAction.ListViewItemSorter = new ListViewItemComparer(e.Column);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = false;
            switch (e.Column)
            {
                case 0:
                    поТипуToolStripMenuItem.Checked = true;
                    currStatus.Column = 0;
                    break;
                case 1:
                    поВремениToolStripMenuItem.Checked = true;
                    currStatus.Column = 1;
                    break;
                case 2:
                    поНазваниюДействияToolStripMenuItem.Checked = true;
                    currStatus.Column = 2;
                    break;
                case 3:
                    поРезультатуДействияToolStripMenuItem.Checked = true;
                    currStatus.Column = 3;
                    break;
                case 4:
                    поТипуПользователяToolStripMenuItem.Checked = true;
                    currStatus.Column = 4;
                    break;
                case 5:
                    поИмениПользователяToolStripMenuItem.Checked = true;
                    currStatus.Column = 5;
                    break;
            }
        }

        /// <summary>
        /// Shows the settings dialog modally with the host's status delegates and the reload
        /// callback.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Setting setting = new Setting(fSetStatus, fGetStatus, fLoadTable);
            setting.ShowDialog(this);
        }

        private void grpBorder_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With Reload false, the arguments become the stored page identity. With Reload true they
        /// are ignored and the stored page is shown again, which is why reload callers pass zeros
        /// and an empty string. The list is hidden and emptied first, and captions are re-read so a
        /// changed language shows up on reload.
        /// </summary>
        public void LoadTable(int SectionID, int PageID, uint ObjectAddress, uint DeviceAdress, string DeviceIdentifier, bool Reload)
        {
            if (!Reload)
            {
                currSectionID = SectionID;
                currPageID = PageID;
                currObjectAddress = ObjectAddress;
                currDeviceAdress = DeviceAdress;
                currDeviceIdentifier = DeviceIdentifier;
            }

            lstAction.Visible = false;
            lstAction.Items.Clear();
            lblCountEvents.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_COUNT) + "0";
            toolStripButton1.Text = cCaptions.GetCaption(CaptionsID.CSETTING);
            lblActionIsNotFound.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_IS_NOT_FOUND);
            // Columns are cleared before being re-added so repeated loads do not stack duplicate
            // columns.
            lstAction.Columns.Clear();
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CTYPE));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CDATE_TIME));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CACTIONS));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CRESULT));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CUSER_TYPE));
            lstAction.Columns.Add(cCaptions.GetCaption(CaptionsID.CUSER_NAME));
            сортироватьToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORTING);
            SettingToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSETTING);
            очиститьToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CDELETE_PAGE);
            обновитьToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CREFRESH_PAGE);
            поТипуToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_ACTION_TYPE);
            поВремениToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_TIME);
            поНазваниюДействияToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_ACTION_NAME);
            поРезультатуДействияToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_ACTION_RESULT);
            поТипуПользователяToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_USER_TYPE);
            поИмениПользователяToolStripMenuItem.Text = cCaptions.GetCaption(CaptionsID.CSORT_ON_USER_NAME);
            // The loader fills lstAction directly, and the comparer that is still assigned governs
            // the order of the new rows.
            int count = fLoadEvent(currSectionID, currPageID, currObjectAddress, currDeviceAdress, currDeviceIdentifier, ParentControl, lstAction);
            // With no rows the list stays hidden, so the fill-docked "no events" label behind it
            // is what the user sees.
            if (count == 0)
            {
                lstAction.Visible = false;
                lstAction.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                lblCountEvents.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_COUNT) + " " + count;
                return;
            }

            lstAction.Visible = true;
            lstAction.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lblCountEvents.Text = cCaptions.GetCaption(CaptionsID.CACTIONS_COUNT) + " " + count;
            // Undefined and Operator users lose context menu item 2, which is the delete-page
            // entry by AddRange order. This runs only when rows were loaded, and nothing in this
            // control makes the entry visible again.
            if (currStatus.UserType == eUserType.Undefined || currStatus.UserType == eUserType.Operator)
            {
                ContextMenu.Items[2].Visible = false;
            }
        }

        private void lstAction_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void lstAction_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lstAction_Click(object sender, EventArgs e)
        {
        }

        private void lstAction_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void lstAction_MouseEnter(object sender, EventArgs e)
        {
        }

        private void cContextMenu_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the settings dialog modally, reloads the stored page only when the dialog reports
        /// a change, and then disposes the dialog.
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setting setting = new Setting(fSetStatus, fGetStatus, fLoadTable);
            setting.ShowDialog(this);
            if (setting.IsChange)
            {
                fLoadTable(0, 0, 0u, 0u, "", Reload: true);
            }
            setting.Dispose();
        }

        /// <summary>
        /// Each sort menu handler follows the same pattern: install the comparer for its column,
        /// check only its own entry, record the column, and pass it to the host through
        /// SaveCurrStatus so the choice persists.
        /// </summary>
        private void поТипуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(0);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = true;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = false;
            currStatus.Column = 0;
            SaveCurrStatus();
        }

        /// <summary>
        /// The time comparer reverses its arguments, so this shows the newest events first.
        /// </summary>
        private void поВремениToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(1);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = true;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = false;
            currStatus.Column = 1;
            SaveCurrStatus();
        }

        private void поНазваниюДействияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(2);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = true;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = false;
            currStatus.Column = 2;
            SaveCurrStatus();
        }

        private void поРезультатуДействияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(3);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = true;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = false;
            currStatus.Column = 3;
            SaveCurrStatus();
        }

        /// <summary>
        /// Orders rows by role rank as the comparer computes it, from user up to supervisor.
        /// </summary>
        private void поТипуПользователяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(4);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = true;
            поИмениПользователяToolStripMenuItem.Checked = false;
            currStatus.Column = 4;
            SaveCurrStatus();
        }

        private void поИмениПользователяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstAction.ListViewItemSorter = new ListViewItemComparer(5);
            lstAction.Sort();
            поТипуToolStripMenuItem.Checked = false;
            поВремениToolStripMenuItem.Checked = false;
            поНазваниюДействияToolStripMenuItem.Checked = false;
            поРезультатуДействияToolStripMenuItem.Checked = false;
            поТипуПользователяToolStripMenuItem.Checked = false;
            поИмениПользователяToolStripMenuItem.Checked = true;
            currStatus.Column = 5;
            SaveCurrStatus();
        }

        private void очиститьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Button2, which is No, is the default, so pressing Enter on the prompt does not
            // delete anything.
            if (MessageBox.Show(cCaptions.GetCaption(CaptionsID.CMESSAGE_ALL_ACTIONS_DEL), cCaptions.GetCaption(CaptionsID.CWARNINGS), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A warning with the current user's name and type is recorded with the deletion,
                // timed with local DateTime.Now.
                AUDIT_EVENT eventInfo = default(AUDIT_EVENT);
                eventInfo.ActionDesc = cCaptions.GetCaption(CaptionsID.CDELETE_ALL_ACTIONS_ON_PAGE);
                eventInfo.DeviceAddress = currDeviceAdress;
                eventInfo.DeviceIdentifier = currDeviceIdentifier;
                eventInfo.DT = DateTime.Now;
                eventInfo.EventType = (byte)eEventType.Warning;
                eventInfo.ObjectAddress = currObjectAddress;
                eventInfo.PageID = currPageID;
                eventInfo.ResultDesc = cCaptions.GetCaption(CaptionsID.R_OK);
                eventInfo.SectionID = currSectionID;
                eventInfo.UserName = currStatus.UserName;
                eventInfo.UserType = (byte)currStatus.UserType;
                lstAction.Items.Clear();
                fClear(currSectionID, currPageID, currObjectAddress, currDeviceAdress, currDeviceIdentifier);
                lstAction.Visible = false;
                // Order matters. The deletion record is saved after fClear, so it lands on the
                // freshly cleared page. The record is filled beforehand from the stored page fields.
                fSaveEvent(eventInfo);
                // Reloading the stored page after the save refreshes the count label and list
                // visibility for the cleared page.
                fLoadTable(0, 0, 0u, 0u, "", Reload: true);
            }
        }

        private void grpBorder_Resize(object sender, EventArgs e)
        {
            Point location = Location;
            lblActionIsNotFound.Location.Offset(location.X / 2, location.Y / 2);
        }

        /// <summary>
        /// Shows the stored page again through LoadTable directly, without opening settings.
        /// </summary>
        private void обновитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTable(0, 0, 0u, 0u, "", Reload: true);
        }

        private void lstAction_SizeChanged(object sender, EventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblActionIsNotFound_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The toolbar's settings button follows the same flow as the context menu entry: reload
        /// only on a reported change, then dispose.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Setting setting = new Setting(fSetStatus, fGetStatus, fLoadTable);
            setting.ShowDialog(this);
            if (setting.IsChange)
            {
                fLoadTable(0, 0, 0u, 0u, "", Reload: true);
            }
            setting.Dispose();
        }

        private void ToolStripUp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Sets each column's width from the widest of its header and cell texts, measured in the
        /// list's font, plus padding: twice the icon width plus 10 for column 0, or 3 for the
        /// others. Example for column 0 with a 40-pixel header, one 30-pixel cell and 16-pixel
        /// icons: max(40, 30) + 16 + 16 + 10 = 82.
        /// </summary>
        private void ResizeColumnHeaders(ListView listView)
        {
            // Text is measured on a Graphics object created from this control's window handle.
            Graphics graphics = Graphics.FromHwnd(Handle);
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                double width = 0.0;
                if (listView.Columns[i].Text != "")
                {
                    SizeF sizeF = graphics.MeasureString(listView.Columns[i].Text, listView.Font);
                    width = sizeF.Width;
                }

                for (int j = 0; j < listView.Items.Count; j++)
                {
                    double cellWidth = 0.0;
                    // Rows with fewer subitems than this column index are skipped and do not
                    // affect its width.
                    if (listView.Items[j].SubItems.Count <= i)
                        continue;
                    if (listView.Items[j].SubItems[i].Text != "")
                    {
                        cellWidth = graphics.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                    }

                    if (cellWidth > width)
                    {
                        width = cellWidth;
                    }

                    if (i == 0)
                    {
                        width = width + ImgList_Event.ImageSize.Width + ImgList_Event.ImageSize.Width + 10;
                    }
                    else
                    {
                        width += 3.0;
                    }

                    listView.Columns[i].Width = (int)width;
                }
            }
        }

        private void lstAction_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        /// <summary>
        /// Hands the core's current status, with this control's sort column, to the setter.
        /// </summary>
        private void SaveCurrStatus()
        {
            // A fresh status is fetched so fields changed elsewhere are kept; only Column is
            // overwritten with this control's value before it is handed back.
            Status status = fGetStatus();
            status.Column = currStatus.Column;
            fSetStatus(status);
        }
    }
}
