namespace AdminTools
{
    partial class ucAuditProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlBack1 = new System.Windows.Forms.Panel();
            this.pnlBack2 = new System.Windows.Forms.Panel();
            this.pnlBack3 = new System.Windows.Forms.Panel();
            this.pnlBack4 = new System.Windows.Forms.Panel();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.pbLoading = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnlBack1.SuspendLayout();
            this.pnlBack2.SuspendLayout();
            this.pnlBack3.SuspendLayout();
            this.pnlBack4.SuspendLayout();
            this.gbLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBack1
            // 
            this.pnlBack1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBack1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.pnlBack1.Controls.Add(this.pnlBack2);
            this.pnlBack1.Location = new System.Drawing.Point(0, 0);
            this.pnlBack1.Name = "pnlBack1";
            this.pnlBack1.Size = new System.Drawing.Size(326, 120);
            this.pnlBack1.TabIndex = 1;
            // 
            // pnlBack2
            // 
            this.pnlBack2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBack2.BackColor = System.Drawing.Color.White;
            this.pnlBack2.Controls.Add(this.pnlBack3);
            this.pnlBack2.Location = new System.Drawing.Point(0, 0);
            this.pnlBack2.Name = "pnlBack2";
            this.pnlBack2.Size = new System.Drawing.Size(325, 119);
            this.pnlBack2.TabIndex = 0;
            // 
            // pnlBack3
            // 
            this.pnlBack3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBack3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlBack3.Controls.Add(this.pnlBack4);
            this.pnlBack3.Location = new System.Drawing.Point(1, 1);
            this.pnlBack3.Name = "pnlBack3";
            this.pnlBack3.Size = new System.Drawing.Size(324, 118);
            this.pnlBack3.TabIndex = 0;
            // 
            // pnlBack4
            // 
            this.pnlBack4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBack4.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBack4.Controls.Add(this.gbLoading);
            this.pnlBack4.Controls.Add(this.btnStop);
            this.pnlBack4.Controls.Add(this.lbCaption);
            this.pnlBack4.Location = new System.Drawing.Point(0, 0);
            this.pnlBack4.Name = "pnlBack4";
            this.pnlBack4.Size = new System.Drawing.Size(323, 117);
            this.pnlBack4.TabIndex = 0;
            // 
            // gbLoading
            // 
            this.gbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLoading.Controls.Add(this.pbLoading);
            this.gbLoading.Location = new System.Drawing.Point(10, 26);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(303, 52);
            this.gbLoading.TabIndex = 4;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Загрузка...";
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoading.Location = new System.Drawing.Point(13, 18);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(277, 23);
            this.pbLoading.Step = 1;
            this.pbLoading.TabIndex = 19;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(112, 86);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 23);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Остановить";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbCaption.Location = new System.Drawing.Point(1, 1);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(325, 18);
            this.lbCaption.TabIndex = 2;
            this.lbCaption.Text = "Загрузка...";
            this.lbCaption.Click += new System.EventHandler(this.lbCaption_Click);
            // 
            // ucAuditProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBack1);
            this.Name = "ucLoadProgress";
            this.Size = new System.Drawing.Size(327, 121);
            this.pnlBack1.ResumeLayout(false);
            this.pnlBack2.ResumeLayout(false);
            this.pnlBack3.ResumeLayout(false);
            this.pnlBack4.ResumeLayout(false);
            this.gbLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlBack1;
        private System.Windows.Forms.Panel pnlBack2;
        private System.Windows.Forms.Panel pnlBack3;
        private System.Windows.Forms.Panel pnlBack4;
        public System.Windows.Forms.Button btnStop;
        public System.Windows.Forms.GroupBox gbLoading;
        public System.Windows.Forms.ProgressBar pbLoading;
        public System.Windows.Forms.Label lbCaption;
    }
}
