/*
 * Declares Audit, whose ShowDialog takes a parent control and has an empty body.
 */
using System.Windows.Forms;

namespace AdminTools
{
    public class Audit
    {
        public void ShowDialog(Control prntCntrl)
        {
        }
    }
}
