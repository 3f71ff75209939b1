/*
 * Downloads the find page for a title, pulls each title link out of it with a regular expression,
 * and lists the matches in the same order as imdbNumbers. The download runs inside the
 * constructor, so the list is filled before the form is shown. Any failure puts the exception
 * message in the label instead. Choosing an entry, by the button or by a double-click, writes its
 * number into the caller's imdbNumber box, runs the caller's fetch handler and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace myVideoDB
{
    /// <summary>
    /// Lists the IMDb titles that match a title. Choosing one puts its number into the calling
    /// AddVideo form, which then fills itself from IMDb.
    /// </summary>
    public class IMDbSearch : Form
    {
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.ListBox titlesListBox;
        private System.Windows.Forms.Button chooseButton;

        private AddVideo caller;

        /// <summary>
        /// The IMDb numbers of the titles, in the order of the list.
        /// </summary>
        private List<string> imdbNumbers = new List<string>();

        private void InitializeComponent()
        {
            this.resultLabel = new System.Windows.Forms.Label();
            this.titlesListBox = new System.Windows.Forms.ListBox();
            this.chooseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Location = new System.Drawing.Point(12, 9);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(0, 13);
            this.resultLabel.TabIndex = 0;
            // 
            // titlesListBox
            // 
            this.titlesListBox.FormattingEnabled = true;
            this.titlesListBox.Location = new System.Drawing.Point(12, 30);
            this.titlesListBox.Name = "titlesListBox";
            this.titlesListBox.Size = new System.Drawing.Size(360, 186);
            this.titlesListBox.TabIndex = 1;
            this.titlesListBox.DoubleClick += new System.EventHandler(this.chooseButton_Click);
            // 
            // chooseButton
            // 
            this.chooseButton.Location = new System.Drawing.Point(297, 226);
            this.chooseButton.Name = "chooseButton";
            this.chooseButton.Size = new System.Drawing.Size(75, 23);
            this.chooseButton.TabIndex = 2;
            this.chooseButton.Text = "Choose";
            this.chooseButton.UseVisualStyleBackColor = true;
            this.chooseButton.Click += new System.EventHandler(this.chooseButton_Click);
            // 
            // IMDbSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.chooseButton);
            this.Controls.Add(this.titlesListBox);
            this.Controls.Add(this.resultLabel);
            this.Name = "IMDbSearch";
            this.Text = "IMDb Search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IMDbSearch(string title, AddVideo caller)
        {
            InitializeComponent();

            this.caller = caller;

            try
            {
                string page = new WebClient().DownloadString("http://us.imdb.com/find?q=" + Uri.EscapeDataString(title));

                // A link to /title/tt0000303/ with the text The Glass Orchard adds "0000303" to
                // imdbNumbers and "The Glass Orchard (tt0000303)" to the list.
                foreach (Match match in Regex.Matches(page, "<a href=\"/title/tt(\\d+)/\">(.*?)</a>"))
                {
                    imdbNumbers.Add(match.Groups[1].Value);
                    titlesListBox.Items.Add(WebUtility.HtmlDecode(match.Groups[2].Value) + " (tt" + match.Groups[1].Value + ")");
                }

                resultLabel.Text = (imdbNumbers.Count == 0) ? "No IMDb title matches \"" + title + "\"." : "IMDb titles matching \"" + title + "\":";
            }
            catch (Exception e)
            {
                resultLabel.Text = e.Message;
            }
        }

        private void chooseButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (titlesListBox.SelectedIndex >= 0)
            {
                caller.imdbNumber.Text = imdbNumbers[titlesListBox.SelectedIndex];
                caller.imdbButton_Click(this, EventArgs.Empty);
                this.Close();
            }
        }
    }
}
