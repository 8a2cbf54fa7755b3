/*
 * Progress panel for long loads; its Stop button clears the public Loading flag, which the
 * GetEvents loop polls so it can end early.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class ucAuditProgress : UserControl
    {
        public bool Loading;

        public ucAuditProgress()
        {
            InitializeComponent();

        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Loading = false;
        }

        private void lbCaption_Click(object sender, EventArgs e)
        {

        }
    }

}
