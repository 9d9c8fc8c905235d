/*
 * Nested helpers of MainRibbonForm2 live here. MenuHandlers turns menu clicks into calls to
 * Owner.ApplyAverages or Owner.PopulateNodeStatistics. Each call passes Files, one or two settings
 * read from EmbeddedPayload, and two values that StaticSelfHolder111 and SingletonHolder0637
 * produce from a ref to Location. The other small classes keep a target in public fields so that
 * their methods can act as predicates, converters or event handlers, and they compare Ids through
 * StringEquality.
 */
using System;
namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private sealed partial class MenuHandlers
        {
            /// <summary>
            /// The three snap handlers differ only in the payload offsets that give the double and
            /// the flag passed to ApplyAverages; Files and the two Location-derived arguments are
            /// the same in each.
            /// </summary>
            internal void OnSnapOneClick(object sender, EventArgs args)
            {
                Owner.ApplyAverages(Files, EmbeddedPayload.ReadDouble(108300), EmbeddedPayload.ReadInt32(108308) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
            }
            internal void OnSnapTwoClick(object sender, EventArgs args)
            {
                Owner.ApplyAverages(Files, EmbeddedPayload.ReadDouble(108312), EmbeddedPayload.ReadInt32(108320) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
            }
            internal void OnSnapThreeClick(object sender, EventArgs args)
            {
                Owner.ApplyAverages(Files, EmbeddedPayload.ReadDouble(108324), EmbeddedPayload.ReadInt32(108332) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
            }
            internal void OnMouseCoordinateClick(object sender, EventArgs args)
            {
                // The dialog is set up through five helper calls before it is shown, using
                // translated resource strings and payload values.
                TextInputForm inputForm = new TextInputForm();
                StateHolder046.Invoke(inputForm, MainRibbonForm2.Translate(ResourceStrings.GetString(235650), EmbeddedPayload.ReadInt32(108336) != 0));
                DialogFlagSetter.Invoke(inputForm, MainRibbonForm2.Translate(ResourceStrings.GetString(235675), EmbeddedPayload.ReadInt32(108340) != 0));
                InstanceHolder010.Invoke(inputForm, EmbeddedPayload.ReadInt32(108344) != 0);
                Holder34.Invoke(inputForm, EmbeddedPayload.ReadDouble(108348));
                StateHolder010.Invoke(inputForm, ResourceStrings.GetString(52936));
                TextInputForm form = inputForm;
                // The finally block hands form to SingletonHolder0096 even if showing the dialog
                // or reading its value throws.
                try
                {
                    // The result that SingletonHolder1114 returns for form and Owner is compared
                    // with a stored payload value; any other result leaves the averages untouched.
                    if ((int)SingletonHolder1114.Invoke(form, Owner) == EmbeddedPayload.ReadInt32(108356))
                    {
                        // The number read back from the dialog takes the place of the fixed
                        // payload double that the snap handlers pass.
                        double value = SingletonHolder0047.Invoke(form);
                        Owner.ApplyAverages(Files, value, EmbeddedPayload.ReadInt32(108360) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
                    }
                }
                finally
                {
                    if (form != null)
                    {
                        SingletonHolder0096.Invoke(form);
                    }
                }
            }
            /// <summary>
            /// The two toggle handlers differ only in the pair of payload flags passed to
            /// PopulateNodeStatistics.
            /// </summary>
            internal void OnFirstToggleClick(object sender, EventArgs args)
            {
                Owner.PopulateNodeStatistics(Files, EmbeddedPayload.ReadInt32(108364) != 0, EmbeddedPayload.ReadInt32(108368) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
            }
            internal void OnSecondToggleClick(object sender, EventArgs args)
            {
                Owner.PopulateNodeStatistics(Files, EmbeddedPayload.ReadInt32(108372) != 0, EmbeddedPayload.ReadInt32(108376) != 0, StaticSelfHolder111.Call(ref Location), SingletonHolder0637.Call(ref Location));
            }
        }
        /// <summary>
        /// Target, Parent and Owner must be assigned before the methods run, because the methods
        /// dereference them without a null check, except for Parent.
        /// </summary>
        private sealed class ItemFilter
        {
            public DataRow Target;
            public Drawing2 Parent;
            public MainRibbonForm2 Owner;
            internal bool MatchesTarget(DataRow item)
            {
                return StringEquality.Call(item.Id, Target.Id);
            }
            internal bool MatchesParent(DataRow item)
            {
                // When there is no Parent, every item gets the same payload-derived answer,
                // whatever its ParentId is.
                if (Parent != null)
                {
                    return StringEquality.Call(item.ParentId, Parent.Id);
                }
                return EmbeddedPayload.ReadInt32(108380) != 0;
            }
            public ItemFilter()
            {
            }
            internal void OnItemCheckedChanged(object sender, EventArgs args)
            {
                // If the sender is not a DXMenuItem or its tag is not a DataRow, the as casts make
                // item null, and InsertNodeRelative receives that null.
                DataRow item = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as DataRow;
                Owner.InsertNodeRelative(item, EmbeddedPayload.ReadInt32(108384) != 0);
            }
            internal void OnItemUnchecked(object sender, EventArgs args)
            {
                // This does the same as the checked handler, but passes the flag at a different
                // payload offset.
                DataRow item = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as DataRow;
                Owner.InsertNodeRelative(item, EmbeddedPayload.ReadInt32(108388) != 0);
            }
        }
        private sealed class MoveContext2
        {
            public SizeValue Converter;
            internal double ConvertToDouble(Cell2 item)
            {
                SizeValue sizeValue;
                // Only SizeValue cells are measured against Converter; any other cell type gets a
                // fixed payload double instead of a distance.
                if (item is SizeValue)
                {
                    sizeValue = (SizeValue)item;
                }
                else
                {
                    return EmbeddedPayload.ReadDouble(108392);
                }
                return SizeValue.Distance(sizeValue, Converter);
            }
        }
        /// <summary>
        /// InsertContext, ItemContext and NodeContext match items by Id against their stored
        /// Target, so Target must be set before the predicate is used.
        /// </summary>
        private sealed class InsertContext
        {
            public DataRow Target;
            internal bool MatchesTarget(DataRow item)
            {
                return StringEquality.Call(item.Id, Target.Id);
            }
        }
        private sealed class ItemContext
        {
            public ItemRecord Target;
            internal bool MatchesTarget(ItemRecord item)
            {
                return StringEquality.Call(item.Id, Target.Id);
            }
        }
        private sealed class NodeContext
        {
            public ItemRecord Target;
            internal bool MatchesTarget(ItemRecord item)
            {
                return StringEquality.Call(item.Id, Target.Id);
            }
        }
    }
}
