using System;
using System.IO;
using System.Windows.Forms;
using Logger.Data;

public static class Program
{
    /// <summary>
    /// No argument: the activation screen. One argument, a log file: the bug report screen with
    /// that log.
    /// </summary>
    public static Form CreateMainForm(string[] args)
    {
        if (args.Length == 0)
            return new ActivationForm(new ActivationService());

        var form = new BugReportForm();
        form.SetReport(new Report
        {
            Log = File.ReadAllText(args[0]),
            OS = Environment.OSVersion.ToString(),
            Product = Application.ProductName,
            Version = Application.ProductVersion,
            ReportTime = DateTime.Now
        });
        return form;
    }

    [STAThread]
    private static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.Run(CreateMainForm(args));
    }
}
