/*
 * Builds a borderless, maximized account screen with a title strip, two side-by-side scrolling
 * panels (the left one shows a zoomed portrait), confirm and back buttons along the bottom, and a
 * menu pinned to the right.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELMEVEL.Module;
using Label = System.Windows.Forms.Label;

namespace TELMEVEL.Form_Dialog
{
    public class AccountManage : Form
    {
        private RightMenu rightMenu1;
        private Button button4;
        private Label label3;
        private Panel panel11;
        private Panel panel1;
        private Panel panel15;
        private Button button3;
        private Button button37;
        private Panel panel3;
        private Panel panel2;
        private PictureBox pictureBox1;
        private IContainer components = null;

        public AccountManage()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each container while its children are set up and resumed at the
        /// end, so anchored positions are worked out once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountManage));
            this.button4 = new Button();
            this.label3 = new Label();
            this.panel11 = new Panel();
            this.panel1 = new Panel();
            this.panel15 = new Panel();
            this.button3 = new Button();
            this.button37 = new Button();
            this.rightMenu1 = new RightMenu();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panel11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // button4
            // 
            this.button4.BackColor = Color.FromArgb(23, 161, 164);
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button4.ForeColor = Color.White;
            this.button4.Location = new Point(12, 12);
            this.button4.Name = "button4";
            this.button4.Size = new Size(51, 43);
            this.button4.TabIndex = 35;
            this.button4.Text = "X";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new Point(612, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 35);
            this.label3.TabIndex = 9;
            this.label3.Text = "主帳戶管理";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel11.Controls.Add(this.label3);
            this.panel11.Location = new Point(66, 12);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(1340, 46);
            this.panel11.TabIndex = 41;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(12, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1394, 636);
            this.panel1.TabIndex = 42;
            // 
            // panel15
            // 
            this.panel15.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel15.Controls.Add(this.button3);
            this.panel15.Controls.Add(this.button37);
            this.panel15.Location = new Point(12, 716);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(1394, 70);
            this.panel15.TabIndex = 43;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button3.BackColor = Color.FromArgb(4, 146, 140);
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(810, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(214, 61);
            this.button3.TabIndex = 8;
            this.button3.Text = "確 認";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button37
            // 
            this.button37.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button37.BackColor = Color.FromArgb(230, 178, 73);
            this.button37.FlatStyle = FlatStyle.Flat;
            this.button37.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button37.ForeColor = Color.White;
            this.button37.Location = new Point(464, 3);
            this.button37.Name = "button37";
            this.button37.Size = new Size(214, 61);
            this.button37.TabIndex = 8;
            this.button37.Text = "返 回";
            this.button37.UseVisualStyleBackColor = false;
            // 
            // rightMenu1
            // 
            this.rightMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.rightMenu1.Location = new Point(1412, 1);
            this.rightMenu1.Name = "rightMenu1";
            this.rightMenu1.Size = new Size(92, 795);
            this.rightMenu1.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new Point(15, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(687, 620);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Location = new Point(708, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(671, 620);
            this.panel3.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = TELMEVEL.Properties.Resources.人像;
            this.pictureBox1.Location = new Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(180, 183);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // AccountManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1504, 798);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.rightMenu1);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountManage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AccountManage";
            this.WindowState = FormWindowState.Maximized;
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
