/*
 * Handles the form's document commands: saving, resetting, showing information, opening and
 * disposing. Saving and opening each run guard checks on values read from colorScheme and the
 * spreadsheet, and stop after showing a localized message box when a check fails. Opening goes
 * through LoadDocument, which calls TryLoadDocument and copies colorScheme values into a binding
 * object only when that call succeeds. The handlers share the colorScheme, spreadsheet and
 * contactLink fields and the IsModified and WorkingData properties, and read message texts and
 * numeric values from ResourceStrings and EmbeddedPayload at run time.
 */
namespace App;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

public sealed partial class MainForm : RibbonForm {

  /// <summary>
  /// Runs three guards in order: a check on colorScheme text against the spreadsheet, a count check
  /// on the range list, and a bounds check on one range. Each failing guard shows a message and
  /// returns before any state changes, so a rejected save leaves colorScheme, contactLink and
  /// IsModified untouched.
  /// </summary>
  private void SaveDocument(object sender, EventArgs e) {
    if (SingletonHolder059.Call(JasperSpool.Invoke(colorScheme)) || TextInequality.Call(InstanceHolder0613.Invoke(InstanceHolder1323.Invoke(spreadsheet)), JasperSpool.Invoke(colorScheme))) {
      _ = InstanceHolder1263.Show(Localize(ResourceStrings.GetString(20385)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69744), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69748));
      return;
    }

    IList<CellRange> ranges = Holder015.Invoke(InstanceHolder1323.Invoke(spreadsheet));
    if (InstanceHolder0626.Invoke(ranges) != EmbeddedPayload.ReadInt32(69752)) {
      _ = InstanceHolder1263.Show(Localize(ResourceStrings.GetString(20434)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69756), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69760));
      return;
    }

    // maxIndex and minIndex each fold the same four colorScheme values pairwise through a single
    // helper. The bounds check below therefore compares the chosen range against limits drawn from
    // all four values.
    int maxIndex = SingletonHolder353.Call(SingletonHolder353.Call(BoundReader.Invoke(colorScheme), InstanceHolder039.Invoke(colorScheme)), SingletonHolder353.Call(BirchRack.Invoke(colorScheme), SingletonHolder0937.Invoke(colorScheme)));
    int minIndex = Marker139.Call(Marker139.Call(BoundReader.Invoke(colorScheme), InstanceHolder039.Invoke(colorScheme)), Marker139.Call(BirchRack.Invoke(colorScheme), SingletonHolder0937.Invoke(colorScheme)));
    if (SingletonHolder1342.Invoke(RangeListItem.Invoke(ranges, EmbeddedPayload.ReadInt32(69764))) > maxIndex || SingletonHolder0793.Invoke(RangeListItem.Invoke(ranges, EmbeddedPayload.ReadInt32(69768))) < minIndex) {
      _ = InstanceHolder1263.Show(Localize(ResourceStrings.GetString(20491)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69772), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69776));
      return;
    }

    // Reached only after every guard has passed. The confirmation message formats in the reference
    // value read back from colorScheme after this write.
    SingletonHolder0967.Invoke(colorScheme, SingletonHolder0457.Invoke(RangeListItem.Invoke(ranges, EmbeddedPayload.ReadInt32(69780))));
    StateHolder046.Invoke(contactLink, ReferenceReader.Invoke(colorScheme));
    IsModified = EmbeddedPayload.ReadInt32(69784) != 0;
    _ = InstanceHolder1263.Show(InstanceHolder1312.Call(Localize(ResourceStrings.GetString(20598)), ReferenceReader.Invoke(colorScheme)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69788), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69792));
  }

  /// <summary>
  /// Does nothing when the check on the current reference value holds. Otherwise it clears the
  /// value to an empty string, puts a localized text into contactLink and resets IsModified.
  /// </summary>
  private void ResetDocument(object sender, EventArgs e) {
    if (!SingletonHolder059.Call(ReferenceReader.Invoke(colorScheme))) {
      SingletonHolder0967.Invoke(colorScheme, string.Empty);
      StateHolder046.Invoke(contactLink, Localize(ResourceStrings.GetString(19928)));
      IsModified = EmbeddedPayload.ReadInt32(69796) != 0;
    }
  }

  private void ShowInfo(object sender, EventArgs e) {
    _ = InstanceHolder1263.Show(Localize(ResourceStrings.GetString(20385)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69800), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69804));
  }

  private void OnOpenItemClick(object sender, EventArgs e) {
    if (LoadDocument()) {
      DialogResultBinder.Call(this, (DialogResult)EmbeddedPayload.ReadInt32(69808));
    }
  }

  private void OnOpenClick(object sender, ItemClickEventArgs e) {
    OnOpenItemClick(sender, e);
  }

  private bool TryLoadDocument() {
    #pragma warning disable
    EntryRoot document = ItemOwnerGetter.Invoke(SingletonHolder0525.Call(this));
    PriceService bindingList = (PriceService)(object)ItemDocumentGetter.Invoke(SingletonHolder0525.Call(this));
    #pragma warning restore
    // When this check fails, the message includes the colorScheme text, and the method returns a
    // stored flag without attempting the load.
    if (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), JasperSpool.Invoke(colorScheme))) {
      _ = InstanceHolder1263.Show(InstanceHolder1312.Call(Localize(ResourceStrings.GetString(20287)), JasperSpool.Invoke(colorScheme)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69812), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69816));
      return EmbeddedPayload.ReadInt32(69820) != 0;
    }

    try {
      #pragma warning disable
      PriceWorkingData workbook;
      #pragma warning restore
      // The result is cast through object with as, so a result of any other type gives null rather
      // than throwing. WorkingData is assigned in either case, and the method reports success only
      // for a non-null result.
      DocumentMessage documentMessage = SingletonHolder0525.Call(this).LoadDocument(spreadsheet, (DocumentModel)colorScheme);
      WorkingData = workbook = (object)documentMessage as PriceWorkingData;
      return workbook != null;
    } catch (Exception ex) {
      // Any exception from the load is shown with the colorScheme text and the formatted
      // exception. The method then returns a stored flag instead of propagating the exception.
      _ = InstanceHolder1263.Show(SingletonHolder1404.Call(Localize(ResourceStrings.GetString(20637)), JasperSpool.Invoke(colorScheme), ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(69824), (MessageBoxIcon)EmbeddedPayload.ReadInt32(69828));
      return EmbeddedPayload.ReadInt32(69832) != 0;
    }
  }

  private bool LoadDocument() {
    if (TryLoadDocument()) {
      #pragma warning disable
      // Runs only after TryLoadDocument succeeds. Each reader on colorScheme is paired with a
      // writer on bindingList, so six values are copied across in the same order they are read.
      EntryRoot document = ItemOwnerGetter.Invoke(SingletonHolder0525.Call(this));
      PriceService bindingList = (PriceService)(object)ItemDocumentGetter.Invoke(SingletonHolder0525.Call(this));
      #pragma warning restore
      BoundWriter.Invoke(bindingList, BoundReader.Invoke(colorScheme));
      InstanceHolder0025.Invoke(bindingList, InstanceHolder039.Invoke(colorScheme));
      SingletonHolder03.Invoke(bindingList, BirchRack.Invoke(colorScheme));
      Holder65.Invoke(bindingList, SingletonHolder0937.Invoke(colorScheme));
      Holder32.Invoke(bindingList, JasperSpool.Invoke(colorScheme));
      ReferenceWriter.Invoke(bindingList, ReferenceReader.Invoke(colorScheme));
      IsModified = EmbeddedPayload.ReadInt32(69836) != 0;
      return EmbeddedPayload.ReadInt32(69840) != 0;
    }

    return EmbeddedPayload.ReadInt32(69844) != 0;
  }

  private void OnSaveClick(object sender, ItemClickEventArgs e) {
    // The cast to EventArgs makes this call bind to the overload that takes plain EventArgs rather
    // than to this method.
    OnSaveClick(sender, (EventArgs)e);
  }

  protected override void Dispose(bool disposing) {
    // Owned components are released only on an explicit dispose. base.Dispose runs on both paths.
    if (disposing && components != null) {
      SingletonHolder0096.Invoke(components);
    }

    base.Dispose(disposing);
  }
}
