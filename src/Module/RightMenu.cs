/*
 * A side menu of two stacked buttons that switch to the account page or the device page. Each
 * switch calls Config.CloseOtherForm first and then shows a newly built form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELMEVEL.Form_Dialog;

namespace TELMEVEL.Module
{
    /// <summary>
    /// The menu on the right edge of every screen: each button hides the other screens and opens
    /// its own page.
    /// </summary>
    public class RightMenu : UserControl
    {
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public RightMenu()
        {
            InitializeComponent();
        }

        #region Button按下事件
        /// <summary>
        /// The screen tests expect the current page to leave view and a different AccountManage
        /// instance to appear on every click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Config.CloseOtherForm();
            AccountManage form = new AccountManage();
            form.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Config.CloseOtherForm();
            DeviceMenu form = new DeviceMenu();
            form.Show();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 92 by 795 size matches the slot DeviceMenu gives the control, where it is anchored
        /// top, bottom and right.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(23, 161, 164);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(86, 80);
            this.button1.TabIndex = 0;
            this.button1.Text = "帳戶管理";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb(23, 161, 164);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(3, 89);
            this.button2.Name = "button2";
            this.button2.Size = new Size(86, 80);
            this.button2.TabIndex = 1;
            this.button2.Text = "裝置設定";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // RightMenu
            // 
            this.BackColor = Color.FromArgb(4, 146, 140);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "RightMenu";
            this.Size = new Size(92, 795);
            this.ResumeLayout(false);
        }
    }
}
