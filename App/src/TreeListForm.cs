/*
 * Builds a form holding a button and a split container whose two panels each carry a tree list,
 * with sizes, positions and styles taken from stored integers.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;

namespace App
{
    public sealed class TreeListForm : DevExpress.XtraEditors.XtraForm
    {
        public TreeListForm()
        {
            InitializeComponent();
            SingletonHolder682.Call(this, SingletonHolder0036.Call());
        }

        /// <summary>
        /// Releases the component container only on explicit disposal and only when it exists, then
        /// always calls the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    SingletonHolder0096.Invoke(components);
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton simpleButton;

        private DevExpress.XtraEditors.SplitContainerControl splitContainer;

        private DevExpress.XtraTreeList.TreeList leftTreeList;

        private DevExpress.XtraTreeList.TreeList rightTreeList;

        /// <summary>
        /// The left tree goes into Panel1 and the right tree into the second panel. The split
        /// container is added to the form before the button.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButton = SingletonHolder0922.Call();
            splitContainer = SplitContainerFactory.Call();
            rightTreeList = SingletonHolder444.Call();
            leftTreeList = SingletonHolder444.Call();
            Holder041.Invoke(splitContainer);
            Holder041.Invoke(Panel1Accessor.Invoke(splitContainer));
            InstanceHolder002.Invoke(Panel1Accessor.Invoke(splitContainer));
            Holder041.Invoke(StateHolder121.Invoke(splitContainer));
            InstanceHolder002.Invoke(StateHolder121.Invoke(splitContainer));
            InstanceHolder002.Invoke(splitContainer);
            Holder041.Invoke(rightTreeList);
            Holder041.Invoke(leftTreeList);
            LayoutSuspender.Call(this);
            ItemImageHelper.Invoke(ControlAnchorGetter.Invoke(simpleButton), ButtonImageSource.Call());
            LocationSetter.Invoke(simpleButton, new System.Drawing.Point(EmbeddedPayload.ReadInt32(79916), EmbeddedPayload.ReadInt32(79920)));
            SingletonHolder069.Invoke(simpleButton, new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(79924)));
            InstanceHolder041.Invoke(simpleButton, ResourceStrings.GetString(169919));
            InstanceHolder0722.Invoke(simpleButton, new System.Drawing.Size(EmbeddedPayload.ReadInt32(79928), EmbeddedPayload.ReadInt32(79932)));
            StateHolder115.Invoke(simpleButton, EmbeddedPayload.ReadInt32(79936));
            StateHolder046.Invoke(simpleButton, ResourceStrings.GetString(169919));
            StaticSelfHolder016.Invoke(splitContainer, (DevExpress.XtraEditors.SplitCollapsePanel)EmbeddedPayload.ReadInt32(79940));
            SingletonHolder0256.Invoke(splitContainer, (System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(79944));
            LocationSetter.Invoke(splitContainer, new System.Drawing.Point(EmbeddedPayload.ReadInt32(79948), EmbeddedPayload.ReadInt32(79952)));
            SingletonHolder069.Invoke(splitContainer, new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(79956)));
            InstanceHolder041.Invoke(splitContainer, ResourceStrings.GetString(169946));
            StateHolder036.Invoke(ControlsAccessor2.Invoke(Panel1Accessor.Invoke(splitContainer)), leftTreeList);
            StateHolder046.Invoke(Panel1Accessor.Invoke(splitContainer), ResourceStrings.GetString(18664));
            StateHolder036.Invoke(ControlsAccessor2.Invoke(StateHolder121.Invoke(splitContainer)), rightTreeList);
            StateHolder046.Invoke(StateHolder121.Invoke(splitContainer), ResourceStrings.GetString(18677));
            InstanceHolder0722.Invoke(splitContainer, new System.Drawing.Size(EmbeddedPayload.ReadInt32(79960), EmbeddedPayload.ReadInt32(79964)));
            SingletonHolder823.Invoke(splitContainer, EmbeddedPayload.ReadInt32(79968));
            StateHolder115.Invoke(splitContainer, EmbeddedPayload.ReadInt32(79972));
            SingletonHolder863.Invoke(rightTreeList, (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.ReadInt32(79976));
            SingletonHolder0256.Invoke(rightTreeList, (System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(79980));
            LocationSetter.Invoke(rightTreeList, new System.Drawing.Point(EmbeddedPayload.ReadInt32(79984), EmbeddedPayload.ReadInt32(79988)));
            SingletonHolder069.Invoke(rightTreeList, new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(79992)));
            InstanceHolder041.Invoke(rightTreeList, ResourceStrings.GetString(169991));
            InstanceHolder0722.Invoke(rightTreeList, new System.Drawing.Size(EmbeddedPayload.ReadInt32(79996), EmbeddedPayload.ReadInt32(80000)));
            StateHolder115.Invoke(rightTreeList, EmbeddedPayload.ReadInt32(80004));
            SingletonHolder863.Invoke(leftTreeList, (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.ReadInt32(80008));
            SingletonHolder0256.Invoke(leftTreeList, (System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(80012));
            LocationSetter.Invoke(leftTreeList, new System.Drawing.Point(EmbeddedPayload.ReadInt32(80016), EmbeddedPayload.ReadInt32(80020)));
            SingletonHolder069.Invoke(leftTreeList, new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(80024)));
            InstanceHolder041.Invoke(leftTreeList, ResourceStrings.GetString(170010));
            InstanceHolder0722.Invoke(leftTreeList, new System.Drawing.Size(EmbeddedPayload.ReadInt32(80028), EmbeddedPayload.ReadInt32(80032)));
            StateHolder115.Invoke(leftTreeList, EmbeddedPayload.ReadInt32(80036));
            InstanceHolder0522.Call(this, new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(80040), EmbeddedPayload.ReadSingle(80044)));
            SingletonHolder0687.Call(this, (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(80048));
            Holder130.Call(this, new System.Drawing.Size(EmbeddedPayload.ReadInt32(80052), EmbeddedPayload.ReadInt32(80056)));
            StateHolder036.Invoke(ControlsAccessor2.Call(this), splitContainer);
            StateHolder036.Invoke(ControlsAccessor2.Call(this), simpleButton);
            InstanceHolder0023.Invoke(this, SingletonHolder0244.Call());
            FormMarginSetter.Call(this, new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(80060)));
            InstanceHolder041.Call(this, ResourceStrings.GetString(15083));
            InstanceHolder1344.Call(this, (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(80064));
            StateHolder046.Invoke(this, ResourceStrings.GetString(15083));
            SingletonHolder58.Invoke(Panel1Accessor.Invoke(splitContainer));
            LayoutResumer.Invoke(Panel1Accessor.Invoke(splitContainer), EmbeddedPayload.ReadInt32(80068) != 0);
            SingletonHolder58.Invoke(StateHolder121.Invoke(splitContainer));
            LayoutResumer.Invoke(StateHolder121.Invoke(splitContainer), EmbeddedPayload.ReadInt32(80072) != 0);
            SingletonHolder58.Invoke(splitContainer);
            LayoutResumer.Invoke(splitContainer, EmbeddedPayload.ReadInt32(80076) != 0);
            SingletonHolder58.Invoke(rightTreeList);
            SingletonHolder58.Invoke(leftTreeList);
            SingletonHolder1119.Call(this, EmbeddedPayload.ReadInt32(80080) != 0);
        }
    }
}
