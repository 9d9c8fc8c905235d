/*
 * Builds the full control tree of ButtonsForm in one straight pass. It creates 41 control fields
 * and the image and appearance objects their editor buttons need, configures each control, nests
 * the controls into three groups and the groups into the form, and wires three event handlers.
 * Every numeric setting (positions, sizes, flags, enum values, array bounds) is read from
 * EmbeddedPayload at explicit offsets, which rise in steps of 4 from 74424 to 75960. Every text is
 * looked up in ResourceStrings by id. Each editor, check, busyBar and group receives a Holder041
 * call before anything is configured, and then a matching SingletonHolder58 call, in the same
 * order, after everything is placed.
 */
namespace App {
    public sealed partial class ButtonsForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Assigns every control field of the form, so any code that reads pageNumberEdit,
        /// saveButton or the other fields must run after this method returns. The body has no
        /// branches or loops and takes no arguments. What it produces depends only on the
        /// EmbeddedPayload reads and the ResourceStrings lookups.
        /// </summary>
        private void InitializeButtons()
        {
            // The fifteen editor buttons get their helper objects up front, in blocks of five
            // lines. Each block is one EditorButtonImageOptions from InstanceHolder0145 followed
            // by four SerializableAppearanceObject instances from AppearanceObjectFactory. Block N
            // belongs to the N-th button edit configured below, which receives image options N and
            // appearance objects 4N-3 through 4N. For example, pageNumberEdit is N=1 and takes
            // appearance objects 1 to 4.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = AppearanceObjectFactory.Apply();
            // Block 2 belongs to titleEdit: image options 2 and appearance objects 5 to 8 (4×2-3 =
            // 5 through 4×2 = 8).
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = AppearanceObjectFactory.Apply();
            // Block 3 feeds dbPathEdit, the first button edit that ends up inside generalGroup.
            // Blocks 3 through 10 follow the order of the generalGroup edit blocks further down.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = AppearanceObjectFactory.Apply();
            // Block 8 belongs to authorEdit. Each block must be consumed by exactly one button,
            // because InstanceHolder131 receives these objects directly rather than copies made
            // here.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = AppearanceObjectFactory.Apply();
            // Block 10 is the last one used by a generalGroup editor (keywordsEdit). Blocks 11 to
            // 15 serve the five button edits that go into connectionGroup.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = AppearanceObjectFactory.Apply();
            // Block 11 feeds lastPathEdit. A new button edit added to connectionGroup would need a
            // sixteenth block here, with appearance objects 61 to 64, to keep the
            // one-block-per-button layout.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject50 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject51 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = AppearanceObjectFactory.Apply();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions14 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject54 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject55 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject56 = AppearanceObjectFactory.Apply();
            // Block 15 feeds folderEdit: image options 15 and appearance objects 57 to 60, because
            // 4×15-3 = 57. This is the last block, so serializableAppearanceObject60 is the
            // highest object created.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions15 = InstanceHolder0145.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject57 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject58 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject59 = AppearanceObjectFactory.Apply();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject60 = AppearanceObjectFactory.Apply();
            // Creates the 41 control fields. There are fifteen labels from SingletonHolder1252,
            // fifteen button edits from InstanceHolder006, three groups from GroupControlFactory,
            // two buttons from SingletonHolder0922, busyBar from InstanceHolder0366 and five
            // checks from SingletonHolder0524. Every field must be assigned here, because the
            // opening calls that follow read each of them.
            this.pageNumberEdit = InstanceHolder006.Apply();
            this.titleLabel = SingletonHolder1252.Apply();
            this.statusLabel = SingletonHolder1252.Apply();
            this.titleEdit = InstanceHolder006.Apply();
            // generalGroup is created in the middle of the label list. Which group holds which
            // control is decided later by the StateHolder036 calls, not by the order of creation
            // here.
            this.generalGroup = GroupControlFactory.Apply();
            this.extraPathLabel = SingletonHolder1252.Apply();
            this.dbPathLabel = SingletonHolder1252.Apply();
            this.timeoutLabel = SingletonHolder1252.Apply();
            this.retryLabel = SingletonHolder1252.Apply();
            this.proxyLabel = SingletonHolder1252.Apply();
            this.emailLabel = SingletonHolder1252.Apply();
            this.portLabel = SingletonHolder1252.Apply();
            this.hostLabel = SingletonHolder1252.Apply();
            this.dbPathEdit = InstanceHolder006.Apply();
            this.fileTypeEdit = InstanceHolder006.Apply();
            this.footerEdit = InstanceHolder006.Apply();
            this.headerEdit = InstanceHolder006.Apply();
            this.dateEdit = InstanceHolder006.Apply();
            this.authorEdit = InstanceHolder006.Apply();
            this.portEdit = InstanceHolder006.Apply();
            this.keywordsEdit = InstanceHolder006.Apply();
            // advancedGroup ends up holding only titleLabel and pageNumberEdit, which are both
            // created near the top of this list.
            this.advancedGroup = GroupControlFactory.Apply();
            // saveButton and testButton come from the same factory, but are configured differently
            // below. Only saveButton receives a DialogResult, and only testButton receives a click
            // handler.
            this.saveButton = SingletonHolder0922.Apply();
            this.testButton = SingletonHolder0922.Apply();
            this.busyBar = InstanceHolder0366.Apply();
            this.connectionGroup = GroupControlFactory.Apply();
            // The five checks (sortCheck, logCheck, backupCheck, compressCheck, autoStartCheck)
            // are created interleaved with labels and edits. All five are later placed in
            // connectionGroup.
            this.sortCheck = SingletonHolder0524.Apply();
            this.logCheck = SingletonHolder0524.Apply();
            this.sortLabel = SingletonHolder1252.Apply();
            this.logLabel = SingletonHolder1252.Apply();
            this.backupCheck = SingletonHolder0524.Apply();
            this.backupLabel = SingletonHolder1252.Apply();
            this.compressCheck = SingletonHolder0524.Apply();
            this.lastPathEdit = InstanceHolder006.Apply();
            this.backupPathEdit = InstanceHolder006.Apply();
            this.backupPathLabel = SingletonHolder1252.Apply();
            this.exportDirEdit = InstanceHolder006.Apply();
            this.autoStartCheck = SingletonHolder0524.Apply();
            this.exportNameEdit = InstanceHolder006.Apply();
            this.connectionLabel = SingletonHolder1252.Apply();
            this.folderEdit = InstanceHolder006.Apply();

            // Holder041 is applied to a different target depending on the kind of control. For
            // button edits it gets the object ButtonEditHost returns, for checks the object
            // InstanceHolder0815 returns, for busyBar the one SingletonHolder0027 returns, and for
            // groups the group itself. The SingletonHolder58 calls near the end mirror this list
            // object for object and in the same order. A new editor therefore has to be added to
            // both lists.
            Holder041.Invoke(ButtonEditHost.Invoke(this.pageNumberEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.titleEdit));
            Holder041.Invoke(this.generalGroup);
            // Only the three groups receive InstanceHolder002, each directly after its own
            // Holder041 call.
            InstanceHolder002.Invoke(this.generalGroup);
            Holder041.Invoke(ButtonEditHost.Invoke(this.dbPathEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.fileTypeEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.footerEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.headerEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.dateEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.authorEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.portEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.keywordsEdit));
            Holder041.Invoke(this.advancedGroup);
            InstanceHolder002.Invoke(this.advancedGroup);
            // busyBar is reached through SingletonHolder0027 here. The same accessor is used later
            // for InstanceHolder1192 and for its closing SingletonHolder58 call.
            Holder041.Invoke(SingletonHolder0027.Invoke(this.busyBar));
            Holder041.Invoke(this.connectionGroup);
            InstanceHolder002.Invoke(this.connectionGroup);
            // Checks are reached through InstanceHolder0815. CheckedStateSetter and the closing
            // SingletonHolder58 calls use the same accessor, so all of them act on the same inner
            // object.
            Holder041.Invoke(InstanceHolder0815.Invoke(this.sortCheck));
            Holder041.Invoke(InstanceHolder0815.Invoke(this.logCheck));
            Holder041.Invoke(InstanceHolder0815.Invoke(this.backupCheck));
            Holder041.Invoke(InstanceHolder0815.Invoke(this.compressCheck));
            // The five connectionGroup edits follow the checks in this list, with autoStartCheck
            // placed between exportDirEdit and exportNameEdit. The closing list keeps exactly this
            // interleaving.
            Holder041.Invoke(ButtonEditHost.Invoke(this.lastPathEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.backupPathEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.exportDirEdit));
            Holder041.Invoke(InstanceHolder0815.Invoke(this.autoStartCheck));
            Holder041.Invoke(ButtonEditHost.Invoke(this.exportNameEdit));
            Holder041.Invoke(ButtonEditHost.Invoke(this.folderEdit));
            // The form receives LayoutSuspender after every per-control opening call and before
            // any property is set. The method's final statement applies SingletonHolder1119 to the
            // form, using the last payload flag.
            LayoutSuspender.Apply(this);

            //
            // pageNumberEdit
            //
            LocationSetter.Invoke(this.pageNumberEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74424), EmbeddedPayload.ReadInt32(74428)));
            // Every control block follows the same frame. It sets a Point from two payload reads
            // through LocationSetter, then an InstanceHolder041 text by ResourceStrings id. Next
            // come the control-specific settings, then a Size from two reads through
            // InstanceHolder0722, and finally one int through StateHolder115. No two controls in
            // this method pass the same id to InstanceHolder041.
            InstanceHolder041.Invoke(this.pageNumberEdit, ResourceStrings.GetString(156031));
            // The button collection is taken from the object ButtonEditHost returns, not from the
            // edit itself. ButtonCollectionAssigner later receives this same collection together
            // with the new array.
            DevExpress.XtraEditors.Controls.EditorButtonCollection pageNumberEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.pageNumberEdit));
            // Both the array length (offset 74432) and the index written on the next line (offset
            // 74436) come from the payload. The index must be at least zero and below the length,
            // or the assignment throws IndexOutOfRangeException. Only one slot is written, so any
            // other slot keeps its default null.
            DevExpress.XtraEditors.Controls.EditorButton[] pageNumberEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74432)];
            // InstanceHolder131 takes sixteen arguments, seven of them read from the payload.
            // These are a ButtonPredefines at 74440, an int at 74444, three flags at 74448 to
            // 74456, a Keys value at 74460 that Holder42 turns into a shortcut, and a
            // ToolTipAnchor at 74464. The rest are fixed: empty strings, two nulls, image options
            // 1 and appearance objects 1 to 4. Casting an int to an enum does not check that the
            // value is a defined member.
            pageNumberEditButtonArray[EmbeddedPayload.ReadInt32(74436)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74440), "", EmbeddedPayload.ReadInt32(74444), EmbeddedPayload.ReadInt32(74448) != 0, EmbeddedPayload.ReadInt32(74452) != 0, EmbeddedPayload.ReadInt32(74456) != 0, editorButtonImageOptions1, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74460)), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74464));
            // The array is handed over only after its slot is filled. If this call came before the
            // previous line, it would receive an array whose element is still null.
            ButtonCollectionAssigner.Invoke(pageNumberEditButtons, pageNumberEditButtonArray);
            // SingletonHolder1405 acts on the ButtonEditHost object, like the button collection,
            // and its flag (offset 74468) is true for any non-zero int.
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.pageNumberEdit), EmbeddedPayload.ReadInt32(74468) != 0);
            InstanceHolder0722.Invoke(this.pageNumberEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74472), EmbeddedPayload.ReadInt32(74476)));
            // StateHolder115 closes the pageNumberEdit block at offset 74480. The block used
            // fifteen consecutive 4-byte reads starting at 74424: two for location, two for the
            // array, seven inside the button, one flag, two for size and this one. The next block
            // therefore starts at 74424 + 15×4 = 74484.
            StateHolder115.Invoke(this.pageNumberEdit, EmbeddedPayload.ReadInt32(74480));
            // All fifteen button edits subscribe the same OnBrowseButtonPressed through
            // SingletonHolder10310. Any per-editor behaviour has to be worked out inside that
            // handler from the sender and the event arguments it receives. A new button edit gets
            // the behaviour only if it is wired the same way.
            SingletonHolder10310.Invoke(this.pageNumberEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // titleLabel
            //
            LocationSetter.Invoke(this.titleLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74484), EmbeddedPayload.ReadInt32(74488)));
            // A label block uses five payload ints, 74484 to 74500 for titleLabel: two for
            // location, two for size and one for StateHolder115. It also uses two ResourceStrings
            // ids, one for InstanceHolder041 and one for StateHolder046.
            InstanceHolder041.Invoke(this.titleLabel, ResourceStrings.GetString(48023));
            InstanceHolder0722.Invoke(this.titleLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74492), EmbeddedPayload.ReadInt32(74496)));
            StateHolder115.Invoke(this.titleLabel, EmbeddedPayload.ReadInt32(74500));
            // StateHolder046 receives a second text and is applied only to labels, groups, the two
            // buttons and the form. Button edits, checks and busyBar never get it.
            StateHolder046.Invoke(this.titleLabel, ResourceStrings.GetString(65618));
            //
            // statusLabel
            //
            LocationSetter.Invoke(this.statusLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74504), EmbeddedPayload.ReadInt32(74508)));
            // statusLabel is configured right after titleLabel, but it is placed in generalGroup,
            // while titleLabel goes into advancedGroup. Placement comes only from the
            // StateHolder036 lists.
            InstanceHolder041.Invoke(this.statusLabel, ResourceStrings.GetString(156068));
            InstanceHolder0722.Invoke(this.statusLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74512), EmbeddedPayload.ReadInt32(74516)));
            StateHolder115.Invoke(this.statusLabel, EmbeddedPayload.ReadInt32(74520));
            StateHolder046.Invoke(this.statusLabel, ResourceStrings.GetString(156113));
            //
            // titleEdit
            //
            LocationSetter.Invoke(this.titleEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74524), EmbeddedPayload.ReadInt32(74528)));
            // titleEdit reads offsets 74524 through 74580, the same fifteen-read pattern as
            // pageNumberEdit, shifted by 100 bytes.
            InstanceHolder041.Invoke(this.titleEdit, ResourceStrings.GetString(156144));
            DevExpress.XtraEditors.Controls.EditorButtonCollection titleEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.titleEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] titleEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74532)];
            // titleEdit's button uses image options 2 and appearance objects 5 to 8, plus its own
            // payload values from 74540 to 74564. None of its arguments is shared with
            // pageNumberEdit's button.
            titleEditButtonArray[EmbeddedPayload.ReadInt32(74536)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74540), "", EmbeddedPayload.ReadInt32(74544), EmbeddedPayload.ReadInt32(74548) != 0, EmbeddedPayload.ReadInt32(74552) != 0, EmbeddedPayload.ReadInt32(74556) != 0, editorButtonImageOptions2, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74560)), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74564));
            ButtonCollectionAssigner.Invoke(titleEditButtons, titleEditButtonArray);
            // As with every button edit, this flag sits between ButtonCollectionAssigner and the
            // Size call in the read order. Moving it would not change the offsets, because each
            // read names its offset explicitly.
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.titleEdit), EmbeddedPayload.ReadInt32(74568) != 0);
            InstanceHolder0722.Invoke(this.titleEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74572), EmbeddedPayload.ReadInt32(74576)));
            StateHolder115.Invoke(this.titleEdit, EmbeddedPayload.ReadInt32(74580));
            SingletonHolder10310.Invoke(this.titleEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));

            // generalGroup receives eighteen controls through StateHolder036 on the collection
            // that ControlsAccessor2.Invoke returns. These are nine labels (extraPath, dbPath,
            // timeout, retry, proxy, email, port, host and status) and nine button edits (dbPath
            // through keywords, then titleEdit). They are added before generalGroup's own
            // properties are set.
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.extraPathLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.dbPathLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.timeoutLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.retryLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.proxyLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.emailLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.portLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.hostLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.statusLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.dbPathEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.fileTypeEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.footerEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.headerEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.dateEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.authorEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.portEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.keywordsEdit);
            // titleEdit is added last, after keywordsEdit, even though its block is configured
            // near the top of the method.
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.generalGroup), this.titleEdit);

            //
            // generalGroup
            //
            LocationSetter.Invoke(this.generalGroup, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74584), EmbeddedPayload.ReadInt32(74588)));
            // A group block reads five ints, 74584 to 74600 for generalGroup (location, size,
            // StateHolder115), and takes two ResourceStrings ids like a label.
            InstanceHolder041.Invoke(this.generalGroup, ResourceStrings.GetString(156183));
            InstanceHolder0722.Invoke(this.generalGroup, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74592), EmbeddedPayload.ReadInt32(74596)));
            StateHolder115.Invoke(this.generalGroup, EmbeddedPayload.ReadInt32(74600));
            // Each of the three groups gets a StateHolder046 text, just as labels and buttons do.
            StateHolder046.Invoke(this.generalGroup, ResourceStrings.GetString(56005));
            //
            // extraPathLabel
            //
            LocationSetter.Invoke(this.extraPathLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74604), EmbeddedPayload.ReadInt32(74608)));
            // extraPathLabel starts a run of eight label blocks. Each uses five reads, so the run
            // covers offsets 74604 to 74760 (8 × 5 × 4 = 160 bytes).
            InstanceHolder041.Invoke(this.extraPathLabel, ResourceStrings.GetString(156234));
            InstanceHolder0722.Invoke(this.extraPathLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74612), EmbeddedPayload.ReadInt32(74616)));
            StateHolder115.Invoke(this.extraPathLabel, EmbeddedPayload.ReadInt32(74620));
            StateHolder046.Invoke(this.extraPathLabel, ResourceStrings.GetString(156283));
            //
            // dbPathLabel
            //
            LocationSetter.Invoke(this.dbPathLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74624), EmbeddedPayload.ReadInt32(74628)));
            // dbPathLabel's block uses 74624 to 74640. Each label block in this run starts 20
            // bytes after the previous one.
            InstanceHolder041.Invoke(this.dbPathLabel, ResourceStrings.GetString(156328));
            InstanceHolder0722.Invoke(this.dbPathLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74632), EmbeddedPayload.ReadInt32(74636)));
            StateHolder115.Invoke(this.dbPathLabel, EmbeddedPayload.ReadInt32(74640));
            StateHolder046.Invoke(this.dbPathLabel, ResourceStrings.GetString(156377));
            //
            // timeoutLabel
            //
            LocationSetter.Invoke(this.timeoutLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74644), EmbeddedPayload.ReadInt32(74648)));
            // timeoutLabel: offsets 74644 to 74660, with ids 156422 for InstanceHolder041 and
            // 156469 for StateHolder046.
            InstanceHolder041.Invoke(this.timeoutLabel, ResourceStrings.GetString(156422));
            InstanceHolder0722.Invoke(this.timeoutLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74652), EmbeddedPayload.ReadInt32(74656)));
            StateHolder115.Invoke(this.timeoutLabel, EmbeddedPayload.ReadInt32(74660));
            StateHolder046.Invoke(this.timeoutLabel, ResourceStrings.GetString(156469));
            //
            // retryLabel
            //
            LocationSetter.Invoke(this.retryLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74664), EmbeddedPayload.ReadInt32(74668)));
            // retryLabel: offsets 74664 to 74680. Like every label in this method, it gets no
            // event handler.
            InstanceHolder041.Invoke(this.retryLabel, ResourceStrings.GetString(156510));
            InstanceHolder0722.Invoke(this.retryLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74672), EmbeddedPayload.ReadInt32(74676)));
            StateHolder115.Invoke(this.retryLabel, EmbeddedPayload.ReadInt32(74680));
            StateHolder046.Invoke(this.retryLabel, ResourceStrings.GetString(156557));
            //
            // proxyLabel
            //
            LocationSetter.Invoke(this.proxyLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74684), EmbeddedPayload.ReadInt32(74688)));
            // proxyLabel: offsets 74684 to 74700.
            InstanceHolder041.Invoke(this.proxyLabel, ResourceStrings.GetString(156596));
            InstanceHolder0722.Invoke(this.proxyLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74692), EmbeddedPayload.ReadInt32(74696)));
            StateHolder115.Invoke(this.proxyLabel, EmbeddedPayload.ReadInt32(74700));
            StateHolder046.Invoke(this.proxyLabel, ResourceStrings.GetString(156643));
            //
            // emailLabel
            //
            LocationSetter.Invoke(this.emailLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74704), EmbeddedPayload.ReadInt32(74708)));
            // emailLabel: offsets 74704 to 74720.
            InstanceHolder041.Invoke(this.emailLabel, ResourceStrings.GetString(156678));
            InstanceHolder0722.Invoke(this.emailLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74712), EmbeddedPayload.ReadInt32(74716)));
            StateHolder115.Invoke(this.emailLabel, EmbeddedPayload.ReadInt32(74720));
            StateHolder046.Invoke(this.emailLabel, ResourceStrings.GetString(156729));
            //
            // portLabel
            //
            LocationSetter.Invoke(this.portLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74724), EmbeddedPayload.ReadInt32(74728)));
            // portLabel: offsets 74724 to 74740. It is a separate control from portEdit, which is
            // configured further down.
            InstanceHolder041.Invoke(this.portLabel, ResourceStrings.GetString(156778));
            InstanceHolder0722.Invoke(this.portLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74732), EmbeddedPayload.ReadInt32(74736)));
            StateHolder115.Invoke(this.portLabel, EmbeddedPayload.ReadInt32(74740));
            StateHolder046.Invoke(this.portLabel, ResourceStrings.GetString(156821));
            //
            // hostLabel
            //
            LocationSetter.Invoke(this.hostLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74744), EmbeddedPayload.ReadInt32(74748)));
            // hostLabel ends the label run at offset 74760, so dbPathEdit's block begins at 74764.
            InstanceHolder041.Invoke(this.hostLabel, ResourceStrings.GetString(156858));
            InstanceHolder0722.Invoke(this.hostLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74752), EmbeddedPayload.ReadInt32(74756)));
            StateHolder115.Invoke(this.hostLabel, EmbeddedPayload.ReadInt32(74760));
            StateHolder046.Invoke(this.hostLabel, ResourceStrings.GetString(156905));
            //
            // dbPathEdit
            //
            LocationSetter.Invoke(this.dbPathEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74764), EmbeddedPayload.ReadInt32(74768)));
            // dbPathEdit is the third button edit. It uses image options 3, appearance objects 9
            // to 12 and offsets 74764 through 74820.
            InstanceHolder041.Invoke(this.dbPathEdit, ResourceStrings.GetString(156936));
            DevExpress.XtraEditors.Controls.EditorButtonCollection dbPathEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.dbPathEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] dbPathEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74772)];
            // Only the offsets (74780 to 74804) and the block-3 objects distinguish this call from
            // the other fourteen InstanceHolder131 calls.
            dbPathEditButtonArray[EmbeddedPayload.ReadInt32(74776)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74780), "", EmbeddedPayload.ReadInt32(74784), EmbeddedPayload.ReadInt32(74788) != 0, EmbeddedPayload.ReadInt32(74792) != 0, EmbeddedPayload.ReadInt32(74796) != 0, editorButtonImageOptions3, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74800)), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74804));
            ButtonCollectionAssigner.Invoke(dbPathEditButtons, dbPathEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.dbPathEdit), EmbeddedPayload.ReadInt32(74808) != 0);
            InstanceHolder0722.Invoke(this.dbPathEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74812), EmbeddedPayload.ReadInt32(74816)));
            StateHolder115.Invoke(this.dbPathEdit, EmbeddedPayload.ReadInt32(74820));
            SingletonHolder10310.Invoke(this.dbPathEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // fileTypeEdit
            //
            LocationSetter.Invoke(this.fileTypeEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74824), EmbeddedPayload.ReadInt32(74828)));
            // fileTypeEdit uses block 4 (appearance objects 13 to 16) and offsets 74824 to 74880.
            InstanceHolder041.Invoke(this.fileTypeEdit, ResourceStrings.GetString(156979));
            DevExpress.XtraEditors.Controls.EditorButtonCollection fileTypeEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.fileTypeEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] fileTypeEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74832)];
            fileTypeEditButtonArray[EmbeddedPayload.ReadInt32(74836)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74840), "", EmbeddedPayload.ReadInt32(74844), EmbeddedPayload.ReadInt32(74848) != 0, EmbeddedPayload.ReadInt32(74852) != 0, EmbeddedPayload.ReadInt32(74856) != 0, editorButtonImageOptions4, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74860)), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74864));
            ButtonCollectionAssigner.Invoke(fileTypeEditButtons, fileTypeEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.fileTypeEdit), EmbeddedPayload.ReadInt32(74868) != 0);
            InstanceHolder0722.Invoke(this.fileTypeEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74872), EmbeddedPayload.ReadInt32(74876)));
            StateHolder115.Invoke(this.fileTypeEdit, EmbeddedPayload.ReadInt32(74880));
            SingletonHolder10310.Invoke(this.fileTypeEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // footerEdit
            //
            LocationSetter.Invoke(this.footerEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74884), EmbeddedPayload.ReadInt32(74888)));
            // footerEdit uses block 5 (appearance objects 17 to 20) and offsets 74884 to 74940.
            InstanceHolder041.Invoke(this.footerEdit, ResourceStrings.GetString(157022));
            DevExpress.XtraEditors.Controls.EditorButtonCollection footerEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.footerEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] footerEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74892)];
            footerEditButtonArray[EmbeddedPayload.ReadInt32(74896)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74900), "", EmbeddedPayload.ReadInt32(74904), EmbeddedPayload.ReadInt32(74908) != 0, EmbeddedPayload.ReadInt32(74912) != 0, EmbeddedPayload.ReadInt32(74916) != 0, editorButtonImageOptions5, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74920)), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74924));
            ButtonCollectionAssigner.Invoke(footerEditButtons, footerEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.footerEdit), EmbeddedPayload.ReadInt32(74928) != 0);
            InstanceHolder0722.Invoke(this.footerEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74932), EmbeddedPayload.ReadInt32(74936)));
            StateHolder115.Invoke(this.footerEdit, EmbeddedPayload.ReadInt32(74940));
            SingletonHolder10310.Invoke(this.footerEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // headerEdit
            //
            LocationSetter.Invoke(this.headerEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(74944), EmbeddedPayload.ReadInt32(74948)));
            // headerEdit uses block 6 (appearance objects 21 to 24) and offsets 74944 to 75000.
            InstanceHolder041.Invoke(this.headerEdit, ResourceStrings.GetString(157063));
            DevExpress.XtraEditors.Controls.EditorButtonCollection headerEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.headerEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] headerEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(74952)];
            headerEditButtonArray[EmbeddedPayload.ReadInt32(74956)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(74960), "", EmbeddedPayload.ReadInt32(74964), EmbeddedPayload.ReadInt32(74968) != 0, EmbeddedPayload.ReadInt32(74972) != 0, EmbeddedPayload.ReadInt32(74976) != 0, editorButtonImageOptions6, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(74980)), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(74984));
            ButtonCollectionAssigner.Invoke(headerEditButtons, headerEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.headerEdit), EmbeddedPayload.ReadInt32(74988) != 0);
            InstanceHolder0722.Invoke(this.headerEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(74992), EmbeddedPayload.ReadInt32(74996)));
            StateHolder115.Invoke(this.headerEdit, EmbeddedPayload.ReadInt32(75000));
            SingletonHolder10310.Invoke(this.headerEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // dateEdit
            //
            LocationSetter.Invoke(this.dateEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75004), EmbeddedPayload.ReadInt32(75008)));
            // dateEdit uses block 7 (appearance objects 25 to 28) and offsets 75004 to 75060.
            InstanceHolder041.Invoke(this.dateEdit, ResourceStrings.GetString(157104));
            DevExpress.XtraEditors.Controls.EditorButtonCollection dateEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.dateEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] dateEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75012)];
            dateEditButtonArray[EmbeddedPayload.ReadInt32(75016)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75020), "", EmbeddedPayload.ReadInt32(75024), EmbeddedPayload.ReadInt32(75028) != 0, EmbeddedPayload.ReadInt32(75032) != 0, EmbeddedPayload.ReadInt32(75036) != 0, editorButtonImageOptions7, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75040)), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75044));
            ButtonCollectionAssigner.Invoke(dateEditButtons, dateEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.dateEdit), EmbeddedPayload.ReadInt32(75048) != 0);
            InstanceHolder0722.Invoke(this.dateEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75052), EmbeddedPayload.ReadInt32(75056)));
            StateHolder115.Invoke(this.dateEdit, EmbeddedPayload.ReadInt32(75060));
            SingletonHolder10310.Invoke(this.dateEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // authorEdit
            //
            LocationSetter.Invoke(this.authorEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75064), EmbeddedPayload.ReadInt32(75068)));
            // authorEdit uses block 8 (appearance objects 29 to 32) and offsets 75064 to 75120.
            InstanceHolder041.Invoke(this.authorEdit, ResourceStrings.GetString(157145));
            DevExpress.XtraEditors.Controls.EditorButtonCollection authorEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.authorEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] authorEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75072)];
            authorEditButtonArray[EmbeddedPayload.ReadInt32(75076)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75080), "", EmbeddedPayload.ReadInt32(75084), EmbeddedPayload.ReadInt32(75088) != 0, EmbeddedPayload.ReadInt32(75092) != 0, EmbeddedPayload.ReadInt32(75096) != 0, editorButtonImageOptions8, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75100)), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75104));
            ButtonCollectionAssigner.Invoke(authorEditButtons, authorEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.authorEdit), EmbeddedPayload.ReadInt32(75108) != 0);
            InstanceHolder0722.Invoke(this.authorEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75112), EmbeddedPayload.ReadInt32(75116)));
            StateHolder115.Invoke(this.authorEdit, EmbeddedPayload.ReadInt32(75120));
            SingletonHolder10310.Invoke(this.authorEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // portEdit
            //
            LocationSetter.Invoke(this.portEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75124), EmbeddedPayload.ReadInt32(75128)));
            // portEdit uses block 9 (appearance objects 33 to 36) and offsets 75124 to 75180.
            InstanceHolder041.Invoke(this.portEdit, ResourceStrings.GetString(157190));
            DevExpress.XtraEditors.Controls.EditorButtonCollection portEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.portEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] portEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75132)];
            portEditButtonArray[EmbeddedPayload.ReadInt32(75136)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75140), "", EmbeddedPayload.ReadInt32(75144), EmbeddedPayload.ReadInt32(75148) != 0, EmbeddedPayload.ReadInt32(75152) != 0, EmbeddedPayload.ReadInt32(75156) != 0, editorButtonImageOptions9, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75160)), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75164));
            ButtonCollectionAssigner.Invoke(portEditButtons, portEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.portEdit), EmbeddedPayload.ReadInt32(75168) != 0);
            InstanceHolder0722.Invoke(this.portEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75172), EmbeddedPayload.ReadInt32(75176)));
            StateHolder115.Invoke(this.portEdit, EmbeddedPayload.ReadInt32(75180));
            SingletonHolder10310.Invoke(this.portEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // keywordsEdit
            //
            LocationSetter.Invoke(this.keywordsEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75184), EmbeddedPayload.ReadInt32(75188)));
            // keywordsEdit is the last generalGroup edit. It uses block 10 (appearance objects 37
            // to 40) and ends at offset 75240.
            InstanceHolder041.Invoke(this.keywordsEdit, ResourceStrings.GetString(157227));
            DevExpress.XtraEditors.Controls.EditorButtonCollection keywordsEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.keywordsEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] keywordsEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75192)];
            keywordsEditButtonArray[EmbeddedPayload.ReadInt32(75196)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75200), "", EmbeddedPayload.ReadInt32(75204), EmbeddedPayload.ReadInt32(75208) != 0, EmbeddedPayload.ReadInt32(75212) != 0, EmbeddedPayload.ReadInt32(75216) != 0, editorButtonImageOptions10, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75220)), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75224));
            ButtonCollectionAssigner.Invoke(keywordsEditButtons, keywordsEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.keywordsEdit), EmbeddedPayload.ReadInt32(75228) != 0);
            InstanceHolder0722.Invoke(this.keywordsEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75232), EmbeddedPayload.ReadInt32(75236)));
            StateHolder115.Invoke(this.keywordsEdit, EmbeddedPayload.ReadInt32(75240));
            SingletonHolder10310.Invoke(this.keywordsEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));

            // advancedGroup holds only two controls, titleLabel and pageNumberEdit, both
            // configured at the top of the method.
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.advancedGroup), this.titleLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.advancedGroup), this.pageNumberEdit);

            //
            // advancedGroup
            //
            LocationSetter.Invoke(this.advancedGroup, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75244), EmbeddedPayload.ReadInt32(75248)));
            // advancedGroup reads offsets 75244 to 75260, using the same five-read group pattern
            // as generalGroup.
            InstanceHolder041.Invoke(this.advancedGroup, ResourceStrings.GetString(157268));
            InstanceHolder0722.Invoke(this.advancedGroup, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75252), EmbeddedPayload.ReadInt32(75256)));
            StateHolder115.Invoke(this.advancedGroup, EmbeddedPayload.ReadInt32(75260));
            StateHolder046.Invoke(this.advancedGroup, ResourceStrings.GetString(157325));
            //
            // saveButton
            //
            SingletonHolder1296.Invoke(this.saveButton, (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(75264));
            // saveButton is the only control given a DialogResult (offset 75268). No click handler
            // is attached to it in this method.
            ButtonDialogResultSetter.Invoke(this.saveButton, (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(75268));
            LocationSetter.Invoke(this.saveButton, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75272), EmbeddedPayload.ReadInt32(75276)));
            // saveButton takes ids 19197 and 19222. These are lower than the 156xxx and 157xxx ids
            // used by most controls here.
            InstanceHolder041.Invoke(this.saveButton, ResourceStrings.GetString(19197));
            InstanceHolder0722.Invoke(this.saveButton, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75280), EmbeddedPayload.ReadInt32(75284)));
            StateHolder115.Invoke(this.saveButton, EmbeddedPayload.ReadInt32(75288));
            StateHolder046.Invoke(this.saveButton, ResourceStrings.GetString(19222));
            //
            // testButton
            //
            SingletonHolder1296.Invoke(this.testButton, (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(75292));
            LocationSetter.Invoke(this.testButton, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75296), EmbeddedPayload.ReadInt32(75300)));
            InstanceHolder041.Invoke(this.testButton, ResourceStrings.GetString(52048));
            InstanceHolder0722.Invoke(this.testButton, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75304), EmbeddedPayload.ReadInt32(75308)));
            StateHolder115.Invoke(this.testButton, EmbeddedPayload.ReadInt32(75312));
            StateHolder046.Invoke(this.testButton, ResourceStrings.GetString(53923));
            // testButton is the only control wired through InstanceHolder0275, and its handler is
            // OnConfirmClicked, a plain EventHandler. The form is also handed testButton at the
            // end through SingletonHolder55.
            InstanceHolder0275.Invoke(this.testButton, new System.EventHandler(OnConfirmClicked));
            //
            // busyBar
            //
            SingletonHolder1296.Invoke(this.busyBar, (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(75316));
            // SingletonHolder0610 receives a boxed int here, while the check blocks pass it a
            // boxed bool. Because the parameter is object, the compiler does not enforce which
            // type arrives.
            SingletonHolder0610.Invoke(this.busyBar, (object)EmbeddedPayload.ReadInt32(75320));
            LocationSetter.Invoke(this.busyBar, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75324), EmbeddedPayload.ReadInt32(75328)));
            InstanceHolder041.Invoke(this.busyBar, ResourceStrings.GetString(157372));
            // InstanceHolder1192 acts on the object SingletonHolder0027 returns for busyBar, not
            // on busyBar itself, and takes the int at offset 75332.
            InstanceHolder1192.Invoke(SingletonHolder0027.Invoke(this.busyBar), EmbeddedPayload.ReadInt32(75332));
            InstanceHolder0722.Invoke(this.busyBar, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75336), EmbeddedPayload.ReadInt32(75340)));
            // busyBar gets no StateHolder046 text and no event handler.
            StateHolder115.Invoke(this.busyBar, EmbeddedPayload.ReadInt32(75344));

            // connectionGroup receives fifteen controls: five checks, five labels (sort, log,
            // backup, backupPath, connection) and five button edits (lastPath, backupPath,
            // exportDir, exportName, folder). They go in before the group's own block runs.
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.sortCheck);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.logCheck);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.sortLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.logLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.backupCheck);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.backupLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.compressCheck);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.lastPathEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.backupPathEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.backupPathLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.exportDirEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.autoStartCheck);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.exportNameEdit);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.connectionLabel);
            StateHolder036.Invoke(ControlsAccessor2.Invoke(this.connectionGroup), this.folderEdit);

            //
            // connectionGroup
            //
            LocationSetter.Invoke(this.connectionGroup, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75348), EmbeddedPayload.ReadInt32(75352)));
            // connectionGroup reads offsets 75348 to 75364 and takes ids 157437 and 157484.
            InstanceHolder041.Invoke(this.connectionGroup, ResourceStrings.GetString(157437));
            InstanceHolder0722.Invoke(this.connectionGroup, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75356), EmbeddedPayload.ReadInt32(75360)));
            StateHolder115.Invoke(this.connectionGroup, EmbeddedPayload.ReadInt32(75364));
            StateHolder046.Invoke(this.connectionGroup, ResourceStrings.GetString(157484));
            //
            // sortCheck
            //
            SingletonHolder0610.Invoke(this.sortCheck, (object)(EmbeddedPayload.ReadInt32(75368) != 0));
            LocationSetter.Invoke(this.sortCheck, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75372), EmbeddedPayload.ReadInt32(75376)));
            InstanceHolder041.Invoke(this.sortCheck, ResourceStrings.GetString(48218));
            // CheckedStateSetter receives the same id, 157503, for all five checks, so all of them
            // get the same text from it.
            CheckedStateSetter.Invoke(InstanceHolder0815.Invoke(this.sortCheck), ResourceStrings.GetString(157503));
            InstanceHolder0722.Invoke(this.sortCheck, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75380), EmbeddedPayload.ReadInt32(75384)));
            StateHolder115.Invoke(this.sortCheck, EmbeddedPayload.ReadInt32(75388));
            // Holder109 ids are shared in pairs between a check and a connectionGroup edit. The
            // pairs are 157530 (sortCheck, lastPathEdit), 157533 (logCheck, backupPathEdit),
            // 157580 (backupCheck, exportDirEdit), 157608 (compressCheck, exportNameEdit) and
            // 13768 (autoStartCheck, folderEdit).
            Holder109.Invoke(this.sortCheck, ResourceStrings.GetString(157530));
            // All five checks subscribe the same ApplyCheckState through ChangedBinder. That
            // handler has to use the sender to know which check changed.
            ChangedBinder.Invoke(this.sortCheck, new System.EventHandler(ApplyCheckState));
            //
            // logCheck
            //
            SingletonHolder0610.Invoke(this.logCheck, (object)(EmbeddedPayload.ReadInt32(75392) != 0));
            LocationSetter.Invoke(this.logCheck, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75396), EmbeddedPayload.ReadInt32(75400)));
            InstanceHolder041.Invoke(this.logCheck, ResourceStrings.GetString(48310));
            CheckedStateSetter.Invoke(InstanceHolder0815.Invoke(this.logCheck), ResourceStrings.GetString(157503));
            InstanceHolder0722.Invoke(this.logCheck, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75404), EmbeddedPayload.ReadInt32(75408)));
            StateHolder115.Invoke(this.logCheck, EmbeddedPayload.ReadInt32(75412));
            Holder109.Invoke(this.logCheck, ResourceStrings.GetString(157533));
            ChangedBinder.Invoke(this.logCheck, new System.EventHandler(ApplyCheckState));
            //
            // sortLabel
            //
            LocationSetter.Invoke(this.sortLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75416), EmbeddedPayload.ReadInt32(75420)));
            InstanceHolder041.Invoke(this.sortLabel, ResourceStrings.GetString(48730));
            InstanceHolder0722.Invoke(this.sortLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75424), EmbeddedPayload.ReadInt32(75428)));
            StateHolder115.Invoke(this.sortLabel, EmbeddedPayload.ReadInt32(75432));
            StateHolder046.Invoke(this.sortLabel, ResourceStrings.GetString(157536));
            //
            // logLabel
            //
            LocationSetter.Invoke(this.logLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75436), EmbeddedPayload.ReadInt32(75440)));
            InstanceHolder041.Invoke(this.logLabel, ResourceStrings.GetString(48812));
            InstanceHolder0722.Invoke(this.logLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75444), EmbeddedPayload.ReadInt32(75448)));
            StateHolder115.Invoke(this.logLabel, EmbeddedPayload.ReadInt32(75452));
            StateHolder046.Invoke(this.logLabel, ResourceStrings.GetString(157563));
            //
            // backupCheck
            //
            SingletonHolder0610.Invoke(this.backupCheck, (object)(EmbeddedPayload.ReadInt32(75456) != 0));
            LocationSetter.Invoke(this.backupCheck, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75460), EmbeddedPayload.ReadInt32(75464)));
            InstanceHolder041.Invoke(this.backupCheck, ResourceStrings.GetString(48359));
            CheckedStateSetter.Invoke(InstanceHolder0815.Invoke(this.backupCheck), ResourceStrings.GetString(157503));
            InstanceHolder0722.Invoke(this.backupCheck, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75468), EmbeddedPayload.ReadInt32(75472)));
            StateHolder115.Invoke(this.backupCheck, EmbeddedPayload.ReadInt32(75476));
            Holder109.Invoke(this.backupCheck, ResourceStrings.GetString(157580));
            ChangedBinder.Invoke(this.backupCheck, new System.EventHandler(ApplyCheckState));
            //
            // backupLabel
            //
            LocationSetter.Invoke(this.backupLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75480), EmbeddedPayload.ReadInt32(75484)));
            // backupLabel uses ids 48849 and 157583.
            InstanceHolder041.Invoke(this.backupLabel, ResourceStrings.GetString(48849));
            InstanceHolder0722.Invoke(this.backupLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75488), EmbeddedPayload.ReadInt32(75492)));
            StateHolder115.Invoke(this.backupLabel, EmbeddedPayload.ReadInt32(75496));
            StateHolder046.Invoke(this.backupLabel, ResourceStrings.GetString(157583));
            //
            // compressCheck
            //
            SingletonHolder0610.Invoke(this.compressCheck, (object)(EmbeddedPayload.ReadInt32(75500) != 0));
            LocationSetter.Invoke(this.compressCheck, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75504), EmbeddedPayload.ReadInt32(75508)));
            InstanceHolder041.Invoke(this.compressCheck, ResourceStrings.GetString(48456));
            CheckedStateSetter.Invoke(InstanceHolder0815.Invoke(this.compressCheck), ResourceStrings.GetString(157503));
            InstanceHolder0722.Invoke(this.compressCheck, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75512), EmbeddedPayload.ReadInt32(75516)));
            StateHolder115.Invoke(this.compressCheck, EmbeddedPayload.ReadInt32(75520));
            Holder109.Invoke(this.compressCheck, ResourceStrings.GetString(157608));
            ChangedBinder.Invoke(this.compressCheck, new System.EventHandler(ApplyCheckState));
            //
            // lastPathEdit
            //
            SingletonHolder0237.Invoke(this.lastPathEdit, EmbeddedPayload.ReadInt32(75524) != 0);
            LocationSetter.Invoke(this.lastPathEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75528), EmbeddedPayload.ReadInt32(75532)));
            InstanceHolder041.Invoke(this.lastPathEdit, ResourceStrings.GetString(157611));
            // lastPathEdit uses block 11 (image options 11, appearance objects 41 to 44).
            DevExpress.XtraEditors.Controls.EditorButtonCollection lastPathEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.lastPathEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] lastPathEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75536)];
            lastPathEditButtonArray[EmbeddedPayload.ReadInt32(75540)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75544), "", EmbeddedPayload.ReadInt32(75548), EmbeddedPayload.ReadInt32(75552) != 0, EmbeddedPayload.ReadInt32(75556) != 0, EmbeddedPayload.ReadInt32(75560) != 0, editorButtonImageOptions11, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75564)), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75568));
            ButtonCollectionAssigner.Invoke(lastPathEditButtons, lastPathEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.lastPathEdit), EmbeddedPayload.ReadInt32(75572) != 0);
            InstanceHolder0722.Invoke(this.lastPathEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75576), EmbeddedPayload.ReadInt32(75580)));
            StateHolder115.Invoke(this.lastPathEdit, EmbeddedPayload.ReadInt32(75584));
            // Holder109 gets the same id as sortCheck, 157530. This call comes after
            // StateHolder115 and before the handler, as in every connectionGroup edit.
            Holder109.Invoke(this.lastPathEdit, ResourceStrings.GetString(157530));
            SingletonHolder10310.Invoke(this.lastPathEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // backupPathEdit
            //
            SingletonHolder0237.Invoke(this.backupPathEdit, EmbeddedPayload.ReadInt32(75588) != 0);
            LocationSetter.Invoke(this.backupPathEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75592), EmbeddedPayload.ReadInt32(75596)));
            InstanceHolder041.Invoke(this.backupPathEdit, ResourceStrings.GetString(157662));
            DevExpress.XtraEditors.Controls.EditorButtonCollection backupPathEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.backupPathEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] backupPathEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75600)];
            backupPathEditButtonArray[EmbeddedPayload.ReadInt32(75604)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75608), "", EmbeddedPayload.ReadInt32(75612), EmbeddedPayload.ReadInt32(75616) != 0, EmbeddedPayload.ReadInt32(75620) != 0, EmbeddedPayload.ReadInt32(75624) != 0, editorButtonImageOptions12, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75628)), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75632));
            ButtonCollectionAssigner.Invoke(backupPathEditButtons, backupPathEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.backupPathEdit), EmbeddedPayload.ReadInt32(75636) != 0);
            InstanceHolder0722.Invoke(this.backupPathEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75640), EmbeddedPayload.ReadInt32(75644)));
            StateHolder115.Invoke(this.backupPathEdit, EmbeddedPayload.ReadInt32(75648));
            Holder109.Invoke(this.backupPathEdit, ResourceStrings.GetString(157533));
            SingletonHolder10310.Invoke(this.backupPathEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // backupPathLabel
            //
            LocationSetter.Invoke(this.backupPathLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75652), EmbeddedPayload.ReadInt32(75656)));
            InstanceHolder041.Invoke(this.backupPathLabel, ResourceStrings.GetString(49301));
            InstanceHolder0722.Invoke(this.backupPathLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75660), EmbeddedPayload.ReadInt32(75664)));
            StateHolder115.Invoke(this.backupPathLabel, EmbeddedPayload.ReadInt32(75668));
            StateHolder046.Invoke(this.backupPathLabel, ResourceStrings.GetString(157703));
            //
            // exportDirEdit
            //
            SingletonHolder0237.Invoke(this.exportDirEdit, EmbeddedPayload.ReadInt32(75672) != 0);
            LocationSetter.Invoke(this.exportDirEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75676), EmbeddedPayload.ReadInt32(75680)));
            InstanceHolder041.Invoke(this.exportDirEdit, ResourceStrings.GetString(157726));
            DevExpress.XtraEditors.Controls.EditorButtonCollection exportDirEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.exportDirEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] exportDirEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75684)];
            exportDirEditButtonArray[EmbeddedPayload.ReadInt32(75688)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75692), "", EmbeddedPayload.ReadInt32(75696), EmbeddedPayload.ReadInt32(75700) != 0, EmbeddedPayload.ReadInt32(75704) != 0, EmbeddedPayload.ReadInt32(75708) != 0, editorButtonImageOptions13, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75712)), serializableAppearanceObject49, serializableAppearanceObject50, serializableAppearanceObject51, serializableAppearanceObject52, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75716));
            ButtonCollectionAssigner.Invoke(exportDirEditButtons, exportDirEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.exportDirEdit), EmbeddedPayload.ReadInt32(75720) != 0);
            InstanceHolder0722.Invoke(this.exportDirEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75724), EmbeddedPayload.ReadInt32(75728)));
            StateHolder115.Invoke(this.exportDirEdit, EmbeddedPayload.ReadInt32(75732));
            Holder109.Invoke(this.exportDirEdit, ResourceStrings.GetString(157580));
            SingletonHolder10310.Invoke(this.exportDirEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // autoStartCheck
            //
            SingletonHolder0610.Invoke(this.autoStartCheck, (object)(EmbeddedPayload.ReadInt32(75736) != 0));
            LocationSetter.Invoke(this.autoStartCheck, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75740), EmbeddedPayload.ReadInt32(75744)));
            InstanceHolder041.Invoke(this.autoStartCheck, ResourceStrings.GetString(48505));
            CheckedStateSetter.Invoke(InstanceHolder0815.Invoke(this.autoStartCheck), ResourceStrings.GetString(157503));
            InstanceHolder0722.Invoke(this.autoStartCheck, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75748), EmbeddedPayload.ReadInt32(75752)));
            StateHolder115.Invoke(this.autoStartCheck, EmbeddedPayload.ReadInt32(75756));
            Holder109.Invoke(this.autoStartCheck, ResourceStrings.GetString(13768));
            ChangedBinder.Invoke(this.autoStartCheck, new System.EventHandler(ApplyCheckState));
            //
            // exportNameEdit
            //
            SingletonHolder0237.Invoke(this.exportNameEdit, EmbeddedPayload.ReadInt32(75760) != 0);
            LocationSetter.Invoke(this.exportNameEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75764), EmbeddedPayload.ReadInt32(75768)));
            InstanceHolder041.Invoke(this.exportNameEdit, ResourceStrings.GetString(157765));
            DevExpress.XtraEditors.Controls.EditorButtonCollection exportNameEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.exportNameEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] exportNameEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75772)];
            exportNameEditButtonArray[EmbeddedPayload.ReadInt32(75776)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75780), "", EmbeddedPayload.ReadInt32(75784), EmbeddedPayload.ReadInt32(75788) != 0, EmbeddedPayload.ReadInt32(75792) != 0, EmbeddedPayload.ReadInt32(75796) != 0, editorButtonImageOptions14, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75800)), serializableAppearanceObject53, serializableAppearanceObject54, serializableAppearanceObject55, serializableAppearanceObject56, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75804));
            ButtonCollectionAssigner.Invoke(exportNameEditButtons, exportNameEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.exportNameEdit), EmbeddedPayload.ReadInt32(75808) != 0);
            InstanceHolder0722.Invoke(this.exportNameEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75812), EmbeddedPayload.ReadInt32(75816)));
            StateHolder115.Invoke(this.exportNameEdit, EmbeddedPayload.ReadInt32(75820));
            Holder109.Invoke(this.exportNameEdit, ResourceStrings.GetString(157608));
            SingletonHolder10310.Invoke(this.exportNameEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // connectionLabel
            //
            LocationSetter.Invoke(this.connectionLabel, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75824), EmbeddedPayload.ReadInt32(75828)));
            InstanceHolder041.Invoke(this.connectionLabel, ResourceStrings.GetString(49115));
            InstanceHolder0722.Invoke(this.connectionLabel, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75832), EmbeddedPayload.ReadInt32(75836)));
            StateHolder115.Invoke(this.connectionLabel, EmbeddedPayload.ReadInt32(75840));
            StateHolder046.Invoke(this.connectionLabel, ResourceStrings.GetString(157806));
            //
            // folderEdit
            //
            SingletonHolder0237.Invoke(this.folderEdit, EmbeddedPayload.ReadInt32(75844) != 0);
            LocationSetter.Invoke(this.folderEdit, new System.Drawing.Point(EmbeddedPayload.ReadInt32(75848), EmbeddedPayload.ReadInt32(75852)));
            InstanceHolder041.Invoke(this.folderEdit, ResourceStrings.GetString(157831));
            DevExpress.XtraEditors.Controls.EditorButtonCollection folderEditButtons = InstanceHolder117.Invoke(ButtonEditHost.Invoke(this.folderEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] folderEditButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(75856)];
            folderEditButtonArray[EmbeddedPayload.ReadInt32(75860)] = InstanceHolder131.Apply((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(75864), "", EmbeddedPayload.ReadInt32(75868), EmbeddedPayload.ReadInt32(75872) != 0, EmbeddedPayload.ReadInt32(75876) != 0, EmbeddedPayload.ReadInt32(75880) != 0, editorButtonImageOptions15, Holder42.Apply((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(75884)), serializableAppearanceObject57, serializableAppearanceObject58, serializableAppearanceObject59, serializableAppearanceObject60, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(75888));
            ButtonCollectionAssigner.Invoke(folderEditButtons, folderEditButtonArray);
            SingletonHolder1405.Invoke(ButtonEditHost.Invoke(this.folderEdit), EmbeddedPayload.ReadInt32(75892) != 0);
            InstanceHolder0722.Invoke(this.folderEdit, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75896), EmbeddedPayload.ReadInt32(75900)));
            StateHolder115.Invoke(this.folderEdit, EmbeddedPayload.ReadInt32(75904));
            Holder109.Invoke(this.folderEdit, ResourceStrings.GetString(13768));
            SingletonHolder10310.Invoke(this.folderEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnBrowseButtonPressed));
            //
            // ButtonsForm
            //
            SingletonHolder55.Apply(this, this.testButton);
            // The only two ReadSingle calls read a SizeF from offsets 75908 and 75912. Floats
            // therefore sit in the same 4-byte sequence as the ints, and they must be read with
            // ReadSingle rather than ReadInt32.
            InstanceHolder0522.Apply(this, new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(75908), EmbeddedPayload.ReadSingle(75912)));
            // AutoScaleMode is cast from the int at offset 75916, with no check that it names a
            // defined member.
            SingletonHolder0687.Apply(this, (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(75916));
            SingletonHolder1276.Apply(this, this.saveButton);
            // Holder130 receives the form's Size, read from offsets 75920 and 75924.
            Holder130.Apply(this, new System.Drawing.Size(EmbeddedPayload.ReadInt32(75920), EmbeddedPayload.ReadInt32(75924)));
            // Six top-level controls are added through ControlsAccessor2.Apply on the form, which
            // differs from the Invoke overload used for the groups. busyBar goes first and
            // generalGroup last, the reverse of the order in which the groups were configured.
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.busyBar);
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.saveButton);
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.testButton);
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.connectionGroup);
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.advancedGroup);
            StateHolder036.Invoke(ControlsAccessor2.Apply(this), this.generalGroup);
            // FormBorderStyle is cast from the int at offset 75928.
            InstanceHolder0703.Apply(this, (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(75928));
            // Three form flags are read from consecutive offsets: 75932 here, then 75936 for
            // InstanceHolder030 and 75940 for StateHolder020. Each is true for any non-zero int.
            MaximizeBoxSetter.Apply(this, EmbeddedPayload.ReadInt32(75932) != 0);
            InstanceHolder030.Apply(this, EmbeddedPayload.ReadInt32(75936) != 0);
            // The form's InstanceHolder041 text uses id 15083 and is applied through Apply rather
            // than Invoke.
            InstanceHolder041.Apply(this, ResourceStrings.GetString(15083));
            StateHolder020.Apply(this, EmbeddedPayload.ReadInt32(75940) != 0);
            // FormStartPosition is cast from the int at offset 75944, the last enum read in the
            // method.
            InstanceHolder1344.Apply(this, (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(75944));
            // The form's StateHolder046 text uses id 157880. It is set after the controls are
            // added.
            StateHolder046.Invoke(this, ResourceStrings.GetString(157880));

            // The closing SingletonHolder58 calls run in exactly the order of the opening
            // Holder041 calls and use the same accessors for each kind of control.
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.pageNumberEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.titleEdit));
            SingletonHolder58.Invoke(this.generalGroup);
            // Each group gets LayoutResumer and SingletonHolder1344 after its SingletonHolder58
            // call, matching the extra InstanceHolder002 call it got at the start.
            LayoutResumer.Invoke(this.generalGroup, EmbeddedPayload.ReadInt32(75948) != 0);
            SingletonHolder1344.Invoke(this.generalGroup);
            // The eight generalGroup button edits close here in the same order they were opened,
            // dbPathEdit through keywordsEdit.
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.dbPathEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.fileTypeEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.footerEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.headerEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.dateEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.authorEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.portEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.keywordsEdit));
            SingletonHolder58.Invoke(this.advancedGroup);
            LayoutResumer.Invoke(this.advancedGroup, EmbeddedPayload.ReadInt32(75952) != 0);
            SingletonHolder1344.Invoke(this.advancedGroup);
            // busyBar closes through SingletonHolder0027, the same accessor used for its opening
            // call and for InstanceHolder1192.
            SingletonHolder58.Invoke(SingletonHolder0027.Invoke(this.busyBar));
            SingletonHolder58.Invoke(this.connectionGroup);
            LayoutResumer.Invoke(this.connectionGroup, EmbeddedPayload.ReadInt32(75956) != 0);
            SingletonHolder1344.Invoke(this.connectionGroup);
            // The checks close through InstanceHolder0815, interleaved with the connectionGroup
            // edits exactly as in the opening list.
            SingletonHolder58.Invoke(InstanceHolder0815.Invoke(this.sortCheck));
            SingletonHolder58.Invoke(InstanceHolder0815.Invoke(this.logCheck));
            SingletonHolder58.Invoke(InstanceHolder0815.Invoke(this.backupCheck));
            SingletonHolder58.Invoke(InstanceHolder0815.Invoke(this.compressCheck));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.lastPathEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.backupPathEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.exportDirEdit));
            SingletonHolder58.Invoke(InstanceHolder0815.Invoke(this.autoStartCheck));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.exportNameEdit));
            SingletonHolder58.Invoke(ButtonEditHost.Invoke(this.folderEdit));

            // The last statement reads the highest offset in the method, 75960, as a flag for
            // SingletonHolder1119 on the form. It runs only after every per-control closing call.
            SingletonHolder1119.Apply(this, EmbeddedPayload.ReadInt32(75960) != 0);
        }
    }
}
