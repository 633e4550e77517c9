using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

partial class BugReportForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        radMenu1 = new RadMenu();
        radMenuItem1 = new RadMenuItem();
        radMenuItem2 = new RadMenuItem();
        radMenuItem3 = new RadMenuItem();
        radMenuItem4 = new RadMenuItem();
        radPageView1 = new RadPageView();
        radPageViewPage1 = new RadPageViewPage();
        radPageViewPage2 = new RadPageViewPage();
        radPageViewPage3 = new RadPageViewPage();
        tableLayoutPanel1 = new TableLayoutPanel();
        tableLayoutPanel2 = new TableLayoutPanel();
        tableLayoutPanel3 = new TableLayoutPanel();
        tableLayoutPanel4 = new TableLayoutPanel();
        tableLayoutPanel5 = new TableLayoutPanel();
        radTextBox1 = new RadTextBox();
        radMaskedEditBox1 = new RadMaskedEditBox();
        radToggleButton1 = new RadCheckBox();
        radLabel1 = new RadLabel();
        radLabel2 = new RadLabel();
        radLabel3 = new RadLabel();
        radLabel4 = new RadLabel();
        radLabel5 = new RadLabel();
        radButton1 = new RadButton();
        radButton2 = new RadButton();
        radButton3 = new RadButton();
        radWaitingBar1 = new RadWaitingBar();
        SuspendLayout();

        radMenuItem1.Text = "Help";
        radMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { radMenuItem2, radMenuItem3, radMenuItem4 });
        radMenuItem2.Text = "Documentation";
        radMenuItem2.Click += radMenuItem2_Click;
        radMenuItem3.Text = "How to report";
        radMenuItem3.Click += radMenuItem3_Click;
        radMenuItem4.Text = "Error database";
        radMenuItem4.Click += radMenuItem4_Click;
        radMenu1.Items.Add(radMenuItem1);

        // Page 1: the description, the email, the logs choice with the log length, and the buttons.
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        tableLayoutPanel1.Controls.Add(radTextBox1, 0, 0);
        tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
        radTextBox1.Dock = DockStyle.Fill;
        radTextBox1.Multiline = true;
        radTextBox1.Text = @"please describe the issue";
        radTextBox1.Click += radTextBox1_Click;
        radTextBox1.MouseClick += radTextBox1_MouseClick;
        radTextBox1.KeyUp += radTextBox1_KeyUp;

        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.Controls.Add(radLabel2, 0, 0);
        tableLayoutPanel2.Controls.Add(radMaskedEditBox1, 1, 0);
        tableLayoutPanel2.Controls.Add(radToggleButton1, 0, 1);
        tableLayoutPanel2.Controls.Add(radLabel1, 1, 1);
        tableLayoutPanel2.Controls.Add(radButton1, 0, 2);
        tableLayoutPanel2.Controls.Add(radButton2, 1, 2);
        radLabel2.Text = "Email";
        radMaskedEditBox1.Width = 250;
        radToggleButton1.Text = "Attach logs";
        radToggleButton1.IsChecked = true;
        radButton1.Enabled = false;
        radButton1.AutoSize = true;
        radButton1.Click += CheckinputsAndSend;
        radButton2.Enabled = false;
        radButton2.Text = "Cancel";
        radButton2.Click += radButton2_Click;
        radPageViewPage1.Controls.Add(tableLayoutPanel1);

        // Page 2: waiting for the server.
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Controls.Add(radWaitingBar1, 0, 0);
        tableLayoutPanel3.Controls.Add(radLabel3, 0, 1);
        radWaitingBar1.Width = 300;
        radLabel3.Text = "Sending the report...";
        radPageViewPage2.Controls.Add(tableLayoutPanel3);

        // Page 3: the result.
        tableLayoutPanel4.Dock = DockStyle.Fill;
        tableLayoutPanel4.Controls.Add(radLabel4, 0, 0);
        tableLayoutPanel4.Controls.Add(tableLayoutPanel5, 0, 1);
        tableLayoutPanel5.AutoSize = true;
        tableLayoutPanel5.ColumnCount = 2;
        tableLayoutPanel5.Controls.Add(radButton3, 0, 0);
        tableLayoutPanel5.Controls.Add(radLabel5, 1, 0);
        radButton3.Text = "Close";
        radButton3.Click += radButton3_Click;
        radLabel5.Text = "More help";
        radLabel5.ForeColor = Color.Blue;
        radLabel5.Click += radLabel5_Click;
        radPageViewPage3.Controls.Add(tableLayoutPanel4);

        radPageView1.Dock = DockStyle.Fill;
        radPageView1.Controls.AddRange(new Control[] { radPageViewPage1, radPageViewPage2, radPageViewPage3 });

        ClientSize = new Size(460, 320);
        Controls.Add(radPageView1);
        Controls.Add(radMenu1);
        MainMenuStrip = radMenu1;
        Text = "Bug report";
        ResumeLayout(false);
    }
}
