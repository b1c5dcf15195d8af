namespace TELBEVAN
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public partial class NewAmstradSpriteFrm : Form
    {
        private IContainer components;
        [AccessedThroughProperty("radSprite")]
        private RadioButton _radSprite;
        [AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;
        [AccessedThroughProperty("radLoadingScreen")]
        private RadioButton _radLoadingScreen;
        [AccessedThroughProperty("btnOK")]
        private Button _btnOK;
        [AccessedThroughProperty("btnCancel")]
        private Button _btnCancel;
        [AccessedThroughProperty("radPlusSprite")]
        private RadioButton _radPlusSprite;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("chkAlign256")]
        private CheckBox _chkAlign256;
        [AccessedThroughProperty("grpMasking")]
        private GroupBox _grpMasking;
        [AccessedThroughProperty("radMaskSeparate")]
        private RadioButton _radMaskSeparate;
        [AccessedThroughProperty("radMaskSolid")]
        private RadioButton _radMaskSolid;
        [AccessedThroughProperty("CtrlSpriteProperties1")]
        private ctrlSpriteProperties _CtrlSpriteProperties1;
        [AccessedThroughProperty("ddAspectPlus")]
        private ComboBox _ddAspectPlus;

        public NewAmstradSpriteFrm()
        {
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.radSprite = new RadioButton();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radLoadingScreen = new RadioButton();
            this.radPlusSprite = new RadioButton();
            this.chkAlign256 = new CheckBox();
            this.radMaskSolid = new RadioButton();
            this.radMaskSeparate = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.GroupBox1 = new GroupBox();
            this.ddAspectPlus = new ComboBox();
            this.grpMasking = new GroupBox();
            this.CtrlSpriteProperties1 = new ctrlSpriteProperties();
            this.GroupBox1.SuspendLayout();
            this.grpMasking.SuspendLayout();
            this.SuspendLayout();
            // radSprite
            this.radSprite.AutoSize = true;
            this.radSprite.Checked = true;
            this.radSprite.Location = new System.Drawing.Point(6, 0x13);
            this.radSprite.Name = "radSprite";
            this.radSprite.Size = new Size(0x34, 0x11);
            this.radSprite.TabIndex = 6;
            this.radSprite.TabStop = true;
            this.radSprite.Text = "Sprite";
            this.ToolTip1.SetToolTip(this.radSprite, "Rows will be written sequentially from top to bottom");
            this.radSprite.UseVisualStyleBackColor = true;
            // radLoadingScreen
            this.radLoadingScreen.AutoSize = true;
            this.radLoadingScreen.Location = new System.Drawing.Point(0x40, 0x13);
            this.radLoadingScreen.Name = "radLoadingScreen";
            this.radLoadingScreen.Size = new Size(100, 0x11);
            this.radLoadingScreen.TabIndex = 7;
            this.radLoadingScreen.Text = "Loading Screen";
            this.ToolTip1.SetToolTip(this.radLoadingScreen, "Rows are written in screen memory order for direct loading");
            this.radLoadingScreen.UseVisualStyleBackColor = true;
            // radPlusSprite
            this.radPlusSprite.AutoSize = true;
            this.radPlusSprite.Location = new System.Drawing.Point(170, 0x13);
            this.radPlusSprite.Name = "radPlusSprite";
            this.radPlusSprite.Size = new Size(0x3d, 0x11);
            this.radPlusSprite.TabIndex = 11;
            this.radPlusSprite.Text = "+ Sprite";
            this.ToolTip1.SetToolTip(this.radPlusSprite, "CPC Plus Hardware Sprite");
            this.radPlusSprite.UseVisualStyleBackColor = true;
            // chkAlign256
            this.chkAlign256.AutoSize = true;
            this.chkAlign256.Location = new System.Drawing.Point(0xb7, 0x37);
            this.chkAlign256.Name = "chkAlign256";
            this.chkAlign256.Size = new Size(70, 0x11);
            this.chkAlign256.TabIndex = 15;
            this.chkAlign256.Text = "Align 256";
            this.ToolTip1.SetToolTip(this.chkAlign256, "When generating asembler, include \"Align 256\" directive for page alignment");
            this.chkAlign256.UseVisualStyleBackColor = true;
            // radMaskSolid
            this.radMaskSolid.AutoSize = true;
            this.radMaskSolid.Checked = true;
            this.radMaskSolid.Location = new System.Drawing.Point(6, 0x13);
            this.radMaskSolid.Name = "radMaskSolid";
            this.radMaskSolid.Size = new Size(0x57, 0x11);
            this.radMaskSolid.TabIndex = 0;
            this.radMaskSolid.TabStop = true;
            this.radMaskSolid.Text = "Solid or Ink 0";
            this.ToolTip1.SetToolTip(this.radMaskSolid, "No masking, or else transparency represented by a \"zero\" pixel");
            this.radMaskSolid.UseVisualStyleBackColor = true;
            // radMaskSeparate
            this.radMaskSeparate.AutoSize = true;
            this.radMaskSeparate.Location = new System.Drawing.Point(0x63, 0x13);
            this.radMaskSeparate.Name = "radMaskSeparate";
            this.radMaskSeparate.Size = new Size(0x69, 0x11);
            this.radMaskSeparate.TabIndex = 1;
            this.radMaskSeparate.TabStop = true;
            this.radMaskSeparate.Text = "Mask Data Inline";
            this.ToolTip1.SetToolTip(this.radMaskSeparate, "Mask data is included inline with sprite data. Allows a separate transparent \"colour\" to be used." + "\r\n" + "Should be checked if using compiled sprites, as frees an extra colour at no cost.");
            this.radMaskSeparate.UseVisualStyleBackColor = true;
            // btnOK
            this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnOK.Location = new System.Drawing.Point(0x145, 0xf7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // btnCancel
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x196, 0xf7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // GroupBox1
            this.GroupBox1.Controls.Add(this.ddAspectPlus);
            this.GroupBox1.Controls.Add(this.radPlusSprite);
            this.GroupBox1.Controls.Add(this.radSprite);
            this.GroupBox1.Controls.Add(this.radLoadingScreen);
            this.GroupBox1.Location = new System.Drawing.Point(0x10, 140);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(0x180, 0x2e);
            this.GroupBox1.TabIndex = 13;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Sprite Type";
            // ddAspectPlus
            this.ddAspectPlus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddAspectPlus.FormattingEnabled = true;
            this.ddAspectPlus.Items.AddRange(new object[] { "Aspect 1:4", "Aspect 1:2", "Aspect 1:1", "Aspect 2:1", "Aspect 4:1" });
            this.ddAspectPlus.Location = new System.Drawing.Point(0xed, 0x12);
            this.ddAspectPlus.Name = "ddAspectPlus";
            this.ddAspectPlus.Size = new Size(0x79, 0x15);
            this.ddAspectPlus.TabIndex = 12;
            this.ddAspectPlus.Tag = "1";
            this.ddAspectPlus.Visible = false;
            // grpMasking
            this.grpMasking.Controls.Add(this.radMaskSeparate);
            this.grpMasking.Controls.Add(this.radMaskSolid);
            this.grpMasking.Location = new System.Drawing.Point(0x10, 0xc0);
            this.grpMasking.Name = "grpMasking";
            this.grpMasking.Size = new Size(0xf1, 0x30);
            this.grpMasking.TabIndex = 0x10;
            this.grpMasking.TabStop = false;
            this.grpMasking.Text = "Masking";
            // CtrlSpriteProperties1
            this.CtrlSpriteProperties1.Location = new System.Drawing.Point(9, -1);
            this.CtrlSpriteProperties1.Margin = new Padding(4);
            this.CtrlSpriteProperties1.Name = "CtrlSpriteProperties1";
            this.CtrlSpriteProperties1.Size = new Size(0x1e1, 0x87);
            this.CtrlSpriteProperties1.TabIndex = 0x11;
            // NewAmstradSpriteFrm
            base.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.btnCancel;
            this.ClientSize = new Size(0x1ed, 0x11a);
            this.Controls.Add(this.grpMasking);
            this.Controls.Add(this.chkAlign256);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.CtrlSpriteProperties1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAmstradSpriteFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sprite detail";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.grpMasking.ResumeLayout(false);
            this.grpMasking.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual RadioButton radSprite
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._radSprite;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._radSprite = value;
            }
        }

        internal virtual ToolTip ToolTip1
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._ToolTip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._ToolTip1 = value;
            }
        }

        internal virtual RadioButton radLoadingScreen
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._radLoadingScreen;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                EventHandler handler = new EventHandler(this.RadioButton1_CheckedChanged);
                RadioButton button = this._radLoadingScreen;
                if (button != null)
                {
                    button.CheckedChanged -= handler;
                }
                this._radLoadingScreen = value;
                button = this._radLoadingScreen;
                if (button != null)
                {
                    button.CheckedChanged += handler;
                }
            }
        }

        internal virtual Button btnOK
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._btnOK;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                EventHandler handler = new EventHandler(this.btnOK_Click);
                Button button = this._btnOK;
                if (button != null)
                {
                    button.Click -= handler;
                }
                this._btnOK = value;
                button = this._btnOK;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        internal virtual Button btnCancel
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._btnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                EventHandler handler = new EventHandler(this.btnCancel_Click);
                Button button = this._btnCancel;
                if (button != null)
                {
                    button.Click -= handler;
                }
                this._btnCancel = value;
                button = this._btnCancel;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        internal virtual RadioButton radPlusSprite
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._radPlusSprite;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                EventHandler handler = new EventHandler(this.RadioButton1_CheckedChanged);
                RadioButton button = this._radPlusSprite;
                if (button != null)
                {
                    button.CheckedChanged -= handler;
                }
                this._radPlusSprite = value;
                button = this._radPlusSprite;
                if (button != null)
                {
                    button.CheckedChanged += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._GroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._GroupBox1 = value;
            }
        }

        internal virtual CheckBox chkAlign256
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._chkAlign256;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._chkAlign256 = value;
            }
        }

        internal virtual GroupBox grpMasking
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._grpMasking;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._grpMasking = value;
            }
        }

        internal virtual RadioButton radMaskSeparate
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._radMaskSeparate;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._radMaskSeparate = value;
            }
        }

        internal virtual RadioButton radMaskSolid
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._radMaskSolid;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._radMaskSolid = value;
            }
        }

        internal virtual ctrlSpriteProperties CtrlSpriteProperties1
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._CtrlSpriteProperties1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                this._CtrlSpriteProperties1 = value;
            }
        }

        internal virtual ComboBox ddAspectPlus
        {
            [DebuggerNonUserCode, CompilerGenerated]
            get
            {
                return this._ddAspectPlus;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode, CompilerGenerated]
            set
            {
                EventHandler handler = new EventHandler(this.ddAspectPlus_SelectedIndexChanged);
                ComboBox box = this._ddAspectPlus;
                if (box != null)
                {
                    box.SelectedIndexChanged -= handler;
                }
                this._ddAspectPlus = value;
                box = this._ddAspectPlus;
                if (box != null)
                {
                    box.SelectedIndexChanged += handler;
                }
            }
        }
    }
}
