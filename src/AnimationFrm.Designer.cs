using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class AnimationFrm : TELBEVAN.BaseForm
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvSprites = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tbSpeed = new System.Windows.Forms.TrackBar();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblHz = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SpriteEditor1 = new TELBEVAN.SpriteEditor();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            //lvSprites
            // 
            this.lvSprites.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.lvSprites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnHeader1, this.ColumnHeader2, this.ColumnHeader3 });
            this.lvSprites.HideSelection = false;
            this.lvSprites.Location = new System.Drawing.Point(2, 2);
            this.lvSprites.Name = "lvSprites";
            this.lvSprites.Size = new System.Drawing.Size(302, 386);
            this.lvSprites.TabIndex = 4;
            this.ToolTip1.SetToolTip(this.lvSprites, "Select sprite(s) to animate");
            this.lvSprites.UseCompatibleStateImageBehavior = false;
            this.lvSprites.View = System.Windows.Forms.View.Details;
            // 
            //ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Name";
            this.ColumnHeader1.Width = 159;
            // 
            //ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Type";
            // 
            //ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Size";
            // 
            //tbSpeed
            // 
            this.tbSpeed.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.tbSpeed.Location = new System.Drawing.Point(311, 352);
            this.tbSpeed.Maximum = 100;
            this.tbSpeed.Minimum = 1;
            this.tbSpeed.Name = "tbSpeed";
            this.tbSpeed.Size = new System.Drawing.Size(170, 45);
            this.tbSpeed.TabIndex = 18;
            this.ToolTip1.SetToolTip(this.tbSpeed, "Animation Speed");
            this.tbSpeed.Value = 50;
            // 
            //Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 20;
            // 
            //lblHz
            // 
            this.lblHz.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblHz.AutoSize = true;
            this.lblHz.Location = new System.Drawing.Point(487, 370);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(35, 13);
            this.lblHz.TabIndex = 19;
            this.lblHz.Text = "50 Hz";
            // 
            //SpriteEditor1
            // 
            this.SpriteEditor1.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.SpriteEditor1.BackColor = System.Drawing.SystemColors.Window;
            this.SpriteEditor1.Location = new System.Drawing.Point(310, 2);
            this.SpriteEditor1.Name = "SpriteEditor1";
            this.SpriteEditor1.SelectedSprite = null;
            this.SpriteEditor1.Size = new System.Drawing.Size(407, 343);
            this.SpriteEditor1.TabIndex = 5;
            this.SpriteEditor1.Text = "SpriteEditor1";
            this.SpriteEditor1.Zoom = false;
            // 
            //AnimationFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 392);
            this.Controls.Add(this.lblHz);
            this.Controls.Add(this.tbSpeed);
            this.Controls.Add(this.SpriteEditor1);
            this.Controls.Add(this.lvSprites);
            this.Name = "AnimationFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Animation Preview";
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView _lvSprites;
        private System.Windows.Forms.ColumnHeader _ColumnHeader1;
        private System.Windows.Forms.ColumnHeader _ColumnHeader2;
        private System.Windows.Forms.ColumnHeader _ColumnHeader3;
        private SpriteEditor _SpriteEditor1;
        private System.Windows.Forms.TrackBar _tbSpeed;
        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.Label _lblHz;
        private System.Windows.Forms.ToolTip _ToolTip1;

        internal virtual System.Windows.Forms.ListView lvSprites {
            get { return _lvSprites; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lvSprites = value; }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1 {
            get { return _ColumnHeader1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader1 = value; }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2 {
            get { return _ColumnHeader2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader2 = value; }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader3 {
            get { return _ColumnHeader3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader3 = value; }
        }


        internal virtual SpriteEditor SpriteEditor1 {
            get { return _SpriteEditor1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SpriteEditor1 = value; }
        }

        internal virtual System.Windows.Forms.TrackBar tbSpeed {
            get { return _tbSpeed; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = this.tbSpeed_ValueChanged;
                TrackBar withEventsField = _tbSpeed;
                if (withEventsField != null)
                {
                    withEventsField.ValueChanged -= handler;
                }
                _tbSpeed = value;
                withEventsField = _tbSpeed;
                if (withEventsField != null)
                {
                    withEventsField.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1 {
            get { return _Timer1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = this.Timer1_Tick;
                Timer withEventsField = _Timer1;
                if (withEventsField != null)
                {
                    withEventsField.Tick -= handler;
                }
                _Timer1 = value;
                withEventsField = _Timer1;
                if (withEventsField != null)
                {
                    withEventsField.Tick += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblHz {
            get { return _lblHz; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblHz = value; }
        }

        internal virtual System.Windows.Forms.ToolTip ToolTip1 {
            get { return _ToolTip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ToolTip1 = value; }
        }
    }
}
