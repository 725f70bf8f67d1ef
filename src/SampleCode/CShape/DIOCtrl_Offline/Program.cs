/*
 * Starts the alarm page. If args[0] is given, it first connects to the module at that host:port.
 * It then hosts the alarm control in a form sized to it and polls the control's status once a
 * second.
 */
using System;
using System.Windows.Forms;

namespace LANNOTRA
{
    static class Program
    {
        /// <summary>
        /// args[0] is the module's host:port; without it, or without an answer, the page opens offline.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CIO io = new CIO();
            if (args.Length > 0)
            {
                string[] hostPort = args[0].Split(':');
                // The result of Open is not checked. A failed connect leaves isOffline true, and
                // the control is then built offline.
                io.Open(hostPort[0], int.Parse(hostPort[1]));
            }
            DIAlarmCtrl ctrl = new DIAlarmCtrl(io, io.isOffline);
            Form form = new Form();
            form.Text = ctrl.assemName + " " + ctrl.assemVer;
            form.ClientSize = ctrl.Size;
            form.Controls.Add(ctrl);
            Timer timer = new Timer();
            timer.Interval = 1000;
            // A Windows Forms Timer ticks on the UI thread that owns the control, so
            // UpdateAlarmStatus runs there.
            timer.Tick += delegate { ctrl.UpdateAlarmStatus(); };
            timer.Start();
            Application.Run(form);
        }
    }
}
