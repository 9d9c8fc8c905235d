/*
 * Replaces the wording of selected spreadsheet string ids and leaves every other id to the base
 * resource localizer. GetLocalizedString first passes a culture check, then sorts the numeric id
 * into bands by comparing it with thresholds read from EmbeddedPayload. Within a band it subtracts
 * a base value and maps the offset to a ResourceStrings entry. Any id that no branch claims falls
 * through to base.GetLocalizedString. Thresholds and bases are read again on each call, and the
 * class keeps no state of its own.
 */
namespace App
{
    using System; using System.Resources;
    public sealed class SpreadsheetStringLocalizer : DevExpress.XtraSpreadsheet.Localization.XtraSpreadsheetResLocalizer
    {
        public SpreadsheetStringLocalizer() { }

        public override string GetLocalizedString(DevExpress.XtraSpreadsheet.Localization.XtraSpreadsheetStringId id)
        {
            // When the current culture name differs from the resource value, every id takes the
            // standard wording and no lookup below runs.
            if (TextInequality.AreEqual(CultureNameProvider.GetName(SingletonHolder1407.GetInstance()), ResourceStrings.GetString(13774)))
            {
                return base.GetLocalizedString(id);
            }

            // The enum id becomes an int so it can be compared with the payload thresholds and
            // used in offset arithmetic.
            int value = (int)id;

            // The first band takes ids up to the threshold stored at 6864; ids up to the threshold
            // at 6868 go to the inner switch.
            if (value <= EmbeddedPayload.ReadInt32(6864))
            {
                if (value <= EmbeddedPayload.ReadInt32(6868))
                {
                    // Offsets 2 and 3 fall back to the base wording. Offsets outside 0 to 4,
                    // including negative ones, reach default, which tests one exact id.
                    switch (value - EmbeddedPayload.ReadInt32(6872))
                    {
                        case 0:
                            return ResourceStrings.GetString(14215);
                        case 1:
                            return ResourceStrings.GetString(14253);
                        case 2:
                        case 3:
                            break;
                        case 4:
                            return ResourceStrings.GetString(14234);
                        default:
                            if (value == EmbeddedPayload.ReadInt32(6876)) {
                                return ResourceStrings.GetString(14278);
                            }
                            break;
                    }

                    return base.GetLocalizedString(id);
                }

                // Offsets pair up: 0 and 2 share one string, and 4 and 6 share another, so base+6
                // returns entry 14393. Odd offsets fall back to the base wording. Offsets outside
                // 0 to 6 retry the same even pattern against a second base.
                switch (value - EmbeddedPayload.ReadInt32(6880))
                {
                    case 0:
                    case 2:
                        return ResourceStrings.GetString(14327);
                    case 4:
                    case 6:
                        return ResourceStrings.GetString(14393);
                    case 1:
                    case 3:
                    case 5:
                        break;
                    default:
                        switch (value - EmbeddedPayload.ReadInt32(6884))
                        {
                            case 0:
                            case 2:
                                return ResourceStrings.GetString(14346);
                            case 4:
                            case 6:
                                return ResourceStrings.GetString(14410);
                        }
                        break;
                }

                return base.GetLocalizedString(id);
            }

            // The second band mirrors the first band's paired-offset layout with its own two
            // bases.
            if (value <= EmbeddedPayload.ReadInt32(6888))
            {
                switch (value - EmbeddedPayload.ReadInt32(6892))
                {
                    case 0:
                    case 2:
                        return ResourceStrings.GetString(14293);
                    case 4:
                    case 6:
                        return ResourceStrings.GetString(14363);
                    case 1:
                    case 3:
                    case 5:
                        break;
                    default:
                        switch (value - EmbeddedPayload.ReadInt32(6896))
                        {
                            case 0:
                            case 2:
                                return ResourceStrings.GetString(14308);
                            case 4:
                            case 6:
                                return ResourceStrings.GetString(14376);
                        }
                        break;
                }

                return base.GetLocalizedString(id);
            }

            // Ids above both thresholds are matched against two exact values before the last
            // offset switch.
            if (value == EmbeddedPayload.ReadInt32(6900)) {
                return ResourceStrings.GetString(14448);
            }

            if (value == EmbeddedPayload.ReadInt32(6904)) {
                return ResourceStrings.GetString(14425);
            }

            // Only offsets 0, 2 and 4 map to strings. Odd, negative and larger offsets reach the
            // fallback below.
            switch (value - EmbeddedPayload.ReadInt32(6908))
            {
                case 0:
                    return ResourceStrings.GetString(14477);
                case 2:
                    return ResourceStrings.GetString(14510);
                case 4:
                    return ResourceStrings.GetString(14533);
            }

            return base.GetLocalizedString(id);
        }

    }
}
