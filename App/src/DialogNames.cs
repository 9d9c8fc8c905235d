// Some callers name a dialog under a second name. Each alias below points that second name at
// the dialog it stands for, so both names are one type.
// InputDialog3: a caption, a prompt, one text and a Func<string, bool> check, read back as the
// text (BuildingDialog2, MainForm2.Entries, MainRibbonForm.Backstage).
global using InputDialog3 = App.InputDialog2;
// ValueInputForm: two captioned values, the second chosen from a list (EditorLayoutForm).
global using ValueInputForm = App.SelectionForm2;
