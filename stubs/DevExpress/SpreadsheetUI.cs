// Stand-in for the DevExpress WinForms suite: the spreadsheet ribbon and bar items (DevExpress.XtraSpreadsheet.UI).
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraSpreadsheet.UI
{
    public partial class SpreadsheetCommandBarButtonItem : BarButtonItem
    {
    }

    public partial class SpreadsheetCommandBarCheckItem : BarCheckItem
    {
    }

    public partial class SpreadsheetCommandBarSubItem : BarSubItem
    {
    }

    public partial class SpreadsheetCommandBarButtonGalleryDropDownItem : BarButtonItem
    {
    }

    public partial class ChangeFontNameItem : BarEditItem
    {
    }

    public partial class ChangeFontSizeItem : BarEditItem
    {
    }

    public partial class ChangeNumberFormatItem : BarEditItem
    {
    }

    public partial class ChangeFontColorItem : BarButtonItem
    {
    }

    public partial class ChangeCellFillColorItem : BarButtonItem
    {
    }

    public partial class ChangeBorderLineColorItem : BarButtonItem
    {
    }

    public partial class ChangeBorderLineStyleItem : BarButtonItem
    {
    }

    public partial class ChangeSheetTabColorItem : BarButtonItem
    {
    }

    public partial class GalleryChangeStyleItem : BarItem
    {
    }

    public partial class GalleryFormatAsTableItem : BarItem
    {
    }

    public partial class ZoomEditItem : BarEditItem
    {
    }

    public partial class ShowZoomButtonItem : BarButtonItem
    {
    }

    public partial class AverageInfoStaticItem : BarStaticItem
    {
    }

    public partial class CountInfoStaticItem : BarStaticItem
    {
    }

    public partial class NumericalCountInfoStaticItem : BarStaticItem
    {
    }

    public partial class MinInfoStaticItem : BarStaticItem
    {
    }

    public partial class MaxInfoStaticItem : BarStaticItem
    {
    }

    public partial class SumInfoStaticItem : BarStaticItem
    {
    }

    public partial class HomeRibbonPage : RibbonPage
    {
    }

    public partial class ClipboardRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class FontRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class AlignmentRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class NumberRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class StylesRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class CellsRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class EditingRibbonPageGroup : RibbonPageGroup
    {
    }

    public partial class SpreadsheetBarController : Component
    {
    }
}

namespace DevExpress.XtraSpreadsheet.Design
{
    public partial class RepositoryItemSpreadsheetFontSizeEdit : RepositoryItemComboBox
    {
    }
}
