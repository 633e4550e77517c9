using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The screens as Program starts them, against a listener on the port that the tests' App.config
/// names, standing for the vendor's servers.
/// </summary>
public class SkypeWatcherTests : IDisposable
{
    private readonly HttpListener _server = new HttpListener();
    private readonly List<string[]> _posts = new List<string[]>();
    /// <summary>
    /// Read by the listener thread for every request. Set it before the form posts.
    /// </summary>
    private int _status = 200;

    public SkypeWatcherTests()
    {
        // Must match the server URL in the tests' App.config. Change both together.
        _server.Prefixes.Add("http://localhost:8766/");
        _server.Start();
        // Background, so the test run can still exit. GetContext throws once Dispose closes the
        // listener, which ends the loop.
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _server.GetContext(); }
                catch (Exception) { return; }
                // The request is recorded before the response is sent, so Posted() already counts
                // it when the client gets the answer.
                using (var reader = new StreamReader(context.Request.InputStream))
                    lock (_posts)
                        _posts.Add(new[] { context.Request.Url.AbsolutePath, reader.ReadToEnd() });
                context.Response.StatusCode = _status;
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        _server.Close();
    }

    private static T Field<T>(Form form, string name)
    {
        // Reads designer fields by name. Renaming a control in a designer file breaks these tests.
        return (T) form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Raise(Control control, string handler)
    {
        // Calls the protected On* method, firing the event without a real focus or mouse change.
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Runs the message loop so the WebClient completion, which comes back on this thread, can run.
    /// It gives up after the timeout without failing, and the asserts that follow catch the
    /// timeout.
    /// </summary>
    private static void Pump(Func<bool> done, double seconds = 10)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    private int Posted()
    {
        lock (_posts)
            return _posts.Count;
    }

    [Fact]
    public void Activation_GuidKeyIsPostedOnceAndRefused_OtherTextPostsNothing_PlaceholderCleared()
    {
        // 403 makes the activation fail, so the box must stay editable afterwards.
        _status = 403;
        using (var form = Program.CreateMainForm(new string[0]))
        {
            form.Show();
            var box = Field<RadTextBoxControl>(form, "radTextBox1");
            var label = Field<RadLabel>(form, "radLabel1");
            var key = Guid.NewGuid();
            box.Text = key.ToString("N");
            Raise(box, "OnLostFocus");
            // The second lost focus arrives while the first activation is still pending and must
            // not post again.
            Raise(box, "OnLostFocus");
            Pump(() => label.Text == StringResources.GetString(-608728255));

            // The key was typed in "N" form but is posted in the hyphenated "D" form.
            Assert.Equal(new[] { "/Activate", key.ToString() }, _posts[0]);
            Assert.Equal(1, Posted());
            Assert.True(box.Enabled && !box.IsReadOnly);

            box.Text = "not a key";
            Raise(box, "OnLostFocus");
            // Waits a full second to show that text which is not a key posts nothing.
            Pump(() => Posted() > 1, 1);
            Assert.Equal(1, Posted());
            Assert.Equal("not a key", box.Text);

            box.Text = "put your skype ID here";
            Raise(box, "OnLostFocus");
            Assert.Equal(string.Empty, box.Text);
        }
    }

    private static Form StartBugReport(string log)
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, log);
        var form = Program.CreateMainForm(new[] { path });
        form.Show();
        return form;
    }

    private static string Text(string name)
    {
        // Expected texts come from the application's own resources, so the asserts follow its
        // wording.
        return new ResourceManager("Resources", typeof(BugReportForm).Assembly).GetString(name);
    }

    [Fact]
    public void BugReport_SendsDescriptionAndEmail_WithoutLogWhenUnchecked()
    {
        using (var form = StartBugReport("the log"))
        {
            // "the log" is 7 characters long, and this label shows the log's length.
            Assert.Equal("7", Field<RadLabel>(form, "radLabel1").Text);
            Field<RadTextBox>(form, "radTextBox1").Text = "It crashes";
            Field<RadMaskedEditBox>(form, "radMaskedEditBox1").Text = "me@mail.example";
            Field<RadCheckBox>(form, "radToggleButton1").IsChecked = false;
            Field<RadButton>(form, "radButton1").PerformClick();
            var result = Field<RadLabel>(form, "radLabel4");
            Pump(() => result.Text != string.Empty);

            Assert.Equal(Text("ReportSent"), result.Text);
            Assert.Equal("/ReportIssue", _posts[0][0]);
            var report = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(_posts[0][1]);
            Assert.Equal("It crashes", report["BugDescription"]);
            Assert.Equal("me@mail.example", report["email"]);
            // An unchecked box sends Log as an empty string; the key is not dropped.
            Assert.Equal(string.Empty, report["Log"]);
        }
    }

    [Fact]
    public void BugReport_EmptyDescriptionPostsNothing_FailedPostSaysOops()
    {
        // 500 makes the post fail, so the result page must show the OOPS text.
        _status = 500;
        using (var form = StartBugReport("the log"))
        {
            var box = Field<RadTextBox>(form, "radTextBox1");
            var send = Field<RadButton>(form, "radButton1");
            var color = box.ForeColor;
            box.Text = string.Empty;
            send.PerformClick();
            Pump(() => Posted() > 0, 1);
            // An empty description posts nothing and brings back the placeholder in red.
            Assert.Equal(0, Posted());
            Assert.Equal("please describe the issue", box.Text);
            Assert.Equal(Color.Red, box.ForeColor);

            Raise(box, "OnClick");
            // Clicking clears the placeholder and restores the original text colour.
            Assert.Equal(string.Empty, box.Text);
            Assert.Equal(color, box.ForeColor);

            box.Text = "It crashes";
            send.PerformClick();
            var result = Field<RadLabel>(form, "radLabel4");
            Pump(() => result.Text != string.Empty);
            Assert.Equal(Text("OOPS"), result.Text);
        }
    }
}
