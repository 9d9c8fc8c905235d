/*
 * Pairs a record context with a spreadsheet cell and its cell item, keeping a two-slot array of
 * binding kinds: slot 0 is the primary kind, slot 1 the secondary. The item-based constructors
 * seed the primary from the item's kind, the secondary with Value, and then adjust the primary for
 * the context's file kind. Setting the primary also writes it back to the item.
 */
using DevExpress.Spreadsheet;

namespace App
{
	public sealed class CellValueBinding
	{
		private RecordItem context;

		private Cell cell;

		private CellItem item;

		private BindingKind[] values;

		private int count;
		
		public CellValueBinding()
		{
			Context = null;
			Cell = null;
			Item = null;
			Values = new BindingKind[2]
			{
				BindingKind.Value,
				BindingKind.Text
			};
			Count = 0;
		}

		public CellValueBinding(RecordItem context, CellItem item)
			: this()
		{
			Context = context;
			Item = item;
			// With a null item the primary is Value, and NormalizeKinds then changes nothing
			// because Item is null.
			BindingKind primaryKind = ((item != null) ? item.Kind : BindingKind.Value);
			Values = new BindingKind[2] { primaryKind, BindingKind.Value };
			NormalizeKinds();
		}

		public CellValueBinding(RecordItem context, Cell cell)
			: this()
		{
			Context = context;
			Cell = cell;
			// When no cell info is found, Item stays null and Values keeps the default Value/Text
			// pair.
			if (CellExtensions.TryGetCellInfo(cell, out var cellItem))
			{
				Item = cellItem;
				Values = new BindingKind[2] { cellItem.Kind, BindingKind.Value };
				NormalizeKinds();
			}
		}

		public RecordItem Context
		{
			get
			{
				return context;
			}
			set
			{
				context = value;
			}
		}

		public Cell Cell
		{
			get
			{
				return cell;
			}
			set
			{
				cell = value;
			}
		}

		public CellItem Item
		{
			get
			{
				return item;
			}
			set
			{
				item = value;
			}
		}

		public BindingKind[] Values
		{
			get
			{
				return values;
			}
			set
			{
				values = value;
			}
		}

		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}

		private void NormalizeKinds()
		{
			if (Context != null && Item != null)
			{
				// Templates turn a Text primary into Value, and workbooks turn Formula into
				// FormulaValue. Both go through the PrimaryValue setter, so Item.Kind changes too.
				if (Context.FileKind == FileKind.Template && PrimaryValue == BindingKind.Text)
				{
					PrimaryValue = BindingKind.Value;
				}
				if (Context.FileKind == FileKind.Workbook && PrimaryValue == BindingKind.Formula)
				{
					PrimaryValue = BindingKind.FormulaValue;
				}
			}
		}

		public BindingKind PrimaryValue
		{
			get
			{
				return Values[0];
			}
			set
			{
				// This writes into the array in place, so anyone holding the Values array sees the
				// new kind.
				Values[0] = value;
				if (Item != null)
				{
					Item.Kind = value;
				}
			}
		}

		public BindingKind SecondaryValue
		{
			get
			{
				return Values[1];
			}
			set
			{
				Values[1] = value;
			}
		}
	}
}
