/*
 * A borderless, maximized device page with the shared right-edge menu, a title panel and one
 * button. Each click of that button shows a new print-settings page in its place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELMEVEL.Module;

namespace TELMEVEL.Form_Dialog
{
    /// <summary>
    /// The device page: PrintFormat2 returns here, and its button opens PrintFormat2.
    /// </summary>
    public class DeviceMenu : Form
    {
        private RightMenu rightMenu1;
        private Panel panel11;
        private Label label3;
        private Button button3;
        private IContainer components = null;

        public DeviceMenu()
        {
            InitializeComponent();
        }

        #region Button按下事件
        /// <summary>
        /// Each click builds a new PrintFormat2 rather than reusing one. The screen tests expect
        /// this page to stop being visible once it shows, and the print page's back button to
        /// return to a new DeviceMenu.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Config.CloseOtherForm();
            PrintFormat2 form = new PrintFormat2();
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

        private void InitializeComponent()
        {
            this.rightMenu1 = new RightMenu();
            this.panel11 = new Panel();
            this.label3 = new Label();
            this.button3 = new Button();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightMenu1
            // 
            this.rightMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.rightMenu1.Location = new Point(958, 0);
            this.rightMenu1.Name = "rightMenu1";
            this.rightMenu1.Size = new Size(92, 795);
            this.rightMenu1.TabIndex = 25;
            // 
            // panel11
            // 
            this.panel11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel11.Controls.Add(this.label3);
            this.panel11.Location = new Point(69, 12);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(883, 46);
            this.panel11.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new Point(415, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(123, 35);
            this.label3.TabIndex = 9;
            this.label3.Text = "裝置管理";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top;
            this.button3.BackColor = Color.FromArgb(4, 146, 140);
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(404, 137);
            this.button3.Name = "button3";
            this.button3.Size = new Size(214, 61);
            this.button3.TabIndex = 8;
            this.button3.Text = "列印管理";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // DeviceMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1049, 798);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.rightMenu1);
            this.Controls.Add(this.panel11);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DeviceMenu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DeviceMenu";
            this.WindowState = FormWindowState.Maximized;
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
