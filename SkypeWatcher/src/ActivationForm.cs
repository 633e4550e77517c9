/*
 * Shows the program's activation state and starts activation from a typed key. The constructor
 * subscribes three handlers to an ActivationService, then picks the starting layout from the
 * service's current state. Each handler rebuilds the same table by removing and adding a label, an
 * inner table and text boxes, and sets the prompt text and whether the key box radTextBox1 can be
 * edited. Activation starts when radTextBox1 loses focus while holding text that parses as a Guid.
 * OnLoginStart locks the box before Activate is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed partial class ActivationForm : RadForm
{
    private readonly ActivationService _activationService;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel radTableLayoutPanel1;
    private TableLayoutPanel radTableLayoutPanel2;
    private RadButton radButton1;
    private RadPanel radPanel1;
    private RadPanel radPanel2;
    private RadLabel radLabel1;
    private RadTextBoxControl radTextBox1;
    private RadLabel radLabel3;
    private TableLayoutPanel radTextBoxControl1;
    private RadTextBoxControl radTextBox2;

    public ActivationForm(ActivationService pActivationService)
    {
        InitializeComponent();

        // HighDPI support
        AutoScaleMode = AutoScaleMode.Dpi;

        // Buttons placement 
        FormElement.TitleBar.CloseButton.Margin = new Padding(0, 2, 5, 0);
        // Removes the maximize and minimize buttons from the element that holds them under the
        // title bar, leaving only the close button whose margin was set above.
        FormElement.TitleBar.Children[2].Children[0].Children.Remove(FormElement.TitleBar.MaximizeButton);
        FormElement.TitleBar.Children[2].Children[0].Children.Remove(FormElement.TitleBar.MinimizeButton);
        FormElement.TitleBar.Padding = new Padding(3, 0, 5, 0);
        
        // Panel style
        radPanel2.PanelElement.PanelBorder.BoxStyle = BorderBoxStyle.FourBorders;
        // With every width at zero the border draws nothing; the top colour shows only if TopWidth
        // is raised.
        radPanel2.PanelElement.PanelBorder.BottomWidth = 0;
        radPanel2.PanelElement.PanelBorder.LeftWidth = 0;
        radPanel2.PanelElement.PanelBorder.RightWidth = 0;
        radPanel2.PanelElement.PanelBorder.TopWidth = 0;
        radPanel2.PanelElement.PanelBorder.TopColor = Color.FromArgb(117, 152, 3);

        _activationService = pActivationService;

        // The handler's delegate type decides which service notification each method answers.
        _activationService.Subscribe(new ActionHandler(OnLogout));
        _activationService.Subscribe(new ActivatedStateHandler(OnLoginSuccess));
        _activationService.Subscribe(new EnterKeyHandler(OnKeyRequired));

        // The first layout is applied directly. Activated shows the stored key read-only, and
        // every other state shows the entry prompt.
        if (_activationService.GetState() == ActivationState.Activated)
            OnLoginSuccess();
        else
            OnLogout();
    }

    private void radButton1_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(ProductLinks.GetPurchasePage());
    }

    private void OnLogout()
    {
        // ControlCollection.Remove does nothing for a control that is not present, so this reset
        // works from any earlier layout. The inner table goes to row 1, radTextBoxControl1 goes to
        // row 2, and the key box is cleared and unlocked.
        radTableLayoutPanel1.Controls.Remove(radLabel3);
        radTableLayoutPanel1.Controls.Remove(radTextBox2);
        radTableLayoutPanel1.Controls.Add(radTableLayoutPanel2, 0, 1);
        radTableLayoutPanel1.Controls.Add(radTextBoxControl1, 0, 2);
        radLabel1.Text = Resources.MyAccountForm_Please_enter_your_Skype_ID_and_press_enter;
        radTextBox1.IsReadOnly = false;
        radTextBox1.Enabled = true;
        radTextBox1.Text = string.Empty;
    }

    private void OnLoginStart()
    {
        // Used while activation runs: radTextBox2 takes row 3, and the key box is locked so the
        // value being activated cannot be edited.
        radTableLayoutPanel1.Controls.Remove(radLabel3);
        radTableLayoutPanel1.Controls.Remove(radTableLayoutPanel2);
        radTableLayoutPanel1.Controls.Add(radTextBox2, 0, 3);
        radLabel1.Text = Resources.MyAccountForm_A_password_is_needed_for_this_Skype_account;
        radTextBox1.IsReadOnly = true;
        radTextBox1.Enabled = false;
    }

    private void OnLoginSuccess()
    {
        radTableLayoutPanel1.Controls.Add(radLabel3, 0, 0);
        radTableLayoutPanel1.Controls.Remove(radTableLayoutPanel2);
        radTableLayoutPanel1.Controls.Remove(radTextBox2);
        radTableLayoutPanel1.Controls.Add(radTextBoxControl1, 0, 2);
        radLabel1.Text = Resources.MyAccountForm_Using_Skype_ID_listed_below;
        radTextBox1.IsReadOnly = true;
        radTextBox1.Enabled = false;
        // GetActivation() is dereferenced without a check, so this relies on an activation
        // existing whenever success is reported.
        radTextBox1.Text = _activationService.GetActivation().Key.ToString();
    }

    private void OnKeyRequired()
    {
        // Unlocks the key box for a new key and keeps the rows of the previous layout.
        radTextBox1.IsReadOnly = false;
        radTextBox1.Enabled = true;
        radLabel1.Text = StringResources.GetString(-608728255);
    }

    private void RadTextBox1_OnLostFocus(object sender, EventArgs e)
    {
        // Leaving the box with the placeholder still in it clears it instead of parsing it.
        if (radTextBox1.Text == @"put your skype ID here")
        {
            radTextBox1.Text = string.Empty;
        }
        else
        {
            Guid key;
            // Text that is not a Guid is left as typed and gets no message. For example, 32 hex
            // digits without dashes parse, and key.ToString() passes them on in the dashed
            // lowercase form.
            if (Guid.TryParse(radTextBox1.Text, out key))
            {
                // Focus can be lost again while a request is in flight; this guard stops a second
                // Activate call.
                if (_activationService.IsActivating())
                    return;
                OnLoginStart();
                _activationService.Activate(key.ToString());
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
