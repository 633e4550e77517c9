using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

partial class ActivationForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        radPanel1 = new RadPanel();
        radPanel2 = new RadPanel();
        radTableLayoutPanel1 = new TableLayoutPanel();
        radTableLayoutPanel2 = new TableLayoutPanel();
        radTextBoxControl1 = new TableLayoutPanel();
        radLabel1 = new RadLabel();
        radLabel3 = new RadLabel();
        radButton1 = new RadButton();
        radTextBox1 = new RadTextBoxControl();
        radTextBox2 = new RadTextBoxControl();
        SuspendLayout();

        // Rows: 0 the activated label, 1 the buy row, 2 the key entry, 3 the activation row.
        radTableLayoutPanel1.Dock = DockStyle.Fill;
        radTableLayoutPanel1.ColumnCount = 1;
        radTableLayoutPanel1.Controls.Add(radLabel3, 0, 0);
        radTableLayoutPanel1.Controls.Add(radTableLayoutPanel2, 0, 1);
        radTableLayoutPanel1.Controls.Add(radTextBoxControl1, 0, 2);
        radTableLayoutPanel1.Controls.Add(radTextBox2, 0, 3);

        radTableLayoutPanel2.AutoSize = true;
        radTableLayoutPanel2.Controls.Add(radButton1, 0, 0);
        radButton1.AutoSize = true;
        radButton1.Text = "Buy";
        radButton1.Click += radButton1_Click;

        radTextBoxControl1.AutoSize = true;
        radTextBoxControl1.Dock = DockStyle.Fill;
        radTextBoxControl1.ColumnCount = 1;
        radTextBoxControl1.Controls.Add(radLabel1, 0, 0);
        radTextBoxControl1.Controls.Add(radTextBox1, 0, 1);
        radTextBox1.Dock = DockStyle.Fill;
        radTextBox1.LostFocus += RadTextBox1_OnLostFocus;
        radTextBox2.Dock = DockStyle.Fill;

        radPanel1.Dock = DockStyle.Fill;
        radPanel1.Controls.Add(radTableLayoutPanel1);
        radPanel2.Dock = DockStyle.Bottom;
        radPanel2.Height = 4;

        ClientSize = new Size(420, 180);
        Controls.Add(radPanel1);
        Controls.Add(radPanel2);
        Text = "Activation";
        ResumeLayout(false);
    }
}
