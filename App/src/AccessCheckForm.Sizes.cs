/*
 * The form's load and show overrides build the edit dialog for Entry. OnLoad sets the caption and
 * button text from IsAddNew, picks which option panels show, and shrinks the group box and the
 * form by the height it takes away. OnShown then fills every editor from Entry and the option
 * lists, and sets initialized last. Four validating handlers and a check-changed handler share the
 * depth, scale, height and bottom editors; when applyCheck is ticked they recompute one of them so
 * that scale:depth equals bottom:height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class AccessCheckForm : XtraForm
    {
        #region Implementation of Form

        protected override void OnLoad(EventArgs e)
        {
			string caption;
			if (!IsAddNew)
			{
				caption = string.Format(LookupText(ResourceStrings.GetString(58196)), Entry.Name);
			}
			else
			{
				caption = LookupText(ResourceStrings.GetString(58245));
			}
			this.Text = caption;
			okButton.Text = IsAddNew ? LookupText(ResourceStrings.GetString(58245)) : LookupText(ResourceStrings.GetString(47685));
			// The title height is scaled by a ratio of two stored integers; integer division
			// truncates, so the result rounds toward zero.
			int titleHeight = titleLabel.Size.Height * EmbeddedPayload.ReadInt32(26320) / EmbeddedPayload.ReadInt32(26324);
			if (IsAddNew)
			{
				checkErrorCheck.Visible = ShowCheckForError;
				applyAllCheck.Visible = EmbeddedPayload.ReadInt32(26328) != 0;
				lockedCheck.Visible = ShowApplyToAll;
				middlePanel.Visible = EmbeddedPayload.ReadInt32(26332) != 0;
				bottomPanel.Visible = EmbeddedPayload.ReadInt32(26336) != 0;
				// Both panel heights are added to shrink whatever their Visible value, plus a
				// fraction of the scaled title height.
				int shrink = middlePanel.Size.Height + bottomPanel.Size.Height + titleHeight / EmbeddedPayload.ReadInt32(26340);
				// The top panel moves up into the middle panel's slot, so the group box and the
				// form can lose shrink pixels from the bottom.
				topPanel.Location = middlePanel.Location;
				optionsGroup.Size = new Size(optionsGroup.Size.Width, optionsGroup.Height - shrink);
				this.Size = new Size(this.Size.Width, this.Size.Height - shrink);
			}
			else
			{
				checkErrorCheck.Visible = EmbeddedPayload.ReadInt32(26344) != 0;
				// If Entry.Key differs from a stored value, a stored flag decides. Otherwise the
				// panel shows when "Comment equals a stored value", taken as 0 or 1, matches a
				// stored integer.
				middlePanel.Visible = Entry.Key != EmbeddedPayload.ReadDouble(26348)
					? EmbeddedPayload.ReadInt32(26368) != 0
					: (Entry.Comment == EmbeddedPayload.ReadDouble(26356) ? 1 : 0) == EmbeddedPayload.ReadInt32(26364);
				int shrink = EmbeddedPayload.ReadInt32(26372);
				// When the middle panel is hidden, its height is removed from the layout: the top
				// panel takes its place, and the bottom panel, the group box and the form all move
				// up or shrink by that height.
				if (!middlePanel.Visible)
				{
					shrink = middlePanel.Size.Height;
					topPanel.Location = middlePanel.Location;
					bottomPanel.Location = new Point(bottomPanel.Location.X, bottomPanel.Location.Y - shrink);
					optionsGroup.Size = new Size(optionsGroup.Size.Width, optionsGroup.Height - shrink);
					this.Size = new Size(this.Size.Width, this.Size.Height - shrink);
				}
			}
			// The editor is enabled when IsAddNew, taken as 0 or 1, matches a stored integer.
			outputEdit.Enabled = (IsAddNew ? 1 : 0) == EmbeddedPayload.ReadInt32(26376);
			// base.OnLoad raises the Load event, so Load handlers see the adjusted layout.
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			nameTextEdit.Text = Entry.Name;
			outputEdit.Text = Entry.Output;
			List<string> types = TypeCatalog.Instance.GetTypeNames();
			typeCombo.Properties.Items.AddRange(types);
			typeCombo.EditValue = Entry.Type;
			browseEdit.Text = Entry.Path;
			applyAllCheck.Checked = IsUpdateOrgFile;
			checkErrorCheck.Checked = IsCheckForError;
			titleEdit.Text = Entry.Title;
			codeTextEdit.Text = Entry.Code;
			notesEdit.Text = Entry.Notes;
			formatCombo.Properties.Items.AddRange(ValidationRules);
			// First throws InvalidOperationException if no rule matches IsDocumentKind; the same
			// holds for BulkOptions on the later line.
			formatCombo.SelectedItem = ValidationRules.First<Template>(IsDocumentKind);
			scaleEdit2.EditValue = Entry.Scale2;
			keyTextEdit.EditValue = Entry.Key;
			commentTextEdit.EditValue = Entry.Comment;
			depthEdit.EditValue = Entry.Depth;
			scaleEdit.EditValue = Entry.Scale;
			heightEdit.EditValue = Entry.Height;
			bottomEdit.EditValue = Entry.Bottom;
			applyCheck.Checked = EmbeddedPayload.ReadInt32(26380) != 0;
			layoutCombo.Properties.Items.AddRange(BulkOptions);
			layoutCombo.SelectedItem = BulkOptions.First<BulkOption>(IsReportKind);
			dimensionLabel.Text = Entry.Created.ToString(ResourceStrings.GetString(10213));
			ownerLabel.Text = Entry.Modified.ToString(ResourceStrings.GetString(10213));
			// initialized is assigned after all editors are filled, so OnKeepRatioChanged does
			// nothing while the values are being loaded unless the field was already true.
			initialized = EmbeddedPayload.ReadInt32(26384) != 0;
        }

        #endregion

        private void OnKeepRatioChanged(object sender, EventArgs e)
        {
			if (!initialized)
			{
				return;
			}
			// The cast to CheckEdit assumes the handler is attached to a CheckEdit; any other
			// sender gives null and throws.
			bool keep = (sender as CheckEdit).Checked;
			authorLabel.Visible = keep;
			if (keep)
			{
				// Each unboxing cast needs EditValue to hold a boxed double. A null or another
				// numeric type throws.
				double depth = (double)depthEdit.EditValue;
				double scale = (double)scaleEdit.EditValue;
				double height = (double)heightEdit.EditValue;
				double bottom = (double)bottomEdit.EditValue;
				if (depth != EmbeddedPayload.ReadDouble(26388))
				{
					// Keeps bottom:height equal to scale:depth. For example, depth 4, scale 2,
					// height 10 gives bottom 2/4*10 = 5.
					bottom = scale / depth * height;
					bottomEdit.EditValue = bottom;
				}
			}
		}

        private void OnWidthValidating(object sender, CancelEventArgs e)
        {
			double depth = (double)depthEdit.EditValue;
			double scale = (double)scaleEdit.EditValue;
			double height = (double)heightEdit.EditValue;
			double bottom = (double)bottomEdit.EditValue;
			if (depth != EmbeddedPayload.ReadDouble(26396))
			{
				scale = EmbeddedPayload.ReadDouble(26404);
				scaleEdit.EditValue = EmbeddedPayload.ReadDouble(26412);
			}
			if (applyCheck.Checked)
			{
				if (scale != EmbeddedPayload.ReadDouble(26420))
				{
					// Solves the same proportion for height, height = depth/scale*bottom. With
					// depth 4, scale 2, bottom 5, that gives 10.
					height = depth / scale * bottom;
					heightEdit.EditValue = height;
				}
			}
		}

        private void OnHeightValidating(object sender, CancelEventArgs e)
        {
			double depth = (double)depthEdit.EditValue;
			double scale = (double)scaleEdit.EditValue;
			double height = (double)heightEdit.EditValue;
			double bottom = (double)bottomEdit.EditValue;
			if (scale != EmbeddedPayload.ReadDouble(26428))
			{
				depth = EmbeddedPayload.ReadDouble(26436);
				depthEdit.EditValue = EmbeddedPayload.ReadDouble(26444);
			}
			if (applyCheck.Checked)
			{
				if (depth != EmbeddedPayload.ReadDouble(26452))
				{
					bottom = scale / depth * height;
					bottomEdit.EditValue = bottom;
				}
			}
		}

        private void OnScaleValidating(object sender, CancelEventArgs e)
        {
			double depth = (double)depthEdit.EditValue;
			double scale = (double)scaleEdit.EditValue;
			double height = (double)heightEdit.EditValue;
			double bottom = (double)bottomEdit.EditValue;
			if (height != EmbeddedPayload.ReadDouble(26460))
			{
				bottom = EmbeddedPayload.ReadDouble(26468);
				bottomEdit.EditValue = EmbeddedPayload.ReadDouble(26476);
			}
			if (applyCheck.Checked)
			{
				if (bottom != EmbeddedPayload.ReadDouble(26484))
				{
					// Solves the proportion for depth, depth = height/bottom*scale. With height
					// 10, bottom 5, scale 2, that gives 4.
					depth = height / bottom * scale;
					depthEdit.EditValue = depth;
				}
			}
		}

        private void OnOffsetValidating(object sender, CancelEventArgs e)
        {
			double depth = (double)depthEdit.EditValue;
			double scale = (double)scaleEdit.EditValue;
			double height = (double)heightEdit.EditValue;
			double bottom = (double)bottomEdit.EditValue;
			if (bottom != EmbeddedPayload.ReadDouble(26492))
			{
				height = EmbeddedPayload.ReadDouble(26500);
				heightEdit.EditValue = EmbeddedPayload.ReadDouble(26508);
			}
			if (applyCheck.Checked)
			{
				if (height != EmbeddedPayload.ReadDouble(26516))
				{
					// Solves the proportion for scale, scale = bottom/height*depth. With bottom 5,
					// height 10, depth 4, that gives 2.
					scale = bottom / height * depth;
					scaleEdit.EditValue = scale;
				}
			}
		}
    }
}
