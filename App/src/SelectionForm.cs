/*
 * A picker form with two tabs, one holding a list of price-list pages and one holding a list of
 * assortment items. Each of the six event handlers reads every entry from its tab's control and
 * passes the list to the ListItemsSelected overload for that element type. That overload stores an
 * entry in SelectedObject and SelectedId and then sets DialogResult. InitializeComponent builds
 * the controls and wires the events, the constructor then replaces the captions with localized
 * text, and OnShown sets the control flags again just before the Shown event.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    /// <summary>
    /// Whoever shows the form reads SelectedObject and SelectedId, which are set only through the
    /// ListItemsSelected overloads.
    /// </summary>
    public sealed class SelectionForm : XtraForm
    {
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null unless other
        /// code sets it.
        /// </summary>
        private IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage ExportPagePrice;
        private XtraTabPage ExportPageAssortment;
        private PageListControl ctrlSelectedPricingPatterns;
        private ItemPickerControl ctrlSelectedAssortmentPatterns;

        #region Конструкторы
        /// <summary>
        /// Конструктор формы
        /// </summary>
        public SelectionForm()
        {
            InitializeComponent();
            // Form.ActiveForm is read once, at construction, and is null when no form of the
            // application is active, so the owner may be empty.
            this.Owner = Form.ActiveForm;
            // Runs after InitializeComponent, so these localized captions overwrite the resource
            // captions set there.
            ApplyLocalizedCaptions();
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Выбранный объект
        /// </summary>
        public object SelectedObject { get; set; }
        /// <summary>
        /// Идентификатор выбранного объекта в виде строки
        /// </summary>
        public string SelectedId { get; set; }
        #endregion
        #region Методы
        /// <summary>
        /// Инициализация заголовков формы
        /// </summary>
        protected void ApplyLocalizedCaptions()
        {
            // Each caption comes from a key looked up through Localize, one lookup per call.
            this.Text = Localize("Export_Selection_Template");
            ExportPagePrice.Text = Localize("Прайс_лист");
            ExportPageAssortment.Text = Localize("Assortment");
        }

        /// <summary>
        /// Перевод строки по ключу
        /// </summary>
        /// <param name="key">Ключ строки</param>
        private static string Localize(string key)
        {
            // Every caption in the form goes through this shared Localizer instance.
            return Localizer.Instance.GetString(key);
        }
        #endregion
        #region Обработчики событий
        /// <summary>
        /// Обработчик события OnShown
        /// </summary>
        /// <param name="e">Аргументы</param>
        protected override void OnShown(EventArgs e)
        {
            // These flags repeat settings from InitializeComponent and are applied before
            // base.OnShown, so handlers of the Shown event already see them.
            ctrlSelectedPricingPatterns.ActionButtonEnabled = EmbeddedPayload.GetConstant(84108) != 0;
            ctrlSelectedPricingPatterns.ShowCheckBox = EmbeddedPayload.GetConstant(84112) != 0;
            ctrlSelectedPricingPatterns.GridSelectable = EmbeddedPayload.GetConstant(84116) != 0;
            ctrlSelectedAssortmentPatterns.ActionEnabled = EmbeddedPayload.GetConstant(84120) != 0;
            ctrlSelectedAssortmentPatterns.ShowCheckBox = EmbeddedPayload.GetConstant(84124) != 0;
            ctrlSelectedAssortmentPatterns.MultiSelect = EmbeddedPayload.GetConstant(84128) != 0;
            // Switches the pricing control's edit state only after its flags above are set.
            ctrlSelectedPricingPatterns.SetActiveEdit(EmbeddedPayload.GetConstant(84132) != 0);
            base.OnShown(e);
        }

        /// <summary>
        /// Обработка командных клавиш
        /// </summary>
        /// <param name="msg">Сообщение</param>
        /// <param name="keyData">Нажатые клавиши</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier bits, so only that exact key combination matches.
            if ((int)keyData == EmbeddedPayload.GetConstant(84136))
            {
                // Close runs first, and the key is still passed to the base method, so this
                // override never marks it handled by itself.
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Перетаскивание страницы прайс-листа
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedPricingPatterns_PageExport(object sender, DragInfoEventArgs eventArgs)
        {
            // The drag arguments are not used; the form takes the whole page list from the
            // control, not just the dragged page.
            List<CellItem2> l = ctrlSelectedPricingPatterns.GetAllPages();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Перетаскивание позиции ассортимента
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedAssortmentPatterns_DataDragged(object sender, DragInfoEventArgs eventArgs)
        {
            List<GridRowItem> l = ctrlSelectedAssortmentPatterns.GetAllItems();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Нажатие кнопки выбора страницы прайс-листа
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedPricingPatterns_ActionClicked(object sender, EventArgs eventArgs)
        {
            List<CellItem2> l = ctrlSelectedPricingPatterns.GetAllPages();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Нажатие кнопки выбора позиции ассортимента
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedAssortmentPatterns_ButtonClick(object sender, EventArgs eventArgs)
        {
            List<GridRowItem> l = ctrlSelectedAssortmentPatterns.GetAllItems();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Событие Cancelled списка страниц прайс-листа
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedPricingPatterns_Cancelled(object sender, EventArgs eventArgs)
        {
            // The Cancelled event is routed exactly like the selection events, through the same
            // overload.
            List<CellItem2> l = ctrlSelectedPricingPatterns.GetAllPages();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Нажатие Enter в списке ассортимента
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="eventArgs">Аргументы</param>
        private void ctrlSelectedAssortmentPatterns_EnterPressed(object sender, EventArgs eventArgs)
        {
            List<GridRowItem> l = ctrlSelectedAssortmentPatterns.GetAllItems();
            ListItemsSelected(l);
        }

        /// <summary>
        /// Запоминание выбранной страницы прайс-листа
        /// </summary>
        /// <param name="l">Выбранные страницы</param>
        private void ListItemsSelected(List<CellItem2> l)
        {
            // The count is compared with a configured threshold, so short lists leave both
            // properties and DialogResult untouched.
            if (l.Count > EmbeddedPayload.GetConstant(84140))
            {
                SelectedObject = l[EmbeddedPayload.GetConstant(84144)];
                // Pages are identified by their Code, while assortment rows below use Id.
                SelectedId = l[EmbeddedPayload.GetConstant(84148)].Code;
                // On a form shown with ShowDialog, setting DialogResult to any value other than
                // None hides the form.
                DialogResult = (DialogResult)EmbeddedPayload.GetConstant(84152);
            }
        }

        /// <summary>
        /// Запоминание выбранной позиции ассортимента
        /// </summary>
        /// <param name="l">Выбранные позиции</param>
        private void ListItemsSelected(List<GridRowItem> l)
        {
            if (l.Count > EmbeddedPayload.GetConstant(84156))
            {
                SelectedObject = l[EmbeddedPayload.GetConstant(84160)];
                // Stores the row object itself together with its Id as text.
                SelectedId = l[EmbeddedPayload.GetConstant(84164)].Id;
                DialogResult = (DialogResult)EmbeddedPayload.GetConstant(84168);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the component container only when called from Dispose and not from a finalizer,
        /// and only if the container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before the properties are set and resumed at the end, and the tab
        /// control's BeginInit and EndInit bracket its setup; both controls use the same resource
        /// string for Name and SourceName, and the six event subscriptions are made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new XtraTabControl();
            this.ExportPagePrice = new XtraTabPage();
            this.ctrlSelectedPricingPatterns = new PageListControl();
            this.ExportPageAssortment = new XtraTabPage();
            this.ctrlSelectedAssortmentPatterns = new ItemPickerControl();
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.ExportPagePrice.SuspendLayout();
            this.ExportPageAssortment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = (DockStyle)EmbeddedPayload.GetConstant(84172);
            this.tabControl.Location = new Point(EmbeddedPayload.GetConstant(84176), EmbeddedPayload.GetConstant(84180));
            this.tabControl.Name = ResourceStrings.GetString(71682);
            this.tabControl.SelectedTabPage = this.ExportPagePrice;
            this.tabControl.Size = new Size(EmbeddedPayload.GetConstant(84184), EmbeddedPayload.GetConstant(84188));
            this.tabControl.TabIndex = EmbeddedPayload.GetConstant(84192);
            this.tabControl.TabPages.AddRange(new XtraTabPage[] {
                this.ExportPagePrice,
                this.ExportPageAssortment});
            // 
            // ExportPagePrice
            // 
            this.ExportPagePrice.Controls.Add(this.ctrlSelectedPricingPatterns);
            this.ExportPagePrice.Name = ResourceStrings.GetString(17648);
            this.ExportPagePrice.Size = new Size(EmbeddedPayload.GetConstant(84208), EmbeddedPayload.GetConstant(84212));
            this.ExportPagePrice.Text = ResourceStrings.GetString(85403);
            // 
            // ctrlSelectedPricingPatterns
            // 
            this.ctrlSelectedPricingPatterns.Dock = (DockStyle)EmbeddedPayload.GetConstant(84216);
            this.ctrlSelectedPricingPatterns.Location = new Point(EmbeddedPayload.GetConstant(84220), EmbeddedPayload.GetConstant(84224));
            this.ctrlSelectedPricingPatterns.GridSelectable = EmbeddedPayload.GetConstant(84228) != 0;
            this.ctrlSelectedPricingPatterns.Name = ResourceStrings.GetString(10367);
            this.ctrlSelectedPricingPatterns.ActionButtonEnabled = EmbeddedPayload.GetConstant(84232) != 0;
            this.ctrlSelectedPricingPatterns.ShowCheckBox = EmbeddedPayload.GetConstant(84236) != 0;
            this.ctrlSelectedPricingPatterns.Size = new Size(EmbeddedPayload.GetConstant(84240), EmbeddedPayload.GetConstant(84244));
            this.ctrlSelectedPricingPatterns.SourceName = ResourceStrings.GetString(10367);
            this.ctrlSelectedPricingPatterns.TabIndex = EmbeddedPayload.GetConstant(84248);
            this.ctrlSelectedPricingPatterns.PageExport += new EventHandler<DragInfoEventArgs>(this.ctrlSelectedPricingPatterns_PageExport);
            this.ctrlSelectedPricingPatterns.ActionClicked += new EventHandler<EventArgs>(this.ctrlSelectedPricingPatterns_ActionClicked);
            this.ctrlSelectedPricingPatterns.Cancelled += new EventHandler<EventArgs>(this.ctrlSelectedPricingPatterns_Cancelled);
            // 
            // ExportPageAssortment
            // 
            this.ExportPageAssortment.Controls.Add(this.ctrlSelectedAssortmentPatterns);
            this.ExportPageAssortment.Name = ResourceStrings.GetString(18116);
            this.ExportPageAssortment.Size = new Size(EmbeddedPayload.GetConstant(84252), EmbeddedPayload.GetConstant(84256));
            this.ExportPageAssortment.Text = ResourceStrings.GetString(173330);
            // 
            // ctrlSelectedAssortmentPatterns
            // 
            this.ctrlSelectedAssortmentPatterns.Dock = (DockStyle)EmbeddedPayload.GetConstant(84260);
            this.ctrlSelectedAssortmentPatterns.Location = new Point(EmbeddedPayload.GetConstant(84264), EmbeddedPayload.GetConstant(84268));
            this.ctrlSelectedAssortmentPatterns.MultiSelect = EmbeddedPayload.GetConstant(84272) != 0;
            this.ctrlSelectedAssortmentPatterns.Name = ResourceStrings.GetString(10398);
            this.ctrlSelectedAssortmentPatterns.ActionEnabled = EmbeddedPayload.GetConstant(84276) != 0;
            this.ctrlSelectedAssortmentPatterns.ShowCheckBox = EmbeddedPayload.GetConstant(84280) != 0;
            this.ctrlSelectedAssortmentPatterns.Size = new Size(EmbeddedPayload.GetConstant(84284), EmbeddedPayload.GetConstant(84288));
            this.ctrlSelectedAssortmentPatterns.SourceName = ResourceStrings.GetString(10398);
            this.ctrlSelectedAssortmentPatterns.TabIndex = EmbeddedPayload.GetConstant(84292);
            this.ctrlSelectedAssortmentPatterns.DataDragged += new EventHandler<DragInfoEventArgs>(this.ctrlSelectedAssortmentPatterns_DataDragged);
            this.ctrlSelectedAssortmentPatterns.ButtonClick += new EventHandler<EventArgs>(this.ctrlSelectedAssortmentPatterns_ButtonClick);
            this.ctrlSelectedAssortmentPatterns.EnterPressed += new EventHandler<EventArgs>(this.ctrlSelectedAssortmentPatterns_EnterPressed);
            // 
            // SelectionForm
            // 
            this.AutoScaleDimensions = new SizeF(EmbeddedPayload.ResolveFloat(84296), EmbeddedPayload.ResolveFloat(84300));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.GetConstant(84304);
            this.ClientSize = new Size(EmbeddedPayload.GetConstant(84308), EmbeddedPayload.GetConstant(84312));
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = EmbeddedPayload.GetConstant(84316) != 0;
            this.MinimizeBox = EmbeddedPayload.GetConstant(84320) != 0;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = EmbeddedPayload.GetConstant(84324) != 0;
            this.StartPosition = (FormStartPosition)EmbeddedPayload.GetConstant(84328);
            this.Text = ResourceStrings.GetString(173345);
            ((ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(EmbeddedPayload.GetConstant(84332) != 0);
            this.ExportPagePrice.ResumeLayout(EmbeddedPayload.GetConstant(84336) != 0);
            this.ExportPageAssortment.ResumeLayout(EmbeddedPayload.GetConstant(84340) != 0);
            this.ResumeLayout(EmbeddedPayload.GetConstant(84344) != 0);
        }
    }
}
