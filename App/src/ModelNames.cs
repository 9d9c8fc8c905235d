// The sheet window's files name some model classes under a second name. Each alias below points
// that second name at the class it stands for, so both names are one type.
global using ReportRecord = App.CalculatedFields;
global using DocumentState = App.LibraryItem;
global using ErrorLogger = App.Localizer;
global using ColumnInfo2 = App.Criterion;
global using LibraryContent = App.ReportInfo;
global using CatalogItemBase = App.DirectoryEntry;
global using SummaryReport = App.ValueInputForm2;
global using DocumentItem = App.ItemRecord;
global using DocumentMessage = App.DocumentContent;
