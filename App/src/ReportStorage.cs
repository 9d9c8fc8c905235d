using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace App {
    /// <summary>
    /// Implements some aspects of keeping reports as binary data.
    /// </summary>
    public sealed partial class ReportStorage : DevExpress.XtraReports.Extensions.ReportStorageExtension 
	{
		/// <summary>
		/// To store reports in Dictionary of string and CalculatedFields
		/// </summary>
		public Dictionary<string, CalculatedFields> AvailableReports { get; set; }
		static Localizer Factory => Localizer.Instance;

		/// <summary>
		/// Returns the binary data of report.
		/// </summary>
		public override byte[] GetData(string url) {
			// Unknown names and definitions that fail to load both yield an empty array, not null.
			if(AvailableReports.TryGetValue(url, out CalculatedFields file))
			{
				XtraReport report = file.LoadRerportDefinitionByName();
				if(report != null)
					return ReportBinder.SaveReportLayout(report);
			}
			return new byte[0];
		}

		/// <summary>
		/// Returns the new report URI.
		/// </summary>
		public override string GetNewUrl() {
			ReportPickerForm newReport = new ReportPickerForm();
			newReport.Initialize(AvailableReports);
			// Initialize runs before the using block, so the form is disposed only if Initialize
			// returns normally.
			using (newReport)
			{
				if (newReport.ShowDialog() == DialogResult.OK)
					return newReport.ReportName;
				// An empty string is returned when the picker is cancelled; IsValidUrl rejects it.
				return String.Empty;
			}
		}
	
		/// <summary>
		/// Stores the binary data of the report to the repository under the specified URI.
		/// </summary>
		public override void SetData(XtraReport report, string url) {
		}

		/// <summary>
		/// Stores the binary data of the report to the repository under the new URI.
		/// </summary>
		public override string SetNewData(XtraReport report, string defaultUrl) {
			// Saving under a new name copies the report into the template path and keeps the
			// suggested name as its URL.
			Factory.CopyFileInReportsTemplatePath(report, defaultUrl);
			return defaultUrl;
		}

		/// <summary>
		/// Checks whether report can be stored using the specified URI.
		/// </summary>
		public override bool CanSetData(string url) {
            if (AvailableReports.TryGetValue(url, out CalculatedFields file))
            {
                // Only entries that are not user-defined can be stored; unknown names return
                // false.
                return !file.IsUserDefined;
            }
            return false;
		}

        public override bool IsValidUrl(string url)
        {
			// Any non-empty string passes; it is not checked against AvailableReports.
			return !string.IsNullOrEmpty(url);
        }

        public override string[] GetStandardUrls(ITypeDescriptorContext context)
        {
            Dictionary<string, CalculatedFields> files =  AvailableReports;
            // The listed names come from each entry's ReportName, not the dictionary keys, so the
            // two can differ.
            var paths = files.Select(m => m.Value.ReportName);
            return paths.ToArray();
        }

        /// <summary>
        /// Returns the value indicating whether the XtraReport.StandardReports property can be used.
        /// </summary>
        public override bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
            return true;
        }
	}
}
