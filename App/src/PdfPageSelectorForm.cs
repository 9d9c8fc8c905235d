using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Lets the user tick the pages of a PDF file that are imported as drawings. The pages are
    /// counted from the page objects in the file.
    /// </summary>
    public sealed class PdfPageSelectorForm : XtraForm
    {
        /// <summary>
        /// One page of the file: its zero-based index and the name it is listed under.
        /// </summary>
        public sealed class PageEntry
        {
            public int Index { get; set; }

            public string Name { get; set; }

            public override string ToString() => Name;
        }

        private CheckedListBox pageList;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public PdfPageSelectorForm()
        {
            pageList = new CheckedListBox();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            pageList.Dock = DockStyle.Fill;
            pageList.CheckOnClick = true;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            okButton.Location = new System.Drawing.Point(134, 8);
            okButton.Text = Localizer.Translate(ResourceStrings.GetString(47685), false);
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.Location = new System.Drawing.Point(215, 8);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Text = Localizer.Translate(ResourceStrings.GetString(47698), false);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(302, 360);
            Controls.Add(pageList);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The PDF file whose pages are listed.
        /// </summary>
        public string SourceFile { get; set; }

        /// <summary>
        /// The ticked pages, in page order; filled when the dialog is confirmed.
        /// </summary>
        public List<PageEntry> SelectedPages { get; } = new List<PageEntry>();

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Text = Path.GetFileName(SourceFile);
            int count = CountPages(SourceFile);
            for (int index = 0; index < count; index++)
            {
                pageList.Items.Add(new PageEntry { Index = index, Name = (index + 1).ToString() }, true);
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            SelectedPages.Clear();
            foreach (PageEntry page in pageList.CheckedItems)
            {
                SelectedPages.Add(page);
            }
            if (SelectedPages.Count == 0)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Counts the page objects (/Type /Page, not /Pages) of a PDF file.
        /// </summary>
        private static int CountPages(string path)
        {
            string content = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
            return Regex.Matches(content, @"/Type\s*/Page(?![a-zA-Z])").Count;
        }
    }
}
