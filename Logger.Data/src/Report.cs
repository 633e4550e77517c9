/*
 * Holds one report as a plain record of public get/set properties with no logic or validation, so
 * unset strings stay null, Id stays 0 and ReportTime stays DateTime.MinValue.
 */
namespace Logger.Data
{
    using System;

    public class Report
    {
        public string BugDescription
        {
            get;
            set;
        }

        /// <summary>
        /// No check is made here, so the value need not be unique or positive.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        public string Log
        {
            get;
            set;
        }

        public string OS
        {
            get;
            set;
        }

        public string Product
        {
            get;
            set;
        }

        /// <summary>
        /// The DateTimeKind is not fixed here; whoever assigns the value decides whether it is
        /// local or UTC.
        /// </summary>
        public DateTime ReportTime
        {
            get;
            set;
        }

        public string Skype
        {
            get;
            set;
        }

        public string SkypeSettings
        {
            get;
            set;
        }

        public string Version
        {
            get;
            set;
        }

        public string WasapiDevices
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as free text with no format check on assignment.
        /// </summary>
        public string email
        {
            get;
            set;
        }

        public string ip
        {
            get;
            set;
        }
    }
}
