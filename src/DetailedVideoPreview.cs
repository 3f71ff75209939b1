/*
 * Shows one video's details in read-only controls: for a Movie the constructor fills title, cover,
 * tagline, plot, runtime, audio logos, format badge, languages, genres and cast, appending values
 * to the captions the labels already carry. Any other kind of video leaves every control with its
 * designer text.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myVideoDB
{
    public partial class DetailedVideoPreview : UserControl
    {
        public DetailedVideoPreview(Video video)
        {
            InitializeComponent();

            if (video is Movie)
            {
                Movie movie = (Movie)video;

                // A year of -1 leaves out the bracketed year.
                titleLabel.Text = movie.title + ((movie.year != -1) ? " (" + movie.year + ")" : "");
                coverImageBox.Image = movie.image;
                directorLabel.Text += " " + movie.director;

                // A tagline longer than MaxLength 25 keeps 22 characters plus "...", exactly 25,
                // with the full text in the tooltip.
                if (movie.tagline.Length > taglineTextBox.MaxLength)
                {
                    taglineTextBox.Text = movie.tagline.Substring(0, taglineTextBox.MaxLength - 3) + "...";
                    toolTip.SetToolTip(taglineTextBox, movie.tagline);
                }
                else
                {
                    taglineTextBox.Text = movie.tagline;
                }
                
                summaryTextBox.Text += " " + movie.summary;
                // Hours 2 and Minutes 15 give "Runtime: 2 hr(s) 15 min(s)".
                runtimeLabel.Text += " " + movie.duration.Hours + " hr(s) " + movie.duration.Minutes + " min(s)";

                foreach (KeyValuePair<int, AudioFormat> entry in movie.audio_formats)
                {
                    // Formats without a logo are skipped; each box takes its logo's size so the
                    // panel can wrap them.
                    if (entry.Value.logo != null)
                    {
                        PictureBox audioFormatImage = new PictureBox();
                        audioFormatImage.Image = entry.Value.logo;
                        audioFormatImage.Size = audioFormatImage.Image.Size;
                        audioLogoPanel.Controls.Add(audioFormatImage);
                    }
                }

                // Above 756 gives the hd badge, 720 to 756 the dvd badge and lower the sd badge,
                // so 1280, 720 and 640 pick hd, dvd and sd; paths resolve from the application
                // folder.
                if (movie.horizontal_resolution > 756)
                {
                    videoFormatPictureBox.Image = Image.FromFile(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "video_format_images/video_format_hd.gif"));
                }
                else if (movie.horizontal_resolution >= 720)
                {
                    videoFormatPictureBox.Image = Image.FromFile(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "video_format_images/video_format_dvd.gif"));
                }
                else
                {
                    videoFormatPictureBox.Image = Image.FromFile(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "video_format_images/video_format_sd.gif"));
                }

                foreach (KeyValuePair<int, Language> entry in movie.languages)
                    languagesLabel.Text += " " + entry.Value.language;

                foreach (KeyValuePair<int, Genre> entry in movie.genres)
                    genresLabel.Text += " " + entry.Value.genre;

                castTextbox.Text = movie.cast;
            }
        }
    }
}
