namespace QuameRel
{
  partial class FormGears
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.UpdateBtn = new System.Windows.Forms.Button();
            this.DeviceSelectBox = new System.Windows.Forms.ComboBox();
            this.StatusTextBox = new System.Windows.Forms.RichTextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.FirmwareSelectBox = new System.Windows.Forms.ComboBox();
            this.VerifyWritesCheckbox = new System.Windows.Forms.CheckBox();
            this.BaudrateBox = new System.Windows.Forms.ComboBox();
            this.PowerDTRCheckbox = new System.Windows.Forms.CheckBox();
            this.PowerUpDelayBox = new System.Windows.Forms.ComboBox();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UpdateBtn
            // 
            this.UpdateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateBtn.Enabled = false;
            this.UpdateBtn.Location = new System.Drawing.Point(12, 66);
            this.UpdateBtn.Name = "UpdateBtn";
            this.UpdateBtn.Size = new System.Drawing.Size(440, 23);
            this.UpdateBtn.TabIndex = 0;
            this.UpdateBtn.Text = "Update";
            this.UpdateBtn.UseVisualStyleBackColor = true;
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            // 
            // DeviceSelectBox
            // 
            this.DeviceSelectBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceSelectBox.FormattingEnabled = true;
            this.DeviceSelectBox.Location = new System.Drawing.Point(12, 12);
            this.DeviceSelectBox.Name = "DeviceSelectBox";
            this.DeviceSelectBox.Size = new System.Drawing.Size(403, 21);
            this.DeviceSelectBox.TabIndex = 1;
            this.DeviceSelectBox.SelectedIndexChanged += new System.EventHandler(this.DeviceSelectBox_SelectedIndexChanged);
            // 
            // StatusTextBox
            // 
            this.StatusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusTextBox.Location = new System.Drawing.Point(12, 117);
            this.StatusTextBox.Name = "StatusTextBox";
            this.StatusTextBox.ReadOnly = true;
            this.StatusTextBox.Size = new System.Drawing.Size(440, 421);
            this.StatusTextBox.TabIndex = 2;
            this.StatusTextBox.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 95);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(440, 16);
            this.progressBar1.TabIndex = 3;
            // 
            // FirmwareSelectBox
            // 
            this.FirmwareSelectBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareSelectBox.FormattingEnabled = true;
            this.FirmwareSelectBox.Location = new System.Drawing.Point(12, 39);
            this.FirmwareSelectBox.Name = "FirmwareSelectBox";
            this.FirmwareSelectBox.Size = new System.Drawing.Size(403, 21);
            this.FirmwareSelectBox.TabIndex = 4;
            this.FirmwareSelectBox.SelectedIndexChanged += new System.EventHandler(this.FirmwareSelectBox_SelectedIndexChanged);
            // 
            // VerifyWritesCheckbox
            // 
            this.VerifyWritesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.VerifyWritesCheckbox.AutoSize = true;
            this.VerifyWritesCheckbox.Location = new System.Drawing.Point(11, 570);
            this.VerifyWritesCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.VerifyWritesCheckbox.Name = "VerifyWritesCheckbox";
            this.VerifyWritesCheckbox.Size = new System.Drawing.Size(108, 17);
            this.VerifyWritesCheckbox.TabIndex = 5;
            this.VerifyWritesCheckbox.Text = "verify page writes";
            this.VerifyWritesCheckbox.UseVisualStyleBackColor = true;
            // 
            // BaudrateBox
            // 
            this.BaudrateBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BaudrateBox.FormattingEnabled = true;
            this.BaudrateBox.Items.AddRange(new object[] {
            "<default baudrate>",
            "28800 baud",
            "57600 baud",
            "115200 baud",
            "230400 baud",
            "460800 baud",
            "921600 baud"});
            this.BaudrateBox.Location = new System.Drawing.Point(302, 541);
            this.BaudrateBox.Name = "BaudrateBox";
            this.BaudrateBox.Size = new System.Drawing.Size(150, 21);
            this.BaudrateBox.TabIndex = 8;
            this.BaudrateBox.Leave += new System.EventHandler(this.BaudrateBox_Leave);
            // 
            // PowerDTRCheckbox
            // 
            this.PowerDTRCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PowerDTRCheckbox.AutoSize = true;
            this.PowerDTRCheckbox.Checked = true;
            this.PowerDTRCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PowerDTRCheckbox.Location = new System.Drawing.Point(12, 543);
            this.PowerDTRCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.PowerDTRCheckbox.Name = "PowerDTRCheckbox";
            this.PowerDTRCheckbox.Size = new System.Drawing.Size(116, 17);
            this.PowerDTRCheckbox.TabIndex = 9;
            this.PowerDTRCheckbox.Text = "use DTR for power";
            this.PowerDTRCheckbox.UseVisualStyleBackColor = true;
            // 
            // PowerUpDelayBox
            // 
            this.PowerUpDelayBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PowerUpDelayBox.FormattingEnabled = true;
            this.PowerUpDelayBox.Items.AddRange(new object[] {
            "<default power up delay>",
            "0 ms",
            "1000 ms",
            "2000 ms",
            "5000 ms",
            "10000 ms"});
            this.PowerUpDelayBox.Location = new System.Drawing.Point(133, 541);
            this.PowerUpDelayBox.Name = "PowerUpDelayBox";
            this.PowerUpDelayBox.Size = new System.Drawing.Size(150, 21);
            this.PowerUpDelayBox.TabIndex = 10;
            this.PowerUpDelayBox.Leave += new System.EventHandler(this.PowerUpDelayBox_Leave);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RefreshButton.Location = new System.Drawing.Point(420, 11);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(33, 22);
            this.RefreshButton.TabIndex = 11;
            this.RefreshButton.Text = "⟳";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // FormGears
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 601);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.PowerUpDelayBox);
            this.Controls.Add(this.PowerDTRCheckbox);
            this.Controls.Add(this.BaudrateBox);
            this.Controls.Add(this.VerifyWritesCheckbox);
            this.Controls.Add(this.FirmwareSelectBox);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.StatusTextBox);
            this.Controls.Add(this.DeviceSelectBox);
            this.Controls.Add(this.UpdateBtn);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 6400);
            this.MinimumSize = new System.Drawing.Size(480, 640);
            this.Name = "FormGears";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalviLor Updater";
            this.Load += new System.EventHandler(this.FormGears_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button UpdateBtn;
    private System.Windows.Forms.ComboBox DeviceSelectBox;
    private System.Windows.Forms.RichTextBox StatusTextBox;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.ComboBox FirmwareSelectBox;
    private System.Windows.Forms.CheckBox VerifyWritesCheckbox;
    private System.Windows.Forms.ComboBox BaudrateBox;
    private System.Windows.Forms.CheckBox PowerDTRCheckbox;
    private System.Windows.Forms.ComboBox PowerUpDelayBox;
    private System.Windows.Forms.Button RefreshButton;
  }
}
