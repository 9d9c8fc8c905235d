/*
 * Hosts a DevExpress dialog where the user picks a data folder and enters a filter expression,
 * then gathers matching entries into several result lists. The constructor creates the controls
 * and then sets their captions from resource keys through GetLocalizedText. Button handlers either
 * rebuild the expression text or hand edited text to LoadPages. LoadPages compiles the expression
 * into a predicate over RptDxObjectDescContext and passes it, with the pages dictionary, to
 * Localizer.Collect, which fills the ExpressionItem lists by reference. Only after that succeeds
 * is the expression written into projectEdit.
 */
using DevExpress.LookAndFeel;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
namespace App
{
    public sealed partial class ReportForm : XtraForm
    {
        private IContainer components;
        private SimpleButton applyButton;
        private SimpleButton closeButton;
        private LabelControl titleLabel;
        private MemoEdit descriptionMemo;
        private GroupControl optionsGroup;
        private SimpleButton saveButton;
        private GroupControl mainGroup;
        private SeparatorControl separator;
        private ButtonEdit dataPathEdit;
        private SimpleButton deleteButton;
        private SimpleButton exportButton;
        private SimpleButton importButton;
        private SimpleButton renameButton;
        private SimpleButton copyButton;
        private LabelControl versionLabel;
        private LabelControl pathLabel;
        private MemoEdit memoOutput;
        private ButtonEdit projectEdit;
        private HyperlinkLabelControl firstLink;
        private HyperlinkLabelControl secondLink;
        private HyperlinkLabelControl thirdLink;
        private LabelControl footerLabel;
        private TextEdit filterEdit;
        private LabelControl hintLabel;
        private SimpleButton browseButton;
        /// <summary>
        /// Source entries keyed by string, handed to Localizer.Collect together with the match
        /// predicate.
        /// </summary>
        private Dictionary<string, Building> pages = new Dictionary<string, Building>();
        private Dictionary<string, string> labels = new Dictionary<string, string>();
        /// <summary>
        /// Result lists filled by Localizer.Collect. They are passed by ref, so Collect may replace
        /// the instances, and anything holding an earlier reference would then see a stale list.
        /// </summary>
        private List<ExpressionItem> loadedPages = new List<ExpressionItem>();
        private List<ExpressionItem> activeRecords = new List<ExpressionItem>();
        private List<ExpressionItem> addedPages = new List<ExpressionItem>();
        private List<ExpressionItem> matchedItems = new List<ExpressionItem>();
        private List<ExpressionItem> aggregateItems = new List<ExpressionItem>();
        private List<ExpressionItem> archivedPages = new List<ExpressionItem>();
        /// <summary>
        /// Backs ProjectToOpen. It starts as an empty string, so reading the property before any
        /// assignment yields empty text rather than null.
        /// </summary>
        private string projectPath = string.Empty;

        /// <summary>
        /// Callers can only read this value; only code inside the form can change it, through the
        /// private setter.
        /// </summary>
        public string ProjectToOpen
        {
            get
            {
                return this.projectPath;
            }
            private set
            {
                this.projectPath = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before BindControlStates writes
        /// their Text properties. The form's DialogResult starts as No.
        /// </summary>
        public ReportForm()
        {
            this.InitializeComponent();
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            this.DialogResult = DialogResult.No;
            this.BindControlStates();
        }

        /// <summary>
        /// Sets the window title and each group, button, label and link caption from resource keys,
        /// passing every key through GetLocalizedText with replacement on. The three links also
        /// receive a second localized value through LinkStateSetter.Set.
        /// </summary>
        protected void BindControlStates()
        {
            this.Text = SingletonHolder0885.Create(GetLocalizedText(ResourceStrings.GetString(159434), true), ResourceStrings.GetString(15165));
            this.mainGroup.Text = GetLocalizedText(ResourceStrings.GetString(177014), true);
            this.optionsGroup.Text = GetLocalizedText(ResourceStrings.GetString(177027), true);
            this.saveButton.Text = GetLocalizedText(ResourceStrings.GetString(159169), true);
            this.copyButton.Text = GetLocalizedText(ResourceStrings.GetString(64449), true);
            this.renameButton.Text = GetLocalizedText(ResourceStrings.GetString(177038), true);
            this.importButton.Text = GetLocalizedText(ResourceStrings.GetString(76665), true);
            this.exportButton.Text = GetLocalizedText(ResourceStrings.GetString(54808), true);
            this.deleteButton.Text = GetLocalizedText(ResourceStrings.GetString(76298), true);
            this.pathLabel.Text = GetLocalizedText(ResourceStrings.GetString(177067), true);
            this.hintLabel.Text = GetLocalizedText(ResourceStrings.GetString(62587), true);
            this.versionLabel.Text = GetLocalizedText(ResourceStrings.GetString(177096), true);
            this.firstLink.Text = GetLocalizedText(ResourceStrings.GetString(177133), true);
            this.secondLink.Text = GetLocalizedText(ResourceStrings.GetString(177184), true);
            this.thirdLink.Text = GetLocalizedText(ResourceStrings.GetString(177233), true);
            this.footerLabel.Text = GetLocalizedText(ResourceStrings.GetString(177282), true);
            LinkStateSetter.Set(this.firstLink, GetLocalizedText(ResourceStrings.GetString(177333), true));
            LinkStateSetter.Set(this.secondLink, GetLocalizedText(ResourceStrings.GetString(177384), true));
            LinkStateSetter.Set(this.thirdLink, GetLocalizedText(ResourceStrings.GetString(177435), true));
            this.applyButton.Text = GetLocalizedText(ResourceStrings.GetString(177486), true);
            this.closeButton.Text = GetLocalizedText(ResourceStrings.GetString(19071), true);
        }

        /// <summary>
        /// Looks up key in Localizer.Resources through InstanceHolder0735.Get. When replace is
        /// true, string.Replace swaps every occurrence of one resource string in the result for
        /// another. Every caller in this form passes true.
        /// </summary>
        private static string GetLocalizedText(string key, bool replace = false)
        {
            if (!replace)
            {
                return InstanceHolder0735.Get(Localizer.Resources, key);
            }
            return InstanceHolder0735.Get(Localizer.Resources, key).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// On OK, the chosen folder goes into dataPathEdit and the expression text is rebuilt.
        /// Cancel leaves the form unchanged.
        /// </summary>
        private void BrowseFolderClick(object sender, ButtonPressedEventArgs e)
        {
            XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog();
            xtraFolderBrowserDialog.Description = GetLocalizedText(ResourceStrings.GetString(177519), true);

            XtraFolderBrowserDialog xtraFolderBrowserDialog2 = xtraFolderBrowserDialog;

            try
            {
                if (xtraFolderBrowserDialog2.ShowDialog() == DialogResult.OK)
                {
                    this.dataPathEdit.Text = xtraFolderBrowserDialog2.SelectedPath;
                    this.RefreshExpressionText();
                }
            }
            finally
            {
                if (xtraFolderBrowserDialog2 != null)
                {
                    ((IDisposable)xtraFolderBrowserDialog2).Dispose();
                }
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.RefreshExpressionText();
        }

        /// <summary>
        /// Takes the text of the ButtonEdit that raised the event and lets EditExpression modify it
        /// by ref; nothing happens if that returns false. If InstanceHolder028.Check returns true
        /// for the edited text, an information box is shown and nothing is loaded. Otherwise the
        /// text goes to LoadPages.
        /// </summary>
        private void ValidateAndLoadClick(object sender, ButtonPressedEventArgs e)
        {
            string text = (sender as ButtonEdit).Text;
            if (EditExpression(ref text))
            {
                if (InstanceHolder028.Check(text))
                {
                    MessageBox.Show(string.Format(GetLocalizedText(ResourceStrings.GetString(155920), true), ResourceStrings.GetString(6978)), GetLocalizedText(ResourceStrings.GetString(11312), true), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                LoadPages(text);
            }
        }
        /// <summary>
        /// Rewrites the expression from display names into criteria text, parses it with
        /// CriteriaOperator.Parse and compiles it into a predicate over RptDxObjectDescContext
        /// stored in DescFilter. descFilter.Matches then serves as the Predicate&lt;EntryRecord&gt;
        /// that Localizer.Collect applies while filling the lists.
        /// </summary>
        private void LoadPages(string path)
        {
            try
            {
                var descFilter = new DescFilter();
                string whereCondition = new DisplayNameMapper(typeof(DimensionX.Entity.Report.RptDxObjectDescContext)).ToDisplayCriteria(path);
                descFilter.Filter = CriteriaCompiler.ToPredicate<DimensionX.Entity.Report.RptDxObjectDescContext>(CriteriaOperator.Parse(whereCondition), CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptDxObjectDescContext>());

                Localizer.Collect(this.pages, new Predicate<EntryRecord>(descFilter.Matches), ref this.loadedPages, ref this.activeRecords, ref this.addedPages, ref this.matchedItems, ref this.aggregateItems, ref this.archivedPages);

                // The expression text is built from the lists just collected; it does not read
                // projectEdit.
                this.RefreshExpressionText();
                // Assigned only after collecting and refreshing both succeed. If any earlier step
                // throws, control jumps to the catch and projectEdit keeps its previous text.
                this.projectEdit.Text = path;
            }
            catch (Exception exception)
            {
                // Any exception from mapping, parsing, compiling, collecting or refreshing is
                // formatted and shown in an error box instead of leaving the event handler. The
                // form stays open, and the lists may already have been changed by Collect.
                var exceptionMessage = ExceptionFormatter.Format(exception);
                DialogResult result = MessageBox.Show(exceptionMessage, GetLocalizedText(ResourceStrings.GetString(11541), true), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
