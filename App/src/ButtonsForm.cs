/*
 * Builds a dialog of labelled edit fields and check boxes. The constructor creates the controls,
 * passes the form to SingletonHolder682.Apply, then fills every caption from localized resource
 * strings. Once the form is shown, LoadItemData runs on a new thread, and RunInBackground lets any
 * caller run a delegate on the form's own thread. Pressing a ButtonEdit button sends its text
 * through EditExpression, while check boxes enable or disable the path edits whose Tag string
 * matches their own.
 */
using System;
using System.Collections.Generic;

namespace App
{
    public sealed partial class ButtonsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for TheDxGroup. The property reads and writes it with no check, so it can
        /// hold null.
        /// </summary>
        private NodeItem options;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ButtonEdit pageNumberEdit;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraEditors.ButtonEdit titleEdit;
        private DevExpress.XtraEditors.GroupControl generalGroup;
        private DevExpress.XtraEditors.LabelControl emailLabel;
        private DevExpress.XtraEditors.LabelControl portLabel;
        private DevExpress.XtraEditors.LabelControl hostLabel;
        private DevExpress.XtraEditors.ButtonEdit authorEdit;
        private DevExpress.XtraEditors.ButtonEdit portEdit;
        private DevExpress.XtraEditors.ButtonEdit keywordsEdit;
        private DevExpress.XtraEditors.GroupControl advancedGroup;
        private DevExpress.XtraEditors.LabelControl timeoutLabel;
        private DevExpress.XtraEditors.LabelControl retryLabel;
        private DevExpress.XtraEditors.LabelControl proxyLabel;
        private DevExpress.XtraEditors.ButtonEdit footerEdit;
        private DevExpress.XtraEditors.ButtonEdit headerEdit;
        private DevExpress.XtraEditors.ButtonEdit dateEdit;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton testButton;
        private DevExpress.XtraEditors.MarqueeProgressBarControl busyBar;
        private DevExpress.XtraEditors.GroupControl connectionGroup;
        private DevExpress.XtraEditors.LabelControl connectionLabel;
        private DevExpress.XtraEditors.ButtonEdit folderEdit;
        private DevExpress.XtraEditors.CheckEdit logCheck;
        private DevExpress.XtraEditors.LabelControl logLabel;
        private DevExpress.XtraEditors.CheckEdit backupCheck;
        private DevExpress.XtraEditors.LabelControl backupLabel;
        private DevExpress.XtraEditors.CheckEdit compressCheck;
        private DevExpress.XtraEditors.ButtonEdit backupPathEdit;
        private DevExpress.XtraEditors.LabelControl backupPathLabel;
        private DevExpress.XtraEditors.ButtonEdit exportDirEdit;
        private DevExpress.XtraEditors.CheckEdit autoStartCheck;
        private DevExpress.XtraEditors.ButtonEdit exportNameEdit;
        private DevExpress.XtraEditors.LabelControl extraPathLabel;
        private DevExpress.XtraEditors.LabelControl dbPathLabel;
        private DevExpress.XtraEditors.ButtonEdit dbPathEdit;
        private DevExpress.XtraEditors.ButtonEdit fileTypeEdit;
        private DevExpress.XtraEditors.CheckEdit sortCheck;
        private DevExpress.XtraEditors.LabelControl sortLabel;
        private DevExpress.XtraEditors.ButtonEdit lastPathEdit;

        public ButtonsForm()
        {
            // This must come first. Apply and BuildLayout both work with the control fields, which
            // are not assigned anywhere else in this class.
            InitializeButtons();

            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            // Captions are set last, so these localized texts replace any text the earlier calls
            // may have put on the controls.
            BuildLayout();
        }

        public NodeItem TheDxGroup 
        {
            get => options;
            set => options = value;
        }


        /// <summary>
        /// Each label text is the unlocalized string 19917 followed by a localized string. Group
        /// titles, the form title, titleLabel and the two buttons get the localized text alone.
        /// </summary>
        protected void BuildLayout()
        {
            Text = Localize(ResourceStrings.GetString(155796));
            
            advancedGroup.Text = Localize(ResourceStrings.GetString(155819));
            connectionGroup.Text = Localize(ResourceStrings.GetString(155864));
            generalGroup.Text = Localize(ResourceStrings.GetString(155887));
            
            titleLabel.Text = Localize(ResourceStrings.GetString(10013));
            
            connectionLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(13217)));
            backupPathLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(9897)));
            backupLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(9886)));
            logLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(47267)));
            sortLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(47280)));
            
            var autoStart = autoStartCheck;
            var compress = compressCheck;
            var backup = backupCheck;
                       
            var log = logCheck;
            
            string net, base_dir, gs, str;
            
            // Chained assignment gives sortCheck, logCheck, backupCheck, compressCheck and
            // autoStartCheck the same localized caption. The locals net, base_dir, gs and str only
            // pass that one string along.
            sortCheck.Text = str = Localize(ResourceStrings.GetString(47303));
            
            log.Text = gs = str;
            backup.Text = base_dir = gs;
            compress.Text = net = base_dir;
            
            autoStart.Text = net;

            statusLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117250)));
            
            
            hostLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117271)));
            portLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117294)));
            emailLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117313)));
            
            proxyLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117340)));

            retryLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117363)));
            timeoutLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117386)));
            dbPathLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117409)));
            extraPathLabel.Text = string.Concat(ResourceStrings.GetString(19917), Localize(ResourceStrings.GetString(117434)));

            testButton.Text = Localize(ResourceStrings.GetString(47685));
            saveButton.Text = Localize(ResourceStrings.GetString(19071));


        }
       
        /// <summary>
        /// Every caption lookup goes through this helper, so one change here affects every
        /// localized text on the form.
        /// </summary>
        static string Localize(string key)
        {
            return InstanceHolder0735.Translate(Localizer.Instance, key);
        }
      
        
        /// <summary>
        /// LoadItemData starts only after base.OnShown has run. That means it begins after the form
        /// is first displayed, not while it is being built.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadItemData));

            // A nonzero embedded value makes this a background thread, which does not keep the
            // process alive once the form's application exits. A zero value keeps it a foreground
            // thread.
            thread.IsBackground = EmbeddedPayload.ReadInt32(74300) != 0;

            thread.Start();
        }

        /// <summary>
        /// Despite its name, this runs the action on the form's UI thread. From another thread,
        /// Invoke blocks the caller until the action finishes. On the UI thread it calls the action
        /// directly. Either way, any exception is swallowed and nothing is reported.
        /// </summary>
        void RunInBackground(System.Threading.ThreadStart action)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(action);
                }
                catch { }
            }
            else
            {
                try
                {
                    action();
                }
                catch { }
            }
        }


        /// <summary>
        /// Shared handler for ButtonEdit button presses. The pressed edit is taken from sender.
        /// </summary>
        void OnBrowseButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.ButtonEdit;

            var text = edit.Text;

            // EditExpression may change text through ref, but the field keeps its old text unless
            // it returns true.
            if (EditExpression(ref text))
            {
                edit.Text = text;
            }

        }


        /// <summary>
        /// Check box handler that pairs the box with edits by comparing Tag strings.
        /// </summary>
        void ApplyCheckState(object sender, EventArgs e)
        {
            var check = sender as DevExpress.XtraEditors.CheckEdit;

            var tag = check.Tag.ToString();


            // Only these five edits can be toggled. The other ButtonEdit fields, such as
            // dbPathEdit, are never enabled or disabled here.
            var buttons = new List<DevExpress.XtraEditors.ButtonEdit>();
            buttons.Add(folderEdit);
            buttons.Add(exportNameEdit);
            buttons.Add(exportDirEdit);
            buttons.Add(backupPathEdit);
            buttons.Add(lastPathEdit);


            // Every edit whose Tag matches is updated, so one check box can control more than one
            // edit.
            foreach (var button in buttons)
            {

                if (button.Tag.ToString() == tag)
                {
                    // If the embedded value is nonzero, a matching edit is enabled while the box
                    // is checked. If it is zero, the logic is reversed and the edit is enabled
                    // only while the box is unchecked.
                    button.Enabled = check.Checked == (EmbeddedPayload.ReadInt32(74304) != 0);
                }

            }
        }


    }
}
