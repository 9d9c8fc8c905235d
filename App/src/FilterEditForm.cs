/*
 * Dialog for editing the name and criteria text of a FilterDefinition that the caller hands over
 * through TheFilter. OnShown sets the title according to IsAddNew and loads the name and the
 * criteria into the editors, the criteria passed through ConditionEvaluator.Convert with the
 * localized field captions. The edit button sends the criteria text to
 * TreeListForm3.EditExpression. OkButton_Click checks both fields, writes them back into the same
 * FilterDefinition object and then sets DialogResult. Only OK writes to the object.
 */
using System;
namespace App
{
 public sealed class FilterEditForm : DevExpress.XtraEditors.XtraForm
 {
  /// <summary>
  /// Edited in place and read in OnShown, so the caller must set it through TheFilter before
  /// showing the form.
  /// </summary>
  private FilterDefinition filter;
  private bool isAddNew = false; // 标记窗口模式
  #region DX Controls
  private System.ComponentModel.IContainer components;
  private DevExpress.XtraEditors.SimpleButton cancelButton;
  private DevExpress.XtraEditors.SimpleButton okButton;
  private DevExpress.XtraEditors.TextEdit nameTextEdit;
  private DevExpress.XtraEditors.LabelControl nameLabel;
  private DevExpress.XtraEditors.LabelControl criteriaLabel;
  private DevExpress.XtraEditors.MemoEdit criteriaMemoEdit;
  private DevExpress.XtraEditors.SimpleButton editButton;
  #endregion
  public FilterEditForm()
  {
   InitializeComponent();
   this.Icon = Properties.Resources.AppIcon;
   SetCaptions();
  }
  public FilterDefinition TheFilter
  {
   get { return this.filter; }
   set { this.filter = value; }
  }
  /// <summary>
  /// Only the caption chosen in OnShown depends on this flag; saving is the same in both modes.
  /// </summary>
  public bool IsAddNew
  {
   get { return this.isAddNew; }
   set { this.isAddNew = value; }
  }
  /// <summary>
  /// Overwrites the designer texts from InitializeComponent, so it must run after it, as the
  /// constructor does.
  /// </summary>
  protected void SetCaptions()
  {
   this.nameLabel.Text = Localize(ResourceStrings.GetString(10013));
   this.criteriaLabel.Text = Localize(ResourceStrings.GetString(67811));
   this.okButton.Text = Localize(ResourceStrings.GetString(47543));
   this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
  }
  private static string Localize(string text)
  {
   return Localizer.Current.Translate(text);
  }
  /// <summary>
  /// Loading here rather than in the constructor picks up TheFilter and IsAddNew assigned after
  /// construction.
  /// </summary>
  protected override void OnShown(EventArgs e)
  {
   base.OnShown(e);
   this.Text = (this.IsAddNew ? Localize(ResourceStrings.GetString(67865)) : Localize(ResourceStrings.GetString(67844)));
   this.nameTextEdit.Text = this.TheFilter.Name;
   this.criteriaMemoEdit.Text = ConditionEvaluator.Convert(Localizer.FieldCaptions, this.TheFilter.Criteria, typeof(DimensionX.Entity.Report.RptRowDetails), EmbeddedPayload.ReadInt32(33500) != 0);
  }
  private void EditButton_Click(object sender, EventArgs e)
  {
   string expression = this.criteriaMemoEdit.Text;
   // The memo changes only when EditExpression returns true and the returned text is not blank; a
   // blank result shows a warning and keeps the old text.
   if (TreeListForm3.EditExpression(ref expression))
   {
    if (string.IsNullOrWhiteSpace(expression))
    {
     System.Windows.Forms.MessageBox.Show(Localize(ResourceStrings.GetString(65126)), Localize(ResourceStrings.GetString(11312)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(33504), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(33508));
     return;
    }
    this.criteriaMemoEdit.Text = expression;
   }
  }
  private void OkButton_Click(object sender, EventArgs e)
  {
   // The name is trimmed before it is checked and saved; the criteria text is checked as is. Each
   // blank field shows its own message and stops the save.
   string name = this.nameTextEdit.Text.Trim();
   string criteria = this.criteriaMemoEdit.Text;
   if (string.IsNullOrWhiteSpace(name))
   {
    System.Windows.Forms.MessageBox.Show(Localize(ResourceStrings.GetString(67896)), Localize(ResourceStrings.GetString(11312)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(33512), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(33516));
    return;
   }
   if (string.IsNullOrWhiteSpace(criteria))
   {
    System.Windows.Forms.MessageBox.Show(Localize(ResourceStrings.GetString(65126)), Localize(ResourceStrings.GetString(11312)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(33520), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(33524));
    return;
   }
   DevExpress.Data.Filtering.CriteriaOperator criteriaOperator;
   try
   {
    // Parse serves as a syntax check; on failure the exception message is appended to the
    // localized prefix and TheFilter is left unchanged.
    criteriaOperator = DevExpress.Data.Filtering.CriteriaOperator.Parse(criteria);
   }
   catch (Exception ex)
   {
    System.Windows.Forms.MessageBox.Show($"{Localize(ResourceStrings.GetString(67939))}{ex.Message}", Localize(ResourceStrings.GetString(11312)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(33528), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(33532));
    return;
   }

   // The fields are written only after every check has passed, so a failed save never leaves a
   // half-updated filter.
   this.TheFilter.Name = name;
   this.TheFilter.Criteria = ConditionEvaluator.Convert(Localizer.FieldCaptions, criteria, typeof(DimensionX.Entity.Report.RptRowDetails), EmbeddedPayload.ReadInt32(33536) != 0);

   this.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(33540);
  }
  /// <summary>
  /// InitializeComponent never assigns components, so the null check keeps Dispose from failing.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   if (disposing)
   {
    if (components != null)
     components.Dispose();
   }
   base.Dispose(disposing);
  }
  /// <summary>
  /// Properties are set between BeginInit/EndInit and SuspendLayout/ResumeLayout. AcceptButton and
  /// CancelButton bind Enter and Esc to the OK and Cancel buttons.
  /// </summary>
  private void InitializeComponent()
  {
   this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
   this.okButton = new DevExpress.XtraEditors.SimpleButton();
   this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
   this.nameLabel = new DevExpress.XtraEditors.LabelControl();
   this.criteriaLabel = new DevExpress.XtraEditors.LabelControl();
   this.criteriaMemoEdit = new DevExpress.XtraEditors.MemoEdit();
   this.editButton = new DevExpress.XtraEditors.SimpleButton();
   ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.criteriaMemoEdit.Properties)).BeginInit();
   this.SuspendLayout();
   this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(33544);
   this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(33548);
   this.cancelButton.ImageOptions.SvgImage = Properties.Resources.Cancel;
   this.cancelButton.ImageOptions.SvgImageSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33552), EmbeddedPayload.ReadInt32(33556));
   this.cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33560), EmbeddedPayload.ReadInt32(33564));
   this.cancelButton.Name = ResourceStrings.GetString(19197);
   this.cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33568), EmbeddedPayload.ReadInt32(33572));
   this.cancelButton.TabIndex = EmbeddedPayload.ReadInt32(33576);
   this.cancelButton.Text = ResourceStrings.GetString(19222);
   this.okButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(33580);
   this.okButton.ImageOptions.SvgImage = Properties.Resources.Apply;
   this.okButton.ImageOptions.SvgImageSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33584), EmbeddedPayload.ReadInt32(33588));
   this.okButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33592), EmbeddedPayload.ReadInt32(33596));
   this.okButton.Name = ResourceStrings.GetString(52048);
   this.okButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33600), EmbeddedPayload.ReadInt32(33604));
   this.okButton.TabIndex = EmbeddedPayload.ReadInt32(33608);
   this.okButton.Text = ResourceStrings.GetString(47543);
   this.okButton.Click += new System.EventHandler(this.OkButton_Click);
   this.nameTextEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33612), EmbeddedPayload.ReadInt32(33616));
   this.nameTextEdit.Name = ResourceStrings.GetString(60861);
   this.nameTextEdit.Properties.Appearance.Options.UseTextOptions = EmbeddedPayload.ReadInt32(33620) != 0;
   this.nameTextEdit.Properties.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(33624);
   this.nameTextEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33628), EmbeddedPayload.ReadInt32(33632));
   this.nameTextEdit.TabIndex = EmbeddedPayload.ReadInt32(33636);
   this.nameLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33640), EmbeddedPayload.ReadInt32(33644));
   this.nameLabel.Name = ResourceStrings.GetString(65585);
   this.nameLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33648), EmbeddedPayload.ReadInt32(33652));
   this.nameLabel.TabIndex = EmbeddedPayload.ReadInt32(33656);
   this.nameLabel.Text = ResourceStrings.GetString(65618);
   this.criteriaLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33660), EmbeddedPayload.ReadInt32(33664));
   this.criteriaLabel.Name = ResourceStrings.GetString(67980);
   this.criteriaLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33668), EmbeddedPayload.ReadInt32(33672));
   this.criteriaLabel.TabIndex = EmbeddedPayload.ReadInt32(33676);
   this.criteriaLabel.Text = ResourceStrings.GetString(68043);
   this.criteriaMemoEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33680), EmbeddedPayload.ReadInt32(33684));
   this.criteriaMemoEdit.Name = ResourceStrings.GetString(65625);
   this.criteriaMemoEdit.Properties.ReadOnly = EmbeddedPayload.ReadInt32(33688) != 0;
   this.criteriaMemoEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33692), EmbeddedPayload.ReadInt32(33696));
   this.criteriaMemoEdit.TabIndex = EmbeddedPayload.ReadInt32(33700);
   this.editButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33704), EmbeddedPayload.ReadInt32(33708));
   this.editButton.Name = ResourceStrings.GetString(65450);
   this.editButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33712), EmbeddedPayload.ReadInt32(33716));
   this.editButton.TabIndex = EmbeddedPayload.ReadInt32(33720);
   this.editButton.Text = ResourceStrings.GetString(15165);
   this.editButton.Click += new System.EventHandler(this.EditButton_Click);
   this.AcceptButton = this.okButton;
   this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(33724), EmbeddedPayload.ReadSingle(33728));
   this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(33732);
   this.CancelButton = this.cancelButton;
   this.ClientSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(33736), EmbeddedPayload.ReadInt32(33740));
   this.Controls.Add(this.editButton);
   this.Controls.Add(this.nameTextEdit);
   this.Controls.Add(this.criteriaLabel);
   this.Controls.Add(this.nameLabel);
   this.Controls.Add(this.cancelButton);
   this.Controls.Add(this.okButton);
   this.Controls.Add(this.criteriaMemoEdit);
   this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(33744);
   this.MaximizeBox = EmbeddedPayload.ReadInt32(33748) != 0;
   this.MinimizeBox = EmbeddedPayload.ReadInt32(33752) != 0;
   this.Name = ResourceStrings.GetString(15083);
   this.ShowInTaskbar = EmbeddedPayload.ReadInt32(33756) != 0;
   this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(33760);
   this.Text = ResourceStrings.GetString(68090);
   ((System.ComponentModel.ISupportInitialize)this.nameTextEdit.Properties).EndInit();
   ((System.ComponentModel.ISupportInitialize)this.criteriaMemoEdit.Properties).EndInit();
   this.ResumeLayout(EmbeddedPayload.ReadInt32(33764) != 0);
   this.PerformLayout();
  }
 }
}
