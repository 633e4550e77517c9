/*
 * Collects a description of a problem and posts a Report as JSON to the error-report server. It
 * moves between three pages of a page view whose tab strip is hidden. The caller must hand in the
 * report with SetReport before sending, because the send path reads it back through GetReport.
 * CheckinputsAndSend checks the description, copies the fields into the report and calls
 * AttemptToSendReport, which shows the waiting page and uploads asynchronously. The completion
 * handler then shows the result page.
 */
using System;
using System.Windows.Forms;
using Logger.Data;
using Telerik.WinControls.UI;
using System.Net;
using System.Drawing;
using System.Text;
using System.Web.Script.Serialization;

public sealed partial class BugReportForm : RadForm
{
    private Color _tempColor;
    private Report _rep;
    private System.ComponentModel.IContainer components;
    private RadTextBox radTextBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private RadButton radButton1;
    private RadButton radButton2;
    private TableLayoutPanel tableLayoutPanel2;
    private RadMaskedEditBox radMaskedEditBox1;
    private RadLabel radLabel2;
    private RadCheckBox radToggleButton1;
    private RadLabel radLabel1;
    private RadPageView radPageView1;
    private RadPageViewPage radPageViewPage1;
    private RadPageViewPage radPageViewPage2;
    private TableLayoutPanel tableLayoutPanel3;
    private RadWaitingBar radWaitingBar1;
    private RadLabel radLabel3;
    private RadPageViewPage radPageViewPage3;
    private RadLabel radLabel4;
    private TableLayoutPanel tableLayoutPanel4;
    private RadButton radButton3;
    private TableLayoutPanel tableLayoutPanel5;
    private RadLabel radLabel5;
    private RadMenu radMenu1;
    private RadMenuItem radMenuItem1;
    private RadMenuItem radMenuItem2;
    private RadMenuItem radMenuItem3;
    private RadMenuItem radMenuItem4;

    public BugReportForm()
    {
        InitializeComponent();

        // Collapsing the strip's item layout hides the tabs, so pages change only through
        // SelectedPage in code.
        var strip = (RadPageViewStripElement) radPageView1.GetChildAt(0);
        strip.ItemContainer.ItemLayout.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        // Keeps the normal text colour so the click handlers can restore it after validation turns
        // the text red.
        _tempColor = radTextBox1.TextBoxElement.ForeColor;
    }

    private void radButton2_Click(object sender, EventArgs e)
    {
        Close();
    }

    public Report GetReport()
    {
        return _rep;
    }
    public void SetReport(Report pRep)
    {
        _rep = pRep;
        // Shows the log length in characters, so Log must be non-null here.
        radLabel1.Text = _rep.Log.Length.ToString();
        radButton1.Enabled = true;
        radButton2.Enabled = true;
        // Re-enables both buttons and returns to the first page, so the form can take a fresh
        // report.
        radButton1.Text = Resources.ClickSend;
        radPageView1.SelectedPage = radPageViewPage1;
    }

    private void CheckinputsAndSend(object sender, EventArgs e)
    {
        // Empty text or either placeholder counts as missing. The box then gets a red dashed
        // border and is refilled with a placeholder, which the click handlers recognise and clear.
        if (radTextBox1.Text == string.Empty || radTextBox1.Text == @"please describe the issue" ||
            radTextBox1.Text == @"please insert your email")
        {
            radTextBox1.TextBoxElement.Border.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            radTextBox1.TextBoxElement.ForeColor = Color.Red;
            radTextBox1.TextBoxElement.Border.ForeColor = Color.Red;
            radTextBox1.Text = @"please describe the issue";
        }
        else
        {
            // Unless the checkbox is ticked, the log is blanked, so only the description and email
            // are sent.
            if(!radToggleButton1.IsChecked)
                GetReport().Log = string.Empty;
            GetReport().email = radMaskedEditBox1.Text;
            GetReport().BugDescription = radTextBox1.Text;
            AttemptToSendReport();
        }
    }

    private void AttemptToSendReport()
    {
        // The whole Report is serialized to JSON and sent to the configured server URL with
        // /ReportIssue appended, using a UTF-8 JSON content type.
        var uri = new Uri(ApplicationSettings.ReportErrorServerUrl + @"/ReportIssue");
        var client = new WebClient() ;
        client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=UTF-8";
        client.Encoding = Encoding.UTF8;
        var json = new JavaScriptSerializer().Serialize(GetReport());

        // Attached before the upload starts so the completion callback is always delivered to this
        // form.
        client.UploadStringCompleted += Client_UploadStringCompleted;

        try
        {
            // UploadStringAsync returns at once, and network failures arrive in the completion
            // handler's Error. The catch only sees exceptions thrown while the upload is being
            // started.
            radWaitingBar1.StartWaiting();
            radPageView1.SelectedPage = radPageViewPage2;
            client.UploadStringAsync(uri, json);

        }
        catch (WebException ex)
        {
            Console.WriteLine(ex.Message);
        }

    }

    private void Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
    {

        radWaitingBar1.StopWaiting();
        radPageView1.SelectedPage = radPageViewPage3;
        // Any upload error shows the failure text, and success shows the sent message; both land
        // on the result page with its close button.
        if (e.Error != null)
        {
            radLabel4.Text = Resources.OOPS;
        }
        else
        {
            radLabel4.Text = Resources.ReportSent;
        }
    }

    private void radTextBox1_KeyUp(object sender, KeyEventArgs e)
    {
    }
    private void radTextBox1_MouseClick(object sender, MouseEventArgs e)
    {
        // Only placeholder text is cleared and recoloured; text the user typed is left alone.
        if (radTextBox1.Text == @"please describe the issue" || radTextBox1.Text == @"please insert your email")
        {
            radTextBox1.Text = string.Empty;
            radTextBox1.TextBoxElement.ForeColor = _tempColor;
        }
    }

    private void radTextBox1_Click(object sender, EventArgs e)
    {
        // Same check for the plain Click event.
        if (radTextBox1.Text == @"please describe the issue" || radTextBox1.Text == @"please insert your email")
        {
            radTextBox1.Text = string.Empty;
            radTextBox1.TextBoxElement.ForeColor = _tempColor;
        }
    }

    private void radButton3_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void radLabel5_Click(object sender, EventArgs e)
    {
        // Process.Start with a URL opens it through the shell's default handler, normally the
        // browser.
        System.Diagnostics.Process.Start("https://goo.gl/Nsktgd");
    }

    private void radMenuItem2_Click(object sender, EventArgs e)
    {
         System.Diagnostics.Process.Start(@"http://www.recorder-vendor.example/projects/tapedeck/documentation");
    }

    private void radMenuItem3_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"http://www.recorder-vendor.example/projects/tapedeck/documentation");
    }

    private void radMenuItem4_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"http://www.recorder-vendor.example/projects/tapedeck/errordatabase/");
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
