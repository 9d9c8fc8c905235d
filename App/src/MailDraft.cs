/*
 * Shows a PDF in a viewer when the form is first displayed. It loads from the local path in
 * PdfFilename, or else from a stream opened for Url while a splash screen shows LoadingTitle. If
 * neither is set the form closes itself, and load failures appear in an error message box instead
 * of being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraPdfViewer;

namespace App;

public sealed class MailDraft : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;

	private DevExpress.XtraPdfViewer.PdfViewer pdfViewer;

	public MailDraft()
	{
		InitializeComponent();
		SingletonHolder682.Apply(this, SingletonHolder0036.Get());
	}

	public string PdfFilename { get; set; }

	public string Url { get; set; }

	public string LoadingTitle { get; set; }

	private static string LT_LTHD_LS_Loading_Title(string resource)
	{
		return Localizer.ResourceManager.GetString(resource);
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		try
		{
			// A non-empty PdfFilename wins, so Url is ignored when both are set.
			if (string.IsNullOrEmpty(PdfFilename))
			{
				if (!string.IsNullOrEmpty(Url))
				{
					using SplashScreenController splash = new SplashScreenController();
					splash.TryInitializeSplash();
					splash.SendLogMessage(LoadingTitle);
					pdfViewer.LoadDocument(OpenUrl(Url));
				}
				else
				{
					// There is nothing to load, so the form closes right after being shown.
					Close();
				}
			}
			else
			{
				pdfViewer.LoadDocument(PdfFilename);
			}
		}
		catch (Exception ex)
		{
			InstanceHolder1263.Show(ex.Message, LT_LTHD_LS_Loading_Title(ResourceStrings.GetString(173965)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private static Stream OpenUrl(string url)
	{
		using WebClient webClient = new WebClient();
		// The WebClient is disposed on return while the wrapped stream passes on to the viewer.
		return StreamWrapper.Wrap(webClient.OpenRead(url));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			components?.Dispose();
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
		SuspendLayout();
		pdfViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		pdfViewer.CursorMode = PdfCursorMode.HandTool;
		pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
		pdfViewer.Location = new System.Drawing.Point(0, 0);
		pdfViewer.Name = ResourceStrings.GetString(174002);
		pdfViewer.NavigationPanePageVisibility = (PdfNavigationPanePageVisibility)EmbeddedPayload.ReadInt32(85100);
		pdfViewer.Size = new System.Drawing.Size(609, 398);
		pdfViewer.TabIndex = 0;
		pdfViewer.ZoomMode = (PdfZoomMode)EmbeddedPayload.ReadInt32(85116);
		Appearance.Options.UseFont = true;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(609, 398);
		Controls.Add(pdfViewer);
		this.MinimizeBox = false;
		base.Name = ResourceStrings.GetString(15083);
		StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(85148);
		this.Text = ResourceStrings.GetString(174029);
		ResumeLayout(false);
	}

	#endregion
}
