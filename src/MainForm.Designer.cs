namespace myVideoDB
{
    partial class MainForm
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
            this.controlToolStrip = new System.Windows.Forms.ToolStrip();
            this.videoTypeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.quickSearchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.advancedSearchButton = new System.Windows.Forms.ToolStripButton();
            this.addVideoButton = new System.Windows.Forms.ToolStripButton();
            this.settingsButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.videoCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.videoListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.detailedVideoPreviewPanel = new System.Windows.Forms.Panel();
            this.controlToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlToolStrip
            // 
            this.controlToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoTypeComboBox,
            this.quickSearchTextBox,
            this.advancedSearchButton,
            this.addVideoButton,
            this.settingsButton});
            this.controlToolStrip.Location = new System.Drawing.Point(0, 0);
            this.controlToolStrip.Name = "controlToolStrip";
            this.controlToolStrip.Size = new System.Drawing.Size(984, 25);
            this.controlToolStrip.TabIndex = 0;
            // 
            // videoTypeComboBox
            // 
            this.videoTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoTypeComboBox.Name = "videoTypeComboBox";
            this.videoTypeComboBox.Size = new System.Drawing.Size(121, 25);
            // 
            // quickSearchTextBox
            // 
            this.quickSearchTextBox.Name = "quickSearchTextBox";
            // Mono lays the box out at its preferred width, which it takes as 0 without this.
            this.quickSearchTextBox.TextBox.MinimumSize = new System.Drawing.Size(160, 0);
            this.quickSearchTextBox.ToolTipText = "Quick Search";
            this.quickSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.quickSearchTextBox_KeyUp);
            // 
            // advancedSearchButton
            // 
            this.advancedSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.advancedSearchButton.Name = "advancedSearchButton";
            this.advancedSearchButton.Text = "Advanced Search";
            this.advancedSearchButton.Click += new System.EventHandler(this.advancedSearchButton_Click);
            // 
            // addVideoButton
            // 
            this.addVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addVideoButton.Name = "addVideoButton";
            this.addVideoButton.Text = "Add Video";
            this.addVideoButton.Click += new System.EventHandler(this.addVideoButton_Click);
            // 
            // settingsButton
            // 
            this.settingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Text = "Settings";
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoCountLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 640);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(984, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // videoCountLabel
            // 
            this.videoCountLabel.Name = "videoCountLabel";
            this.videoCountLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // videoListPanel
            // 
            this.videoListPanel.AutoScroll = true;
            this.videoListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoListPanel.Location = new System.Drawing.Point(0, 25);
            this.videoListPanel.Name = "videoListPanel";
            this.videoListPanel.Size = new System.Drawing.Size(662, 615);
            this.videoListPanel.TabIndex = 1;
            // 
            // detailedVideoPreviewPanel
            // 
            this.detailedVideoPreviewPanel.AutoScroll = true;
            this.detailedVideoPreviewPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.detailedVideoPreviewPanel.Location = new System.Drawing.Point(662, 25);
            this.detailedVideoPreviewPanel.Name = "detailedVideoPreviewPanel";
            this.detailedVideoPreviewPanel.Padding = new System.Windows.Forms.Padding(10);
            this.detailedVideoPreviewPanel.Size = new System.Drawing.Size(322, 615);
            this.detailedVideoPreviewPanel.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.videoListPanel);
            this.Controls.Add(this.detailedVideoPreviewPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.controlToolStrip);
            this.Name = "MainForm";
            this.Text = "myVideoDB";
            this.controlToolStrip.ResumeLayout(false);
            this.controlToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolStrip controlToolStrip;
        private System.Windows.Forms.ToolStripComboBox videoTypeComboBox;
        public System.Windows.Forms.ToolStripTextBox quickSearchTextBox;
        private System.Windows.Forms.ToolStripButton advancedSearchButton;
        private System.Windows.Forms.ToolStripButton addVideoButton;
        private System.Windows.Forms.ToolStripButton settingsButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel videoCountLabel;
        public System.Windows.Forms.FlowLayoutPanel videoListPanel;
        public System.Windows.Forms.Panel detailedVideoPreviewPanel;
    }
}
