namespace myVideoDB
{
	partial class AdvancedSearch
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.languagesLabel = new System.Windows.Forms.Label();
			this.languagesCheckList = new System.Windows.Forms.CheckedListBox();
			this.genresLabel = new System.Windows.Forms.Label();
			this.genresCheckList = new System.Windows.Forms.CheckedListBox();
			this.audioFormatsLabel = new System.Windows.Forms.Label();
			this.audioFormatsCheckList = new System.Windows.Forms.CheckedListBox();
			this.durationLabel = new System.Windows.Forms.Label();
			this.durationMinutesLowerTextBox = new System.Windows.Forms.TextBox();
			this.durationMinutesUpperTextBox = new System.Windows.Forms.TextBox();
			this.durationAndLabel = new System.Windows.Forms.Label();
			this.durationMinutesLabel = new System.Windows.Forms.Label();
			this.yearAndLabel = new System.Windows.Forms.Label();
			this.yearUpperTextBox = new System.Windows.Forms.TextBox();
			this.yearLowerTextBox = new System.Windows.Forms.TextBox();
			this.yearLabel = new System.Windows.Forms.Label();
			this.searchButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.mpaaRatingLabel = new System.Windows.Forms.Label();
			this.mpaaRatingsCheckedList = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// languagesLabel
			// 
			this.languagesLabel.AutoSize = true;
			this.languagesLabel.Location = new System.Drawing.Point(207, 123);
			this.languagesLabel.Name = "languagesLabel";
			this.languagesLabel.Size = new System.Drawing.Size(69, 13);
			this.languagesLabel.TabIndex = 0;
			this.languagesLabel.Text = "Language(s):";
			// 
			// languagesCheckList
			// 
			this.languagesCheckList.CheckOnClick = true;
			this.languagesCheckList.FormattingEnabled = true;
			this.languagesCheckList.Location = new System.Drawing.Point(210, 139);
			this.languagesCheckList.Name = "languagesCheckList";
			this.languagesCheckList.Size = new System.Drawing.Size(192, 94);
			this.languagesCheckList.TabIndex = 4;
			this.languagesCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkList_ItemCheck);
			// 
			// genresLabel
			// 
			this.genresLabel.AutoSize = true;
			this.genresLabel.Location = new System.Drawing.Point(9, 5);
			this.genresLabel.Name = "genresLabel";
			this.genresLabel.Size = new System.Drawing.Size(50, 13);
			this.genresLabel.TabIndex = 0;
			this.genresLabel.Text = "Genre(s):";
			// 
			// genresCheckList
			// 
			this.genresCheckList.CheckOnClick = true;
			this.genresCheckList.FormattingEnabled = true;
			this.genresCheckList.Location = new System.Drawing.Point(12, 21);
			this.genresCheckList.Name = "genresCheckList";
			this.genresCheckList.Size = new System.Drawing.Size(192, 94);
			this.genresCheckList.TabIndex = 1;
			this.genresCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkList_ItemCheck);
			// 
			// audioFormatsLabel
			// 
			this.audioFormatsLabel.AutoSize = true;
			this.audioFormatsLabel.Location = new System.Drawing.Point(9, 123);
			this.audioFormatsLabel.Name = "audioFormatsLabel";
			this.audioFormatsLabel.Size = new System.Drawing.Size(83, 13);
			this.audioFormatsLabel.TabIndex = 0;
			this.audioFormatsLabel.Text = "Audio Format(s):";
			// 
			// audioFormatsCheckList
			// 
			this.audioFormatsCheckList.CheckOnClick = true;
			this.audioFormatsCheckList.FormattingEnabled = true;
			this.audioFormatsCheckList.Location = new System.Drawing.Point(12, 139);
			this.audioFormatsCheckList.Name = "audioFormatsCheckList";
			this.audioFormatsCheckList.Size = new System.Drawing.Size(192, 94);
			this.audioFormatsCheckList.TabIndex = 3;
			this.audioFormatsCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkList_ItemCheck);
			// 
			// durationLabel
			// 
			this.durationLabel.AutoSize = true;
			this.durationLabel.Location = new System.Drawing.Point(12, 256);
			this.durationLabel.Name = "durationLabel";
			this.durationLabel.Size = new System.Drawing.Size(95, 13);
			this.durationLabel.TabIndex = 0;
			this.durationLabel.Text = "Duration Between:";
			// 
			// durationMinutesLowerTextBox
			// 
			this.durationMinutesLowerTextBox.Location = new System.Drawing.Point(104, 253);
			this.durationMinutesLowerTextBox.Name = "durationMinutesLowerTextBox";
			this.durationMinutesLowerTextBox.Size = new System.Drawing.Size(49, 20);
			this.durationMinutesLowerTextBox.TabIndex = 5;
			// 
			// durationMinutesUpperTextBox
			// 
			this.durationMinutesUpperTextBox.Location = new System.Drawing.Point(180, 253);
			this.durationMinutesUpperTextBox.Name = "durationMinutesUpperTextBox";
			this.durationMinutesUpperTextBox.Size = new System.Drawing.Size(49, 20);
			this.durationMinutesUpperTextBox.TabIndex = 6;
			// 
			// durationAndLabel
			// 
			this.durationAndLabel.AutoSize = true;
			this.durationAndLabel.Location = new System.Drawing.Point(153, 256);
			this.durationAndLabel.Name = "durationAndLabel";
			this.durationAndLabel.Size = new System.Drawing.Size(25, 13);
			this.durationAndLabel.TabIndex = 0;
			this.durationAndLabel.Text = "and";
			// 
			// durationMinutesLabel
			// 
			this.durationMinutesLabel.AutoSize = true;
			this.durationMinutesLabel.Location = new System.Drawing.Point(232, 256);
			this.durationMinutesLabel.Name = "durationMinutesLabel";
			this.durationMinutesLabel.Size = new System.Drawing.Size(46, 13);
			this.durationMinutesLabel.TabIndex = 0;
			this.durationMinutesLabel.Text = "minutes.";
			// 
			// yearAndLabel
			// 
			this.yearAndLabel.AutoSize = true;
			this.yearAndLabel.Location = new System.Drawing.Point(153, 295);
			this.yearAndLabel.Name = "yearAndLabel";
			this.yearAndLabel.Size = new System.Drawing.Size(25, 13);
			this.yearAndLabel.TabIndex = 0;
			this.yearAndLabel.Text = "and";
			// 
			// yearUpperTextBox
			// 
			this.yearUpperTextBox.Location = new System.Drawing.Point(180, 292);
			this.yearUpperTextBox.Name = "yearUpperTextBox";
			this.yearUpperTextBox.Size = new System.Drawing.Size(49, 20);
			this.yearUpperTextBox.TabIndex = 8;
			// 
			// yearLowerTextBox
			// 
			this.yearLowerTextBox.Location = new System.Drawing.Point(104, 292);
			this.yearLowerTextBox.Name = "yearLowerTextBox";
			this.yearLowerTextBox.Size = new System.Drawing.Size(49, 20);
			this.yearLowerTextBox.TabIndex = 7;
			// 
			// yearLabel
			// 
			this.yearLabel.AutoSize = true;
			this.yearLabel.Location = new System.Drawing.Point(30, 295);
			this.yearLabel.Name = "yearLabel";
			this.yearLabel.Size = new System.Drawing.Size(77, 13);
			this.yearLabel.TabIndex = 0;
			this.yearLabel.Text = "Year Between:";
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(246, 331);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(75, 23);
			this.searchButton.TabIndex = 9;
			this.searchButton.Text = "Search";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.filterButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(327, 331);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// mpaaRatingLabel
			// 
			this.mpaaRatingLabel.AutoSize = true;
			this.mpaaRatingLabel.Location = new System.Drawing.Point(207, 5);
			this.mpaaRatingLabel.Name = "mpaaRatingLabel";
			this.mpaaRatingLabel.Size = new System.Drawing.Size(85, 13);
			this.mpaaRatingLabel.TabIndex = 0;
			this.mpaaRatingLabel.Text = "MPAA Rating(s):";
			// 
			// mpaaRatingsCheckedList
			// 
			this.mpaaRatingsCheckedList.CheckOnClick = true;
			this.mpaaRatingsCheckedList.FormattingEnabled = true;
			this.mpaaRatingsCheckedList.Location = new System.Drawing.Point(210, 21);
			this.mpaaRatingsCheckedList.Name = "mpaaRatingsCheckedList";
			this.mpaaRatingsCheckedList.Size = new System.Drawing.Size(192, 94);
			this.mpaaRatingsCheckedList.TabIndex = 2;
			this.mpaaRatingsCheckedList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkList_ItemCheck);
			// 
			// AdvancedSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 366);
			this.Controls.Add(this.mpaaRatingLabel);
			this.Controls.Add(this.mpaaRatingsCheckedList);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.yearAndLabel);
			this.Controls.Add(this.yearUpperTextBox);
			this.Controls.Add(this.yearLowerTextBox);
			this.Controls.Add(this.yearLabel);
			this.Controls.Add(this.durationMinutesLabel);
			this.Controls.Add(this.durationAndLabel);
			this.Controls.Add(this.durationMinutesUpperTextBox);
			this.Controls.Add(this.durationMinutesLowerTextBox);
			this.Controls.Add(this.durationLabel);
			this.Controls.Add(this.languagesLabel);
			this.Controls.Add(this.languagesCheckList);
			this.Controls.Add(this.genresLabel);
			this.Controls.Add(this.genresCheckList);
			this.Controls.Add(this.audioFormatsLabel);
			this.Controls.Add(this.audioFormatsCheckList);
			this.Name = "AdvancedSearch";
			this.Text = "Advanced Search";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label languagesLabel;
		internal System.Windows.Forms.CheckedListBox languagesCheckList;
		private System.Windows.Forms.Label genresLabel;
		internal System.Windows.Forms.CheckedListBox genresCheckList;
		private System.Windows.Forms.Label audioFormatsLabel;
		internal System.Windows.Forms.CheckedListBox audioFormatsCheckList;
		private System.Windows.Forms.Label durationLabel;
		internal System.Windows.Forms.TextBox durationMinutesLowerTextBox;
		internal System.Windows.Forms.TextBox durationMinutesUpperTextBox;
		private System.Windows.Forms.Label durationAndLabel;
		private System.Windows.Forms.Label durationMinutesLabel;
		private System.Windows.Forms.Label yearAndLabel;
		internal System.Windows.Forms.TextBox yearUpperTextBox;
		internal System.Windows.Forms.TextBox yearLowerTextBox;
		private System.Windows.Forms.Label yearLabel;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label mpaaRatingLabel;
		internal System.Windows.Forms.CheckedListBox mpaaRatingsCheckedList;
	}
}
