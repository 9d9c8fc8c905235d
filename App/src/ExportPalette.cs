/*
 * Holds fixed formatting tables for a spreadsheet export built on the DevExpress Xl export API:
 * captions, widths, row heights, cell colors, alignments, merged groups, fixed cell texts and
 * small color palettes, most of them keyed by BindingKind. Everything lives in public static
 * fields that the static constructor fills once, before any member is first used, so readers only
 * index into finished dictionaries and arrays. Keys and numbers come from
 * EmbeddedPayload.GetConstant or ResolveFloat, text comes from ResourceStrings.GetString, and most
 * text passes through Localize at that moment. AlignmentLabel is the only member that does work on
 * each call, picking a label from an AlignmentLabels object by alignment.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;

namespace App
{
	/// <summary>
	/// All members are static. The class keeps no instance state, and every table is ready as soon
	/// as any member has been touched.
	/// </summary>
	public sealed class ExportPalette
	{
		/// <summary>
		/// Maps each BindingKind to an ordered list of caption strings. The five lists built below
		/// hold 13, 14, 8, 8 and 8 entries, and a List keeps insertion order, so a caller that
		/// reads by position gets the captions in the order they are added.
		/// </summary>
		public static Dictionary<BindingKind, List<string>> ColumnCaptions;

		/// <summary>
		/// Holds one int per BindingKind, five entries in all. Both the key and the value come from
		/// EmbeddedPayload.GetConstant.
		/// </summary>
		public static Dictionary<BindingKind, int> ColumnWidths;

		/// <summary>
		/// An opaque RGB color built from three EmbeddedPayload constants. It is also copied into
		/// SecondaryCellColors, so it has to be assigned before that table is built.
		/// </summary>
		public static Color HeaderColor;

		/// <summary>
		/// Also copied into SecondaryCellColors, where it fills every slot whose counterpart in
		/// PrimaryCellColors comes from InstanceHolder1404.Create.
		/// </summary>
		public static Color BorderColor;

		/// <summary>
		/// Maps each BindingKind to a map from an int key to a Color. The five inner maps hold 1,
		/// 8, 4, 1 and 1 entries, and SecondaryCellColors has the same counts.
		/// </summary>
		public static Dictionary<BindingKind, Dictionary<int, Color>> PrimaryCellColors;

		/// <summary>
		/// Companion of PrimaryCellColors with the same entry count in each inner map. Its values
		/// are only ever BorderColor or HeaderColor.
		/// </summary>
		public static Dictionary<BindingKind, Dictionary<int, Color>> SecondaryCellColors;

		/// <summary>
		/// Maps each BindingKind to a list of floats in insertion order. The lists hold 9, 14, 8, 8
		/// and 8 values.
		/// </summary>
		public static Dictionary<BindingKind, List<float>> RowHeights;

		/// <summary>
		/// Maps each BindingKind to an int-keyed map of CellAlignment values, with 13, 14, 8, 8 and
		/// 7 entries. AlignmentMap translates these values into the DevExpress horizontal alignment
		/// type.
		/// </summary>
		public static Dictionary<BindingKind, Dictionary<int, CellAlignment>> CellAlignments;

		/// <summary>
		/// Translates six CellAlignment values into DevExpress XlHorizontalAlignment. Looking up a
		/// CellAlignment that is not one of the six keys through the indexer throws
		/// KeyNotFoundException rather than returning a default.
		/// </summary>
		public static Dictionary<CellAlignment, XlHorizontalAlignment> AlignmentMap;

		/// <summary>
		/// Maps each of three BindingKind keys to an int-keyed map whose values are again
		/// BindingKind.
		/// </summary>
		public static Dictionary<BindingKind, Dictionary<int, BindingKind>> MergedColumnGroups;

		/// <summary>
		/// Stores fixed strings by BindingKind and int key: three outer entries holding 2, 5 and 4
		/// texts. Each text is localized once during type initialization, so the stored strings do
		/// not follow later changes in the localizer.
		/// </summary>
		public static Dictionary<BindingKind, Dictionary<int, string>> CellTexts;

		/// <summary>
		/// An opaque RGB color built from three EmbeddedPayload constants, in the same way as
		/// HeaderColor and BorderColor.
		/// </summary>
		public static Color TotalRowColor;

		/// <summary>
		/// Each of the five palette arrays takes its length from EmbeddedPayload.GetConstant and
		/// has two slots assigned. Any other element keeps default(Color), which is Color.Empty.
		/// </summary>
		public static Color[] PrimaryPalette;

		public static Color[] SecondaryPalette;

		public static Color[] TertiaryPalette;

		public static Color[] AccentPalette;

		public static Color[] HighlightPalette;

		/// <summary>
		/// Sixteen compile-time constants, 0 through 15. C# copies const values into every place
		/// that uses them, so changing one requires rebuilding each assembly that reads it.
		/// </summary>
		public const int Slot0 = 0;

		public const int Slot1 = 1;

		public const int Slot2 = 2;

		public const int Slot3 = 3;

		public const int Slot4 = 4;

		public const int Slot5 = 5;

		public const int Slot6 = 6;

		public const int Slot7 = 7;

		public const int Slot8 = 8;

		public const int Slot9 = 9;

		public const int Slot10 = 10;

		public const int Slot11 = 11;

		public const int Slot12 = 12;

		public const int Slot13 = 13;

		public const int Slot14 = 14;

		public const int Slot15 = 15;

		/// <summary>
		/// ModeA and ModeB are plain int constants, 0 and 1, and are also inlined wherever they are
		/// used.
		/// </summary>
		public const int ModeA = 0;

		public const int ModeB = 1;

		/// <summary>
		/// Runs once, before the first access to any static member. If any step throws, the runtime
		/// raises TypeInitializationException and the class stays unusable for the rest of the
		/// application domain. A step throws on a duplicate key passed to Add, a color component
		/// outside 0 to 255, an array index past the end, or a failing localizer call.
		/// </summary>
		static ExportPalette()
		{
			// Each caption list is filled completely before it is added under its key.
			// Dictionary.Add rejects a key that is already present, so the five BindingKind keys
			// taken from EmbeddedPayload must all differ.
			Dictionary<BindingKind, List<string>> captions = new Dictionary<BindingKind, List<string>>();
			List<string> captionsFirst = new List<string>();
			// Only the first three captions of this list go through Localize. The remaining ten
			// are stored exactly as ResourceStrings.GetString returns them, whereas every caption
			// in the other four lists is localized.
			captionsFirst.Add(Localize(ResourceStrings.GetString(9369)));
			captionsFirst.Add(Localize(ResourceStrings.GetString(9378)));
			captionsFirst.Add(Localize(ResourceStrings.GetString(9387)));
			captionsFirst.Add(ResourceStrings.GetString(9398));
			captionsFirst.Add(ResourceStrings.GetString(9409));
			captionsFirst.Add(ResourceStrings.GetString(9420));
			captionsFirst.Add(ResourceStrings.GetString(9431));
			captionsFirst.Add(ResourceStrings.GetString(9442));
			captionsFirst.Add(ResourceStrings.GetString(9453));
			captionsFirst.Add(ResourceStrings.GetString(9464));
			captionsFirst.Add(ResourceStrings.GetString(9475));
			captionsFirst.Add(ResourceStrings.GetString(9486));
			captionsFirst.Add(ResourceStrings.GetString(9497));
			// The key is an int constant cast to BindingKind. C# accepts any int in such a cast,
			// so the stored key need not match a named enum member.
			captions.Add((BindingKind)EmbeddedPayload.GetConstant(1556), captionsFirst);
			List<string> captionsSecond = new List<string>();
			// Starts with the same two resource ids as the first list and holds 14 captions in
			// all.
			captionsSecond.Add(Localize(ResourceStrings.GetString(9369)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9378)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9508)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9525)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9534)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9561)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9582)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9631)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9668)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9699)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9744)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9783)));
			// Resource id 9783 is added twice in a row, so two adjacent positions carry the same
			// caption text.
			captionsSecond.Add(Localize(ResourceStrings.GetString(9783)));
			captionsSecond.Add(Localize(ResourceStrings.GetString(9387)));
			captions.Add((BindingKind)EmbeddedPayload.GetConstant(1560), captionsSecond);
			List<string> captionsThird = new List<string>();
			captionsThird.Add(Localize(ResourceStrings.GetString(9369)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9378)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9508)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9525)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9816)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9831)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9848)));
			captionsThird.Add(Localize(ResourceStrings.GetString(9387)));
			captions.Add((BindingKind)EmbeddedPayload.GetConstant(1564), captionsThird);
			List<string> captionsFourth = new List<string>();
			captionsFourth.Add(Localize(ResourceStrings.GetString(9369)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9378)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9508)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9871)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9886)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9897)));
			captionsFourth.Add(Localize(ResourceStrings.GetString(9848)));
			// Resource id 9508 appears both third and last in this list, so those two positions
			// share a caption.
			captionsFourth.Add(Localize(ResourceStrings.GetString(9508)));
			captions.Add((BindingKind)EmbeddedPayload.GetConstant(1568), captionsFourth);
			List<string> captionsFifth = new List<string>();
			captionsFifth.Add(Localize(ResourceStrings.GetString(9369)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9378)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9508)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9525)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9816)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9848)));
			captionsFifth.Add(Localize(ResourceStrings.GetString(9387)));
			// Resource id 9816 appears both fifth and eighth in this list.
			captionsFifth.Add(Localize(ResourceStrings.GetString(9816)));
			captions.Add((BindingKind)EmbeddedPayload.GetConstant(1572), captionsFifth);
			ColumnCaptions = captions;
			// Five width entries, one int per BindingKind key. As with every table here, a
			// repeated key would make Add throw during type initialization.
			Dictionary<BindingKind, int> widths = new Dictionary<BindingKind, int>();
			widths.Add((BindingKind)EmbeddedPayload.GetConstant(1576), EmbeddedPayload.GetConstant(1580));
			widths.Add((BindingKind)EmbeddedPayload.GetConstant(1584), EmbeddedPayload.GetConstant(1588));
			widths.Add((BindingKind)EmbeddedPayload.GetConstant(1592), EmbeddedPayload.GetConstant(1596));
			widths.Add((BindingKind)EmbeddedPayload.GetConstant(1600), EmbeddedPayload.GetConstant(1604));
			widths.Add((BindingKind)EmbeddedPayload.GetConstant(1608), EmbeddedPayload.GetConstant(1612));
			ColumnWidths = widths;
			// Color.FromArgb with three arguments yields a fully opaque color and throws
			// ArgumentException for any component outside 0 to 255.
			HeaderColor = Color.FromArgb(EmbeddedPayload.GetConstant(1616), EmbeddedPayload.GetConstant(1620), EmbeddedPayload.GetConstant(1624));
			BorderColor = Color.FromArgb(EmbeddedPayload.GetConstant(1628), EmbeddedPayload.GetConstant(1632), EmbeddedPayload.GetConstant(1636));
			// Each value comes from its own call to InstanceHolder1404.Create or
			// SingletonHolder0033.Create. Color is a value type, so each entry stores the Color
			// returned by that particular call.
			Dictionary<BindingKind, Dictionary<int, Color>> primaryColors = new Dictionary<BindingKind, Dictionary<int, Color>>();
			Dictionary<int, Color> primaryFirst = new Dictionary<int, Color>();
			primaryFirst.Add(EmbeddedPayload.GetConstant(1644), InstanceHolder1404.Create());
			primaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1640), primaryFirst);
			Dictionary<int, Color> primarySecond = new Dictionary<int, Color>();
			primarySecond.Add(EmbeddedPayload.GetConstant(1652), InstanceHolder1404.Create());
			// In this inner map, the second, third and fourth entries use SingletonHolder0033 and
			// the rest use InstanceHolder1404. The matching map in SecondaryCellColors repeats
			// that layout, with HeaderColor and BorderColor in the same places.
			primarySecond.Add(EmbeddedPayload.GetConstant(1656), SingletonHolder0033.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1660), SingletonHolder0033.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1664), SingletonHolder0033.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1668), InstanceHolder1404.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1672), InstanceHolder1404.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1676), InstanceHolder1404.Create());
			primarySecond.Add(EmbeddedPayload.GetConstant(1680), InstanceHolder1404.Create());
			primaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1648), primarySecond);
			Dictionary<int, Color> primaryThird = new Dictionary<int, Color>();
			primaryThird.Add(EmbeddedPayload.GetConstant(1688), InstanceHolder1404.Create());
			primaryThird.Add(EmbeddedPayload.GetConstant(1692), SingletonHolder0033.Create());
			primaryThird.Add(EmbeddedPayload.GetConstant(1696), InstanceHolder1404.Create());
			primaryThird.Add(EmbeddedPayload.GetConstant(1700), InstanceHolder1404.Create());
			primaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1684), primaryThird);
			Dictionary<int, Color> primaryFourth = new Dictionary<int, Color>();
			primaryFourth.Add(EmbeddedPayload.GetConstant(1708), InstanceHolder1404.Create());
			primaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1704), primaryFourth);
			Dictionary<int, Color> primaryFifth = new Dictionary<int, Color>();
			primaryFifth.Add(EmbeddedPayload.GetConstant(1716), InstanceHolder1404.Create());
			primaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1712), primaryFifth);
			PrimaryCellColors = primaryColors;
			// Must run after HeaderColor and BorderColor are assigned above. Each Add copies the
			// field's current value, and before assignment that value is Color.Empty, so moving
			// this block earlier would silently fill the table with empty colors.
			Dictionary<BindingKind, Dictionary<int, Color>> secondaryColors = new Dictionary<BindingKind, Dictionary<int, Color>>();
			Dictionary<int, Color> secondaryFirst = new Dictionary<int, Color>();
			secondaryFirst.Add(EmbeddedPayload.GetConstant(1724), BorderColor);
			secondaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1720), secondaryFirst);
			Dictionary<int, Color> secondarySecond = new Dictionary<int, Color>();
			secondarySecond.Add(EmbeddedPayload.GetConstant(1732), BorderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1736), HeaderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1740), HeaderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1744), HeaderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1748), BorderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1752), BorderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1756), BorderColor);
			secondarySecond.Add(EmbeddedPayload.GetConstant(1760), BorderColor);
			secondaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1728), secondarySecond);
			Dictionary<int, Color> secondaryThird = new Dictionary<int, Color>();
			secondaryThird.Add(EmbeddedPayload.GetConstant(1768), BorderColor);
			secondaryThird.Add(EmbeddedPayload.GetConstant(1772), HeaderColor);
			secondaryThird.Add(EmbeddedPayload.GetConstant(1776), BorderColor);
			secondaryThird.Add(EmbeddedPayload.GetConstant(1780), BorderColor);
			secondaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1764), secondaryThird);
			Dictionary<int, Color> secondaryFourth = new Dictionary<int, Color>();
			secondaryFourth.Add(EmbeddedPayload.GetConstant(1788), BorderColor);
			secondaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1784), secondaryFourth);
			Dictionary<int, Color> secondaryFifth = new Dictionary<int, Color>();
			secondaryFifth.Add(EmbeddedPayload.GetConstant(1796), BorderColor);
			secondaryColors.Add((BindingKind)EmbeddedPayload.GetConstant(1792), secondaryFifth);
			SecondaryCellColors = secondaryColors;
			// Floats come from EmbeddedPayload.ResolveFloat rather than GetConstant. Each list
			// keeps insertion order, so the first ResolveFloat result is element 0, and indexing
			// past a list's count throws ArgumentOutOfRangeException.
			Dictionary<BindingKind, List<float>> heights = new Dictionary<BindingKind, List<float>>();
			List<float> heightsFirst = new List<float>();
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1804));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1808));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1812));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1816));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1820));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1824));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1828));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1832));
			heightsFirst.Add(EmbeddedPayload.ResolveFloat(1836));
			heights.Add((BindingKind)EmbeddedPayload.GetConstant(1800), heightsFirst);
			List<float> heightsSecond = new List<float>();
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1844));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1848));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1852));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1856));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1860));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1864));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1868));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1872));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1876));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1880));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1884));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1888));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1892));
			heightsSecond.Add(EmbeddedPayload.ResolveFloat(1896));
			heights.Add((BindingKind)EmbeddedPayload.GetConstant(1840), heightsSecond);
			List<float> heightsThird = new List<float>();
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1904));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1908));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1912));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1916));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1920));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1924));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1928));
			heightsThird.Add(EmbeddedPayload.ResolveFloat(1932));
			heights.Add((BindingKind)EmbeddedPayload.GetConstant(1900), heightsThird);
			List<float> heightsFourth = new List<float>();
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1940));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1944));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1948));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1952));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1956));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1960));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1964));
			heightsFourth.Add(EmbeddedPayload.ResolveFloat(1968));
			heights.Add((BindingKind)EmbeddedPayload.GetConstant(1936), heightsFourth);
			List<float> heightsFifth = new List<float>();
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1976));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1980));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1984));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1988));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1992));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(1996));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(2000));
			heightsFifth.Add(EmbeddedPayload.ResolveFloat(2004));
			heights.Add((BindingKind)EmbeddedPayload.GetConstant(1972), heightsFifth);
			RowHeights = heights;
			// Each value is an int constant cast to CellAlignment. An int that matches no named
			// member is stored as is, AlignmentLabel then treats it as its default case, and it
			// has no entry in AlignmentMap unless one of that map's cast keys matches it.
			Dictionary<BindingKind, Dictionary<int, CellAlignment>> alignments = new Dictionary<BindingKind, Dictionary<int, CellAlignment>>();
			Dictionary<int, CellAlignment> alignmentsFirst = new Dictionary<int, CellAlignment>();
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2012), (CellAlignment)EmbeddedPayload.GetConstant(2016));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2020), (CellAlignment)EmbeddedPayload.GetConstant(2024));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2028), (CellAlignment)EmbeddedPayload.GetConstant(2032));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2036), (CellAlignment)EmbeddedPayload.GetConstant(2040));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2044), (CellAlignment)EmbeddedPayload.GetConstant(2048));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2052), (CellAlignment)EmbeddedPayload.GetConstant(2056));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2060), (CellAlignment)EmbeddedPayload.GetConstant(2064));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2068), (CellAlignment)EmbeddedPayload.GetConstant(2072));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2076), (CellAlignment)EmbeddedPayload.GetConstant(2080));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2084), (CellAlignment)EmbeddedPayload.GetConstant(2088));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2092), (CellAlignment)EmbeddedPayload.GetConstant(2096));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2100), (CellAlignment)EmbeddedPayload.GetConstant(2104));
			alignmentsFirst.Add(EmbeddedPayload.GetConstant(2108), (CellAlignment)EmbeddedPayload.GetConstant(2112));
			alignments.Add((BindingKind)EmbeddedPayload.GetConstant(2008), alignmentsFirst);
			Dictionary<int, CellAlignment> alignmentsSecond = new Dictionary<int, CellAlignment>();
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2120), (CellAlignment)EmbeddedPayload.GetConstant(2124));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2128), (CellAlignment)EmbeddedPayload.GetConstant(2132));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2136), (CellAlignment)EmbeddedPayload.GetConstant(2140));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2144), (CellAlignment)EmbeddedPayload.GetConstant(2148));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2152), (CellAlignment)EmbeddedPayload.GetConstant(2156));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2160), (CellAlignment)EmbeddedPayload.GetConstant(2164));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2168), (CellAlignment)EmbeddedPayload.GetConstant(2172));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2176), (CellAlignment)EmbeddedPayload.GetConstant(2180));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2184), (CellAlignment)EmbeddedPayload.GetConstant(2188));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2192), (CellAlignment)EmbeddedPayload.GetConstant(2196));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2200), (CellAlignment)EmbeddedPayload.GetConstant(2204));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2208), (CellAlignment)EmbeddedPayload.GetConstant(2212));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2216), (CellAlignment)EmbeddedPayload.GetConstant(2220));
			alignmentsSecond.Add(EmbeddedPayload.GetConstant(2224), (CellAlignment)EmbeddedPayload.GetConstant(2228));
			alignments.Add((BindingKind)EmbeddedPayload.GetConstant(2116), alignmentsSecond);
			Dictionary<int, CellAlignment> alignmentsThird = new Dictionary<int, CellAlignment>();
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2236), (CellAlignment)EmbeddedPayload.GetConstant(2240));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2244), (CellAlignment)EmbeddedPayload.GetConstant(2248));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2252), (CellAlignment)EmbeddedPayload.GetConstant(2256));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2260), (CellAlignment)EmbeddedPayload.GetConstant(2264));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2268), (CellAlignment)EmbeddedPayload.GetConstant(2272));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2276), (CellAlignment)EmbeddedPayload.GetConstant(2280));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2284), (CellAlignment)EmbeddedPayload.GetConstant(2288));
			alignmentsThird.Add(EmbeddedPayload.GetConstant(2292), (CellAlignment)EmbeddedPayload.GetConstant(2296));
			alignments.Add((BindingKind)EmbeddedPayload.GetConstant(2232), alignmentsThird);
			Dictionary<int, CellAlignment> alignmentsFourth = new Dictionary<int, CellAlignment>();
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2304), (CellAlignment)EmbeddedPayload.GetConstant(2308));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2312), (CellAlignment)EmbeddedPayload.GetConstant(2316));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2320), (CellAlignment)EmbeddedPayload.GetConstant(2324));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2328), (CellAlignment)EmbeddedPayload.GetConstant(2332));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2336), (CellAlignment)EmbeddedPayload.GetConstant(2340));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2344), (CellAlignment)EmbeddedPayload.GetConstant(2348));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2352), (CellAlignment)EmbeddedPayload.GetConstant(2356));
			alignmentsFourth.Add(EmbeddedPayload.GetConstant(2360), (CellAlignment)EmbeddedPayload.GetConstant(2364));
			alignments.Add((BindingKind)EmbeddedPayload.GetConstant(2300), alignmentsFourth);
			Dictionary<int, CellAlignment> alignmentsFifth = new Dictionary<int, CellAlignment>();
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2372), (CellAlignment)EmbeddedPayload.GetConstant(2376));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2380), (CellAlignment)EmbeddedPayload.GetConstant(2384));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2388), (CellAlignment)EmbeddedPayload.GetConstant(2392));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2396), (CellAlignment)EmbeddedPayload.GetConstant(2400));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2404), (CellAlignment)EmbeddedPayload.GetConstant(2408));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2412), (CellAlignment)EmbeddedPayload.GetConstant(2416));
			alignmentsFifth.Add(EmbeddedPayload.GetConstant(2420), (CellAlignment)EmbeddedPayload.GetConstant(2424));
			alignments.Add((BindingKind)EmbeddedPayload.GetConstant(2368), alignmentsFifth);
			CellAlignments = alignments;
			// The keys are cast from constants too. With six entries, at most six CellAlignment
			// values have a translation.
			Dictionary<CellAlignment, XlHorizontalAlignment> alignmentMap = new Dictionary<CellAlignment, XlHorizontalAlignment>();
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2428), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2432));
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2436), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2440));
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2444), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2448));
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2452), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2456));
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2460), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2464));
			alignmentMap.Add((CellAlignment)EmbeddedPayload.GetConstant(2468), (XlHorizontalAlignment)EmbeddedPayload.GetConstant(2472));
			AlignmentMap = alignmentMap;
			// Only three BindingKind keys are added, so a TryGetValue for any other kind finds no
			// entry. The inner maps hold 1, 4 and 3 entries.
			Dictionary<BindingKind, Dictionary<int, BindingKind>> mergedGroups = new Dictionary<BindingKind, Dictionary<int, BindingKind>>();
			Dictionary<int, BindingKind> mergedFirst = new Dictionary<int, BindingKind>();
			mergedFirst.Add(EmbeddedPayload.GetConstant(2480), (BindingKind)EmbeddedPayload.GetConstant(2484));
			mergedGroups.Add((BindingKind)EmbeddedPayload.GetConstant(2476), mergedFirst);
			Dictionary<int, BindingKind> mergedSecond = new Dictionary<int, BindingKind>();
			mergedSecond.Add(EmbeddedPayload.GetConstant(2492), (BindingKind)EmbeddedPayload.GetConstant(2496));
			mergedSecond.Add(EmbeddedPayload.GetConstant(2500), (BindingKind)EmbeddedPayload.GetConstant(2504));
			mergedSecond.Add(EmbeddedPayload.GetConstant(2508), (BindingKind)EmbeddedPayload.GetConstant(2512));
			mergedSecond.Add(EmbeddedPayload.GetConstant(2516), (BindingKind)EmbeddedPayload.GetConstant(2520));
			mergedGroups.Add((BindingKind)EmbeddedPayload.GetConstant(2488), mergedSecond);
			Dictionary<int, BindingKind> mergedThird = new Dictionary<int, BindingKind>();
			mergedThird.Add(EmbeddedPayload.GetConstant(2528), (BindingKind)EmbeddedPayload.GetConstant(2532));
			mergedThird.Add(EmbeddedPayload.GetConstant(2536), (BindingKind)EmbeddedPayload.GetConstant(2540));
			mergedThird.Add(EmbeddedPayload.GetConstant(2544), (BindingKind)EmbeddedPayload.GetConstant(2548));
			mergedGroups.Add((BindingKind)EmbeddedPayload.GetConstant(2524), mergedThird);
			MergedColumnGroups = mergedGroups;
			// Resource id 9910 supplies five of the eleven texts. Ids 9508 and 9816 are also used
			// among the captions above.
			Dictionary<BindingKind, Dictionary<int, string>> texts = new Dictionary<BindingKind, Dictionary<int, string>>();
			Dictionary<int, string> textsFirst = new Dictionary<int, string>();
			// The two entries of this inner map carry the same resource id under different int
			// keys, so two cells get identical text.
			textsFirst.Add(EmbeddedPayload.GetConstant(2556), Localize(ResourceStrings.GetString(9910)));
			textsFirst.Add(EmbeddedPayload.GetConstant(2560), Localize(ResourceStrings.GetString(9910)));
			texts.Add((BindingKind)EmbeddedPayload.GetConstant(2552), textsFirst);
			Dictionary<int, string> textsSecond = new Dictionary<int, string>();
			textsSecond.Add(EmbeddedPayload.GetConstant(2568), Localize(ResourceStrings.GetString(9910)));
			textsSecond.Add(EmbeddedPayload.GetConstant(2572), Localize(ResourceStrings.GetString(9508)));
			textsSecond.Add(EmbeddedPayload.GetConstant(2576), Localize(ResourceStrings.GetString(9927)));
			textsSecond.Add(EmbeddedPayload.GetConstant(2580), Localize(ResourceStrings.GetString(9946)));
			textsSecond.Add(EmbeddedPayload.GetConstant(2584), Localize(ResourceStrings.GetString(9959)));
			texts.Add((BindingKind)EmbeddedPayload.GetConstant(2564), textsSecond);
			Dictionary<int, string> textsThird = new Dictionary<int, string>();
			textsThird.Add(EmbeddedPayload.GetConstant(2592), Localize(ResourceStrings.GetString(9910)));
			textsThird.Add(EmbeddedPayload.GetConstant(2596), Localize(ResourceStrings.GetString(9508)));
			textsThird.Add(EmbeddedPayload.GetConstant(2600), Localize(ResourceStrings.GetString(9816)));
			textsThird.Add(EmbeddedPayload.GetConstant(2604), Localize(ResourceStrings.GetString(9910)));
			texts.Add((BindingKind)EmbeddedPayload.GetConstant(2588), textsThird);
			CellTexts = texts;
			TotalRowColor = Color.FromArgb(EmbeddedPayload.GetConstant(2608), EmbeddedPayload.GetConstant(2612), EmbeddedPayload.GetConstant(2616));
			// The array length comes from EmbeddedPayload. Both index constants must be below that
			// length or the assignment throws IndexOutOfRangeException, and if the two indices are
			// equal, the second write replaces the first.
			Color[] primary = new Color[EmbeddedPayload.GetConstant(2620)];
			// Holder62.Create is called separately for each slot, so the two slots hold the
			// results of two independent calls.
			primary[EmbeddedPayload.GetConstant(2624)] = Holder62.Create();
			primary[EmbeddedPayload.GetConstant(2628)] = Holder62.Create();
			PrimaryPalette = primary;
			Color[] secondary = new Color[EmbeddedPayload.GetConstant(2632)];
			// Built in the same way as the primary palette: two slots, each filled by its own call
			// to SingletonHolder0294.Create.
			secondary[EmbeddedPayload.GetConstant(2636)] = SingletonHolder0294.Create();
			secondary[EmbeddedPayload.GetConstant(2640)] = SingletonHolder0294.Create();
			SecondaryPalette = secondary;
			Color[] tertiary = new Color[EmbeddedPayload.GetConstant(2644)];
			tertiary[EmbeddedPayload.GetConstant(2648)] = InstanceHolder116.Create();
			tertiary[EmbeddedPayload.GetConstant(2652)] = InstanceHolder116.Create();
			TertiaryPalette = tertiary;
			Color[] accent = new Color[EmbeddedPayload.GetConstant(2656)];
			accent[EmbeddedPayload.GetConstant(2660)] = InstanceHolder1166.Create();
			accent[EmbeddedPayload.GetConstant(2664)] = InstanceHolder1166.Create();
			AccentPalette = accent;
			Color[] highlight = new Color[EmbeddedPayload.GetConstant(2668)];
			highlight[EmbeddedPayload.GetConstant(2672)] = SingletonHolder1367.Create();
			highlight[EmbeddedPayload.GetConstant(2676)] = SingletonHolder1367.Create();
			HighlightPalette = highlight;
		}

		/// <summary>
		/// Turns an alignment into display text from a freshly created AlignmentLabels object.
		/// General, Left and Right give an empty string, Center and CenterContinuous give
		/// DefaultLabel, Fill gives AlternateLabel, and any other value, including one cast from an
		/// unnamed int, also gives an empty string.
		/// </summary>
		public static string AlignmentLabel(CellAlignment alignment)
		{
			// Created on every call before the switch, even when the chosen case returns an empty
			// string without using it.
			AlignmentLabels labels = AlignmentLabelsSource.Create();
			switch (alignment)
			{
				case CellAlignment.General:
				case CellAlignment.Left:
				case CellAlignment.Right:
					return string.Empty;
				case CellAlignment.Center:
				case CellAlignment.CenterContinuous:
					// Both centered kinds share one label. For example, passing
					// CellAlignment.CenterContinuous returns labels.DefaultLabel.
					return labels.DefaultLabel;
				case CellAlignment.Fill:
					// For example, CellAlignment.Fill returns labels.AlternateLabel from the
					// object created at the top of this call.
					return labels.AlternateLabel;
				default:
					// Reached by any value outside the six named cases above, so an unexpected
					// alignment produces an empty string instead of an exception.
					return string.Empty;
			}
		}

		/// <summary>
		/// Passes the text, together with the shared Localizer.Instance, to
		/// InstanceHolder0735.Invoke and returns the result. The static constructor calls this
		/// method many times, so Localizer.Instance must be usable by the time ExportPalette is
		/// first touched.
		/// </summary>
		private static string Localize(string text)
		{
			return InstanceHolder0735.Invoke(Localizer.Instance, text);
		}
	}
}
