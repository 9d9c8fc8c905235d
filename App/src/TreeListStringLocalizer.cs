/*
 * Supplies tree-list UI text by overriding GetLocalizedString. Only when the current culture name
 * matches a resource value do nine TreeListStringId values come from ResourceStrings. Other ids,
 * and every id under any other culture, get TreeListResLocalizer's built-in text.
 */
namespace App
{
    using DevExpress.XtraTreeList.Localization;

    public sealed class TreeListStringLocalizer : TreeListResLocalizer
    {
        public TreeListStringLocalizer()
        {
        }

        public override string GetLocalizedString(TreeListStringId id)
        {
            // A culture name other than the resource value skips all the overrides below and
            // returns the default text for every id.
            if (TextInequality.Invoke(CultureNameProvider.Call(SingletonHolder1407.Invoke()), ResourceStrings.GetString(13774)))
                return base.GetLocalizedString(id);

            // Each case maps one id to a fixed resource entry, so changing a caption means
            // changing that entry's id.
            switch (id)
            {
            case TreeListStringId.MenuPopup:
                return ResourceStrings.GetString(13902);
            case TreeListStringId.MenuColumn:
                return ResourceStrings.GetString(13941);
            case TreeListStringId.MenuFooter:
                return ResourceStrings.GetString(13988);
            case TreeListStringId.InplaceEditorCalcButtonTooltip:
                return ResourceStrings.GetString(14019);
            case TreeListStringId.InplaceEditorPickDateButtonTooltip:
                return ResourceStrings.GetString(14040);
            case TreeListStringId.InplaceEditorPickImageButtonTooltip:
                return ResourceStrings.GetString(14095);
            case TreeListStringId.MenuGroupPanel:
                return ResourceStrings.GetString(14118);
            case TreeListStringId.RainDropText:
                return ResourceStrings.GetString(14141);
            case TreeListStringId.MenuColumnNotSort:
                return ResourceStrings.GetString(14188);
            // An id with no case here, for example one added later to the enum, keeps the base
            // text until it gets its own case.
            default:
                return base.GetLocalizedString(id);
            }
        }
    }
}
