using System.Configuration;

/// <summary>
/// The servers' addresses, read from App.config's appSettings.
/// </summary>
public static class ApplicationSettings
{
    public static string ReportErrorServerUrl
    {
        get { return ConfigurationManager.AppSettings["ReportErrorServerUrl"]; }
    }

    public static string ActivationServerUrl
    {
        get { return ConfigurationManager.AppSettings["ActivationServerUrl"]; }
    }
}
