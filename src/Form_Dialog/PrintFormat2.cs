/*
 * Lets the user pick one installed printer for each of three print formats and save the choices.
 * On Load, GetPrintName fills all three combo boxes from the installed printer list and preselects
 * the system default. The confirm button reads each selection and passes the three names to
 * SQL_Action.Add_Printer. Back and cancel both go through BackPage, which calls
 * Config.CloseOtherForm and then opens a new DeviceMenu.
 */
using TELMEVEL.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using TELMEVEL.Module;
using System.Drawing.Printing;

namespace TELMEVEL.Form_Dialog
{
    public class PrintFormat2 : Form
    {
        private RightMenu rightMenu2;
        private Panel panel11;
        private Label label3;
        private Button button4;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel4;
        private GroupBox groupBox1;
        private ComboBox A5_Print;
        private Label label6;
        private Panel panel6;
        private Button button3;
        private Button button5;
        private Panel panel1;
        private GroupBox groupBox2;
        private ComboBox A4_Print;
        private Label label1;
        private Panel panel2;
        private GroupBox groupBox3;
        private ComboBox Hot_Print;
        private Label label2;
        private IContainer components = null;

        public PrintFormat2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared by button4 and button5, so both leave the form the same way.
        /// </summary>
        private void BackPage()
        {
            Config.CloseOtherForm();
            DeviceMenu form = new DeviceMenu();
            form.Show();
        }

        /// <summary>
        /// Every installed printer is appended to all three combo boxes in the same order, so a
        /// name has the same index in each. With printers X, Y, Z and default Y, each box selects
        /// index 1. It runs once from Load; a second run would append every name again, and IndexOf
        /// would still pick the first copy.
        /// </summary>
        private void GetPrintName()
        {
            PrintDocument pd = new PrintDocument();
            string DefaultPrinterName = pd.PrinterSettings.PrinterName;
            // label1 sits inside the A4 group and shows the default printer name in place of its
            // designer text.
            label1.Text = DefaultPrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                A5_Print.Items.Add(printer);
                
                A4_Print.Items.Add(printer);
                Hot_Print.Items.Add(printer);
                if (printer == DefaultPrinterName)
                    A5_Print.SelectedIndex = A5_Print.Items.IndexOf(printer);
                if (printer == DefaultPrinterName)
                    A4_Print.SelectedIndex = A4_Print.Items.IndexOf(printer);
                if (printer == DefaultPrinterName)
                    Hot_Print.SelectedIndex = Hot_Print.Items.IndexOf(printer);

            }
        }

        #region Load及Button按下事件
        private void PrintFormat2_Load(object sender, EventArgs e)
        {
            GetPrintName();
           
        }

        

        private void button5_Click(object sender, EventArgs e)
        {
            this.BackPage();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.BackPage();
        }

        private void button3_Click(object sender, EventArgs e)
        {
           
            // With no installed printers, or a default printer not in the list, SelectedItem is
            // null, and Add_Printer stores that format's printer name as "".
            string A5 = A5_Print.SelectedItem?.ToString();
            string A4 = A4_Print.SelectedItem?.ToString();
            string hot = Hot_Print.SelectedItem?.ToString();
            SQL_Action SQL = new SQL_Action();
            SQL.Add_Printer(A5, A4,hot);

            MessageBox.Show("設定成功!!");

            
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
        /// Designer layout; it also attaches the three button handlers and the Load handler that
        /// starts GetPrintName.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintFormat2));
            this.rightMenu2 = new RightMenu();
            this.panel11 = new Panel();
            this.label3 = new Label();
            this.button4 = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel4 = new Panel();
            this.groupBox1 = new GroupBox();
            this.A5_Print = new ComboBox();
            this.label6 = new Label();
            this.panel6 = new Panel();
            this.button3 = new Button();
            this.button5 = new Button();
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.A4_Print = new ComboBox();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.groupBox3 = new GroupBox();
            this.Hot_Print = new ComboBox();
            this.label2 = new Label();
            this.panel11.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightMenu2
            // 
            this.rightMenu2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.rightMenu2.Location = new Point(958, 0);
            this.rightMenu2.Name = "rightMenu2";
            this.rightMenu2.Size = new Size(92, 795);
            this.rightMenu2.TabIndex = 25;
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
            this.label3.Text = "列印管理";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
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
            this.button4.TabIndex = 23;
            this.button4.Text = "←";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Location = new Point(69, 137);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(859, 500);
            this.flowLayoutPanel1.TabIndex = 26;
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Location = new Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(835, 145);
            this.panel4.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.A5_Print);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.ForeColor = Color.Black;
            this.groupBox1.Location = new Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(826, 128);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "A5 格式";
            // 
            // A5_Print
            // 
            this.A5_Print.Anchor = AnchorStyles.Right;
            this.A5_Print.Font = new Font("微軟正黑體", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.A5_Print.FormattingEnabled = true;
            this.A5_Print.Location = new Point(231, 59);
            this.A5_Print.Name = "A5_Print";
            this.A5_Print.Size = new Size(559, 34);
            this.A5_Print.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new Point(56, 58);
            this.label6.Name = "label6";
            this.label6.Size = new Size(123, 35);
            this.label6.TabIndex = 12;
            this.label6.Text = "列印裝置";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel6.Controls.Add(this.button3);
            this.panel6.Controls.Add(this.button5);
            this.panel6.Location = new Point(69, 692);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(835, 70);
            this.panel6.TabIndex = 27;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button3.BackColor = Color.FromArgb(4, 146, 140);
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(530, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(214, 61);
            this.button3.TabIndex = 8;
            this.button3.Text = "確 認";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button5
            // 
            this.button5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button5.BackColor = Color.FromArgb(230, 178, 73);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.button5.ForeColor = Color.White;
            this.button5.Location = new Point(184, 3);
            this.button5.Name = "button5";
            this.button5.Size = new Size(214, 61);
            this.button5.TabIndex = 8;
            this.button5.Text = "取 消";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new Point(3, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(835, 145);
            this.panel1.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.A4_Print);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.ForeColor = Color.Black;
            this.groupBox2.Location = new Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(826, 128);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "A4 格式";
            // 
            // A4_Print
            // 
            this.A4_Print.Anchor = AnchorStyles.Right;
            this.A4_Print.Font = new Font("微軟正黑體", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.A4_Print.FormattingEnabled = true;
            this.A4_Print.Location = new Point(231, 59);
            this.A4_Print.Name = "A4_Print";
            this.A4_Print.Size = new Size(559, 34);
            this.A4_Print.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new Point(56, 58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(123, 35);
            this.label1.TabIndex = 12;
            this.label1.Text = "列印裝置";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Location = new Point(3, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(835, 145);
            this.panel2.TabIndex = 10;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Hot_Print);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.groupBox3.ForeColor = Color.Black;
            this.groupBox3.Location = new Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(826, 128);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "熱感格式";
            // 
            // Hot_Print
            // 
            this.Hot_Print.Anchor = AnchorStyles.Right;
            this.Hot_Print.Font = new Font("微軟正黑體", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.Hot_Print.FormattingEnabled = true;
            this.Hot_Print.Location = new Point(231, 59);
            this.Hot_Print.Name = "Hot_Print";
            this.Hot_Print.Size = new Size(559, 34);
            this.Hot_Print.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微軟正黑體", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new Point(56, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(123, 35);
            this.label2.TabIndex = 12;
            this.label2.Text = "列印裝置";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PrintFormat2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1049, 798);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.rightMenu2);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintFormat2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrintFormat2";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.PrintFormat2_Load);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
