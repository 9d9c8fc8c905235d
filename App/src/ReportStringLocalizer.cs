namespace App
{
    using DevExpress.XtraReports.Localization;

    /// <summary>
    /// Gives Chinese texts for a few report menu items and leaves all other ids to the base
    /// localizer.
    /// </summary>
    public sealed class ReportStringLocalizer : ReportResLocalizer
    {
        public ReportStringLocalizer()
            : base()
        {
        }

        public override string GetLocalizedString(ReportStringId id)
        {
            // When the current culture name differs from the resource value, every id falls back
            // to the base text, so none of the overrides below apply.
            if (TextInequality.Invoke(CultureNameProvider.Call(SingletonHolder1407.Invoke()), ResourceStrings.GetString(13774)))
            {
                return base.GetLocalizedString(id);
            }

            switch (id)
            {
            case ReportStringId.MenuViewGroupHeader:
                return ResourceStrings.GetString(13785);
            case ReportStringId.MenuViewGroupFooter:
                return ResourceStrings.GetString(13824);
            case ReportStringId.MenuViewToolBar:
                return ResourceStrings.GetString(13857);
            default:
                return base.GetLocalizedString(id);
            }
        }
    }
}
