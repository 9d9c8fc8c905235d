/*
 * A dialog that lists formulas in a tree and lets the user inspect, test and edit them. Items come
 * from a static list of built-ins and from custom items read from settings. They are merged into
 * `items`, and each one becomes a tree node that keeps its item in `Tag`. Moving focus in the tree
 * sets `currentItem` and calls `ShowItem`, which fills the icon, formula, parameters, converted
 * formula and result boxes. Edits change `currentItem` in place and mark its node through the
 * modified column, and saving writes the custom items back to settings. `OnShown` must finish
 * loading before `isLoaded` lets focus changes through, and the OK button copies the editor texts
 * into the `Formula` and `FormulaWithNumbers` properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
	/// <summary>
	/// Dialog for picking, editing and testing named formulas. Built-in formulas are read-only
	/// here; only custom ones can be edited, deleted and saved, and only they are written to
	/// settings.
	/// </summary>
	public sealed class FormulaEditorForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The item the editors currently show. `PopulateTree` and the focus handler set it, and
		/// the icon and formula handlers change it in place. It is null until the first item is
		/// shown, which is why the edit handlers check it.
		/// </summary>
		private FormulaItem currentItem;

		/// <summary>
		/// Backing field for `Formula`. It is null until OK is pressed.
		/// </summary>
		private string formula;

		/// <summary>
		/// Backing field for `FormulaWithNumbers`.
		/// </summary>
		private string formulaWithNumbers;

		/// <summary>
		/// This dialog's working list: built-in items (the same objects as in `builtInItems`), then
		/// custom items. `OnShown` replaces it, `AddItem` appends to it, `DeleteItem` removes from
		/// it, and `SaveItems` filters it.
		/// </summary>
		private List<FormulaItem> items = new List<FormulaItem>();

		/// <summary>
		/// Only ever set to true, at the end of `OnShown`. It is never reset, so after loading
		/// every focus change reaches `ShowItem`.
		/// </summary>
		private bool isLoaded;

		/// <summary>
		/// Shared by every instance of the dialog. LoadItems puts these same objects into each
		/// dialog's list, so changes made to them stay for the life of the process.
		/// </summary>
		private static List<FormulaItem> builtInItems;

		/// <summary>
		/// Owns `svgImages`, which is created with this container. `Dispose` releases it.
		/// </summary>
		private global::System.ComponentModel.IContainer components;

		/// <summary>
		/// Each node holds its `FormulaItem` in `Tag`. Node values are read and written through the
		/// field names given to `nameColumn` and `modifiedColumn` in `InitializeComponent`.
		/// </summary>
		private global::DevExpress.XtraTreeList.TreeList formulaTree;

		private global::DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;

		private global::DevExpress.XtraEditors.PanelControl bottomPanel;

		private global::DevExpress.XtraEditors.SplitContainerControl mainSplitter;

		private global::DevExpress.XtraEditors.SimpleButton cancelButton;

		private global::DevExpress.XtraEditors.SimpleButton okButton;

		private global::DevExpress.XtraEditors.MemoEdit parametersMemo;

		private global::DevExpress.XtraEditors.ButtonEdit formulaEdit;

		private global::DevExpress.XtraEditors.PictureEdit iconPicture;

		private global::DevExpress.XtraEditors.TextEdit resultEdit;

		private global::DevExpress.XtraEditors.LabelControl iconLabel;

		private global::DevExpress.XtraEditors.TextEdit convertedFormulaEdit;

		private global::DevExpress.XtraEditors.LabelControl convertedLabel;

		private global::DevExpress.XtraEditors.LabelControl formulaLabel;

		private global::DevExpress.XtraEditors.LabelControl parametersLabel;

		private global::DevExpress.XtraEditors.LabelControl nameLabel;

		private global::DevExpress.XtraEditors.SpinEdit decimalsSpinEdit;

		private global::DevExpress.XtraEditors.SimpleButton calculateButton;

		private global::DevExpress.XtraEditors.LabelControl decimalsLabel;

		private global::DevExpress.XtraEditors.SimpleButton saveButton;

		/// <summary>
		/// Holds a bool per node. Edits set it to true, `OnSaveClick` sets it back to false, and
		/// `OnOkClick` searches for nodes where it is true.
		/// </summary>
		private global::DevExpress.XtraTreeList.Columns.TreeListColumn modifiedColumn;

		/// <summary>
		/// Used as the tree's `SelectImageList`. Node image indexes chosen in `PopulateTree` and
		/// `AddItem` point into this collection of two images.
		/// </summary>
		private global::DevExpress.Utils.SvgImageCollection svgImages;

		public FormulaEditorForm()
		{
			this.InitializeComponent();
			// Must come after `InitializeComponent`, because it writes to the controls created
			// there and would fail on null fields if called first.
			this.ApplyCaptions();
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
		}

		/// <summary>
		/// Fills the built-in list once per process. Names go through Localize, so they use the
		/// culture active when the type is first touched. IsBuiltIn is not set here; LoadItems sets
		/// it.
		/// </summary>
		static FormulaEditorForm()
		{
			List<FormulaItem> list = new List<FormulaItem>();
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(184842)), IconPath = ResourceStrings.GetString(184915), Formula = ResourceStrings.GetString(184956) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(185035)), IconPath = ResourceStrings.GetString(185084), Formula = ResourceStrings.GetString(185101) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(185162)), IconPath = ResourceStrings.GetString(185225), Formula = ResourceStrings.GetString(185256) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(185353)), IconPath = ResourceStrings.GetString(185416), Formula = ResourceStrings.GetString(185447) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(185512)), IconPath = ResourceStrings.GetString(185579), Formula = ResourceStrings.GetString(185614) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(185906)), IconPath = ResourceStrings.GetString(185965), Formula = ResourceStrings.GetString(185992) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186083)), IconPath = ResourceStrings.GetString(186140), Formula = ResourceStrings.GetString(186165) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186317)), IconPath = ResourceStrings.GetString(186374), Formula = ResourceStrings.GetString(186399) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186490)), IconPath = ResourceStrings.GetString(186557), Formula = ResourceStrings.GetString(186592) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186661)), IconPath = ResourceStrings.GetString(186710), Formula = ResourceStrings.GetString(186727) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186776)), IconPath = ResourceStrings.GetString(186833), Formula = ResourceStrings.GetString(186858) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(186933)), IconPath = ResourceStrings.GetString(186986), Formula = ResourceStrings.GetString(187007) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187068)), IconPath = ResourceStrings.GetString(187121), Formula = ResourceStrings.GetString(187142) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187207)), IconPath = ResourceStrings.GetString(187266), Formula = ResourceStrings.GetString(187293) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187342)), IconPath = ResourceStrings.GetString(187403), Formula = ResourceStrings.GetString(187432) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187455)), IconPath = ResourceStrings.GetString(187516), Formula = ResourceStrings.GetString(187545) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187648)), IconPath = ResourceStrings.GetString(187701), Formula = ResourceStrings.GetString(187722) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187749)), IconPath = ResourceStrings.GetString(187800), Formula = ResourceStrings.GetString(187819) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187842)), IconPath = ResourceStrings.GetString(187893), Formula = ResourceStrings.GetString(187912) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(187933)), IconPath = ResourceStrings.GetString(187982), Formula = ResourceStrings.GetString(187999) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188028)), IconPath = ResourceStrings.GetString(188085), Formula = ResourceStrings.GetString(188110) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188233)), IconPath = ResourceStrings.GetString(188290), Formula = ResourceStrings.GetString(188315) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188374)), IconPath = ResourceStrings.GetString(188435), Formula = ResourceStrings.GetString(188464) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188501)), IconPath = ResourceStrings.GetString(188552), Formula = ResourceStrings.GetString(188571) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188628)), IconPath = ResourceStrings.GetString(188681), Formula = ResourceStrings.GetString(188702) });
			list.Add(new FormulaItem { Name = Localize(ResourceStrings.GetString(188797)), IconPath = ResourceStrings.GetString(188864), Formula = ResourceStrings.GetString(188899) });
			// This is the only place the field is assigned, so every dialog in the process shares
			// this one list of 26 items.
			FormulaEditorForm.builtInItems = list;
		}

		/// <summary>
		/// Set only in OnOkClick, from the formula editor text, so it stays null when the dialog
		/// closes any other way.
		/// </summary>
		public string Formula
		{
			get
			{
				return this.formula;
			}
			private set
			{
				this.formula = value;
			}
		}

		/// <summary>
		/// Set together with Formula in OnOkClick, from the converted-formula box. It holds
		/// whatever the last ShowItem or Calculate put there.
		/// </summary>
		public string FormulaWithNumbers
		{
			get
			{
				return this.formulaWithNumbers;
			}
			private set
			{
				this.formulaWithNumbers = value;
			}
		}

		/// <summary>
		/// Overwrites the captions that `InitializeComponent` set with localized text. The name
		/// column and the name label share one resource key, so they always show the same word.
		/// </summary>
		protected void ApplyCaptions()
		{
			this.Text = Localize(ResourceStrings.GetString(182310));
			this.nameColumn.Caption = Localize(ResourceStrings.GetString(64979));
			this.nameLabel.Text = Localize(ResourceStrings.GetString(64979));
			this.formulaLabel.Text = Localize(ResourceStrings.GetString(182361));
			this.parametersLabel.Text = Localize(ResourceStrings.GetString(182374));
			this.convertedLabel.Text = Localize(ResourceStrings.GetString(182411));
			this.iconLabel.Text = Localize(ResourceStrings.GetString(47168));
			this.decimalsLabel.Text = Localize(ResourceStrings.GetString(182446));
			this.calculateButton.Text = Localize(ResourceStrings.GetString(47685));
			this.saveButton.Text = Localize(ResourceStrings.GetString(182457));
			this.okButton.Text = Localize(ResourceStrings.GetString(47543));
			this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
		}

		private static string Localize(string text)
		{
			// Captions, titles and message texts go through here. Some strings bypass it, such as
			// the text that opens the unsaved-changes prompt and the separators.
			return InstanceHolder0735.Invoke(Localizer.Current, text);
		}

		/// <summary>
		/// Order matters. LoadItems runs first because it marks the built-in items as IsBuiltIn,
		/// and RegisterBuiltInFormulas uses that flag to build their icon paths. isLoaded is set
		/// last so focus changes raised while the tree fills do not call ShowItem again.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// The base call raises the `Shown` event before loading starts.
			base.OnShown(e);
			this.items = this.LoadItems();
			// The splash controller is disposed when the `using` block ends, so the splash only
			// covers icon registration.
			using (SplashScreenController splash = new SplashScreenController())
			{
				splash.TryInitializeSplash();
				splash.SendLogMessage(Localize(ResourceStrings.GetString(182480)));
				this.RegisterBuiltInFormulas();
			}
			// Filling the tree comes after registration, so the icons are registered before any
			// node needs them.
			this.PopulateTree(this.items);
			this.isLoaded = true;
		}

		/// <summary>
		/// Registers the icon of each built-in formula under a key derived from its IconPath. Any
		/// failure ends the loop without notice, so later items may stay unregistered. The dialog
		/// still opens either way.
		/// </summary>
		private void RegisterBuiltInFormulas()
		{
			try
			{
				// If this call throws, control jumps to the empty catch and no icon is registered
				// at all.
				Localizer.Reset(string.Format(ResourceStrings.GetString(182515), JasperRelay.Invoke()));
				foreach (FormulaItem item in FormulaEditorForm.builtInItems)
				{
					string text;
					// Once `LoadItems` has run, every entry in the static list is built-in, so
					// this branch is the one taken when called from `OnShown`.
					if (item.IsBuiltIn)
					{
						text = string.Format(ResourceStrings.GetString(182566), JasperRelay.Invoke(), item.IconPath);
					}
					else
					{
						text = item.IconPath;
					}
					// Built-in icons resolve against a base folder. Custom icons use IconPath as
					// given. Items whose path comes out empty are skipped.
					string path = text;
					// The key is built from the raw `IconPath`, not from the resolved path. Two
					// items with the same `IconPath` therefore share one key.
					string key = string.Format(ResourceStrings.GetString(182633), item.IconPath);
					if (!string.IsNullOrEmpty(path))
					{
						Marker101.Invoke(InstanceHolder0914.Invoke(), key, path);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns built-in items first, then saved custom items sorted by name with culture-aware
		/// comparison. If reading or deserializing the settings fails, only the built-ins come back
		/// and the error is not reported.
		/// </summary>
		private List<FormulaItem> LoadItems()
		{
			List<FormulaItem> list = new List<FormulaItem>();
			foreach (FormulaItem item in FormulaEditorForm.builtInItems)
			{
				// The flag is written on the shared static objects, so it stays set for every
				// later dialog in the process.
				item.IsBuiltIn = true;
				list.Add(item);
			}
			try
			{
				// The settings key is built with the same format and helper value as in
				// `SaveItems`, so loading and saving use one entry.
				List<FormulaItem> saved = FormulaItem.Deserialize(Localizer.GetValue(string.Format(ResourceStrings.GetString(182754), JasperRelay.Invoke())));
				// `string.Compare` puts a null `Name` before any text. `List.Sort` is not stable,
				// so items with equal names may come out in either order.
				saved.Sort((left, right) => string.Compare(left.Name, right.Name));
				list.AddRange(saved);
				return list;
			}
			catch (Exception)
			{
				// The list already holds the built-ins at this point. If `Deserialize` gives back
				// null, the `Sort` call throws and this path is taken too.
				return list;
			}
		}

		/// <summary>
		/// Writes only the non-built-in items, replacing whatever the settings held before. Returns
		/// false after showing the error, so callers can leave the modified markers in place.
		/// </summary>
		private bool SaveItems(List<FormulaItem> itemsToSave)
		{
			// An empty custom list is still serialized and written, which leaves the settings with
			// no custom items.
			List<FormulaItem> list = itemsToSave.Where(m => !m.IsBuiltIn).ToList();
			try
			{
				// Same key as in `LoadItems`.
				Localizer.SetValue(string.Format(ResourceStrings.GetString(182754), JasperRelay.Invoke()), FormulaItem.Serialize(list));
				return true;
			}
			catch (Exception ex)
			{
				// The message box blocks until the user closes it, and only then is false
				// returned.
				MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(182815)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90124), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90128));
				return false;
			}
		}

		/// <summary>
		/// Adds one node per item, with the item kept in Tag. The icon index marks built-in versus
		/// custom. The first item is then shown explicitly, because the isLoaded guard keeps the
		/// focus-change handler from doing it during load. An empty list leaves the editors
		/// unchanged.
		/// </summary>
		private void PopulateTree(List<FormulaItem> itemsToShow)
		{
			// `EndUpdate` sits in the `finally` block, so the tree leaves update mode even if
			// adding a node throws.
			this.formulaTree.BeginUpdate();
			try
			{
				foreach (FormulaItem item in itemsToShow)
				{
					// Values are given in column order: the item's name first, then `false` for
					// the modified flag.
					TreeListNode treeListNode = this.formulaTree.Nodes.Add(new object[]
					{
						item.Name,
						false
					});
					int imageIndex;
					if (!item.IsBuiltIn)
					{
						imageIndex = EmbeddedPayload.ReadInt32(90152);
					}
					else
					{
						imageIndex = EmbeddedPayload.ReadInt32(90156);
					}
					// The same index is used for the normal and the focused image, so a node's
					// icon does not change when it is selected.
					treeListNode.ImageIndex = treeListNode.SelectImageIndex = imageIndex;
					treeListNode.Tag = item;
				}
				if (itemsToShow.Count > 0)
				{
					this.formulaTree.FocusedNode = this.formulaTree.Nodes.FirstNode;
					// `currentItem` is assigned before `ShowItem` runs, so the edit handlers work
					// on the first item from the start.
					this.ShowItem(this.currentItem = itemsToShow[0]);
				}
			}
			finally
			{
				this.formulaTree.EndUpdate();
			}
		}

		/// <summary>
		/// Refreshes every editor from the item. An icon that fails to load is reported but does
		/// not stop the rest. Any parse or evaluation error is reported once, and the editors are
		/// left partly updated.
		/// </summary>
		private void ShowItem(FormulaItem item)
		{
			try
			{
				// A null or empty `IconPath` clears the picture instead of keeping the previous
				// item's icon.
				if (!string.IsNullOrEmpty(item.IconPath))
				{
					// Built-in paths are resolved with the same format as in
					// `RegisterBuiltInFormulas`. A custom path is used exactly as stored.
					string path = !item.IsBuiltIn ? item.IconPath : string.Format(ResourceStrings.GetString(182566), JasperRelay.Invoke(), item.IconPath);
					try
					{
						this.iconPicture.Image = SingletonHolder0764.Invoke(path);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(182852)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90168), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90172));
					}
				}
				else
				{
					this.iconPicture.Image = null;
				}
				// This line and the ones above it run before parsing. A formula that fails to
				// parse still updates the icon, the Save button and the formula box. The
				// parameters, converted formula and result boxes keep the previous item's values.
				this.saveButton.Visible = !item.IsBuiltIn;
				this.formulaEdit.Text = item.Formula;
				CriteriaOperator criteria = CriteriaOperator.Parse(item.Formula, Array.Empty<object>());
				// Every parameter found in the formula gets the same default test value, so a
				// result can be shown right away.
				Dictionary<string, object> values = DictionaryBuilder.ToDictionary<string, string, object>(FormulaEvaluator.GetParameterNames(criteria), name => name, name => EmbeddedPayload.ReadDouble(108896));
				// `OnCalculateClick` reads this memo back with its regex, so this pair format and
				// that pattern must match. Otherwise every parameter is reported as missing.
				// `Convert.ToString` here and `double.TryParse` there both use the current
				// culture, so the default value round-trips.
				this.parametersMemo.Text = string.Join(ResourceStrings.GetString(17320), values.Select(p => string.Format(ResourceStrings.GetString(236238), p.Key, Convert.ToString(p.Value))));
				// `Item1` is the converted criteria and `Item2` is the computed value.
				Tuple<CriteriaOperator, object> evaluation = FormulaEvaluator.Evaluate(criteria, values);
				CriteriaOperator converted = evaluation.Item1;
				// The `object` cast makes this a plain reference check against null.
				this.convertedFormulaEdit.Text = ((object)converted != null) ? Convert.ToString(converted) : string.Empty;
				// When evaluation yields no converted formula, the result box shows a fixed
				// fallback value instead of the evaluation result.
				this.resultEdit.EditValue = ((object)converted != null) ? evaluation.Item2 : (object)EmbeddedPayload.ReadDouble(90180);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, Localize(ResourceStrings.GetString(182887)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90188), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90192));
			}
		}

		/// <summary>
		/// Ignored until OnShown finishes loading. Nodes without a FormulaItem tag are skipped.
		/// </summary>
		private void OnFormulaTreeFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (this.isLoaded)
			{
				if (this.formulaTree.FocusedNode != null)
				{
					// The `as` cast yields null for a node without a `FormulaItem` tag, and such a
					// node is skipped.
					FormulaItem item = this.formulaTree.FocusedNode.Tag as FormulaItem;
					if (item != null)
					{
						// `currentItem` is set first, so the icon and formula handlers act on the
						// node the user just focused.
						this.ShowItem(this.currentItem = item);
					}
				}
			}
		}

		/// <summary>
		/// Only custom items can change their icon. The image is loaded before IconPath is
		/// assigned, so an unreadable file leaves the item unchanged.
		/// </summary>
		private void OnIconPictureClick(object sender, EventArgs e)
		{
			if (this.currentItem == null || this.currentItem.IsBuiltIn)
			{
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			StaticSelfHolder010.Invoke(openFileDialog, Localize(ResourceStrings.GetString(182930)));
			SingletonHolder0895.Invoke(openFileDialog, EmbeddedPayload.ReadInt32(90196) != 0);
			SingletonHolder0165.Invoke(openFileDialog, ResourceStrings.GetString(182955));
			StateHolder134.Invoke(openFileDialog, StringCache.Get(ResourceStrings.GetString(183052)));
			// This is the same instance that was configured above. The `using` block disposes it
			// once the selection has been handled.
			using (OpenFileDialog dialog = openFileDialog)
			{
				// Only the result matching the payload value counts as confirmation. Any other
				// result leaves the item unchanged.
				if ((int)dialog.ShowDialog(this) == EmbeddedPayload.ReadInt32(90200))
				{
					// A confirmed dialog with an empty file name is ignored.
					if (dialog.FileName.Length != 0)
					{
						try
						{
							string fileName = dialog.FileName;
							this.iconPicture.Image = SingletonHolder0764.Invoke(fileName);
							// The chosen path is stored exactly as given, and `ShowItem` later
							// loads it directly because the item is custom. The shown name is
							// rebuilt from `Name` each time, so repeated edits do not stack the
							// suffix.
							this.currentItem.IconPath = fileName;
							// Marks the node as modified. A suffix is added to the shown name and
							// the modified column is set; OnSaveClick and OnOkClick rely on that
							// column.
							this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171798), string.Concat(this.currentItem.Name, ResourceStrings.GetString(183087)));
							this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171660), true);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(183092)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90208), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90212));
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks for the parameter names, then opens the expression editor with one double column
		/// per name. The item changes only if the editor is confirmed.
		/// </summary>
		private void OnFormulaEditButtonPressed(object sender, global::DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (this.currentItem == null || this.currentItem.IsBuiltIn)
			{
				return;
			}
			// Holds the current formula text. It is passed by `ref` to the expression editor
			// below.
			string text = this.formulaEdit.Text;
			// Existing parameter names fill the input box, joined with the same separator that
			// `ShowItem` uses in the parameters memo.
			List<string> parameterNames = FormulaEvaluator.GetParameterNames(text);
			TextInputForm textInputForm = new TextInputForm();
			textInputForm.Text = Localize(ResourceStrings.GetString(183131));
			DialogFlagSetter.Invoke(textInputForm, Localize(ResourceStrings.GetString(183166)));
			StaticSelfHolder029.Invoke(textInputForm, string.Join(ResourceStrings.GetString(17320), parameterNames));
			using (TextInputForm inputForm = textInputForm)
			{
				// Cancelling the input box ends the edit without opening the expression editor.
				if ((int)inputForm.ShowDialog() == EmbeddedPayload.ReadInt32(90216))
				{
					string input = InstanceHolder0242.Invoke(inputForm);
					char[] separators = new char[1];
					separators[0] = (char)EmbeddedPayload.ReadInt32(90228);
					// Names are split on a single separator character and trimmed. Because of
					// that, an empty entry, such as one left by a trailing separator, still goes
					// through name validation.
					string[] array = input.Split(separators);
					global::DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext expressionEditorContext = new global::DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext();
					for (int i = 0; i < array.Length; i++)
					{
						string name = array[i].Trim();
						// The first invalid name aborts the whole edit, and the expression editor
						// is not opened.
						if (!string.IsNullOrEmpty(Localizer.ValidateName(name)))
						{
							MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(183213)), name), Localize(ResourceStrings.GetString(183258)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90236), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90240));
							return;
						}
						global::DevExpress.Data.Controls.ExpressionEditor.ColumnInfo columnInfo = new global::DevExpress.Data.Controls.ExpressionEditor.ColumnInfo();
						// Each column is typed `double`, which matches the double test values that
						// `ShowItem` and `OnCalculateClick` pass to the evaluator.
						columnInfo.Type = typeof(double);
						SingletonHolder1052.Invoke(columnInfo, name);
						Marker132.Invoke(columnInfo, Localize(ResourceStrings.GetString(183287)));
						SingletonHolder492.Invoke(columnInfo, string.Format(Localize(ResourceStrings.GetString(183306)), name));
						// Columns are added in input order. A name typed twice produces two
						// columns.
						expressionEditorContext.Columns.Add(columnInfo);
					}
					using (global::DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView expressionEditorView = new global::DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView())
					{
						// text is passed by ref and holds the edited expression only when the call
						// returns true.
						if (SingletonHolder99.Invoke(ref text, expressionEditorView, expressionEditorContext))
						{
							// Only the formula box is refreshed. The parameters, converted formula
							// and result boxes keep their old values until Calculate is pressed or
							// the node is focused again.
							FormulaItem item = this.currentItem;
							string newFormula;
							this.formulaEdit.Text = newFormula = text;
							item.Formula = newFormula;
							this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171798), string.Concat(this.currentItem.Name, ResourceStrings.GetString(183087)));
							this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171660), true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses test values from the parameters box with a regex that has named key and value
		/// groups. Values use the current culture's number format. Every parameter in the formula
		/// must have a value. Extra keys are passed along to the evaluator.
		/// </summary>
		private void OnCalculateClick(object sender, EventArgs e)
		{
			try
			{
				Dictionary<string, object> values;
				// The formula box is parsed rather than `currentItem.Formula`, so Calculate tests
				// exactly the text on screen. A parse error goes to the `catch` below.
				CriteriaOperator criteria = CriteriaOperator.Parse(this.formulaEdit.Text, Array.Empty<object>());
				List<string> parameterNames = FormulaEvaluator.GetParameterNames(criteria);
				values = new Dictionary<string, object>();
				foreach (Match match in new Regex(ResourceStrings.GetString(183331)).Matches(this.parametersMemo.Text))
				{
					string key = match.Groups[ResourceStrings.GetString(183410)].Value;
					string valueText = match.Groups[ResourceStrings.GetString(183417)].Value;
					double value;
					// One unparsable value stops the calculation; no partial result is shown.
					if (!double.TryParse(valueText, out value))
					{
						MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(183428)), key, valueText), Localize(ResourceStrings.GetString(183467)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90252), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90256));
						return;
					}
					// A key that appears twice keeps its last value.
					values[key] = value;
				}
				// Keys are matched with the dictionary's default ordinal, case-sensitive comparer.
				// For example, a formula parameter `Rate` with the memo key `rate` counts as
				// missing.
				List<string> missing = parameterNames.FindAll(name => !values.ContainsKey(name));
				if (missing.Count > 0)
				{
					MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(183492)), string.Join(ResourceStrings.GetString(17320), missing)), Localize(ResourceStrings.GetString(183539)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90264), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90268));
					return;
				}
				Tuple<CriteriaOperator, object> evaluation = FormulaEvaluator.Evaluate(criteria, values);
				// `Convert.ToString` returns an empty string when no converted criteria comes
				// back.
				this.convertedFormulaEdit.Text = Convert.ToString(evaluation.Item1);
				this.resultEdit.EditValue = evaluation.Item2;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(183572)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90272), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90276));
			}
		}

		/// <summary>
		/// Saves all custom items, then clears the modified marker and suffix on the focused node
		/// only.
		/// </summary>
		private void OnSaveClick(object sender, EventArgs e)
		{
			// `SaveItems` writes every custom item, including unfocused ones, yet only the focused
			// node's marker is cleared. Other modified nodes keep their marker.
			if (this.SaveItems(this.items))
			{
				// Restores the plain name, dropping the suffix that the edit handlers added.
				this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171798), this.currentItem.Name);
				this.formulaTree.FocusedNode.SetValue(ResourceStrings.GetString(171660), false);
				MessageBox.Show(Localize(ResourceStrings.GetString(183613)), Localize(ResourceStrings.GetString(182457)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90284), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90288));
			}
		}

		/// <summary>
		/// Rebuilds the result mask from the spin value, so the result shows that many decimals.
		/// </summary>
		private void OnDecimalsValueChanged(object sender, EventArgs e)
		{
			// The cast to `int` truncates any fraction in the spin value.
			int decimals = (int)this.decimalsSpinEdit.Value;
			this.resultEdit.Properties.Mask.EditMask = string.Format(ResourceStrings.GetString(183638), decimals);
		}

		/// <summary>
		/// If any nodes are marked modified, the user is asked before closing. One answer keeps the
		/// dialog open. Another saves first. Any other answer closes without saving. Formula and
		/// FormulaWithNumbers are copied from the editors in every closing path.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			// Matches nodes that carry a `FormulaItem` and whose modified column holds a boolean
			// true. A missing or non-bool value counts as unmodified.
			TreeListNode[] array = this.formulaTree.FindNodes(node => node.Tag is FormulaItem && node.GetValue(ResourceStrings.GetString(171660)) is bool modified && modified);
			if (array.Count<TreeListNode>() > 0)
			{
				// The prompt lists each modified item's `Name` (without the suffix), each with a
				// fixed prefix, joined by a separator. The leading text is not passed through
				// `Localize`.
				DialogResult dialogResult = MessageBox.Show(string.Concat(ResourceStrings.GetString(183647), string.Join(ResourceStrings.GetString(6999), array.Select(node => string.Concat(ResourceStrings.GetString(235243), (node.Tag as FormulaItem).Name)))), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90296), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90300));
				if ((int)dialogResult == EmbeddedPayload.ReadInt32(90304))
				{
					// Returning here leaves the dialog open, and `Formula` and
					// `FormulaWithNumbers` stay unset.
					return;
				}
				if ((int)dialogResult == EmbeddedPayload.ReadInt32(90308))
				{
					// The return value is not checked, so the dialog also closes after a failed
					// save, once `SaveItems` has shown its message.
					this.SaveItems(this.items);
				}
			}
			this.Formula = this.formulaEdit.Text;
			this.FormulaWithNumbers = this.convertedFormulaEdit.Text;
			// When the form is shown modally, setting `DialogResult` closes it.
			this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(90312);
		}

		/// <summary>
		/// Adds the delete entry only for custom items. Built-in nodes keep the default menu.
		/// </summary>
		private void OnFormulaTreePopupMenuShowing(object sender, global::DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
		{
			// Only node menus are extended. Other tree menus pass through unchanged.
			if (e.Menu is TreeListNodeMenu)
			{
				// Hit testing uses the menu's point to find the node under the cursor, which can
				// differ from the focused node.
				TreeListHitInfo treeListHitInfo = (sender as TreeList).CalcHitInfo(e.Point);
				if (treeListHitInfo.Node != null)
				{
					FormulaItem item = treeListHitInfo.Node.Tag as FormulaItem;
					if (item != null)
					{
						// Built-in nodes get no extra entries.
						if (!item.IsBuiltIn)
						{
							foreach (DXMenuItem menuItem in this.CreateNodeMenuItems(item))
							{
								e.Menu.Items.Add(menuItem);
							}
							SingletonHolder06.Invoke(e, EmbeddedPayload.ReadInt32(90316) != 0);
						}
					}
				}
			}
		}

		/// <summary>
		/// A button click on empty tree space with no modifier keys opens a menu with only the add
		/// entry.
		/// </summary>
		private void OnFormulaTreeMouseDown(object sender, MouseEventArgs e)
		{
			// The button is compared with a payload value. Any other button is ignored.
			if ((int)e.Button == EmbeddedPayload.ReadInt32(90320))
			{
				if (Control.ModifierKeys == Keys.None)
				{
					// The menu opens only when the hit type equals the payload value. Clicks on
					// nodes fall to the tree's own menu handling.
					if ((int)(sender as TreeList).CalcHitInfo(e.Location).HitInfoType == EmbeddedPayload.ReadInt32(90324))
					{
						// A new menu is built on each qualifying click.
						TreeListMenu treeListMenu = new TreeListMenu(sender as TreeList);
						foreach (DXMenuItem menuItem in this.CreateEmptyAreaMenuItems())
						{
							treeListMenu.Items.Add(menuItem);
						}
						treeListMenu.Show(e.Location);
					}
				}
			}
		}

		private List<DXMenuItem> CreateNodeMenuItems(FormulaItem item)
		{
			List<DXMenuItem> list = new List<DXMenuItem>();
			// The item travels in the menu entry's `Tag`, so deletion targets the node that was
			// right-clicked, not the focused one.
			DXMenuItem menuItem = new DXMenuItem(Localize(ResourceStrings.GetString(183752)), new EventHandler(this.OnDeleteMenuItemClick), Holder132.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(90328));
			menuItem.Tag = item;
			list.Add(menuItem);
			return list;
		}

		private List<DXMenuItem> CreateEmptyAreaMenuItems()
		{
			List<DXMenuItem> list = new List<DXMenuItem>();
			list.Add(new DXMenuItem(Localize(ResourceStrings.GetString(183779)), new EventHandler(this.OnAddMenuItemClick), InstanceHolder0294.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(90332)));
			return list;
		}

		/// <summary>
		/// A name left empty cancels the add. The new item has an empty formula and no icon. It
		/// sits only in memory until something saves, and is not marked modified.
		/// </summary>
		private void AddItem()
		{
			TextInputForm textInputForm = new TextInputForm();
			textInputForm.Text = Localize(ResourceStrings.GetString(183779));
			DialogFlagSetter.Invoke(textInputForm, Localize(ResourceStrings.GetString(183812)));
			StaticSelfHolder029.Invoke(textInputForm, string.Empty);
			using (TextInputForm inputForm = textInputForm)
			{
				if ((int)inputForm.ShowDialog() == EmbeddedPayload.ReadInt32(90336))
				{
					// Only a null or empty name is rejected. A name made of spaces, or one equal
					// to an existing item's name, is accepted.
					if (!string.IsNullOrEmpty(InstanceHolder0242.Invoke(inputForm)))
					{
						FormulaItem item = new FormulaItem
						{
							Name = InstanceHolder0242.Invoke(inputForm),
							Formula = string.Empty,
							IconPath = string.Empty,
							IsBuiltIn = false
						};
						// The new item goes to the end of the list, after the sorted custom items.
						// The next load will sort it by name.
						this.items.Add(item);
						TreeListNode treeListNode = this.formulaTree.Nodes.Add(new object[]
						{
							item.Name,
							false
						});
						// `IsBuiltIn` was just set to false, so the second value is always the one
						// used.
						int imageIndex = item.IsBuiltIn ? EmbeddedPayload.ReadInt32(90364) : EmbeddedPayload.ReadInt32(90360);
						treeListNode.ImageIndex = treeListNode.SelectImageIndex = imageIndex;
						treeListNode.Tag = item;
						// After `OnShown`, `isLoaded` is true, so this focus change runs the
						// handler. That sets `currentItem` to the new item and shows its empty
						// formula.
						this.formulaTree.FocusedNode = treeListNode;
					}
				}
			}
		}

		/// <summary>
		/// Built-in items are never deleted. After confirmation the item is removed and the
		/// settings are saved at once, then its node is found by reference and removed. If the save
		/// fails, the item is already gone from the list.
		/// </summary>
		private void DeleteItem(FormulaItem item)
		{
			if (item.IsBuiltIn)
			{
				return;
			}
			// The item is deleted only if the answer equals the payload value. Any other answer
			// keeps it.
			if ((int)MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(183835)), item.Name), Localize(ResourceStrings.GetString(183752)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(90368), (MessageBoxIcon)EmbeddedPayload.ReadInt32(90372)) == EmbeddedPayload.ReadInt32(90376))
			{
				this.items.Remove(item);
				this.SaveItems(this.items);
				// The node is matched by reference to the item object, not by name, so items with
				// duplicate names are told apart.
				TreeListNode treeListNode = this.formulaTree.FindNode(node => node.Tag == (object)item);
				if (treeListNode != null)
				{
					Holder139.Invoke(treeListNode);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// When `disposing` is false, only the base runs and the container is left alone.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, lays them out and wires their event handlers. It also gives the
		/// tree's two columns the field names that the node `SetValue` and `GetValue` calls
		/// elsewhere rely on. The captions set here are replaced by `ApplyCaptions` afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormulaEditorForm));
			this.formulaTree = new global::DevExpress.XtraTreeList.TreeList();
			this.nameColumn = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.modifiedColumn = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bottomPanel = new global::DevExpress.XtraEditors.PanelControl();
			this.cancelButton = new global::DevExpress.XtraEditors.SimpleButton();
			this.okButton = new global::DevExpress.XtraEditors.SimpleButton();
			this.mainSplitter = new global::DevExpress.XtraEditors.SplitContainerControl();
			this.saveButton = new global::DevExpress.XtraEditors.SimpleButton();
			this.calculateButton = new global::DevExpress.XtraEditors.SimpleButton();
			this.decimalsSpinEdit = new global::DevExpress.XtraEditors.SpinEdit();
			this.parametersMemo = new global::DevExpress.XtraEditors.MemoEdit();
			this.formulaEdit = new global::DevExpress.XtraEditors.ButtonEdit();
			this.iconPicture = new global::DevExpress.XtraEditors.PictureEdit();
			this.resultEdit = new global::DevExpress.XtraEditors.TextEdit();
			this.decimalsLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.iconLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.convertedFormulaEdit = new global::DevExpress.XtraEditors.TextEdit();
			this.convertedLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.formulaLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.parametersLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.nameLabel = new global::DevExpress.XtraEditors.LabelControl();
			this.svgImages = new global::DevExpress.Utils.SvgImageCollection(this.components);
			((global::System.ComponentModel.ISupportInitialize)this.formulaTree).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
			this.bottomPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.mainSplitter).BeginInit();
			this.mainSplitter.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.decimalsSpinEdit.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.parametersMemo.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.formulaEdit.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.iconPicture.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.resultEdit.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.convertedFormulaEdit.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.svgImages).BeginInit();
			this.SuspendLayout();
			this.formulaTree.Columns.AddRange(new global::DevExpress.XtraTreeList.Columns.TreeListColumn[]
			{
				this.nameColumn,
				this.modifiedColumn
			});
			InstanceHolder0023.Invoke(this.formulaTree, SingletonHolder0244.Invoke());
			this.formulaTree.Dock = (global::System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(90392);
			this.formulaTree.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90396), EmbeddedPayload.ReadInt32(90400));
			this.formulaTree.Name = ResourceStrings.GetString(171715);
			SingletonHolder1202.Invoke(StaticSelfHolder097.Invoke(this.formulaTree), EmbeddedPayload.ReadInt32(90404) != 0);
			Marker047.Invoke(SingletonHolder0507.Invoke(this.formulaTree), EmbeddedPayload.ReadInt32(90408) != 0);
			FrostAnchor.Invoke(SingletonHolder0507.Invoke(this.formulaTree), EmbeddedPayload.ReadInt32(90412) != 0);
			SingletonHolder0692.Invoke(SingletonHolder0507.Invoke(this.formulaTree), EmbeddedPayload.ReadInt32(90416) != 0);
			this.formulaTree.OptionsView.FocusRectStyle = (global::DevExpress.XtraTreeList.DrawFocusRectStyle)EmbeddedPayload.ReadInt32(90420);
			GraniteRelay.Invoke(this.formulaTree.OptionsView, EmbeddedPayload.ReadInt32(90424) != 0);
			Marker076.Invoke(this.formulaTree.OptionsView, EmbeddedPayload.ReadInt32(90428) != 0);
			InstanceHolder1095.Invoke(this.formulaTree.OptionsView, (global::DevExpress.Utils.DefaultBoolean)EmbeddedPayload.ReadInt32(90432));
			StaticSelfHolder060.Invoke(this.formulaTree.OptionsView, EmbeddedPayload.ReadInt32(90436) != 0);
			this.formulaTree.SelectImageList = this.svgImages;
			this.formulaTree.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90440), EmbeddedPayload.ReadInt32(90444));
			this.formulaTree.TabIndex = EmbeddedPayload.ReadInt32(90448);
			this.formulaTree.FocusedNodeChanged += new global::DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFormulaTreeFocusedNodeChanged);
			this.formulaTree.PopupMenuShowing += new global::DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.OnFormulaTreePopupMenuShowing);
			this.formulaTree.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnFormulaTreeMouseDown);
			ColumnAppearanceReader.Invoke(this.nameColumn).Options.UseTextOptions = EmbeddedPayload.ReadInt32(90452) != 0;
			ColumnAppearanceReader.Invoke(this.nameColumn).TextOptions.HAlignment = (global::DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(90456);
			this.nameColumn.Caption = ResourceStrings.GetString(65820);
			this.nameColumn.FieldName = ResourceStrings.GetString(171798);
			this.nameColumn.Name = ResourceStrings.GetString(171815);
			InstanceHolder0116.Invoke(this.nameColumn.OptionsColumn, EmbeddedPayload.ReadInt32(90460) != 0);
			SingletonHolder0215.Invoke(this.nameColumn.OptionsColumn, EmbeddedPayload.ReadInt32(90464) != 0);
			this.nameColumn.Visible = EmbeddedPayload.ReadInt32(90468) != 0;
			this.nameColumn.VisibleIndex = EmbeddedPayload.ReadInt32(90472);
			this.nameColumn.Width = EmbeddedPayload.ReadInt32(90476);
			this.modifiedColumn.Caption = ResourceStrings.GetString(183892);
			this.modifiedColumn.FieldName = ResourceStrings.GetString(171660);
			this.modifiedColumn.Name = ResourceStrings.GetString(171740);
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Dock = (global::System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(90480);
			this.bottomPanel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90484), EmbeddedPayload.ReadInt32(90488));
			this.bottomPanel.Name = ResourceStrings.GetString(14932);
			this.bottomPanel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90492), EmbeddedPayload.ReadInt32(90496));
			this.bottomPanel.TabIndex = EmbeddedPayload.ReadInt32(90500);
			this.cancelButton.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90504);
			this.cancelButton.DialogResult = (global::System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(90508);
			this.cancelButton.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90512), EmbeddedPayload.ReadInt32(90516));
			this.cancelButton.Name = ResourceStrings.GetString(19197);
			this.cancelButton.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90520), EmbeddedPayload.ReadInt32(90524));
			this.cancelButton.TabIndex = EmbeddedPayload.ReadInt32(90528);
			this.cancelButton.Text = ResourceStrings.GetString(19222);
			this.okButton.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90532);
			this.okButton.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90536), EmbeddedPayload.ReadInt32(90540));
			this.okButton.Name = ResourceStrings.GetString(52048);
			this.okButton.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90544), EmbeddedPayload.ReadInt32(90548));
			this.okButton.TabIndex = EmbeddedPayload.ReadInt32(90552);
			this.okButton.Text = ResourceStrings.GetString(47543);
			this.okButton.Click += new global::System.EventHandler(this.OnOkClick);
			this.mainSplitter.Dock = (global::System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(90556);
			this.mainSplitter.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90560), EmbeddedPayload.ReadInt32(90564));
			this.mainSplitter.Name = ResourceStrings.GetString(104010);
			this.mainSplitter.Panel1.Controls.Add(this.formulaTree);
			this.mainSplitter.Panel1.Text = ResourceStrings.GetString(18664);
			this.mainSplitter.Panel2.Controls.Add(this.saveButton);
			this.mainSplitter.Panel2.Controls.Add(this.calculateButton);
			this.mainSplitter.Panel2.Controls.Add(this.decimalsSpinEdit);
			this.mainSplitter.Panel2.Controls.Add(this.parametersMemo);
			this.mainSplitter.Panel2.Controls.Add(this.formulaEdit);
			this.mainSplitter.Panel2.Controls.Add(this.iconPicture);
			this.mainSplitter.Panel2.Controls.Add(this.resultEdit);
			this.mainSplitter.Panel2.Controls.Add(this.decimalsLabel);
			this.mainSplitter.Panel2.Controls.Add(this.iconLabel);
			this.mainSplitter.Panel2.Controls.Add(this.convertedFormulaEdit);
			this.mainSplitter.Panel2.Controls.Add(this.convertedLabel);
			this.mainSplitter.Panel2.Controls.Add(this.formulaLabel);
			this.mainSplitter.Panel2.Controls.Add(this.parametersLabel);
			this.mainSplitter.Panel2.Controls.Add(this.nameLabel);
			this.mainSplitter.Panel2.Text = ResourceStrings.GetString(18677);
			this.mainSplitter.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90568), EmbeddedPayload.ReadInt32(90572));
			this.mainSplitter.SplitterPosition = EmbeddedPayload.ReadInt32(90576);
			this.mainSplitter.TabIndex = EmbeddedPayload.ReadInt32(90580);
			this.saveButton.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90584);
			this.saveButton.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90588), EmbeddedPayload.ReadInt32(90592));
			this.saveButton.Name = ResourceStrings.GetString(183905);
			this.saveButton.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90596), EmbeddedPayload.ReadInt32(90600));
			this.saveButton.TabIndex = EmbeddedPayload.ReadInt32(90604);
			this.saveButton.Text = ResourceStrings.GetString(183940);
			this.saveButton.Visible = EmbeddedPayload.ReadInt32(90608) != 0;
			this.saveButton.Click += new global::System.EventHandler(this.OnSaveClick);
			this.calculateButton.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90612);
			this.calculateButton.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90616), EmbeddedPayload.ReadInt32(90620));
			this.calculateButton.Name = ResourceStrings.GetString(183967);
			this.calculateButton.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90624), EmbeddedPayload.ReadInt32(90628));
			this.calculateButton.TabIndex = EmbeddedPayload.ReadInt32(90632);
			this.calculateButton.Text = ResourceStrings.GetString(53923);
			this.calculateButton.Click += new global::System.EventHandler(this.OnCalculateClick);
			this.decimalsSpinEdit.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90636);
			this.decimalsSpinEdit.EditValue = new decimal(new int[]
			{
				EmbeddedPayload.ReadInt32(90648),
				0,
				0,
				0
			});
			this.decimalsSpinEdit.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90652), EmbeddedPayload.ReadInt32(90656));
			this.decimalsSpinEdit.Name = ResourceStrings.GetString(183992);
			this.decimalsSpinEdit.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton((global::DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(90668))
			});
			SpinEditRangeApplier.Invoke(this.decimalsSpinEdit.Properties, new decimal(new int[]
			{
				EmbeddedPayload.ReadInt32(90680),
				0,
				0,
				0
			}));
			this.decimalsSpinEdit.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90684), EmbeddedPayload.ReadInt32(90688));
			this.decimalsSpinEdit.TabIndex = EmbeddedPayload.ReadInt32(90692);
			this.decimalsSpinEdit.ValueChanged += new global::System.EventHandler(this.OnDecimalsValueChanged);
			this.parametersMemo.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90696);
			this.parametersMemo.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90700), EmbeddedPayload.ReadInt32(90704));
			this.parametersMemo.Name = ResourceStrings.GetString(184029);
			this.parametersMemo.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90708), EmbeddedPayload.ReadInt32(90712));
			this.parametersMemo.TabIndex = EmbeddedPayload.ReadInt32(90716);
			this.formulaEdit.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90720);
			this.formulaEdit.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90724), EmbeddedPayload.ReadInt32(90728));
			this.formulaEdit.Name = ResourceStrings.GetString(184056);
			this.formulaEdit.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.formulaEdit.Properties.ReadOnly = EmbeddedPayload.ReadInt32(90740) != 0;
			this.formulaEdit.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90744), EmbeddedPayload.ReadInt32(90748));
			this.formulaEdit.TabIndex = EmbeddedPayload.ReadInt32(90752);
			this.formulaEdit.ButtonPressed += new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnFormulaEditButtonPressed);
			this.iconPicture.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90756);
			this.iconPicture.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90760), EmbeddedPayload.ReadInt32(90764));
			this.iconPicture.Name = ResourceStrings.GetString(184085);
			Holder120.Invoke(this.iconPicture.Properties.Appearance, InstanceHolder0993.Invoke());
			InstanceHolder0452.Invoke(this.iconPicture.Properties.Appearance.Options, EmbeddedPayload.ReadInt32(90768) != 0);
			this.iconPicture.Properties.ShowCameraMenuItem = (global::DevExpress.XtraEditors.Controls.CameraMenuItemVisibility)EmbeddedPayload.ReadInt32(90772);
			PictureOptionSetter.Invoke(this.iconPicture.Properties, EmbeddedPayload.ReadInt32(90776) != 0);
			this.iconPicture.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90780), EmbeddedPayload.ReadInt32(90784));
			this.iconPicture.TabIndex = EmbeddedPayload.ReadInt32(90788);
			PictureEventBinder.Invoke(this.iconPicture, new global::System.EventHandler(this.OnIconPictureClick));
			this.resultEdit.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90792);
			this.resultEdit.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90796), EmbeddedPayload.ReadInt32(90800));
			this.resultEdit.Name = ResourceStrings.GetString(184132);
			this.resultEdit.Properties.Mask.EditMask = ResourceStrings.GetString(48599);
			this.resultEdit.Properties.Mask.MaskType = (global::DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.ReadInt32(90804);
			this.resultEdit.Properties.Mask.UseMaskAsDisplayFormat = EmbeddedPayload.ReadInt32(90808) != 0;
			this.resultEdit.Properties.ReadOnly = EmbeddedPayload.ReadInt32(90812) != 0;
			this.resultEdit.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90816), EmbeddedPayload.ReadInt32(90820));
			this.resultEdit.TabIndex = EmbeddedPayload.ReadInt32(90824);
			this.decimalsLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90828);
			this.decimalsLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90832), EmbeddedPayload.ReadInt32(90836));
			this.decimalsLabel.Name = ResourceStrings.GetString(184159);
			this.decimalsLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90840), EmbeddedPayload.ReadInt32(90844));
			this.decimalsLabel.TabIndex = EmbeddedPayload.ReadInt32(90848);
			this.decimalsLabel.Text = ResourceStrings.GetString(184194);
			this.iconLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90852), EmbeddedPayload.ReadInt32(90856));
			this.iconLabel.Name = ResourceStrings.GetString(184211);
			this.iconLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90860), EmbeddedPayload.ReadInt32(90864));
			this.iconLabel.TabIndex = EmbeddedPayload.ReadInt32(90868);
			this.iconLabel.Text = ResourceStrings.GetString(49416);
			this.convertedFormulaEdit.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90872);
			this.convertedFormulaEdit.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90876), EmbeddedPayload.ReadInt32(90880));
			this.convertedFormulaEdit.Name = ResourceStrings.GetString(184248);
			this.convertedFormulaEdit.Properties.ReadOnly = EmbeddedPayload.ReadInt32(90884) != 0;
			this.convertedFormulaEdit.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90888), EmbeddedPayload.ReadInt32(90892));
			this.convertedFormulaEdit.TabIndex = EmbeddedPayload.ReadInt32(90896);
			this.convertedLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90900), EmbeddedPayload.ReadInt32(90904));
			this.convertedLabel.Name = ResourceStrings.GetString(184297);
			this.convertedLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90908), EmbeddedPayload.ReadInt32(90912));
			this.convertedLabel.TabIndex = EmbeddedPayload.ReadInt32(90916);
			this.convertedLabel.Text = ResourceStrings.GetString(184356);
			this.formulaLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(90920);
			this.formulaLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90924), EmbeddedPayload.ReadInt32(90928));
			this.formulaLabel.Name = ResourceStrings.GetString(184391);
			this.formulaLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90932), EmbeddedPayload.ReadInt32(90936));
			this.formulaLabel.TabIndex = EmbeddedPayload.ReadInt32(90940);
			this.formulaLabel.Text = ResourceStrings.GetString(184428);
			this.parametersLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90944), EmbeddedPayload.ReadInt32(90948));
			this.parametersLabel.Name = ResourceStrings.GetString(184453);
			this.parametersLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90952), EmbeddedPayload.ReadInt32(90956));
			this.parametersLabel.TabIndex = EmbeddedPayload.ReadInt32(90960);
			this.parametersLabel.Text = ResourceStrings.GetString(184490);
			this.nameLabel.Location = new global::System.Drawing.Point(EmbeddedPayload.ReadInt32(90964), EmbeddedPayload.ReadInt32(90968));
			this.nameLabel.Name = ResourceStrings.GetString(184585);
			this.nameLabel.Size = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90972), EmbeddedPayload.ReadInt32(90976));
			this.nameLabel.TabIndex = EmbeddedPayload.ReadInt32(90980);
			this.nameLabel.Text = ResourceStrings.GetString(65820);
			this.svgImages.Add(ResourceStrings.GetString(184624), (global::DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(184641)));
			this.svgImages.Add(ResourceStrings.GetString(101202), (global::DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(184718)));
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(EmbeddedPayload.ReadSingle(90984), EmbeddedPayload.ReadSingle(90988));
			this.AutoScaleMode = (global::System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(90992);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(90996), EmbeddedPayload.ReadInt32(91000));
			this.Controls.Add(this.mainSplitter);
			this.Controls.Add(this.bottomPanel);
			MaximizeBoxSetter.Invoke(this, EmbeddedPayload.ReadInt32(91004) != 0);
			InstanceHolder030.Invoke(this, EmbeddedPayload.ReadInt32(91008) != 0);
			MetaCellMarker.Invoke(this, new global::System.Drawing.Size(EmbeddedPayload.ReadInt32(91012), EmbeddedPayload.ReadInt32(91016)));
			this.Name = ResourceStrings.GetString(15083);
			StateHolder020.Invoke(this, EmbeddedPayload.ReadInt32(91020) != 0);
			this.StartPosition = (global::System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(91024);
			this.Text = ResourceStrings.GetString(184785);
			((global::System.ComponentModel.ISupportInitialize)this.formulaTree).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
			this.bottomPanel.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.mainSplitter).EndInit();
			this.mainSplitter.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.decimalsSpinEdit.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.parametersMemo.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.formulaEdit.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.iconPicture.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.resultEdit.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.convertedFormulaEdit.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.svgImages).EndInit();
			this.ResumeLayout(false);
		}

		private void OnDeleteMenuItemClick(object sender, EventArgs e)
		{
			// `CreateNodeMenuItems` put the target item in the entry's `Tag`.
			FormulaItem item = (sender as DXMenuItem).Tag as FormulaItem;
			this.DeleteItem(item);
		}

		private void OnAddMenuItemClick(object sender, EventArgs e)
		{
			// Opened from the empty-area menu built in `OnFormulaTreeMouseDown`.
			this.AddItem();
		}
	}
}
