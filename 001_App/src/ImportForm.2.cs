using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace App {
	public sealed partial class ImportForm:XtraForm {
		/// <summary>
		/// Runs before base.OnLoad, so the window gets its title, button text, size and layout
		/// before the Load event fires and before it is first shown.
		/// </summary>
		protected override void OnLoad(System.EventArgs e) {
			// An entry with no source or no target cannot be edited. The form shows a message and
			// closes, and nothing below runs.
			if(InstanceHolder1116.Get(this).Source==null||InstanceHolder1116.Get(this).Target==null) {
				InstanceHolder1263.Show(LookupText(ResourceStrings.GetString(47548)),LookupText(ResourceStrings.GetString(11312)),(MessageBoxButtons)EmbeddedPayload.GetConstant(20120),(MessageBoxIcon)EmbeddedPayload.GetConstant(20124));
				StaticSelfHolder109.Close(this);
				return;
			}
			ModelInitializer.Apply(this,InstanceHolder1116.Get(this).Resolve(InstanceHolder1116.Get(this).Source));
			// In this mode an empty title is filled in from the source. When the lookup on the
			// source is non-null, the title is built from it, and null-conditional ToString can
			// leave the title null. Otherwise the source's display name is used.
			if(SingletonHolder1010.Get(this)&&SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Title))
				SingletonHolder0935.Get(this).Title=((SingletonHolder0414.Get(SingletonHolder0935.Get(this).Source)!=null)?SingletonHolder065.Get(SingletonHolder0414.Get(SingletonHolder0935.Get(this).Source),Marker064.Get(SingletonHolder0935.Get(this),SingletonHolder0935.Get(this).Source))?.ToString():SingletonHolder0935.Get(this).Source.GetDisplayName());
			// Each label keeps its designer text unless the source gives a non-empty replacement.
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Source.ExtraTextOne))
				labelFourteen.Text=SingletonHolder0935.Get(this).Source.ExtraTextOne;
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Source.ExtraTextTwo))
				labelForty.Text=SingletonHolder0935.Get(this).Source.ExtraTextTwo;
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Source.ExtraTextThree))
				labelThirtyNine.Text=SingletonHolder0935.Get(this).Source.ExtraTextThree;
			Text=(SingletonHolder1010.Get(this)?LookupText(ResourceStrings.GetString(47648)):InstanceHolder1312.Compose(LookupText(ResourceStrings.GetString(47601)),SingletonHolder0935.Get(this).Title));
			cancelButton.Text=(SingletonHolder1010.Get(this)?LookupText(ResourceStrings.GetString(47698)):LookupText(ResourceStrings.GetString(47685)));
			if(SingletonHolder1010.Get(this)) {
				groupNotes.Visible=EmbeddedPayload.GetConstant(20128)!=0;
				int height,start;
				// The notes group is hidden in this mode, so the window shrinks by the group's
				// height plus a share of notesLabelTwo's height scaled by a fraction. Integer math
				// truncates toward zero, so the multiply comes before the divide to keep small
				// heights from falling to zero.
				height=notesLabelTwo.Size.Height*EmbeddedPayload.GetConstant(20132)/EmbeddedPayload.GetConstant(20136);
				start=groupNotes.Size.Height+height;
				// Only the height changes and the width stays the same. This assumes the client
				// area is taller than the removed amount.
				ClientSize=new Size(ClientSize.Width,ClientSize.Height-start);
				}
			LayoutGroupedControls((SingletonHolder0935.Get(this).IsFixed?1:0)==EmbeddedPayload.GetConstant(20140));
			base.OnLoad(e);
		}
		protected override void OnShown(System.EventArgs e) {
			base.OnShown(e);
			notesLabelOne.Text=SingletonHolder0935.Get(this).Source?.Title;
			headerTextEdit.Text=SingletonHolder0935.Get(this).Title;
			// Compose with an empty first argument turns TargetPath into the edit's text.
			targetPathEdit.Text=MessageFormatter.Compose(string.Empty,SingletonHolder0935.Get(this).TargetPath);
			// Each option's check state also sets whether its text box is read-only. An enabled
			// option locks its value.
			optionsTextEdit.Properties.ReadOnly=checkFour.Checked=SingletonHolder0935.Get(this).OptionOneEnabled;
			textEditFour.Properties.ReadOnly=checkTwo.Checked=SingletonHolder0935.Get(this).OptionTwoEnabled;
			optionsTextTwo.Properties.ReadOnly=checkOne.Checked=SingletonHolder0935.Get(this).OptionThreeEnabled;
			textEditForty.Properties.ReadOnly=checkSix.Checked=SingletonHolder0935.Get(this).OptionFourEnabled;
			optionsTextEdit.EditValue=SingletonHolder0935.Get(this).OptionOneValue;
			textEditFour.EditValue=SingletonHolder0935.Get(this).OptionTwoValue;
			optionsTextTwo.EditValue=SingletonHolder0935.Get(this).OptionThreeValue;
			textEditForty.EditValue=SingletonHolder0935.Get(this).OptionFourValue;
			textEditThree.Properties.ReadOnly=checkThree.Checked=SingletonHolder0935.Get(this).IsFixed;
			// A fixed entry shows its fixed value and a non-fixed one shows its default. The same
			// IsFixed flag locks the box.
			textEditThree.EditValue=(SingletonHolder0935.Get(this).IsFixed?SingletonHolder0935.Get(this).FixedValue:SingletonHolder0935.Get(this).DefaultValue);
			checkFive.Checked=SingletonHolder0935.Get(this).OptionFiveEnabled;
			// When the entry is fixed, a constant decides the lock. Otherwise the lock depends on
			// OptionFiveEnabled.
			textEditThirtyFive.Properties.ReadOnly=(SingletonHolder0935.Get(this).IsFixed?EmbeddedPayload.GetConstant(20148):(SingletonHolder0935.Get(this).OptionFiveEnabled?1:0)==EmbeddedPayload.GetConstant(20144)?1:0)!=0;
			textEditThirtyFive.EditValue=SingletonHolder0935.Get(this).OptionFiveValue;
			labelSeventeen.Text=SingletonHolder1404.Compose(LookupText(ResourceStrings.GetString(47717)),SingletonHolder0935.Get(this).FirstCount,SingletonHolder0935.Get(this).SecondCount);
			SetLabelTexts();
			detailsLabelThree.Text=InstanceHolder1116.Get(this).FirstDate.ToString(ResourceStrings.GetString(10213));
			detailsLabelOne.Text=InstanceHolder1116.Get(this).SecondDate.ToString(ResourceStrings.GetString(10213));
			// This flag is set only after every control has been filled. SaveValues then records
			// the loaded values as the starting state.
			initialized=EmbeddedPayload.GetConstant(20152)!=0;
			SaveValues();
			}
		void SetLabelTexts() {
			// Labels in each pair show the same text for one entry code.
			labelSeven.Text=labelThirtyFour.Text=labelFive.Text=labelSix.Text=labelFortyOne.Text=SingletonHolder0935.Get(this).GetUnitText();
			labelThirtyThree.Text=labelThirtyTwo.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20156));
			labelThirtyOne.Text=labelThirty.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20160));
			labelTwentyNine.Text=labelTwentyEight.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20164));
			labelTwentySeven.Text=labelTwentySix.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20168));
			labelTwentyFive.Text=labelTwentyFour.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20172));
			labelTwentyThree.Text=labelTwentyTwo.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20176));
			labelTwentyOne.Text=labelTwenty.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20180));
			labelThirtyEight.Text=labelThirtySix.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20184));
			labelThirtySeven.Text=labelThirtyFive.Text=SingletonHolder0935.Get(this).GetEntryText((EntryCode)EmbeddedPayload.GetConstant(20188));
			}
		}
}
