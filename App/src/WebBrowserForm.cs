/*
 * Hosts a WebBrowser, with script errors suppressed, that navigates to Url when the form is first
 * shown. An exception thrown by Navigate is shown in an error message box, and the form stays
 * open.
 */
using System;
using System.Windows.Forms;

namespace App;

/// <summary>
/// 浏览器窗口
/// </summary>
public sealed class WebBrowserForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.WebBrowser browser;

	/// <summary>
	/// 构造函数
	/// </summary>
	public WebBrowserForm()
	{
		InitializeComponent();
		SingletonHolder682.Apply(this, SingletonHolder0036.Get());
	}

	/// <summary>
	/// 获取或设置要打开的网址
	/// </summary>
	/// <value>网址地址字符串</value>
	public string Url { get; set; }

	/// <summary>
	/// Looks up the error dialog title by resource key through Localizer.
	/// </summary>
	private static string LT_LTHD_LS_Loading_Title(string resource)
	{
		return Localizer.ResourceManager.GetString(resource);
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		try
		{
			// Url is read only here, so it must be set before the form is shown, and later changes
			// do not navigate again.
			browser.Navigate(Url);
		}
		catch (Exception ex)
		{
			InstanceHolder1263.Show(ex.Message, LT_LTHD_LS_Loading_Title(ResourceStrings.GetString(174056)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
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
		browser = new System.Windows.Forms.WebBrowser();
		SuspendLayout();
		browser.Dock = System.Windows.Forms.DockStyle.Fill;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = ResourceStrings.GetString(174095);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(320, 285);
		browser.TabIndex = 0;
		Appearance.Options.UseFont = true;
		AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(85204), EmbeddedPayload.ReadSingle(85208));
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(320, 285);
		base.Controls.Add(browser);
		Font = new System.Drawing.Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(85224), (System.Drawing.FontStyle)EmbeddedPayload.ReadInt32(85228), (System.Drawing.GraphicsUnit)EmbeddedPayload.ReadInt32(85232), (byte)EmbeddedPayload.ReadInt32(85236));
		base.MinimizeBox = false;
		base.Name = ResourceStrings.GetString(15083);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = ResourceStrings.GetString(174116);
		ResumeLayout(false);
	}

	#endregion
}
