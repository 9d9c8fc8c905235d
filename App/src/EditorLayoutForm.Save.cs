/*
 * Copies the layout editor's control values onto the object returned by Holder73.Invoke(this) and
 * then sets the form's dialog result. The save handler returns early, with no message, when that
 * object reports IsLocked; it also returns early, after a message box, when a check on the name
 * box, the path box or an existing path fails. FilePath, Choice, Name and EntryType are kept
 * beforehand so they can be put back if the user turns down the match prompt. All other properties
 * are written only after that prompt. Dispose releases the components container.
 */
#region Using directives

using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

#endregion

namespace App
{
    public sealed partial class EditorLayoutForm : XtraForm
    {
        /// <summary>
        /// Checks run in order and each stops the save with a return, so no property is changed by
        /// a failed check before the snapshot below.
        /// </summary>
        private void SaveClicked(object sender, EventArgs e)
        {
            if (Holder73.Invoke(this).IsLocked) {
                return;
            }

            if (SingletonHolder059.Invoke(SingletonHolder922.Apply(ControlTextReader.Apply(nameBox)))) {
                InstanceHolder1263.Show(GetResourceText(ResourceStrings.GetString(55485)), GetResourceText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(24800), (MessageBoxIcon)EmbeddedPayload.ReadInt32(24804));
                return;
            }

            // These four properties may be overwritten before the match prompt, so they are kept
            // here for the rollback when the user declines.
            var oldPath = Holder73.Invoke(this).FilePath;
            var oldCategory = Holder73.Invoke(this).Choice;
            var oldName = Holder73.Invoke(this).Name;
            var oldType = Holder73.Invoke(this).EntryType;

            // The path checks and the page-field copies below run only while Holder75.Invoke(this)
            // is true; otherwise FilePath keeps its old value.
            if (Holder75.Invoke(this)) {
                string path = SingletonHolder922.Apply(ControlTextReader.Apply(pathBox));
                if (SingletonHolder059.Invoke(path)) {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(GetResourceText(ResourceStrings.GetString(52547)), path), GetResourceText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(24808), (MessageBoxIcon)EmbeddedPayload.ReadInt32(24812));
                    return;
                }

                string message;
                // The text returned by ValidatePath is shown as the error whenever
                // SingletonHolder059 does not accept it.
                if (!SingletonHolder059.Invoke(message = Localizer.ValidatePath(path))) {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(GetResourceText(ResourceStrings.GetString(52574)), message), GetResourceText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(24816), (MessageBoxIcon)EmbeddedPayload.ReadInt32(24820));
                    return;
                }

                // A path that PathExists already reports is refused, so a save never reuses an
                // existing path.
                if (InstanceHolder007.Invoke().PathExists(path)) {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(GetResourceText(ResourceStrings.GetString(52599)), path), GetResourceText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(24824), (MessageBoxIcon)EmbeddedPayload.ReadInt32(24828));
                    return;
                }

                Holder73.Invoke(this).FilePath = path;
                // The current page's fields are copied into the form's own fields, even if the
                // user later declines the match prompt.
                pageName = currentPage.PageName;
                pageKey = currentPage.Key;
                pageKey2 = currentPage.SecondKey;
                pageHint = currentPage.Hint;
                pageNote = currentPage.Note;
            }

            // Without an active entry, Choice keeps its earlier value, and that value still
            // chooses the image branch further down.
            if (HasActiveEntry) {
                Holder73.Invoke(this).Choice = SingletonHolder82.Apply(ValueConverter.Apply(categoryBox) as ChoiceItem);
            }

            // Name and type are stored before the duplicate search, so MatchesCriteria may compare
            // against these new values; declining the prompt restores the earlier values.
            Holder73.Invoke(this).Name = SingletonHolder922.Apply(ControlTextReader.Apply(nameBox));
            Holder73.Invoke(this).EntryType = Localizer.ParseType(ValueConverter.Apply(typeBox) as string);

            // MatchesCriteria is run against every item in Nodes. A match asks the user to
            // confirm, and any answer other than the expected one rolls back the four saved
            // properties.
            if (SingletonHolder084.Apply(InstanceHolder007.Invoke().Nodes, new Predicate<NodeItem>(MatchesCriteria))) {
                if ((int)InstanceHolder1263.Show(InstanceHolder1312.Invoke(GetResourceText(ResourceStrings.GetString(55530)), Holder73.Invoke(this).DisplayName), GetResourceText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(24832), (MessageBoxIcon)EmbeddedPayload.ReadInt32(24836)) != EmbeddedPayload.ReadInt32(24840)) {
                    Holder73.Invoke(this).FilePath = oldPath;
                    Holder73.Invoke(this).Choice = oldCategory;
                    Holder73.Invoke(this).Name = oldName;
                    Holder73.Invoke(this).EntryType = oldType;
                    return;
                }
            }

            // Past this point the save can no longer be cancelled.
            Holder73.Invoke(this).HeightText = SingletonHolder922.Apply(ControlTextReader.Apply(heightEdit));
            // ToList makes a new list, so later edits to allowedValues do not change the saved
            // values.
            Holder73.Invoke(this).AllowedValues = allowedValues.ToList();
            Holder73.Invoke(this).Mode = Marker109.Apply(ValueConverter.Apply(modeCombo) as EntryItem);
            Holder73.Invoke(this).SetCurrentPage(currentPage);
            Holder73.Invoke(this).SetEntries(entryList);
            Holder73.Invoke(this).Color = ColorValues.Apply(backgroundPicker);
            Holder73.Invoke(this).MarkColor = ColorValues.Apply(borderColorPick);

            // Choice 0 takes ImageComboItem values, and the other tested value takes
            // ColorPickValue values. Any other Choice leaves these four properties unchanged.
            if ((int)Holder73.Invoke(this).Choice == 0) {
                Holder73.Invoke(this).BorderImage = SingletonHolder343.Apply(ValueConverter.Apply(borderImageBox) as ImageComboItem);
                Holder73.Invoke(this).FillImage = SingletonHolder343.Apply(ValueConverter.Apply(fillImageBox) as ImageComboItem);
            } else if ((int)Holder73.Invoke(this).Choice == EmbeddedPayload.ReadInt32(24844)) {
                Holder73.Invoke(this).SecondaryBorder = ImageBoxValues.Apply(ValueConverter.Apply(borderImageBox) as ColorPickValue);
                Holder73.Invoke(this).SecondaryFill = ImageBoxValues.Apply(ValueConverter.Apply(fillImageBox) as ColorPickValue);
            }

            // Each of these direct casts needs a boxed double from ValueConverter; any other value
            // throws an InvalidCastException.
            Holder73.Invoke(this).LinkValue = (double)ValueConverter.Apply(linkTextEdit);
            Holder73.Invoke(this).CaptionValue = (double)ValueConverter.Apply(captionEdit);
            Holder73.Invoke(this).TitleValue = (double)ValueConverter.Apply(titleEdit);
            Holder73.Invoke(this).HeightValue = (double)ValueConverter.Apply(heightBox);
            Holder73.Invoke(this).MarginValue = (double)ValueConverter.Apply(marginBox);

            // This is reached only when every check has passed and every value has been copied.
            DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(24848));
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, never from the
        /// finalizer path; the base class disposal always runs.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
