/*
 * Opens the account page, unless EXPIRYDATECheck gives 0; in that case it shows a message and
 * exits.
 */
using System;
using System.Windows.Forms;
using TELMEVEL.Form_Dialog;

namespace TELMEVEL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (new Config().EXPIRYDATECheck() == 0)
            {
                MessageBox.Show("軟體已到期!!");
                return;
            }
            Application.Run(new AccountManage());
        }
    }
}
