/*
 * Shows a borderless splash window with a picture, a progress bar and two labels, and runs startup
 * login from it. OnShown loads app settings and the stored user credentials, and StartLoading
 * hands LoadState.RunLoad to ThreadFactory. RunLoad authenticates, saves the credentials and calls
 * VerifyAccess, then opens MainRibbonForm or closes the splash. It sends progress-bar and dialog
 * work back through RunOnUiThread or Marker003. CreateParams and WndProc share compositionEnabled
 * to choose between a class-style flag and DWM frame rendering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
	public sealed class SplashForm : XtraForm
	{
		private bool showShadow;

		/// <summary>
		/// primaryKey and secondaryKey are the login pair that StartLoading copies into LoadState.
		/// OnShown sets them from the stored config or from GenerateRandomKeys.
		/// </summary>
		private string primaryKey;

		private string secondaryKey;

		/// <summary>
		/// The CreateParams getter writes this when the window handle is created, so WndProc reads
		/// a value that is already set.
		/// </summary>
		private bool compositionEnabled;

		private IContainer components;

		private MarqueeProgressBarControl progressBar;

		private LabelControl copyrightLabel;

		private LabelControl statusLabel;

		private PictureEdit pictureEdit;
		/// <summary>
		/// ReleaseCapture and SendMessage are used by OnPictureMouseDown to drag the form.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		[DllImport("Gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);
		/// <summary>
		/// DwmSetWindowAttribute and DwmExtendFrameIntoClientArea run only while compositionEnabled
		/// is true, and DwmIsCompositionEnabled supplies that flag.
		/// </summary>
		[DllImport("dwmapi.dll")]
		internal static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref Margins margins);
		[DllImport("dwmapi.dll")]
		internal static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, ref int attributeValue, int attributeSize);
		[DllImport("dwmapi.dll")]
		internal static extern int DwmIsCompositionEnabled(ref int enabled);

		public SplashForm()
		{
			// Any nonzero stored value turns the shadow flag on.
			showShadow = EmbeddedPayload.ReadInt32(80416) != 0;
			primaryKey = "";
			secondaryKey = "";
			InitializeComponent();
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
			StateHolder046.Apply(copyrightLabel, System.String.Concat(ResourceStrings.GetString(170290), DateTime.Now.Year.ToString()));
		}

		public bool IsShowShadow
		{
			get
			{
				return showShadow;
			}
			set
			{
				showShadow = value;
			}
		}

		protected void SetSubtitle()
		{
			StateHolder046.Apply(statusLabel, Localize(ResourceStrings.GetString(170029)));
		}

		private static string Localize(string key)
		{
			return InstanceHolder0735.Apply(Localizer.ResourceManager, key);
		}

		/// <summary>
		/// Runs callback on one of two dispatch paths, chosen by Holder101's check on the form.
		/// Exceptions from either path are caught and dropped, so a failed UI update never aborts
		/// callers such as RunLoad.
		/// </summary>
		private void RunOnUiThread(ThreadStart callback)
		{
			if (Holder101.Invoke(this))
			{
				try
				{
					object result = Marker003.Invoke(this, callback);
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					Holder1092.Apply(callback);
				}
				catch
				{
				}
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Config and skin load before the language is read, and both keys are settled before
			// StartLoading copies them.
			Startup.LoadAppConfig();
			Startup.ApplySkin();
			Startup.InitializeFileArgument(AlignmentLabelsSource.Invoke().Language);
			SetSubtitle();
			string key;
			string secret;
			bool firstOption;
			bool secondOption;
			UserConfigStore.TryLoadUserConfig(ResourceStrings.GetString(170052), out key, out secret, out firstOption, out secondOption);
			string loadedKey;
			primaryKey = loadedKey = key;
			// Because || short-circuits, secret is assigned to secondaryKey only when the check on
			// key returns false. If either check returns true, both keys are replaced by generated
			// ones, so the skipped assignment has no effect.
			if (SingletonHolder059.Invoke(loadedKey) || SingletonHolder059.Invoke(secondaryKey = secret))
			{
				UserConfigStore.GenerateRandomKeys(out key, out secret);
				primaryKey = key;
				secondaryKey = secret;
			}
			StartLoading();
		}

		private void StartLoading()
		{
			LoadState state = new LoadState
			{
				owner = this,
				message = primaryKey,
				detail = secondaryKey
			};
			string argument = AlignmentLabelsSource.Invoke().Language;
			LoadState target = state;
			int attempts;
			// attempt is 89 when the configured language equals resource string 13774, otherwise
			// 0. It reaches AppConstants.Authenticate unchanged.
			if (!StringEquality.Invoke(argument, ResourceStrings.GetString(13774)))
			{
				attempts = 0;
			}
			else
			{
				attempts = 89;
			}
			target.attempt = attempts;
			// LoadState holds its own references to the key strings, so reassigning primaryKey or
			// secondaryKey afterwards does not reach RunLoad.
			InstanceHolder1176.Invoke(ThreadFactory.Invoke(new ThreadStart(state.RunLoad)));
		}

		/// <summary>
		/// Failures inside the try block are shown as a dialog through Marker003 and return false.
		/// Decryption, the split and the version query run before the try, so their exceptions
		/// reach the caller.
		/// </summary>
		private bool VerifyAccess()
		{
			bool keyFlag = default;
			bool noticeFlag = default;
			// The decrypted settings must split on '.' into at least six parts: two encrypted
			// connection values, then four query texts. Fewer parts throws
			// IndexOutOfRangeException outside the try.
			string settings = StringCipher.Decrypt(ResourceStrings.GetString(110248));
			char[] separators = new char[1] { '.' };
			string[] parts = SingletonHolder1137.Apply(settings, separators);
			string firstPart = parts[0];
			string secondPart = parts[1];
			string versionQuery = parts[2];
			string accessQuery = parts[3];
			string keyQuery = parts[4];
			string noticeQuery = parts[5];
			string query = versionQuery;
			List<string> versionArguments = SingletonHolder050.Invoke();
			StaticSelfHolder005.Apply(versionArguments, System.String.Concat(ResourceStrings.GetString(110259), SingletonHolder148.Invoke()));
			List<string> versionResult = AppConstants.Query(query, versionArguments);
			ConnectionInfo.Address = StringCipher.Decrypt(firstPart);
			ConnectionInfo.Account = StringCipher.Decrypt(secondPart);
			try
			{
				List<string> accessResult = AppConstants.Query(accessQuery, SingletonHolder050.Invoke());
				string keyText = keyQuery;
				List<string> keyArguments = SingletonHolder050.Invoke();
				StaticSelfHolder005.Apply(keyArguments, AppConstants.UserId);
				List<string> keyResult = AppConstants.Query(keyText, keyArguments);
				// When DuneRack gives 0 for either result, an exception is thrown so the case
				// takes the same logging and dialog path as a failing query.
				if (DuneRack.Apply(accessResult) == 0 || DuneRack.Apply(keyResult) == 0)
				{
					throw InstanceHolder0523.Invoke(ResourceStrings.GetString(170089));
				}
				// The flag is true only when the call returns true and also sets keyFlag true. The
				// non-short-circuit & reads keyFlag after the call has assigned it.
				OptionFlagSetter.Invoke(SingletonHolder1165.Invoke(InstanceHolder139.Apply(keyResult, 1), out keyFlag) & keyFlag);
				if (SingletonHolder1165.Invoke(InstanceHolder139.Apply(accessResult, 1), out noticeFlag) & noticeFlag)
				{
					RetryState retryState = new RetryState();
					CheckFlagSetter.Invoke(noticeFlag);
					// The machine identifier joins two WMI values with a resource separator and is
					// sent with the user id to the notice query.
					string machineId = TextFormatter.Invoke(ShellHelper.GetFirstWmiValue(), ResourceStrings.GetString(110317), ShellHelper.QueryWmiValue(ResourceStrings.GetString(72942)));
					string noticeText = noticeQuery;
					List<string> noticeArguments = SingletonHolder050.Invoke();
					StaticSelfHolder005.Apply(noticeArguments, AppConstants.UserId);
					StaticSelfHolder005.Apply(noticeArguments, machineId);
					List<string> noticeResult = AppConstants.Query(noticeText, noticeArguments);
					if (DuneRack.Apply(noticeResult) > 0)
					{
						// If SingletonHolder059 returns false for the notice text, the user is
						// logged out and that text is shown as an error, which stops startup.
						if (!SingletonHolder059.Invoke(retryState.errorText = InstanceHolder139.Apply(noticeResult, 1)))
						{
							AppConstants.Logout();
							object result = Marker003.Invoke(this, new ThreadStart(retryState.ShowRetryError));
							return false;
						}
					}
				}
			}
			catch (Exception exception)
			{
				ExceptionState exceptionState = new ExceptionState();
				Exception caught = exception;
				exceptionState.error = caught;
				// The error is logged before its dialog is queued, and ExceptionState carries it
				// to ShowError.
				InstanceHolder007.Invoke().LogError(exceptionState.error, ResourceStrings.GetString(110341));
				object result = Marker003.Invoke(this, new ThreadStart(exceptionState.ShowError));
				return false;
			}
			return true;
		}

		/// <summary>
		/// If the first check gives a value below 6, dwmapi is never called and composition counts
		/// as off. Otherwise the enabled out-value decides.
		/// </summary>
		private bool IsCompositionEnabled()
		{
			if (InstanceHolder13.Apply(SingletonHolder143.Apply(SingletonHolder152.Invoke())) >= 6)
			{
				int enabled = 0;
				int result = DwmIsCompositionEnabled(ref enabled);
				if (enabled != 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// This is refreshed on every read, so a recreated handle picks up any change in
				// composition state.
				compositionEnabled = IsCompositionEnabled();
				CreateParams createParams = base.CreateParams;
				if (StateHolder086.Invoke(this) && !compositionEnabled)
				{
					// 0x20000 is ORed into the value read from createParams, so existing bits are
					// kept. This happens only when composition is off and the DWM path in WndProc
					// is skipped.
					Holder07.Apply(createParams, SingletonHolder1247.Apply(createParams) | 0x20000);
				}
				return createParams;
			}
		}

		protected override void WndProc(ref Message m)
		{
			// 133 is WM_NCPAINT. With composition on, each one sets DWMWA_NCRENDERING_POLICY (2)
			// to DWMNCRP_ENABLED (2) as a 4-byte int and extends all-zero margins before normal
			// processing.
			if (SingletonHolder303.Invoke(ref m) == 133)
			{
				if (StateHolder086.Invoke(this) && compositionEnabled)
				{
					int policy = 2;
					int attributeResult = DwmSetWindowAttribute(FormHandleGetter.Invoke(this), 2, ref policy, 4);
					Margins margins = new Margins
					{
						bottomHeight = 0,
						leftWidth = 0,
						rightWidth = 0,
						topHeight = 0
					};
					int extendResult = DwmExtendFrameIntoClientArea(FormHandleGetter.Invoke(this), ref margins);
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// ReleaseCapture followed by WM_NCLBUTTONDOWN (161) with HTCAPTION (2) makes Windows treat
		/// a left press on the picture as a title-bar press, so dragging the picture moves the
		/// borderless form.
		/// </summary>
		private void OnPictureMouseDown(object sender, MouseEventArgs e)
		{
			if (SingletonHolder1022.Apply(e) == MouseButtons.Left)
			{
				bool released = ReleaseCapture();
				SendMessage(FormHandleGetter.Invoke(this), 161, 2, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				SingletonHolder0096.Apply(components);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			progressBar = InstanceHolder0366.Invoke();
			copyrightLabel = SingletonHolder1252.Invoke();
			statusLabel = SingletonHolder1252.Invoke();
			pictureEdit = SingletonHolder392.Invoke();
			Holder041.Apply(SingletonHolder0027.Apply(progressBar));
			Holder041.Apply(SingletonHolder0504.Apply(pictureEdit));
			LayoutSuspender.Invoke(this);
			SingletonHolder1296.Apply(progressBar, AnchorStyles.None);
			SingletonHolder0610.Apply(progressBar, 0);
			LocationSetter.Apply(progressBar, new Point(8, 280));
			SingletonHolder069.Apply(progressBar, new Padding(0));
			InstanceHolder041.Apply(progressBar, ResourceStrings.GetString(110358));
			InstanceHolder0722.Apply(progressBar, new Size(712, 10));
			StateHolder115.Apply(progressBar, 0);
			SingletonHolder1296.Apply(copyrightLabel, AnchorStyles.None);
			SingletonHolder0284.Apply(copyrightLabel, BorderStyles.NoBorder);
			LocationSetter.Apply(copyrightLabel, new Point(8, 293));
			SingletonHolder069.Apply(copyrightLabel, new Padding(0));
			InstanceHolder041.Apply(copyrightLabel, ResourceStrings.GetString(170138));
			InstanceHolder0722.Apply(copyrightLabel, new Size(370, 16));
			StateHolder115.Apply(copyrightLabel, 1);
			StateHolder046.Apply(copyrightLabel, ResourceStrings.GetString(170167));
			SingletonHolder1296.Apply(statusLabel, AnchorStyles.None);
			LocationSetter.Apply(statusLabel, new Point(8, 305));
			SingletonHolder069.Apply(statusLabel, new Padding(0));
			InstanceHolder041.Apply(statusLabel, ResourceStrings.GetString(170200));
			InstanceHolder0722.Apply(statusLabel, new Size(178, 16));
			StateHolder115.Apply(statusLabel, 2);
			StateHolder046.Apply(statusLabel, ResourceStrings.GetString(170223));
			InstanceHolder0023.Apply(pictureEdit, SingletonHolder1173.Invoke());
			SingletonHolder0256.Apply(pictureEdit, DockStyle.Top);
			SingletonHolder0610.Apply(pictureEdit, InstanceHolder019.Invoke());
			LocationSetter.Apply(pictureEdit, new Point(8, 8));
			SingletonHolder069.Apply(pictureEdit, new Padding(0));
			InstanceHolder041.Apply(pictureEdit, ResourceStrings.GetString(170250));
			StaticSelfHolder003.Apply(SingletonHolder0504.Apply(pictureEdit), true);
			Holder120.Apply(InstanceHolder0332.Apply(SingletonHolder0504.Apply(pictureEdit)), SingletonHolder0333.Invoke());
			InstanceHolder0452.Apply(InstanceHolder1214.Apply(InstanceHolder0332.Apply(SingletonHolder0504.Apply(pictureEdit))), true);
			InstanceHolder0675.Apply(SingletonHolder0504.Apply(pictureEdit), BorderStyles.NoBorder);
			ShowMenuSetter.Apply(SingletonHolder0504.Apply(pictureEdit), true);
			StateHolder040.Apply(SingletonHolder0504.Apply(pictureEdit), PictureSizeMode.StretchImage);
			InstanceHolder0722.Apply(pictureEdit, new Size(712, 267));
			StateHolder115.Apply(pictureEdit, 0);
			Marker096.Apply(pictureEdit, new MouseEventHandler(OnPictureMouseDown));
			InstanceHolder0522.Invoke(this, new SizeF(6f, 12f));
			SingletonHolder0687.Invoke(this, AutoScaleMode.Font);
			Holder130.Invoke(this, new Size(712, 371));
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), pictureEdit);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), statusLabel);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), copyrightLabel);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), progressBar);
			InstanceHolder0023.Apply(this, SingletonHolder0244.Invoke());
			InstanceHolder0703.Invoke(this, FormBorderStyle.None);
			PaddingSetter.Invoke(this, new Padding(1));
			InstanceHolder041.Invoke(this, ResourceStrings.GetString(15083));
			StateHolder020.Invoke(this, false);
			InstanceHolder1344.Invoke(this, FormStartPosition.CenterScreen);
			StateHolder046.Apply(this, ResourceStrings.GetString(170265));
			SpanCellMarker.Invoke(this, false);
			SingletonHolder58.Apply(SingletonHolder0027.Apply(progressBar));
			SingletonHolder58.Apply(SingletonHolder0504.Apply(pictureEdit));
			SingletonHolder1119.Invoke(this, false);
			SingletonHolder1344.Invoke(this);
		}
		/// <summary>
		/// Carries the login pair, the owner form and the attempt value into the loading work. Each
		/// of its three ThreadStart fields is created at most once per instance.
		/// </summary>
		private sealed class LoadState
		{
			public string message;

			public string detail;

			public SplashForm owner;

			public int attempt;

			public ThreadStart loadCallback;

			public ThreadStart successCallback;

			public ThreadStart retryCallback;

			internal void RunLoad()
			{
				MessageState state = new MessageState();
				bool succeeded = true;
				state.messageText = "";
				try
				{
					// If SingletonHolder059 returns true for either value, authentication is
					// skipped and a localized message is shown instead.
					if (SingletonHolder059.Invoke(message) || SingletonHolder059.Invoke(detail))
					{
						state.messageText = SplashForm.Localize(ResourceStrings.GetString(235254));
						succeeded = false;
					}
					else
					{
						SplashForm loadingForm = owner;
						ThreadStart enableProgress = loadCallback ?? (loadCallback = new ThreadStart(EnableProgress));
						loadingForm.RunOnUiThread(enableProgress);
						string error = AppConstants.Authenticate(message, attempt, detail);
						// Any returned string for which SingletonHolder059 returns false counts as
						// an error message and fails the load.
						if (!SingletonHolder059.Invoke(error))
						{
							state.messageText = error;
							succeeded = false;
						}
					}
				}
				catch (Exception exception)
				{
					// Each failure before the save, including exceptions, ends with the progress
					// bar hidden and a message box.
					state.messageText = SingletonHolder0885.Create(ResourceStrings.GetString(235295), ExceptionFormatter.Apply(exception));
					succeeded = false;
				}
				if (!succeeded)
				{
					SplashForm failedForm = owner;
					ThreadStart disableProgress = successCallback ?? (successCallback = new ThreadStart(DisableProgress));
					failedForm.RunOnUiThread(disableProgress);
					owner.RunOnUiThread(state.ShowMessage);
					return;
				}
				// Credentials are saved only after authentication succeeds, and both option flags
				// are written as false whatever OnShown loaded.
				UserConfigStore.SaveUserConfig(ResourceStrings.GetString(170052), message, detail, false, false);
				// VerifyAccess shows its own error dialogs. True opens the main window, and false
				// closes the splash through the shared DelegateCache delegate.
				if (owner.VerifyAccess())
				{
					SplashForm readyForm = owner;
					ThreadStart openMainWindow = retryCallback ?? (retryCallback = new ThreadStart(OpenMainWindow));
					object openResult = Marker003.Invoke(readyForm, openMainWindow);
					return;
				}
				object closeResult = Marker003.Invoke(owner, DelegateCache.pendingStart ?? (DelegateCache.pendingStart = new ThreadStart(DelegateCache.Instance.CloseSplash)));
			}

			internal void EnableProgress()
			{
				ControlVisibilitySetter.Apply(owner.progressBar, true);
			}

			internal void DisableProgress()
			{
				ControlVisibilitySetter.Apply(owner.progressBar, false);
			}

			internal void OpenMainWindow()
			{
				ControlVisibilitySetter.Invoke(owner, true);
				// Localization is initialized before MainRibbonForm is constructed, and the final
				// call matches the one CloseSplash makes.
				Startup.InitializeLocalization();
				SingletonHolder0452.Apply(new MainRibbonForm());
				Holder018.Apply(SplashFormProvider.Invoke());
			}
		}
		/// <summary>
		/// Holds RunLoad's failure text until ShowMessage runs through RunOnUiThread.
		/// </summary>
		private sealed class MessageState
		{
			public string messageText;
			internal void ShowMessage()
			{
				DialogResult result = InstanceHolder1263.Show(messageText, SplashForm.Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Holds the single close-splash delegate, which RunLoad creates lazily and reuses on later
		/// failures.
		/// </summary>
		[Serializable]
		internal sealed class DelegateCache
		{
			public static ThreadStart pendingStart;

			public static readonly DelegateCache Instance = FlagRegistry.Invoke();

			internal void CloseSplash()
			{
				Holder018.Apply(SplashFormProvider.Invoke());
			}
		}
		/// <summary>
		/// RetryState and ExceptionState use the same localized caption. One shows the notice text,
		/// the other the formatted exception.
		/// </summary>
		private sealed class RetryState
		{
			public string errorText;
			internal void ShowRetryError()
			{
				InstanceHolder1263.Show(errorText, SplashForm.Localize(ResourceStrings.GetString(235312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private sealed class ExceptionState
		{
			public Exception error;
			internal void ShowError()
			{
				InstanceHolder1263.Show(ExceptionFormatter.Apply(error), SplashForm.Localize(ResourceStrings.GetString(235312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Fields must stay in the order left, right, top, bottom to match the native MARGINS
		/// layout that DwmExtendFrameIntoClientArea reads by reference.
		/// </summary>
		public struct Margins
		{
			public int leftWidth;

			public int rightWidth;

			public int topHeight;

			public int bottomHeight;
		}
	}
}
