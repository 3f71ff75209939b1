/*
 * Dialog that edits the four database connection values kept in the application settings: host,
 * user name, password and database name. The constructor copies the stored values into the text
 * boxes. Save copies them back, persists them and closes the form, while Cancel closes it without
 * writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myVideoDB
{
    public class Settings : Form
    {
        // Windows Form Designer-specific variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dbSettingsLabel;
        private System.Windows.Forms.Label dbHostLabel;
        private System.Windows.Forms.Label dbUserLabel;
        private System.Windows.Forms.Label dbPassLabel;
        private System.Windows.Forms.Label dbNameLabel;
        private System.Windows.Forms.TextBox dbHost;
        private System.Windows.Forms.TextBox dbUser;
        private System.Windows.Forms.TextBox dbPass;
        private System.Windows.Forms.TextBox dbName;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires both buttons' Click handlers, so renaming those methods means
        /// editing this method too.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbSettingsLabel = new System.Windows.Forms.Label();
            this.dbHostLabel = new System.Windows.Forms.Label();
            this.dbUserLabel = new System.Windows.Forms.Label();
            this.dbPassLabel = new System.Windows.Forms.Label();
            this.dbNameLabel = new System.Windows.Forms.Label();
            this.dbHost = new System.Windows.Forms.TextBox();
            this.dbUser = new System.Windows.Forms.TextBox();
            this.dbPass = new System.Windows.Forms.TextBox();
            this.dbName = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dbSettingsLabel
            // 
            this.dbSettingsLabel.AutoSize = true;
            this.dbSettingsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbSettingsLabel.Location = new System.Drawing.Point(12, 9);
            this.dbSettingsLabel.Name = "dbSettingsLabel";
            this.dbSettingsLabel.Size = new System.Drawing.Size(159, 20);
            this.dbSettingsLabel.TabIndex = 0;
            this.dbSettingsLabel.Text = "Database Settings";
            // 
            // dbHostLabel
            // 
            this.dbHostLabel.AutoSize = true;
            this.dbHostLabel.Location = new System.Drawing.Point(13, 49);
            this.dbHostLabel.Name = "dbHostLabel";
            this.dbHostLabel.Size = new System.Drawing.Size(32, 13);
            this.dbHostLabel.TabIndex = 1;
            this.dbHostLabel.Text = "Host:";
            // 
            // dbUserLabel
            // 
            this.dbUserLabel.AutoSize = true;
            this.dbUserLabel.Location = new System.Drawing.Point(13, 81);
            this.dbUserLabel.Name = "dbUserLabel";
            this.dbUserLabel.Size = new System.Drawing.Size(58, 13);
            this.dbUserLabel.TabIndex = 2;
            this.dbUserLabel.Text = "Username:";
            // 
            // dbPassLabel
            // 
            this.dbPassLabel.AutoSize = true;
            this.dbPassLabel.Location = new System.Drawing.Point(13, 111);
            this.dbPassLabel.Name = "dbPassLabel";
            this.dbPassLabel.Size = new System.Drawing.Size(56, 13);
            this.dbPassLabel.TabIndex = 3;
            this.dbPassLabel.Text = "Password:";
            // 
            // dbNameLabel
            // 
            this.dbNameLabel.AutoSize = true;
            this.dbNameLabel.Location = new System.Drawing.Point(13, 142);
            this.dbNameLabel.Name = "dbNameLabel";
            this.dbNameLabel.Size = new System.Drawing.Size(56, 13);
            this.dbNameLabel.TabIndex = 4;
            this.dbNameLabel.Text = "Database:";
            // 
            // dbHost
            // 
            this.dbHost.Location = new System.Drawing.Point(79, 42);
            this.dbHost.Name = "dbHost";
            this.dbHost.Size = new System.Drawing.Size(147, 20);
            this.dbHost.TabIndex = 5;
            // 
            // dbUser
            // 
            this.dbUser.Location = new System.Drawing.Point(79, 74);
            this.dbUser.Name = "dbUser";
            this.dbUser.Size = new System.Drawing.Size(147, 20);
            this.dbUser.TabIndex = 6;
            // 
            // dbPass
            // 
            this.dbPass.Location = new System.Drawing.Point(79, 104);
            this.dbPass.Name = "dbPass";
            this.dbPass.Size = new System.Drawing.Size(147, 20);
            this.dbPass.TabIndex = 7;
            // 
            // dbName
            // 
            this.dbName.Location = new System.Drawing.Point(79, 135);
            this.dbName.Name = "dbName";
            this.dbName.Size = new System.Drawing.Size(147, 20);
            this.dbName.TabIndex = 8;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(115, 178);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(196, 178);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 218);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.dbName);
            this.Controls.Add(this.dbPass);
            this.Controls.Add(this.dbUser);
            this.Controls.Add(this.dbHost);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.dbPassLabel);
            this.Controls.Add(this.dbUserLabel);
            this.Controls.Add(this.dbHostLabel);
            this.Controls.Add(this.dbSettingsLabel);
            this.Name = "Settings";
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public Settings()
        {
            // Must run first, since the text boxes filled below are created there.
            InitializeComponent();

            // Read in settings and set to the textboxes
            this.dbHost.Text = myVideoDB.Properties.Settings.Default.dbHost;
            this.dbUser.Text = myVideoDB.Properties.Settings.Default.dbUser;
            this.dbPass.Text = myVideoDB.Properties.Settings.Default.dbPass;
            this.dbName.Text = myVideoDB.Properties.Settings.Default.dbName;
        }

        /// <summary>
        /// The full names are needed because this form is itself named Settings. Values are stored
        /// as typed, with no checking.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Save the settings
            myVideoDB.Properties.Settings.Default.dbHost = this.dbHost.Text;
            myVideoDB.Properties.Settings.Default.dbUser = this.dbUser.Text;
            myVideoDB.Properties.Settings.Default.dbPass = this.dbPass.Text;
            myVideoDB.Properties.Settings.Default.dbName = this.dbName.Text;
            // Without this call the new values live only in memory for the current run.
            myVideoDB.Properties.Settings.Default.Save();
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
