/*
 * UI tests that show real forms and press buttons found by their text. They check that menu
 * buttons move between pages by showing new instances and hiding the old ones. They also check
 * that confirming printer settings with nothing chosen stores empty names.
 */
using System.Linq;
using System.Windows.Forms;
using TELMEVEL.Form_Dialog;
using TELMEVEL.Module;
using Xunit;

namespace TELMEVEL.Tests
{
    public class ScreenTests : DatabaseTest
    {
        [Fact]
        public void RightMenuLeadsToDeviceMenuAndPrinterSettingsBackToIt()
        {
            AccountManage account = new AccountManage();
            account.Show();
            Assert.NotNull(Find<PictureBox>(account).Image);

            Click(Find<RightMenu>(account), "裝置設定");
            Form device = Shown<DeviceMenu>();
            Assert.False(account.Visible);

            Click(device, "列印管理");
            Form print = Shown<PrintFormat2>();
            Assert.False(device.Visible);

            Click(print, "←");
            // Going back builds a new DeviceMenu instead of showing the earlier one again.
            Assert.NotSame(device, Shown<DeviceMenu>());
            Assert.False(print.Visible);

            Click(Find<RightMenu>(Shown<DeviceMenu>()), "帳戶管理");
            Assert.NotSame(account, Shown<AccountManage>());

            // Every open form is disposed so that none outlives the test.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        [Fact]
        public void ConfirmWithNoPrinterChosenStoresEmptyNames()
        {
            PrintFormat2 print = new PrintFormat2();
            print.Show();
            // SelectedIndex -1 leaves each of the three printer boxes with no choice.
            foreach (string name in new[] { "A5_Print", "A4_Print", "Hot_Print" })
                ((ComboBox)print.Controls.Find(name, true)[0]).SelectedIndex = -1;

            // Confirming shows exactly one message box and writes three PrintFormat rows, one per
            // box, each with an empty PrinterName.
            Assert.Equal(1, Answering(() => Click(print, "確 認")));
            Assert.Equal(3, Query("SELECT * FROM [PrintFormat] WHERE [PrinterName]=''").Rows.Count);
            print.Dispose();
        }

        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth-first search: a child of type T is returned at once; otherwise its own
                // subtree is searched before the next sibling. It gives null when nothing matches.
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        static void Click(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                // Every button with that text anywhere in the tree is clicked; the walk does not
                // stop at the first match.
                if (child is Button && child.Text == text)
                    ((Button)child).PerformClick();
                else
                    Click(child, text);
            }
        }

        static Form Shown<T>() where T : Form
        {
            // Single fails unless exactly one visible form of type T is open, so it also proves
            // the previous page was hidden.
            return Application.OpenForms.OfType<T>().Single(form => form.Visible);
        }
    }
}
