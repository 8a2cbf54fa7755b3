using System;
using System.Windows.Forms;
using AdminTools;

namespace Host
{
    /// <summary>
    /// The host's part: a window for the audit control, the user from the command line
    /// (role 0-3 and name), one event recorded for this start and the page that holds it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            byte role = args.Length > 0 ? byte.Parse(args[0]) : (byte)3;
            string name = args.Length > 1 ? args[1] : "boss";

            // Any answer but R_OK makes the library use its built-in texts.
            cAudit.GetCaptionText = (module, id, text, textLength, res, resLength) => 1;

            Form form = new Form();
            form.Text = "Audit";
            form.Width = 800;
            form.Height = 500;
            cAudit audit = new cAudit();
            audit.ParentControl = form;

            form.Shown += (sender, e) =>
            {
                int code = audit.SetUserType(role, name, "");
                if (code != 0)
                {
                    MessageBox.Show(audit.GetErrorDescription(code));
                    form.Close();
                    return;
                }
                audit.ShowInterface(form);

                AUDIT_EVENT start = new AUDIT_EVENT();
                start.SectionID = 1;
                start.PageID = 1;
                start.DeviceIdentifier = "example";
                start.DT = DateTime.Now;
                start.EventType = (byte)eEventType.Information;
                start.UserType = role;
                start.UserName = name;
                start.ActionDesc = "Start";
                start.ResultDesc = "OK";
                audit.SaveEvents(start);
                audit.LoadEvents(1, 1, 0, 0, "example");
            };
            Application.Run(form);
        }
    }
}
