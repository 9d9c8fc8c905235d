/*
 * Three dialog helpers each take a list of NodeItem and return at once when Holder97 gives zero
 * for it or IsValid rejects it. Otherwise each builds a title, sets up a TextInputForm and shows
 * it against this form through SingletonHolder1114. On one result value, the form's value from
 * SingletonHolder0047 is written into one property of every item, and each item is refreshed in
 * treeList3 by Model.UpdateNode. ShowPageSetup and ShowExportDialog also handle a second result by
 * reconfiguring actionButton. Once the form is shown, a finally block passes it to
 * SingletonHolder0096 whatever the result.
 */
#pragma warning disable IDE1006 // Стили именования

using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Ribbon;

namespace App;

public sealed partial class MainRibbonForm2 : RibbonForm
{
    #region Вспомогательные методы (показ диалогов, инициализация пунктов меню, реакция на события)

    private void ShowPrintPreview(List<NodeItem> items)
    {
        // Both checks must pass before any dialog is built.
        if (Holder97.Invoke(items) == 0 || !IsValid(items))
            return;

        // If Holder97's result equals the payload value, the title is formatted with the Title of
        // the item that Holder29 picks. Otherwise it is formatted with Holder97's result itself,
        // boxed as object.
        var title = Holder97.Invoke(items) == EmbeddedPayload.ReadInt32(58824)
            ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118627), EmbeddedPayload.ReadInt32(58832) != 0), Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58836)).Title)
            : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118574), EmbeddedPayload.ReadInt32(58828) != 0), (object)Holder97.Invoke(items));

        // The dialog is fully configured before it is shown, with the title first and the initial
        // value last.
        var dialog = new TextInputForm();
        StateHolder046.Invoke(dialog, title);
        InstanceHolder010.Invoke(dialog, EmbeddedPayload.ReadInt32(58840) != 0);
        DialogFlagSetter.Invoke(dialog, Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(58844) != 0));
        // The starting value comes from a single item chosen by Holder29, so with several items
        // the dialog opens with that one item's PreviewValue.
        Holder34.Invoke(dialog, Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58848)).PreviewValue);
        var form = dialog;

        try
        {
            // Only this result value leads to writes; any other result leaves the items unchanged
            // and goes straight to the outer finally.
            if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(58852))
            {
                // The enumerator is driven by hand, so the inner finally must dispose it even if
                // UpdateNode throws.
                var enumerator = InstanceHolder1172.Invoke(items);

                try
                {
                    while (InstanceHolder0255.Call(ref enumerator))
                    {
                        var item = SegmentCurrent.Call(ref enumerator);
                        // Every item gets the same value from the form. UpdateNode then refreshes
                        // that item in treeList3 with fixed arguments read from the payload.
                        item.PreviewValue = SingletonHolder0047.Invoke(form);
                        Model.UpdateNode(treeList3, item, EmbeddedPayload.ReadInt32(58856) != 0, EmbeddedPayload.ReadInt32(58860), EmbeddedPayload.ReadInt32(58864) != 0, EmbeddedPayload.ReadInt32(58868) != 0, EmbeddedPayload.ReadInt32(58872) != 0, EmbeddedPayload.ReadInt32(58876) != 0);
                    }

                    // This return runs both finally blocks in order: first the enumerator is
                    // disposed, then the form is handed to SingletonHolder0096.
                    return;
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
        }
        finally
        {
            // Runs on every exit from the try block, including the return after the items are
            // updated.
            if (form != null)
                SingletonHolder0096.Invoke(form);
        }
    }

    /// <summary>
    /// Same flow as ShowPrintPreview, applied to PageSetupValue. It adds an optional starting value
    /// and a second dialog outcome that reconfigures actionButton.
    /// </summary>
    private void ShowPageSetup(List<NodeItem> items, double? defaultValue = null)
    {
        if (Holder97.Invoke(items) == 0 || !IsValid(items))
            return;

        // CurrentNode is read before the dialog opens and is used only for the null test that sets
        // the StaticSelfHolder055 flag.
        var current = this.CurrentNode;

        var title = Holder97.Invoke(items) == EmbeddedPayload.ReadInt32(58880)
            ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118723), EmbeddedPayload.ReadInt32(58888) != 0), Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58892)).Title)
            : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118680), EmbeddedPayload.ReadInt32(58884) != 0), (object)Holder97.Invoke(items));

        var dialog = new TextInputForm();
        StateHolder046.Invoke(dialog, title);
        InstanceHolder010.Invoke(dialog, EmbeddedPayload.ReadInt32(58896) != 0);
        DialogFlagSetter.Invoke(dialog, Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(58900) != 0));
        // When ValueCheck is false for defaultValue, the dialog starts from the chosen item's
        // PageSetupValue. Otherwise it starts from Marker041's result, cast to double.
        Holder34.Invoke(dialog, !ValueCheck.Call(ref defaultValue) ? Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58904)).PageSetupValue : (double)Marker041.Call(ref defaultValue));
        StaticSelfHolder055.Invoke(dialog, current is not null);
        OtherActionLabelSetter.Invoke(dialog, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(58908) != 0));
        var form = dialog;

        try
        {
            // The result is kept in a local because it is compared against two payload values.
            var result = SingletonHolder1114.Invoke(form, this);

            if ((int)result == EmbeddedPayload.ReadInt32(58912))
            {
                var enumerator = InstanceHolder1172.Invoke(items);

                try
                {
                    while (InstanceHolder0255.Call(ref enumerator))
                    {
                        var item = SegmentCurrent.Call(ref enumerator);
                        item.PageSetupValue = SingletonHolder0047.Invoke(form);
                        Model.UpdateNode(treeList3, item, EmbeddedPayload.ReadInt32(58916) != 0, EmbeddedPayload.ReadInt32(58920), EmbeddedPayload.ReadInt32(58924) != 0, EmbeddedPayload.ReadInt32(58928) != 0, EmbeddedPayload.ReadInt32(58932) != 0, EmbeddedPayload.ReadInt32(58936) != 0);
                    }

                    return;
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

            // This branch is reached only when the first comparison failed, because the update
            // branch always returns.
            if ((int)result == EmbeddedPayload.ReadInt32(58940))
            {
                // Select runs GetSetupCaption once for each item, lazily, inside MessageFormatter.
                // The joined text is then formatted with another resource string to form the
                // button caption.
                var caption = InstanceHolder1312.Call(ResourceStrings.GetString(118799), MessageFormatter.Call(ResourceStrings.GetString(55119), items.Select(DelegateCache.Instance.GetSetupCaption)));
                var button = this.actionButton;
                // The button's flags and view mode are applied first, and the caption is set last.
                SingletonHolder0711.Invoke(button, EmbeddedPayload.ReadInt32(58944) != 0);
                ApplyTitleVisibility(button, EmbeddedPayload.ReadInt32(58948) != 0);
                ApplyGridVisibility(button, EmbeddedPayload.ReadInt32(58952) != 0);
                SetViewMode(button, (ActionKind)EmbeddedPayload.ReadInt32(58956));
                ButtonCaptionSetter.Invoke(button, caption);
            }
        }
        finally
        {
            if (form != null)
                SingletonHolder0096.Invoke(form);
        }
    }

    /// <summary>
    /// Mirrors ShowPageSetup, but works on ExportValue, uses GetExportCaption and reads different
    /// payload offsets. It uses the same resource string for the other-action label.
    /// </summary>
    private void ShowExportDialog(List<NodeItem> items, double? defaultValue = null)
    {
        if (Holder97.Invoke(items) == 0 || !IsValid(items))
            return;

        // As in ShowPageSetup, this is used only to decide the flag passed to StaticSelfHolder055.
        var current = this.CurrentNode;

        var title = Holder97.Invoke(items) == EmbeddedPayload.ReadInt32(58960)
            ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118899), EmbeddedPayload.ReadInt32(58968) != 0), Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58972)).Title)
            : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(118854), EmbeddedPayload.ReadInt32(58964) != 0), (object)Holder97.Invoke(items));

        var dialog = new TextInputForm();
        StateHolder046.Invoke(dialog, title);
        InstanceHolder010.Invoke(dialog, EmbeddedPayload.ReadInt32(58976) != 0);
        DialogFlagSetter.Invoke(dialog, Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(58980) != 0));
        // When ValueCheck is false for defaultValue, the dialog starts from the chosen item's
        // ExportValue; otherwise it starts from Marker041's result.
        Holder34.Invoke(dialog, !ValueCheck.Call(ref defaultValue) ? Holder29.Invoke(items, EmbeddedPayload.ReadInt32(58984)).ExportValue : (double)Marker041.Call(ref defaultValue));
        StaticSelfHolder055.Invoke(dialog, current is not null);
        OtherActionLabelSetter.Invoke(dialog, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(58988) != 0));
        var form = dialog;

        try
        {
            var result = SingletonHolder1114.Invoke(form, this);

            if ((int)result == EmbeddedPayload.ReadInt32(58992))
            {
                var enumerator = InstanceHolder1172.Invoke(items);

                try
                {
                    while (InstanceHolder0255.Call(ref enumerator))
                    {
                        var item = SegmentCurrent.Call(ref enumerator);
                        // The same form value overwrites ExportValue on every item, even if the
                        // items held different values before.
                        item.ExportValue = SingletonHolder0047.Invoke(form);
                        Model.UpdateNode(treeList3, item, EmbeddedPayload.ReadInt32(58996) != 0, EmbeddedPayload.ReadInt32(59000), EmbeddedPayload.ReadInt32(59004) != 0, EmbeddedPayload.ReadInt32(59008) != 0, EmbeddedPayload.ReadInt32(59012) != 0, EmbeddedPayload.ReadInt32(59016) != 0);
                    }

                    return;
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

            // This is the alternative outcome. The items are left untouched, and only actionButton
            // is changed.
            if ((int)result == EmbeddedPayload.ReadInt32(59020))
            {
                // The caption is assembled from every item's export caption, so a large selection
                // gives a long caption.
                var caption = InstanceHolder1312.Call(ResourceStrings.GetString(118944), MessageFormatter.Call(ResourceStrings.GetString(55119), items.Select(DelegateCache.Instance.GetExportCaption)));
                var button = this.actionButton;
                SingletonHolder0711.Invoke(button, EmbeddedPayload.ReadInt32(59024) != 0);
                ApplyTitleVisibility(button, EmbeddedPayload.ReadInt32(59028) != 0);
                ApplyGridVisibility(button, EmbeddedPayload.ReadInt32(59032) != 0);
                SetViewMode(button, (ActionKind)EmbeddedPayload.ReadInt32(59036));
                ButtonCaptionSetter.Invoke(button, caption);
            }
        }
        finally
        {
            // The form is released here after either branch, or after a result that matches
            // neither.
            if (form != null)
                SingletonHolder0096.Invoke(form);
        }
    }

    #endregion
}
