using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Edits the values of a report's parameters, one text box per parameter. The values are
    /// written back to the parameters when the dialog is confirmed.
    /// </summary>
    public sealed class ParamEditorForm : XtraForm
    {
        private readonly List<TextEdit> valueEdits = new List<TextEdit>();
        private TableLayoutPanel table;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ParamEditorForm()
        {
            table = new TableLayoutPanel();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.AutoScroll = true;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            okButton.Location = new System.Drawing.Point(254, 8);
            okButton.Text = Localizer.Translate(ResourceStrings.GetString(47685), false);
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.Location = new System.Drawing.Point(335, 8);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Text = Localizer.Translate(ResourceStrings.GetString(47698), false);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(422, 300);
            Controls.Add(table);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
        }

        public List<ParamItem> Parameters { get; } = new List<ParamItem>();

        public void AddRange(IEnumerable<ParamItem> items)
        {
            foreach (ParamItem item in items)
            {
                Parameters.Add(item);
                TextEdit edit = new TextEdit();
                edit.Text = Convert.ToString(item.Value);
                edit.Dock = DockStyle.Fill;
                valueEdits.Add(edit);
                table.Controls.Add(new LabelControl { Text = item.Name, AutoSize = true });
                table.Controls.Add(edit);
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            for (int index = 0; index < Parameters.Count; index++)
            {
                Parameters[index].Value = valueEdits[index].Text;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
