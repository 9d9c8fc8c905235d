/*
 * Opens drawing items and shows each one as a PageView inside a tab page of tabControl. ShowPage
 * finds, creates or reuses a tab page for a Drawing2 item, labels and reloads it, then calls
 * OpenDatabase for a Teigha database. OpenDatabase either opens the file as it is or takes one of
 * three routes chosen by the item's ConfirmableItem Kind: open directly, render a PDF page to an
 * image, or convert a PDF page through ContentReader.ConvertPdf. The two PDF routes reuse earlier
 * output stored in pendingFiles under the item key. The resulting view is attached to the
 * PageCache built in WireController and placed in the page's controls, where ActiveView finds it
 * again for RefreshView.
 */
using App;
namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Looks at the controls of the tab page that SingletonHolder0023 returns for tabControl
        /// and yields the first PageView among them. It is null when there is no such page or none
        /// of its controls is a PageView.
        /// </summary>
        private
            PageView ActiveView
        {
            get
            {
                DevExpress.XtraTab.XtraTabPage page =
                    SingletonHolder0023.Invoke(tabControl);
                if ((object) page == null)
                {
                    return null;
                }

                // The loop returns from inside the try, so the enumerator must be released in the
                // finally block below rather than after the loop.
                System.Collections.IEnumerator enumerator =
                    EnumeratorSource.Invoke(ControlsAccessor2.Invoke(page));
                try
                {
                    while (SingletonHolder11810.Invoke(enumerator))
                    {
                        PageView view =
                            CurrentReader.Invoke(enumerator) as PageView;
                        if ((object) view != null)
                        {
                            return view;
                        }
                    }
                }
                finally
                {
                    // Disposal happens only when the enumerator implements IDisposable, and it
                    // runs both on the early return and on the normal exit.
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null)
                    {
                        SingletonHolder0096.Invoke(disposable);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Builds a new PageCache and subscribes six form handlers to its events before Initialize
        /// runs, so any event raised during initialization already reaches the form. ShowPage hands
        /// this same instance to every view it creates, so this method must have run before any
        /// page is shown.
        /// </summary>
        public
            void WireController()
        {
            controller =
                new PageCache();
            PageCache
                actionTarget = controller;
            actionTarget.ActionRequested
                += new System.Action<object, ActionKind>(
                    OnItemChanged);
            PageCache
                rangeTarget = controller;
            rangeTarget.RangeChanged
                += new System.Action<object,
                    SessionState>(
                    OnNodeChanged);
            PageCache
                pageTarget = controller;
            pageTarget.PageChanged
                += new System.Action<object, int>(
                    OnPageSizeChanged);
            PageCache
                rowsTarget = controller;
            rowsTarget.RowsLoaded
                += new System.Action<object,
                    System.Collections.Generic.List<
                        System.Collections.Generic.List<string>>>(
                    OnColumnsReordered);
            PageCache
                busyTarget = controller;
            busyTarget.BusyChanged
                += new System.Action<object, bool>(
                    SetReadOnly);
            PageCache
                modifiedTarget = controller;
            modifiedTarget.ModifiedChanged
                += new System.Action<object, bool>(
                    SetFooterVisible);
            // The form is passed as the owner, together with an ActionKind read from
            // EmbeddedPayload.
            controller.
                Initialize((object) this,
                    (ActionKind) EmbeddedPayload.ReadInt32(
                        66328));
        }

        /// <summary>
        /// Returns the database to show for item, or null when the Kind offset falls outside the
        /// three handled cases. Exceptions from rendering or conversion are not caught here and
        /// reach ShowPage's caller.
        /// </summary>
        private
            Teigha.TD.OdDbDatabase OpenDatabase(
                Drawing2 item)
        {
            string path =
                item.GetFilePath();
            // When the value SingletonHolder0787 derives from path does not match the resource
            // string, the file is opened directly with item.Details and none of the Kind handling
            // below takes place.
            if (!TextMatcher.Invoke(
                    SingletonHolder0787.Invoke(path),
                    ResourceStrings.
                        GetString(
                            114919)))
            {
                return ContentReader.
                    OpenDatabase(path,
                        item.
                            Details,
                        EmbeddedPayload.ReadInt32(66404) !=
                        0);
            }

            // The configuration supplies a DefaultKind, which is used only when the item has no
            // Kind yet.
            AlignmentLabels
                config = AlignmentLabelsSource.
                    Call();
            ConfirmableItem details =
                item.Details as
                    ConfirmableItem;
            // The page number is shifted by a stored offset. The result is the page passed both to
            // the bitmap render in the image route and to ConvertPdf.
            int pageIndex = details.PageNumber +
                     EmbeddedPayload.ReadInt32(
                         66408);
            double scale = details.Scale;
            bool readOnly = item.
                Settings.ReadOnly;
            // A zero Kind means none has been chosen. The chosen value is written back into
            // details, so later opens of the same item skip this block while the stored Kind stays
            // nonzero.
            if (details.Kind ==
                (NodeKind) 0)
            {
                if (config.DefaultKind == (NodeKind) 0)
                {
                    // With no configured default, the user answers a message box. A result equal
                    // to one stored value selects one kind; any other result selects the
                    // alternative kind.
                    details.Kind = (NodeKind) ((int)
                        InstanceHolder1263.Show(
                            Translate(
                                ResourceStrings.GetString(149687),
                                EmbeddedPayload.ReadInt32(66412) !=
                                0), Translate(
                                ResourceStrings.GetString(11312),
                                EmbeddedPayload.ReadInt32(66416) !=
                                0), (System.Windows.Forms.MessageBoxButtons)
                            EmbeddedPayload.ReadInt32(
                                66420),
                            (System.Windows.Forms.MessageBoxIcon)
                            EmbeddedPayload.ReadInt32(66424)) ==
                         EmbeddedPayload.ReadInt32(
                             66428)
                            ? EmbeddedPayload.ReadInt32(
                                66436)
                            : EmbeddedPayload.ReadInt32(66432));
                }
                else
                {
                    details.Kind = config.DefaultKind;
                }

                // The tree list is refreshed for the item only when its Kind has just been
                // assigned.
                Model.
                    RefreshTree(
                        (object) treeList, item,
                        EmbeddedPayload.ReadInt32(66440) !=
                        0,
                        EmbeddedPayload.ReadInt32(66444) !=
                        0,
                        EmbeddedPayload.ReadInt32(66448) !=
                        0,
                        EmbeddedPayload.ReadInt32(
                            66452) != 0,
                        EmbeddedPayload.ReadInt32(
                            66456) != 0);
            }

            NodeKind kind = details.Kind;
            // The switch works on the Kind minus a stored base. For example, with base B, a Kind
            // of B+2 takes the image route, and B+5 falls to default and yields null.
            switch ((int) kind -
                EmbeddedPayload.ReadInt32(66460))
            {
            // Image route: renders one PDF page to a bitmap file and opens that file.
            case 2:
                string cachedPath = null;
                // An earlier image is reused only when three checks pass: pendingFiles holds the
                // key, SingletonHolder0685 accepts the path, and the path matches resource string
                // 149780. Otherwise the page is rendered again.
                if (DictionaryReader.Invoke(
                        pendingFiles, item.Key,
                        ref cachedPath) && SingletonHolder0685.Call(cachedPath) &&
                    TextMatcher.Invoke(cachedPath,
                        ResourceStrings.GetString(149780)))
                {
                    return ContentReader.OpenDatabase(cachedPath,
                        item.Details,
                        EmbeddedPayload.ReadInt32(66464) !=
                        0);
                }

                string imagePath = string.Empty;
                // The splash lasts for the whole render and is disposed in the finally block, even
                // when the size check throws.
                SplashScreenController splash =
                    new SplashScreenController();
                try
                {
                    bool splashReady = splash.TryInitializeSplash();
                    splash.SendLogMessage(
                        InstanceHolder1312.Call(
                            Translate(
                                ResourceStrings.GetString(114754),
                                EmbeddedPayload.ReadInt32(66468) !=
                                0), item.Caption));
                    DevExpress.Pdf.PdfDocumentProcessor processor =
                        InstanceHolder040.Call();
                    SingletonHolder95.Invoke(processor, path);
                    // The file name is built from the item key and the same resource string that
                    // the cache check above matches against.
                    imagePath = SingletonHolder0094.Call(
                        Model.WorkFolder,
                        ResourceStrings.GetString(82561),
                        item.Key,
                        SingletonHolder0885.Create(
                            item.Key,
                            ResourceStrings.GetString(149780)));
                    System.Drawing.SizeF pageSize = details.PageSize;
                    // If SizeChecker accepts the page size, an exception is thrown instead of
                    // rendering. The finally block still disposes the splash.
                    if (SizeChecker.Call(
                            ref pageSize))
                    {
                        throw InstanceHolder05.
                            Call(
                                Translate(
                                    ResourceStrings.GetString(149789),
                                    EmbeddedPayload.ReadInt32(
                                        66472) != 0));
                    }

                    int width = pageIndex;
                    // The render scale is the item's Scale multiplied by a stored factor.
                    double scaledSize = scale *
                                EmbeddedPayload.ReadDouble(66476);
                    // details.PageSize is copied into pageSize again before each by-ref read, so
                    // every reader starts from the stored size and not from a value changed by an
                    // earlier call.
                    pageSize = details.PageSize;
                    float pageWidth =
                        SizeReader.Call(
                            ref pageSize);
                    pageSize = details.PageSize;
                    // The pixel size is scaledSize times MaxOf of pageWidth and the second size
                    // reading, divided by a stored divisor, and then cut to an int. For example, a
                    // quotient of 1700.9 becomes 1700.
                    System.Drawing.Bitmap
                        bitmap = StaticSelfHolder138.
                            Invoke(processor,
                                width,
                                (int) (scaledSize *
                                       MaxOf.
                                           Call(
                                               pageWidth, InstanceHolder1066.
                                                   Call(
                                                       ref pageSize)) /
                                       EmbeddedPayload.ReadDouble(66484)));
                    // Any previous file at imagePath is removed before the bitmap and path are
                    // passed on. The path is then recorded in pendingFiles under the item key so
                    // that the cache check above can find it next time.
                    TreeNodeBuilder.DeleteIfExists(imagePath);
                    InstanceHolder1313.Invoke(bitmap, imagePath);
                    SingletonHolder0755.
                        Invoke(
                            pendingFiles,
                            item.Key, imagePath);
                }
                finally
                {
                    if (splash != null)
                    {
                        SingletonHolder0096.Invoke(splash);
                    }
                }

                return ContentReader.OpenDatabase(imagePath,
                    item.Details,
                    EmbeddedPayload.ReadInt32(66492) !=
                    0);
            // Direct route: this is the only branch that opens with the item's own ReadOnly
            // setting rather than a stored flag.
            case 0:
                return ContentReader.OpenDatabase(path,
                    item.Details, readOnly);
            // Conversion route: turns the chosen PDF page into a drawing inside a folder kept for
            // this item.
            case 1:
            {
                string cachedDrawing = null;
                // Unlike the image route, a cached entry is reused after the SingletonHolder0685
                // check alone, without the resource string match.
                if (DictionaryReader.Invoke(
                        pendingFiles,
                        item.Key,
                        ref cachedDrawing))
                {
                    if (SingletonHolder0685.Call(
                            cachedDrawing))
                    {
                        return ContentReader.OpenDatabase(cachedDrawing,
                            item.Details,
                            EmbeddedPayload.ReadInt32(66496) !=
                            0);
                    }
                }

                // The folder sits under Model.WorkFolder and is keyed by item.Key. It is created
                // before conversion so ConvertPdf has a target to write to.
                string folder = SingletonHolder282.Call(
                    Model.WorkFolder,
                    ResourceStrings.GetString(82561),
                    item.Key);
                TreeNodeBuilder.CreateFolder(folder);
                string drawingPath = string.Empty;
                SplashScreenController converterSplash =
                    new SplashScreenController();
                try
                {
                    bool converterReady = converterSplash.TryInitializeSplash();
                    converterSplash.SendLogMessage(
                        InstanceHolder1312.Call(
                            Translate(
                                ResourceStrings.GetString(114754),
                                EmbeddedPayload.ReadInt32(
                                    66500) != 0),
                            item.Caption));
                    // readOnly is forwarded to the conversion, and the returned path becomes the
                    // file to open.
                    drawingPath = ContentReader.ConvertPdf(path, pageIndex,
                        folder, readOnly);
                }
                finally
                {
                    if (converterSplash != null)
                    {
                        SingletonHolder0096.Invoke(converterSplash);
                    }
                }

                // details is passed here as IRowValue, whereas the other routes pass item.Details.
                return ContentReader.OpenDatabase(drawingPath,
                    (IRowValue) details,
                    EmbeddedPayload.ReadInt32(
                        66504) != 0);
            }
            default: return null;
            }
        }

        /// <summary>
        /// Gives ContentReader four form callbacks for a load starting, finishing, reporting
        /// progress and being cancelled.
        /// </summary>
        private
            void RegisterActions()
        {
            ContentReader.RegisterHandlers(
                new HandlerSet()
                {
                    StartedHandler = OnLoadStarted,
                    FinishedHandler = OnLoadFinished,
                    ProgressHandler = OnLoadProgress,
                    CancelledHandler = OnLoadCancelled
                });
        }

        /// <summary>
        /// Does nothing when no tab page holds a PageView.
        /// </summary>
        public
            void RefreshView()
        {
            ActiveView
                ?.
                RefreshView();
        }

        /// <summary>
        /// Shows item in a tab page. By default a page already showing it is only selected and
        /// refreshed; forceReload makes it reopen, and newTab makes it open in a fresh page.
        /// </summary>
        private
            void ShowPage(
                object sender,
                Drawing2 item,
                bool forceReload = false,
                bool newTab = false)
        {
            UpdateRibbonState(sender, null,
                null);
            // A null item reloads every page instead of showing one.
            if ((object) item == null)
            {
                ReloadAllPages();
                return;
            }

            DevExpress.XtraTab.XtraTabPage page = null;
            PageView view = null;
            // isUpdating is assigned before the tab changes and reassigned in the finally block,
            // which also runs on each early return inside the try.
            isUpdating =
                EmbeddedPayload.ReadInt32(66332) !=
                0;
            try
            {
                // When a page already holds this key, it is selected, shown and refreshed. Without
                // forceReload that is the end; with it, the method goes on to relabel, reload and
                // reopen the database into that page.
                if (TryFindPage(
                        item.Key, out page, out view))
                {
                    SingletonHolder1083.Invoke(
                        tabControl, page);
                    ShowPage(sender, page, view,
                        item,
                        EmbeddedPayload.ReadInt32(66336) !=
                        0);
                    view.RefreshView();
                    if (!forceReload)
                    {
                        return;
                    }
                }
                else if (newTab || InstanceHolder110.
                    Invoke(Marker057.
                        Invoke(tabControl)) == 0)
                {
                    // A new page is made when newTab is set or InstanceHolder110 returns zero for
                    // the tab collection. The page gets a colour, is added to the collection and
                    // is selected.
                    DevExpress.XtraTab.XtraTabPage
                        newPage = SingletonHolder0594.Call();
                    InstanceHolder0182.Invoke(newPage,
                        ColorFactory.Call(
                            EmbeddedPayload.ReadInt32(66340),
                            EmbeddedPayload.ReadInt32(66344),
                            EmbeddedPayload.ReadInt32(
                                66348)));
                    page = newPage;
                    SingletonHolder0857.Invoke(
                        Marker057.
                            Invoke(tabControl), page);
                    SingletonHolder1083.Invoke(
                        tabControl, page);
                }
                else if ((object) (page = SingletonHolder0023.
                           Invoke(tabControl)) == null)
                {
                    // Otherwise the page from SingletonHolder0023 is reused. With no such page
                    // nothing is shown, and the finally block still resets isUpdating.
                    return;
                }

                // The page text combines a format string, a translated label and the item caption,
                // and the page is then tied to item.Key.
                StateHolder046.Invoke(page,
                    SingletonHolder1404.Call(
                        ResourceStrings.GetString(66880),
                        Translate(
                            ResourceStrings.GetString(114024),
                            EmbeddedPayload.ReadInt32(
                                66352) != 0),
                        item.Caption));
                Holder109.
                    Invoke(page, item.Key);
                // A DefaultBoolean on tabControl is chosen by comparing InstanceHolder110's result
                // for the tab collection with a stored threshold.
                SingletonHolder007.
                    Invoke(tabControl,
                        (DevExpress.Utils.DefaultBoolean) (InstanceHolder110.
                                Invoke(Marker057.
                                    Invoke(tabControl)) >
                                EmbeddedPayload.ReadInt32(
                                    66356)
                            ? EmbeddedPayload.ReadInt32(
                                66364)
                            : EmbeddedPayload.ReadInt32(66360)));
            }
            finally
            {
                isUpdating =
                    EmbeddedPayload.ReadInt32(66368) !=
                    0;
            }

            // The page is reloaded before the new database is opened into it.
            ReloadPage(page,
                EmbeddedPayload.ReadInt32(66372) !=
                0);
            currentCaption =
                InstanceHolder1312.Call(
                    Translate(ResourceStrings.GetString(149652),
                        EmbeddedPayload.ReadInt32(66376) !=
                        0),
                    item.Caption);
            Teigha.TD.OdDbDatabase database;
            // A null database, as for an unhandled Kind, causes every page to be reloaded instead
            // of a view being added.
            if ((object) (database = OpenDatabase(item)) == null)
            {
                ReloadAllPages();
                return;
            }

            // CreateView may return null; in that case the page stays without a view and
            // ActiveView will not find one.
            view = ContentReader.CreateView(database);
            if ((object) view != null)
            {
                view.Item = item;
                // The view gets the item, a ledger read from Model, and the shared controller, so
                // events from every view reach the handlers wired in WireController.
                view.Ledger = CurrentBuildingReader.
                    Invoke(Model);
                view.AttachController(controller);
                InstanceHolder0703.Invoke(view,
                    (System.Windows.Forms.FormBorderStyle)
                    EmbeddedPayload.ReadInt32(66380));
                SingletonHolder313.Invoke(view,
                    new System.Drawing.Point(
                        EmbeddedPayload.ReadInt32(
                            66384),
                        EmbeddedPayload.ReadInt32(66388)));
                // The view is sized from the page and anchored, so it follows the page when the
                // page is resized.
                ControlSizeSetter.
                    Invoke(view, SingletonHolder244.
                        Invoke(page));
                SingletonHolder1296.Invoke(view,
                    (System.Windows.Forms.AnchorStyles)
                    EmbeddedPayload.ReadInt32(66392));
                SingletonHolder76.
                    Invoke(view,
                        EmbeddedPayload.ReadInt32(66396) !=
                        0);
                // Adding the view to the page's controls is what lets ActiveView locate it later.
                StateHolder036.
                    Invoke(ControlsAccessor2.
                        Invoke(page), view);
                Marker113.
                    Invoke(statusLabel);
                // Showing the page happens last, after the view has been configured and added.
                ShowPage(sender, page, view,
                    item,
                    EmbeddedPayload.ReadInt32(66400) !=
                    0);
            }
        }
    }
}
