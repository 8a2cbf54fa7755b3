/*
 * Shows a dialog without a control box that holds a progress bar, a percent label and a
 * current-action label; the caller advances it with Increment and sets the action text with
 * SetCaption.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdminTools
{
	public class Progress : System.Windows.Forms.Form
	{
		private ProgressBar ProgressControl;
		private Label lblProgress;
		private Label lblPercent;
		private Label lblActionDesc;
		private Label lblCurrentAction;
		private Container components = null;
		public Progress()
		{
			InitializeComponent();
		}
		/// <summary>
		/// On Load, the designer texts of the two heading labels are replaced with captions from
		/// cCaptions.
		/// </summary>
		private void Progress_Load(object sender, EventArgs e)
		{
			lblActionDesc.Text = cCaptions.GetCaption(CaptionsID.CCURRENT_ACTION);
			lblProgress.Text = cCaptions.GetCaption(CaptionsID.CPROGRESS);
		}

		public void Increment()
		{
			// The bar stops at 100, its default Maximum, because the designer sets none; 99
			// becomes 100, and later calls leave the bar and label at 100 %.
			if (ProgressControl.Value != 100) ProgressControl.Value++;
			lblPercent.Text = ProgressControl.Value.ToString() + " %";
		}
		public void SetCaption(string ActionDesc)
		{
			lblCurrentAction.Text=ActionDesc;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ProgressControl = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.lblPercent = new System.Windows.Forms.Label();
			this.lblActionDesc = new System.Windows.Forms.Label();
			this.lblCurrentAction = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ProgressControl
			// 
			this.ProgressControl.Location = new System.Drawing.Point(12, 37);
			this.ProgressControl.Name = "ProgressControl";
			this.ProgressControl.Size = new System.Drawing.Size(416, 26);
			this.ProgressControl.Step = 1;
			this.ProgressControl.TabIndex = 0;
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(12, 21);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(59, 13);
			this.lblProgress.TabIndex = 1;
			this.lblProgress.Text = "Прогресс:";
			// 
			// lblPercent
			// 
			this.lblPercent.AutoSize = true;
			this.lblPercent.Location = new System.Drawing.Point(123, 21);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(24, 13);
			this.lblPercent.TabIndex = 2;
			this.lblPercent.Text = "0 %";
			// 
			// lblActionDesc
			// 
			this.lblActionDesc.AutoSize = true;
			this.lblActionDesc.Location = new System.Drawing.Point(12, 6);
			this.lblActionDesc.Name = "lblActionDesc";
			this.lblActionDesc.Size = new System.Drawing.Size(105, 13);
			this.lblActionDesc.TabIndex = 3;
			this.lblActionDesc.Text = "Текущее действие:";
			// 
			// lblCurrentAction
			// 
			this.lblCurrentAction.AutoSize = true;
			this.lblCurrentAction.Location = new System.Drawing.Point(123, 6);
			this.lblCurrentAction.Name = "lblCurrentAction";
			this.lblCurrentAction.Size = new System.Drawing.Size(0, 13);
			this.lblCurrentAction.TabIndex = 4;
			// 
			// Progress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(443, 75);
			this.ControlBox = false;
			this.Controls.Add(this.lblCurrentAction);
			this.Controls.Add(this.lblActionDesc);
			this.Controls.Add(this.lblPercent);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.ProgressControl);
			this.Name = "Progress";
			this.Text = "Progress";
			this.Load += new System.EventHandler(this.Progress_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
