/*
 * Splash screen form showing a caption, a marquee bar and a stepped progress bar, updated through
 * ProcessCommand with SplashCommand values and their arguments. Layout numbers and flags are read
 * from EmbeddedPayload by offset, and texts are read from ResourceStrings. CreateParams caches the
 * DWM composition result in compositionEnabled, and WndProc reads that cache to decide whether to
 * call the DWM frame functions. WinForms reads CreateParams before it creates the handle, so the
 * cache is set before those messages arrive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
	public sealed class ProgressSplashScreen : DevExpress.XtraSplashScreen.SplashScreen
	{
		public struct Margins
		{
			public int Right;

			public int Top;

			public int Bottom;

			public int Left;
		}

		/// <summary>
		/// Used as the argument type of SetBusyState, where its int value is compared with a stored
		/// number.
		/// </summary>
		public enum ShadowState
		{
			Hidden,
			Visible
		}

		/// <summary>
		/// ProcessCommand unboxes the incoming Enum to this type, so callers must send these
		/// explicit values.
		/// </summary>
		public enum SplashCommand
		{
			SetCaption = 0,
			SetBusyState = 1,
			SetProgressMaximum = 2,
			SetProgressValue = 3,
			SetProgressStep = 4,
			ResetProgress = 5
		}

		private bool showShadow;

		private bool compositionEnabled;

		private IContainer components;

		private MarqueeProgressBarControl marqueeProgressBar;

		private LabelControl captionLabel;

		private ProgressBarControl progressBar;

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

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(nint hWnd, int msg, int wParam, int lParam);

		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

		[DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern nint CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);

		[DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
		internal static extern int DwmExtendFrameIntoClientArea(nint hWnd, ref Margins margins);

		[DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
		internal static extern int DwmSetWindowAttribute(nint hWnd, int attribute, ref int value, int size);

		[DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
		internal static extern int DwmIsCompositionEnabled(ref int enabled);

		public ProgressSplashScreen()
		{
			// The shadow flag is taken from stored data before InitializeComponent builds the
			// controls.
			showShadow = EmbeddedPayload.ReadInt32(104976) != 0;
			InitializeComponent();
		}

		public override void ProcessCommand(Enum cmd, object arg)
		{
			switch ((SplashCommand)(object)cmd)
			{
			case SplashCommand.SetCaption:
				StateHolder046.Apply(captionLabel, (string)arg);
				break;
			case SplashCommand.SetBusyState:
			{
				// Both bars' visibility comes from the single flag m. The progress bar is visible
				// only when m, as 0 or 1, equals a second stored number, so those numbers decide
				// whether the bars show oppositely or together.
				bool m = (int)(ShadowState)arg == EmbeddedPayload.ReadInt32(104820);
				ControlVisibilitySetter.Apply(marqueeProgressBar, m);
				ControlVisibilitySetter.Apply(progressBar, (m ? 1 : 0) == EmbeddedPayload.ReadInt32(104824));
				break;
			}
			case SplashCommand.SetProgressValue:
				AmberRelay.Apply(StaticSelfHolder041.Apply(progressBar), (int)arg);
				break;
			case SplashCommand.SetProgressMaximum:
				Marker074.Apply(StaticSelfHolder041.Apply(progressBar), (int)arg);
				break;
			case SplashCommand.SetProgressStep:
				Holder043.Apply(progressBar, (int)arg);
				break;
			case SplashCommand.ResetProgress:
				InstanceHolder0986.Apply(progressBar);
				break;
			}
			// Base handling runs after every command, including values that match no case.
			base.ProcessCommand(cmd, arg);
		}

		private bool IsCompositionEnabled()
		{
			if (InstanceHolder13.Apply(SingletonHolder143.Apply(SingletonHolder152.Invoke())) >= EmbeddedPayload.ReadInt32(104828))
			{
				int e = EmbeddedPayload.ReadInt32(104832);
				// The returned status is ignored. If the call does not write e, the value loaded
				// just before is compared instead.
				DwmIsCompositionEnabled(ref e);
				if (e != EmbeddedPayload.ReadInt32(104836))
				{
					return EmbeddedPayload.ReadInt32(104840) != 0;
				}
				return EmbeddedPayload.ReadInt32(104844) != 0;
			}
			return EmbeddedPayload.ReadInt32(104848) != 0;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// This is recomputed on every CreateParams read, so a recreated handle picks up
				// the current DWM state.
				compositionEnabled = IsCompositionEnabled();
				CreateParams e = base.CreateParams;
				if (SingletonHolder047.Invoke(this) && !compositionEnabled)
				{
					Holder07.Apply(e, SingletonHolder1247.Apply(e) | EmbeddedPayload.ReadInt32(104852));
				}
				return e;
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (SingletonHolder303.Invoke(ref m) == EmbeddedPayload.ReadInt32(104856))
			{
				if (SingletonHolder047.Invoke(this) && compositionEnabled)
				{
					int e = EmbeddedPayload.ReadInt32(104860);
					// Neither DWM result is checked, and base.WndProc runs either way.
					int bv = DwmSetWindowAttribute(FormHandleGetter.Invoke(this), EmbeddedPayload.ReadInt32(104864), ref e, EmbeddedPayload.ReadInt32(104868));
					Margins c = new Margins
					{
						Left = EmbeddedPayload.ReadInt32(104872),
						Right = EmbeddedPayload.ReadInt32(104876),
						Top = EmbeddedPayload.ReadInt32(104880),
						Bottom = EmbeddedPayload.ReadInt32(104884)
					};
					int bx = DwmExtendFrameIntoClientArea(FormHandleGetter.Invoke(this), ref c);
				}
			}
			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not on the finalizer path.
			if (disposing && components != null)
			{
				SingletonHolder0096.Apply(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three controls first, because every later call here uses them. Positions,
		/// sizes and texts are offsets into EmbeddedPayload and ResourceStrings, so layout changes
		/// belong in that data.
		/// </summary>
		private void InitializeComponent()
		{
			marqueeProgressBar = InstanceHolder0366.Invoke();
			captionLabel = SingletonHolder1252.Invoke();
			progressBar = Holder35.Invoke();
			Holder041.Apply(SingletonHolder0027.Apply(marqueeProgressBar));
			Holder041.Apply(StaticSelfHolder041.Apply(progressBar));
			InstanceHolder002.Invoke(this);
			SingletonHolder0610.Apply(marqueeProgressBar, (object)EmbeddedPayload.ReadInt32(104888));
			LocationSetter.Apply(marqueeProgressBar, new Point(EmbeddedPayload.ReadInt32(104892), EmbeddedPayload.ReadInt32(104896)));
			InstanceHolder041.Apply(marqueeProgressBar, ResourceStrings.GetString(110358));
			InstanceHolder0722.Apply(marqueeProgressBar, new Size(EmbeddedPayload.ReadInt32(104900), EmbeddedPayload.ReadInt32(104904)));
			StateHolder115.Apply(marqueeProgressBar, EmbeddedPayload.ReadInt32(104908));
			LocationSetter.Apply(captionLabel, new Point(EmbeddedPayload.ReadInt32(104912), EmbeddedPayload.ReadInt32(104916)));
			InstanceHolder041.Apply(captionLabel, ResourceStrings.GetString(170200));
			InstanceHolder0722.Apply(captionLabel, new Size(EmbeddedPayload.ReadInt32(104920), EmbeddedPayload.ReadInt32(104924)));
			StateHolder115.Apply(captionLabel, EmbeddedPayload.ReadInt32(104928));
			StateHolder046.Apply(captionLabel, ResourceStrings.GetString(233974));
			LocationSetter.Apply(progressBar, new Point(EmbeddedPayload.ReadInt32(104932), EmbeddedPayload.ReadInt32(104936)));
			InstanceHolder041.Apply(progressBar, ResourceStrings.GetString(233999));
			InstanceHolder0722.Apply(progressBar, new Size(EmbeddedPayload.ReadInt32(104940), EmbeddedPayload.ReadInt32(104944)));
			StateHolder115.Apply(progressBar, EmbeddedPayload.ReadInt32(104948));
			InstanceHolder0522.Invoke(this, new SizeF(EmbeddedPayload.ReadSingle(104952), EmbeddedPayload.ReadSingle(104956)));
			SingletonHolder0687.Invoke(this, (AutoScaleMode)EmbeddedPayload.ReadInt32(104960));
			Holder130.Invoke(this, new Size(EmbeddedPayload.ReadInt32(104964), EmbeddedPayload.ReadInt32(104968)));
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), captionLabel);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), marqueeProgressBar);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), progressBar);
			InstanceHolder041.Invoke(this, ResourceStrings.GetString(15083));
			StateHolder046.Apply(this, ResourceStrings.GetString(234038));
			SingletonHolder58.Apply(SingletonHolder0027.Apply(marqueeProgressBar));
			SingletonHolder58.Apply(StaticSelfHolder041.Apply(progressBar));
			LayoutResumer.Invoke(this, EmbeddedPayload.ReadInt32(104972) != 0);
			SingletonHolder1344.Invoke(this);
		}
	}
}
