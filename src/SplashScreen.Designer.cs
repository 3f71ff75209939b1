namespace myVideoDB
{
    partial class SplashScreen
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
            this.splashLabel = new System.Windows.Forms.Label();
            this.splashPanel = new System.Windows.Forms.Panel();
            this.splashPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splashLabel
            // 
            this.splashLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.splashLabel.AutoSize = true;
            this.splashLabel.Location = new System.Drawing.Point(118, 104);
            this.splashLabel.Name = "splashLabel";
            this.splashLabel.Size = new System.Drawing.Size(96, 13);
            this.splashLabel.TabIndex = 0;
            this.splashLabel.Text = "SPLASH SCREEN";
            this.splashLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.splashLabel.UseWaitCursor = true;
            // 
            // splashPanel
            // 
            this.splashPanel.Controls.Add(this.splashLabel);
            this.splashPanel.Location = new System.Drawing.Point(12, 12);
            this.splashPanel.Name = "splashPanel";
            this.splashPanel.Size = new System.Drawing.Size(329, 219);
            this.splashPanel.TabIndex = 1;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 243);
            this.Controls.Add(this.splashPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.UseWaitCursor = true;
            this.splashPanel.ResumeLayout(false);
            this.splashPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label splashLabel;
        private System.Windows.Forms.Panel splashPanel;
    }
}
