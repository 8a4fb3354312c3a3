namespace JalreRio.cStringGridView
{
    partial class cStringGridView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Die Methode InitializeComponent ist für die Unterstützung des Designers erforderlich. 
        /// Der Inhalt der Methode InitializeComponent muss nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            VScroll = new System.Windows.Forms.VScrollBar();
            SnapCheck = new System.Windows.Forms.CheckBox();
            HScroll = new System.Windows.Forms.HScrollBar();
            SuspendLayout();
            // 
            // VScroll
            // 
            VScroll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            VScroll.CausesValidation = false;
            VScroll.Enabled = false;
            VScroll.LargeChange = 1;
            VScroll.Location = new System.Drawing.Point(654, 0);
            VScroll.Maximum = 0;
            VScroll.Name = "VScroll";
            VScroll.Size = new System.Drawing.Size(16, 358);
            VScroll.TabIndex = 1;
            VScroll.ValueChanged += VScroll_ValueChanged;
            VScroll.Enter += VScroll_Enter;
            VScroll.KeyUp += StringTable_KeyUp;
            VScroll.PreviewKeyDown += StringTable_PreviewKeyDown;
            // 
            // SnapCheck
            // 
            SnapCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            SnapCheck.Location = new System.Drawing.Point(654, 358);
            SnapCheck.Margin = new System.Windows.Forms.Padding(2);
            SnapCheck.MinimumSize = new System.Drawing.Size(16, 16);
            SnapCheck.Name = "SnapCheck";
            SnapCheck.Size = new System.Drawing.Size(16, 16);
            SnapCheck.TabIndex = 3;
            SnapCheck.CheckedChanged += SnapCheck_ValueChanged;
            SnapCheck.KeyUp += StringTable_KeyUp;
            SnapCheck.PreviewKeyDown += StringTable_PreviewKeyDown;
            // 
            // HScroll
            // 
            HScroll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            HScroll.CausesValidation = false;
            HScroll.Enabled = false;
            HScroll.LargeChange = 1;
            HScroll.Location = new System.Drawing.Point(0, 358);
            HScroll.Margin = new System.Windows.Forms.Padding(2);
            HScroll.Maximum = 0;
            HScroll.MinimumSize = new System.Drawing.Size(0, 16);
            HScroll.Name = "HScroll";
            HScroll.Size = new System.Drawing.Size(654, 16);
            HScroll.TabIndex = 2;
            HScroll.ValueChanged += HScroll_ValueChanged;
            HScroll.Enter += HScroll_Enter;
            HScroll.KeyUp += StringTable_KeyUp;
            HScroll.PreviewKeyDown += StringTable_PreviewKeyDown;
            // 
            // StringTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            CausesValidation = false;
            Controls.Add(SnapCheck);
            Controls.Add(HScroll);
            Controls.Add(VScroll);
            DoubleBuffered = true;
            Name = "cStringTable3";
            Size = new System.Drawing.Size(670, 374);
            ClientSizeChanged += StringTable_ClientSizeChanged;
            Paint += StringTable_Paint;
            MouseClick += StringTable_MouseClick;
            MouseDoubleClick += StringTable_MouseDoubleClick;
            MouseDown += StringTable_MouseDown;
            MouseLeave += StringTable_MouseLeave;
            MouseMove += StringTable_MouseMove;
            MouseUp += StringTable_MouseUp;
            PreviewKeyDown += StringTable_PreviewKeyDown;
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.VScrollBar VScroll;
        private System.Windows.Forms.HScrollBar HScroll;
        private System.Windows.Forms.CheckBox SnapCheck;
    }
}
