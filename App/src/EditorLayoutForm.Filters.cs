/*
 * Supplies the predicates that filter the editor layout form's items. Most of them compare a value
 * taken from an item with the matching field of the object that Holder73.Invoke returns for the
 * form. FilterContext holds the form and an expected state, so its methods can be handed out as
 * delegates. DelegateCache adds shared checks on entry kind, entry equality and labels.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;

namespace App
{
    public sealed partial class EditorLayoutForm : DevExpress.XtraEditors.XtraForm
    {
        private bool MatchesPrimaryStatus(ChoiceItem item)
        {
            return SingletonHolder82.Evaluate(item) == Holder73.Invoke(this).Choice;
        }

        private bool MatchesSecondaryStatus(EntryItem item)
        {
            return Marker109.Evaluate(item) == Holder73.Invoke(this).Mode;
        }

        /// <summary>
        /// Membership is judged only by the item's Name against the allowedValues field.
        /// </summary>
        private bool ContainsAllowedValue(EntryRoot item)
        {
            return InstanceHolder0933.Evaluate(allowedValues, item.Name);
        }

        private bool MatchesCriteria(NodeItem item)
        {
            // All three of name, group and subgroup must match.
            if (StringEquality.Invoke(item.Name, Holder73.Invoke(this).Name))
            {
                if (StringEquality.Invoke(item.Group, Holder73.Invoke(this).Group))
                {
                    return StringEquality.Invoke(item.Subgroup, Holder73.Invoke(this).Subgroup);
                }
            }
            // If any of the three comparisons fails, the result is not a fixed false. It comes
            // from an integer read from the embedded payload, and any nonzero value counts as a
            // match.
            return EmbeddedPayload.ReadInt32(26196) != 0;
        }

        /// <summary>
        /// Form must be set before the first four methods run, because each of them passes it to
        /// Holder73.Invoke.
        /// </summary>
        private sealed class FilterContext
        {
            public EditorLayoutForm Form;
            public EntryCode ExpectedState;

            internal bool MatchesStateOne(ImageComboItem item)
            {
                return SingletonHolder343.Evaluate(item) == Holder73.Invoke(Form).BorderImage;
            }

            internal bool MatchesStateTwo(ImageComboItem item)
            {
                return SingletonHolder343.Evaluate(item) == Holder73.Invoke(Form).FillImage;
            }

            internal bool MatchesKindOne(ColorPickValue item)
            {
                return ImageBoxValues.Evaluate(item) == Holder73.Invoke(Form).SecondaryBorder;
            }

            internal bool MatchesKindTwo(ColorPickValue item)
            {
                return ImageBoxValues.Evaluate(item) == Holder73.Invoke(Form).SecondaryFill;
            }

            internal bool MatchesSecondaryExpected(EntryItem item)
            {
                return Marker109.Evaluate(item) == ExpectedState;
            }
        }

        [Serializable]
        internal sealed class DelegateCache
        {
            /// <summary>
            /// Built once by InstanceHolder0714 when the type is initialized.
            /// </summary>
            public static readonly DelegateCache Default = InstanceHolder0714.Invoke();
            public static System.Func<EntryRoot, bool> IsItemEnabled;
            public static System.Func<object, object, bool> ItemsEqual;
            public static System.Func<EntryRoot, string> GetItemLabel;

            internal bool HasValidKind(EntryRoot item)
            {
                // A non-default Mode is compared with a payload value. A default Mode skips that
                // comparison and uses a payload flag instead.
                if (item.Mode != default(PageMode))
                {
                    return (int)item.Mode == EmbeddedPayload.ReadInt32(107456);
                }
                return EmbeddedPayload.ReadInt32(107460) != 0;
            }

            internal bool AreItemsEqual(object item, object other)
            {
                EntryRoot first = item as EntryRoot;
                // Both arguments must be EntryRoot instances. A null or any other type falls
                // through to the payload flag.
                if ((object)first != null)
                {
                    EntryRoot second = other as EntryRoot;
                    if ((object)second != null)
                    {
                        return StringEquality.Invoke(first.Name, second.Name);
                    }
                }
                return EmbeddedPayload.ReadInt32(107464) != 0;
            }

            internal string GetLabel(EntryRoot item)
            {
                return item.Name;
            }
        }
    }
}
