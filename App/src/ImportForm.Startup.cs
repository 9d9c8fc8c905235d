/*
 * Sets up an import dialog built on a DevExpress XtraForm. OnLoad first checks that the object
 * from InstanceHolder1116.Get(this) has both Parent and Drawing; if either is missing it shows a
 * message and closes the form. Otherwise it applies a model, settles the title and custom
 * captions, and sets the window and cancel-button text according to SingletonHolder1010.Get(this).
 * It may also shrink the client area. OnShown runs after load: it copies the entry's values and
 * use-default flags into the editors, fills unit labels through SetLabelTexts, sets initialized
 * and finally calls SaveValues.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace App {
	public sealed partial class ImportForm:XtraForm {
		/// <summary>
		/// Validation comes first because the later steps pass Parent to Resolve and read its
		/// properties.
		/// </summary>
		protected override void OnLoad(System.EventArgs e) {
			if(InstanceHolder1116.Get(this).Parent==null||InstanceHolder1116.Get(this).Drawing==null) {
				InstanceHolder1263.Show(LookupText(ResourceStrings.GetString(47548)),LookupText(ResourceStrings.GetString(11312)),(MessageBoxButtons)EmbeddedPayload.GetConstant(20120),(MessageBoxIcon)EmbeddedPayload.GetConstant(20124));
				StaticSelfHolder109.Close(this);
				// Returning here skips base.OnLoad, so subscribers to the Load event never run for
				// a form that closes this way.
				return;
			}
			ModelInitializer.Apply(this,InstanceHolder1116.Get(this).Resolve(InstanceHolder1116.Get(this).Parent));
			// The title is only derived when the flag is set and the title is empty. If
			// SingletonHolder0414 yields an object for Parent, the title is looked up in it with
			// the Marker064 key; otherwise Parent.GetTitle() is used. The ?. means a null lookup
			// result leaves Title null.
			if(SingletonHolder1010.Get(this)&&SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Title))
				SingletonHolder0935.Get(this).Title=((SingletonHolder0414.Get(SingletonHolder0935.Get(this).Parent)!=null)?SingletonHolder065.Get(SingletonHolder0414.Get(SingletonHolder0935.Get(this).Parent),Marker064.Get(SingletonHolder0935.Get(this),SingletonHolder0935.Get(this).Parent))?.ToString():SingletonHolder0935.Get(this).Parent.GetTitle());
			// Each custom caption replaces its label only when non-empty, so the label text set in
			// the designer stays otherwise.
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Parent.CustomTitle1))
				labelFourteen.Text=SingletonHolder0935.Get(this).Parent.CustomTitle1;
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Parent.CustomTitle2))
				labelForty.Text=SingletonHolder0935.Get(this).Parent.CustomTitle2;
			if(!SingletonHolder059.IsEmpty(SingletonHolder0935.Get(this).Parent.CustomTitle3))
				labelThirtyNine.Text=SingletonHolder0935.Get(this).Parent.CustomTitle3;
			Text=(SingletonHolder1010.Get(this)?LookupText(ResourceStrings.GetString(47648)):InstanceHolder1312.Compose(LookupText(ResourceStrings.GetString(47601)),SingletonHolder0935.Get(this).Title));
			cancelButton.Text=(SingletonHolder1010.Get(this)?LookupText(ResourceStrings.GetString(47698)):LookupText(ResourceStrings.GetString(47685)));
			if(SingletonHolder1010.Get(this)) {
				groupNotes.Visible=EmbeddedPayload.GetConstant(20128)!=0;
				int height,start;
				// Multiplying before dividing keeps integer precision for the scaled label height.
				height=notesLabelTwo.Size.Height*EmbeddedPayload.GetConstant(20132)/EmbeddedPayload.GetConstant(20136);
				start=groupNotes.Size.Height+height;
				// The client height drops by the notes group height plus the scaled label height;
				// the width is kept.
				ClientSize=new Size(ClientSize.Width,ClientSize.Height-start);
				}
			// UseDefaultText is turned into 0 or 1 and compared with a constant to pick the
			// layout.
			LayoutGroupedControls((SingletonHolder0935.Get(this).UseDefaultText?1:0)==EmbeddedPayload.GetConstant(20140));
			// base.OnLoad runs last so Load subscribers see the fully configured form.
			base.OnLoad(e);
		}
		protected override void OnShown(System.EventArgs e) {
			base.OnShown(e);
			notesLabelOne.Text=SingletonHolder0935.Get(this).Parent?.Title;
			headerTextEdit.Text=SingletonHolder0935.Get(this).Title;
			targetPathEdit.Text=MessageFormatter.Compose(string.Empty,SingletonHolder0935.Get(this).TargetPath);
			// In each chained assignment the flag sets the checkbox first, and ReadOnly takes the
			// same value, so a checked use-default box locks its editor.
			optionsTextEdit.Properties.ReadOnly=checkFour.Checked=SingletonHolder0935.Get(this).UseDefaultPrimary;
			textEditFour.Properties.ReadOnly=checkTwo.Checked=SingletonHolder0935.Get(this).UseDefaultThird;
			optionsTextTwo.Properties.ReadOnly=checkOne.Checked=SingletonHolder0935.Get(this).UseDefaultFourth;
			textEditForty.Properties.ReadOnly=checkSix.Checked=SingletonHolder0935.Get(this).UseDefaultFifth;
			optionsTextEdit.EditValue=SingletonHolder0935.Get(this).PrimaryValue;
			textEditFour.EditValue=SingletonHolder0935.Get(this).ThirdValue;
			optionsTextTwo.EditValue=SingletonHolder0935.Get(this).FourthValue;
			textEditForty.EditValue=SingletonHolder0935.Get(this).FifthValue;
			textEditThree.Properties.ReadOnly=checkThree.Checked=SingletonHolder0935.Get(this).UseDefaultText;
			// An entry on the default text shows the default, otherwise its own value. The same
			// UseDefaultText flag locks the box.
			textEditThree.EditValue=(SingletonHolder0935.Get(this).UseDefaultText?SingletonHolder0935.Get(this).DefaultTextValue:SingletonHolder0935.Get(this).TextValue);
			checkFive.Checked=SingletonHolder0935.Get(this).HeightEditable;
			// When the entry is on the default text, a constant decides the lock. Otherwise the lock
			// depends on HeightEditable.
			textEditThirtyFive.Properties.ReadOnly=(SingletonHolder0935.Get(this).UseDefaultText?EmbeddedPayload.GetConstant(20148):(SingletonHolder0935.Get(this).HeightEditable?1:0)==EmbeddedPayload.GetConstant(20144)?1:0)!=0;
			textEditThirtyFive.EditValue=SingletonHolder0935.Get(this).HeightValue;
			// The summary label is composed from a resource format and the two summary values.
			labelSeventeen.Text=SingletonHolder1404.Compose(LookupText(ResourceStrings.GetString(47717)),SingletonHolder0935.Get(this).SummaryFirst,SingletonHolder0935.Get(this).SummarySecond);
			SetLabelTexts();
			// Both dates use the same resource format string.
			detailsLabelThree.Text=InstanceHolder1116.Get(this).FirstDate.ToString(ResourceStrings.GetString(10213));
			detailsLabelOne.Text=InstanceHolder1116.Get(this).SecondDate.ToString(ResourceStrings.GetString(10213));
			initialized=EmbeddedPayload.GetConstant(20152)!=0;
			// Called last, after every editor holds the entry's values and initialized is set.
			SaveValues();
			}
		/// <summary>
		/// Every plain unit label shares GetUnitText. Each remaining label pair gets the
		/// UnitAbbreviation for one EntryCode, which is taken from a constant: two labels per code,
		/// nine codes in all.
		/// </summary>
		void SetLabelTexts() {
			labelSeven.Text=labelThirtyFour.Text=labelFive.Text=labelSix.Text=labelFortyOne.Text=SingletonHolder0935.Get(this).GetUnitText();
			labelThirtyThree.Text=labelThirtyTwo.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20156));
			labelThirtyOne.Text=labelThirty.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20160));
			labelTwentyNine.Text=labelTwentyEight.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20164));
			labelTwentySeven.Text=labelTwentySix.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20168));
			labelTwentyFive.Text=labelTwentyFour.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20172));
			labelTwentyThree.Text=labelTwentyTwo.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20176));
			labelTwentyOne.Text=labelTwenty.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20180));
			labelThirtyEight.Text=labelThirtySix.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20184));
			labelThirtySeven.Text=labelThirtyFive.Text=SingletonHolder0935.Get(this).UnitAbbreviation((EntryCode)EmbeddedPayload.GetConstant(20188));
			}
		}
}
