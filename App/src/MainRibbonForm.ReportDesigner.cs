/*
 * Wires the report designer into the main ribbon form: it registers report types and functions,
 * hooks designer lifecycle events and Localizer callbacks, and restores the saved ribbon layout.
 * Designer events are handled here by refreshing AppSession and Marker034, updating the form title
 * and status item, and tracking recent files. A close request passes through ConfirmDesignerClose
 * and OnDesignerClosing, and either can cancel it through SingletonHolder1162.SetCancel.
 * Background work goes through InvokeSafely, which uses the form when it is ready and Holder1092
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DimensionX.Entity.Report;

namespace App
{
    public sealed partial class MainRibbonForm : RibbonForm
    {
        protected override void WndProc(ref Message m)
        {
            // Base processing runs first so the form handles every message normally; only a
            // message whose Msg equals the payload value at 77944 also triggers a grid refresh.
            base.WndProc(ref m);
            if (m.Msg == EmbeddedPayload.ReadInt32(77944))
            {
                AppSession.GetInstance().RefreshGrid();
            }
        }

        private void SyncDesignerData()
        {
            ContentReader.ApplyBackground();
            // The render mode reaches SetDisplayMode only when it lies in the inclusive range
            // bounded by the values at 77948 and 77952; outside that range the display mode is
            // left unchanged, while the background is still applied.
            if (AlignmentLabelsSource.GetInstance().RenderMode >= EmbeddedPayload.ReadInt32(77948))
            {
                if (AlignmentLabelsSource.GetInstance().RenderMode <= EmbeddedPayload.ReadInt32(77952))
                {
                    ContentReader.SetDisplayMode((Rendering.DisplayMode)AlignmentLabelsSource.GetInstance().RenderMode);
                }
            }
            DesignerSettings.PrimaryOption = AlignmentLabelsSource.GetInstance().PrimaryOption;
            DesignerSettings.SecondaryOption = AlignmentLabelsSource.GetInstance().SecondaryOption;
            // The scale factor is taken from the screen returned by InstanceHolder1303.GetScreen
            // and is applied after both options have been copied.
            DesignerSettings.ApplyScale(ScreenDpi.GetScaleFactor(InstanceHolder1303.GetScreen()));
        }

        private void ResetState()
        {
            ContentReader.Reset();
        }

        private void ApplyDockSizes()
        {
            // Each host is sized from its own pair of consecutive payload values.
            SpreadsheetHost.SetSize(EmbeddedPayload.ReadInt32(77956), EmbeddedPayload.ReadInt32(77960));
            SecondaryHost.SetSize(EmbeddedPayload.ReadInt32(77964), EmbeddedPayload.ReadInt32(77968));
        }

        private void ResetPanels()
        {
            // Three specific functions are registered before FunctionBase.RegisterAll runs; the
            // method registers functions only and touches no panel.
            ItemAtFunction.Register();
            AuxiliaryFunction.Register();
            DoubleResultFunctionOperator.Register();
            FunctionBase.RegisterAll();
        }

        private void RegisterReportTypes()
        {
            // The tuple only groups the eleven types; each element is passed to
            // InstanceHolder0536.Register in the order it is listed.
            var _type = (typeof(RptRawL), typeof(RptRateL), typeof(RptQuantityL), typeof(RptSubtotalL), typeof(RptSubtotalVNL),
                typeof(RptSubtotal), typeof(RptSubtotalVN), typeof(RptRowDetails), typeof(RptCellDetails), typeof(RptDxItemContext), typeof(RptDxObjectDescContext));

            InstanceHolder0536.Register(_type.Item1);
            InstanceHolder0536.Register(_type.Item2);
            InstanceHolder0536.Register(_type.Item3);
            InstanceHolder0536.Register(_type.Item4);
            InstanceHolder0536.Register(_type.Item5);
            InstanceHolder0536.Register(_type.Item6);
            InstanceHolder0536.Register(_type.Item7);
            InstanceHolder0536.Register(_type.Item8);
            InstanceHolder0536.Register(_type.Item9);
            InstanceHolder0536.Register(_type.Item10);
            InstanceHolder0536.Register(_type.Item11);
        }

        private void WireEvents()
        {
            Context.DesignerClosing += new EventHandler<CancelEventArgs>(OnDesignerClosing);
            Context.DesignerOpened += new EventHandler<bool>(OnDesignerOpened);

            Marker034.GetInstance().SubscribeModelEvents();
            AppSession.GetInstance().SubscribeEvents();

            // This is the second handler on DesignerOpened. Handlers run in subscription order, so
            // OnDesignerOpened loads entries and disposes open forms before this one sets the
            // title and the recent list.
            Context.DesignerOpened += new EventHandler<bool>(OnDesignerShown);
            Context.DesignerCloseRequested += new EventHandler<CancelEventArgs>(ConfirmDesignerClose);
            Context.DesignerHidden += new EventHandler<bool>(OnDesignerHidden);
            Context.BackgroundTaskRequested += new EventHandler<bool>(StartBackgroundTask);

            // ResolveTypeName, TransformText and ExtractMatchingSegment are methods of this form.
            // The other delegates are bound to whatever Callbacks.Instance returns at the moment
            // of wiring.
            Localizer.TypeNameResolver = new Func<string, Type, bool, string>(ResolveTypeName);
            Localizer.SettingValueProvider = new Func<string>(Callbacks.Instance.GetSettingValue);
            Localizer.DefaultNameProvider = new Func<string>(Callbacks.Instance.GetDefaultName);
            Localizer.CountProvider = new Func<int>(Callbacks.Instance.GetCount);
            Localizer.SettingsProvider = new Func<AlignmentLabels>(Callbacks.Instance.GetSettings);
            Localizer.EnabledProvider = new Func<bool>(Callbacks.Instance.IsEnabled);
            Localizer.TextTransformer = new Func<string, string>(TransformText);
            Localizer.SegmentExtractor = new Func<string, string>(ExtractMatchingSegment);

            // FileTouched passes the touched path on to TouchRecentFile.
            Context.FileTouched += new EventHandler<string>(TouchRecentFile);
        }

        private void OpenLayoutFile()
        {
            try
            {
                // The layout path joins resource string 160823 with JasperRelay's value, and the
                // layout is loaded only when the resolved file passes Marker018.IsValid.
                string layoutPath = InstanceHolder1312.Combine(ResourceStrings.GetString(160823), JasperRelay.GetValue());
                if (Marker018.IsValid(FileInfoFactory.Resolve(layoutPath)))
                {
                    StaticSelfHolder092.Load(SingletonHolder1144.GetTarget(ribbonControl), layoutPath);
                }
            }
            catch (Exception ex)
            {
                // A failure while building the path or loading the layout is shown in a message
                // box and is not rethrown, so the method continues.
                DialogResult res = InstanceHolder1263.Show(ExceptionFormatter.Format(ex), ResourceStrings.GetString(160872), (MessageBoxButtons)EmbeddedPayload.ReadInt32(77972), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77976));
            }
            // This runs whether or not the layout loaded, so the recent-items handler is attached
            // in both cases.
            HarborBeacon.Attach(SingletonHolder1144.GetTarget(ribbonControl), new LinksChangedEventHandler(OnRecentItemsChanged));
        }

        private void OnDesignerClosing(object sender, CancelEventArgs e)
        {
            Localizer currChild = sender as Localizer;
            // Cancel is set only for a child that has a non-empty file path and whose EditSaved
            // returns false; the payload value at 77980 decides which flag is written. An empty
            // path leaves e untouched.
            if (!SingletonHolder059.IsEmpty(StaticSelfHolder128.GetFilePath(currChild)))
                if (!currChild.EditSaved())
                    SingletonHolder1162.SetCancel(e, EmbeddedPayload.ReadInt32(77980) != 0);
        }

        private void OnDesignerOpened(object sender, bool e)
        {
            Localizer child = sender as Localizer;
            // Entries are loaded from JSON before AppSession and Marker034 are refreshed, and open
            // forms are disposed last.
            LoadEntriesFromJson(child);
            SingletonHolder0473.Refresh(AppSession.GetInstance());
            SingletonHolder0473.Refresh(Marker034.GetInstance());
            DisposeOpenForms();
        }

        private void OnDesignerShown(object sender, bool e)
        {
            ControlShower.Show(AppSession.GetInstance());
            ControlShower.Show(Marker034.GetInstance());
            InstanceHolder0886.Update(Marker034.GetInstance());
            Localizer child = sender as Localizer;
            ApplyRibbonAccess();
            MainRibbonForm form = this;
            string path = StaticSelfHolder128.GetFilePath(child);
            string suffix;
            // The title is built from the path and a suffix. An unmodified document gets an empty
            // suffix; a modified one gets resource string 13372.
            if (!child.IsModified)
            {
                suffix = string.Empty;
            }
            else
            {
                suffix = ResourceStrings.GetString(13372);
            }
            StateHolder046.SetText(form, SingletonHolder0885.Create(path, suffix));
            UpdateStatusItem(EmbeddedPayload.ReadInt32(77984) != 0);
            Marker034.GetInstance().RefreshView();
            AppSession.GetInstance().RefreshView();
            // The document's path is recorded as a recent item before the home page is selected.
            AddRecentItem(StaticSelfHolder128.GetFilePath(child));
            SelectHomePage();
        }

        private void ConfirmDesignerClose(object sender, CancelEventArgs e)
        {
            Localizer child = sender as Localizer;
            if (child.IsModified)
            {
                // The prompt names the document by its file path, or by resource string 160957
                // when that path is empty.
                string name = SingletonHolder059.IsEmpty(StaticSelfHolder128.GetFilePath(child)) ? ResourceStrings.GetString(160957) : StaticSelfHolder128.GetFilePath(child);
                DialogResult dr = InstanceHolder1263.Show(InstanceHolder1312.Combine(LocalizeText(ResourceStrings.GetString(160972), EmbeddedPayload.ReadInt32(77988) != 0), name), LocalizeText(ResourceStrings.GetString(80474), EmbeddedPayload.ReadInt32(77992) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(77996), (MessageBoxIcon)EmbeddedPayload.ReadInt32(78000));
                // On the save answer the session saves and the close goes on; the close is
                // cancelled if the save did not complete.
                if ((int)dr == EmbeddedPayload.ReadInt32(78004))
                {
                    bool saved;
                    AppSession.GetInstance().ConfirmDelete(EmbeddedPayload.ReadInt32(78008) != 0, out saved);
                    // TryInitialize runs even when the save failed, because both results are
                    // computed before the check; if either one is false the close is cancelled.
                    bool initialized = TryInitialize();
                    if (!saved || !initialized)
                    {
                        SingletonHolder1162.SetCancel(e, true);
                    }
                    return;
                }
                // A second answer value sets Cancel from the value at 78016. Any other answer
                // leaves e unchanged, so the close goes ahead.
                if ((int)dr == EmbeddedPayload.ReadInt32(78012))
                {
                    SingletonHolder1162.SetCancel(e, EmbeddedPayload.ReadInt32(78016) != 0);
                }
            }
        }

        private void OnDesignerHidden(object sender, bool e)
        {
            // The selection is reset before the views refresh. The title then reverts to the
            // product title joined with resource strings and SingletonHolder148's value, and the
            // error report is written last.
            AppSession.GetInstance().ResetSelection();
            SingletonHolder0473.Refresh(AppSession.GetInstance());
            SingletonHolder0473.Refresh(Marker034.GetInstance());
            DisposeOpenForms();
            ApplyButtonAccess();
            StateHolder046.SetText(this, SortCellMarker.Join(Startup.ProductTitle, ResourceStrings.GetString(159623), SingletonHolder148.GetValue(), ResourceStrings.GetString(60037)));
            UpdateStatusItem(EmbeddedPayload.ReadInt32(78020) != 0);
            Startup.WriteErrorReport();
        }

        private void StartBackgroundTask(object sender, bool flag)
        {
            // All three fields are filled before the job is handed to InvokeSafely, so ApplyToggle
            // finds flag, owner and sender already set whenever it runs.
            AsyncJob job = new AsyncJob();
            job.Flag = flag;
            job.Owner = this;
            job.Sender = sender;
            InvokeSafely(new ThreadStart(job.ApplyToggle), EmbeddedPayload.ReadInt32(78024) != 0);
        }

        private string ResolveTypeName(string text, Type type, bool toProperty)
        {
            try
            {
                DisplayNameMapper mapper = new DisplayNameMapper(type);
                string result;
                // When toProperty is true the text is turned into property criteria; when it is
                // false it is turned into display criteria.
                if (!toProperty)
                {
                    result = mapper.ToDisplayCriteria(text);
                }
                else
                {
                    result = mapper.ToPropertyCriteria(text);
                }
                return result;
            }
            catch (Exception ex)
            {
                // On any exception the error is reported with the direction and the input, and the
                // original text is returned, so the caller always gets a string.
                Context.ReportError(ex, SingletonHolder1404.Format(ResourceStrings.GetString(161067), toProperty ? ResourceStrings.GetString(161145) : ResourceStrings.GetString(161136), text));
                return text;
            }
        }

        private string TransformText(string json)
        {
            return AppConstants.Transform(json);
        }

        private string ExtractMatchingSegment(string json)
        {
            // The single json string is wrapped in a list and matched against the pattern in
            // resource string 161152. The element at the index read from 78032 is returned only
            // when the match count exceeds the value at 78028; otherwise the result is empty.
            string reg = ResourceStrings.GetString(161152);
            List<string> list = SingletonHolder050.Create();
            StaticSelfHolder005.Add(list, json);
            List<string> matches = AppConstants.FindMatches(reg, list);
            if (DuneRack.Count(matches) > EmbeddedPayload.ReadInt32(78028))
            {
                return InstanceHolder139.ElementAt(matches, EmbeddedPayload.ReadInt32(78032));
            }
            return string.Empty;
        }

        /// <summary>
        /// 后台异步引用参数主题
        /// </summary>
        /// <param name="job">就绪状态后调用的任务</param>
        /// <param name="flag">功能区刷新标识器，默认为[false]</param>
        private void InvokeSafely(ThreadStart job, bool flag = false)
        {
            // When Holder101 reports the form ready, the flag picks between
            // SingletonHolder992.Invoke and Marker003.BeginInvoke; otherwise the job goes to
            // Holder1092.Run. In both branches an exception is caught and discarded, so the caller
            // never sees it.
            if (Holder101.IsReady(this))
            {
                try
                {
                    if (flag)
                    {
                        SingletonHolder992.Invoke(this, job);
                    }
                    else
                    {
                        object result = Marker003.BeginInvoke(this, job);
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Holder1092.Run(job);
                }
                catch
                {
                }
            }
        }
    }
}
