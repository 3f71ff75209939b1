/*
 * Tests the data classes against the test database. A first Save inserts a row and fills in its
 * id, and a second Save updates that row. Constructors that take an id load the row together with
 * its linked lookups. findAll and findByCriteria return dictionaries keyed by id. Saves that are
 * refused return false and write nothing. Raw SQL counts through CatalogueTest.Count confirm what
 * actually reached the tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace myVideoDB.Tests
{
    public class DataClassTests : CatalogueTest
    {
        [Fact]
        public void MovieSavesLoadsUpdatesAndIsFoundByItsVideoId()
        {
            // The trailer is saved first so it can later be linked as the movie's trailer, which
            // also gives the videos table two rows.
            Video plain = new Video();
            plain.video_type = new VideoType(VideoType.TYPE_TRAILER);
            plain.title = "Teaser";
            plain.duration = TimeSpan.FromMinutes(2);
            Assert.True(plain.Save());
            Movie movie = SeedMovie("Zebra Crossing", "Ann Lee", "Bob Stone", 95, 1990, "Stripes", 3, 640, new[] { 3, 2 }, 2, 1);

            Movie loaded = new Movie(movie.id);
            Assert.Equal("Zebra Crossing", loaded.title);
            Assert.Equal(TimeSpan.FromMinutes(95), loaded.duration);
            // Rating id 3 loads as "PG-13" along with the movie, and a movie has no series.
            Assert.Equal("PG-13", loaded.mpaa_rating.rating);
            Assert.Null(loaded.series);
            // Genre keys are sorted before comparing, since dictionary order is not relied on.
            Assert.Equal(new[] { 2, 3 }, loaded.genres.Keys.OrderBy(id => id));
            Assert.Equal(new[] { 2 }, loaded.audio_formats.Keys);
            Assert.Equal(new[] { 1 }, loaded.languages.Keys);

            loaded.year = 1991;
            loaded.trailer = new Video(plain.id);
            loaded.genres.Remove(2);
            Assert.True(loaded.Save());
            // After the update the videos table still has two rows, so this Save changed the
            // existing row instead of inserting a new one.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM videos"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM movie_details WHERE year = 1991 AND trailer_id = ?id", new MySqlParameter("?id", plain.id)));
            Assert.Equal(new[] { 3 }, new Movie(movie.id).genres.Keys);

            // Movie.findAll leaves out the trailer and keys the movie by its video id.
            Assert.Equal(new[] { movie.id }, Movie.findAll().Keys);
            Assert.Equal("Zebra Crossing", Movie.findAll()[movie.id].title);
            Assert.Equal(new[] { movie.id }, Movie.findByCriteria("year = ?year", new MySqlParameter("?year", 1991)).Keys);
            Assert.Equal(new[] { "Teaser", "Zebra Crossing" }, Video.findAll().Values.Select(video => video.title));
            // The generic Video finder returns the movie's row as a Movie instance.
            Assert.IsType<Movie>(Video.findByCriteria("title = ?title", new MySqlParameter("?title", "Zebra Crossing")).Values.Single());
        }

        [Fact]
        public void MovieAndVideoRefuseToSaveWithoutTheirRequiredValues()
        {
            // Only title, duration, tagline and summary are set, and Save refuses.
            Movie movie = new Movie();
            movie.title = "No number";
            movie.duration = TimeSpan.FromMinutes(90);
            movie.tagline = "";
            movie.summary = "";
            Assert.False(movie.Save());

            Video video = new Video();
            video.video_type = new VideoType(VideoType.TYPE_CLIP);
            video.title = "No duration";
            // A video with a type and a title but no duration is refused.
            Assert.False(video.Save());

            // Id 424242 has no row, so saving it as an update fails. The count of zero then shows
            // that none of the three refused saves wrote a row.
            Video missing = new Video(424242);
            missing.video_type = new VideoType(VideoType.TYPE_CLIP);
            missing.title = "Gone";
            missing.duration = TimeSpan.FromMinutes(1);
            Assert.False(missing.Save());
            Assert.Equal(0, Count("SELECT COUNT(*) FROM videos"));
        }

        [Fact]
        public void TelevisionShowLoadsItsSeriesAndIsFoundByItsVideoId()
        {
            // The movies come first, so the show's videos id differs from its details id.
            SeedCatalogue();
            // The count helper doubles as a scalar fetch here, reading the videos id of the single
            // video with type 2.
            int id = (int)Count("SELECT id FROM videos WHERE video_type_id = 2");

            // The constructor takes the videos id; television_details is then reached through it.
            TelevisionShow loaded = new TelevisionShow(id);
            Assert.Equal("Harbour Lights", loaded.series.title);
            Assert.Equal(1, loaded.season);
            loaded.season = 2;
            Assert.True(loaded.Save());
            Assert.Equal(1, Count("SELECT COUNT(*) FROM television_details WHERE season = 2"));

            Assert.Equal(new[] { id }, TelevisionShow.findAll().Keys);
            Assert.Equal(new[] { id }, TelevisionShow.findByCriteria("season = ?season", new MySqlParameter("?season", 2)).Keys);
            Assert.Equal(2, TelevisionShow.findAll()[id].season);
        }

        [Fact]
        public void LookupClassesInsertThenUpdateAndFindTheirRows()
        {
            // Each lookup class follows the same pattern: a first Save inserts and sets id, a
            // second Save updates that row, and a reload by id returns the new value.
            Genre genre = new Genre();
            genre.genre = "Western";
            Assert.True(genre.Save());
            genre.genre = "Westerns";
            Assert.True(genre.Save());
            Assert.Equal("Westerns", new Genre(genre.id).genre);
            Assert.Contains(genre.id, Genre.findAll().Keys);
            Assert.Equal(new[] { genre.id }, Genre.findByCriteria("genre = ?genre", new MySqlParameter("?genre", "Westerns")).Keys);

            Language language = new Language();
            language.language = "Italian";
            Assert.True(language.Save());
            language.language = "Italiano";
            Assert.True(language.Save());
            Assert.Equal("Italiano", new Language(language.id).language);
            // Five built-in languages plus the new one give 6; likewise 3 audio formats plus one
            // give 4, and 6 ratings plus one give 7.
            Assert.Equal(6, Language.findAll().Count);
            Assert.Equal(new[] { language.id }, Language.findByCriteria("language = ?language", new MySqlParameter("?language", "Italiano")).Keys);

            AudioFormat audioFormat = new AudioFormat();
            audioFormat.audio_format = "Mono";
            Assert.True(audioFormat.Save());
            audioFormat.audio_format = "Mono 1.0";
            Assert.True(audioFormat.Save());
            // A new audio format has no logo, while built-in format 1 loads one.
            Assert.Null(new AudioFormat(audioFormat.id).logo);
            Assert.NotNull(new AudioFormat(1).logo);
            Assert.Equal(4, AudioFormat.findAll().Count);
            Assert.Equal(new[] { audioFormat.id }, AudioFormat.findByCriteria("audio_format = ?name", new MySqlParameter("?name", "Mono 1.0")).Keys);

            MpaaRating rating = new MpaaRating();
            rating.rating = "M";
            rating.explanation = "Mature";
            Assert.True(rating.Save());
            rating.explanation = "Mature audiences";
            Assert.True(rating.Save());
            Assert.Equal("Mature audiences", new MpaaRating(rating.id).explanation);
            Assert.Equal(7, MpaaRating.findAll().Count);
            Assert.Equal(new[] { 6 }, MpaaRating.findByCriteria("rating = ?rating", new MySqlParameter("?rating", "Unrated")).Keys);

            VideoType videoType = new VideoType();
            videoType.video_type = "Short";
            Assert.True(videoType.Save());
            videoType.video_type = "Short film";
            Assert.True(videoType.Save());
            // VideoType's ToString returns its name, and the built-in types 1 to 4 come before the
            // new one.
            Assert.Equal("Short film", new VideoType(videoType.id).ToString());
            Assert.Equal(new[] { 1, 2, 3, 4, videoType.id }, VideoType.findAll().Keys);
            Assert.Equal(new[] { 1 }, VideoType.findByCriteria("video_type = ?type", new MySqlParameter("?type", "Movie")).Keys);

            Series series = new Series();
            series.title = "Harbour Lights";
            series.description = "";
            Assert.True(series.Save());
            series.description = "A coastal drama.";
            Assert.True(series.Save());
            Assert.Equal("A coastal drama.", new Series(series.id).description);
            Assert.Equal(new[] { series.id }, Series.findAll().Keys);
            Assert.Equal(new[] { series.id }, Series.findByCriteria("title = ?title", new MySqlParameter("?title", "Harbour Lights")).Keys);
        }

        [Fact]
        public void ALogoOrCoverThatIsNoImageFailsItsLoadAndLeavesTheConnectionUsable()
        {
            // Raw inserts put text that is not an image into the logo and image columns.
            Execute("INSERT INTO audio_formats (id, audio_format, logo) VALUES (4, 'Broken', 'no image')");
            Execute("INSERT INTO videos (id, video_type_id, image, duration, title) VALUES (9, 3, 'no image', '00:01:00', 'Broken')");

            // Each failed load throws. The following load of format 2 still succeeds, which shows
            // the shared connection remains usable.
            Assert.ThrowsAny<Exception>(() => new AudioFormat(4));
            Assert.Equal("DTS", new AudioFormat(2).audio_format);
            Assert.ThrowsAny<Exception>(() => new Video(9));
            Assert.Equal("DTS", new AudioFormat(2).audio_format);
        }

        [Fact]
        public void LookupClassesRefuseToSaveAnUnknownIdOrAMissingValue()
        {
            // No row has id 4242, so every update is refused. A rating without an explanation is
            // refused too, and the rating count stays at its built-in 6.
            Assert.False(new Genre(4242).Save());
            Assert.False(new Language(4242).Save());
            Assert.False(new AudioFormat(4242).Save());
            Assert.False(new MpaaRating(4242).Save());
            Assert.False(new VideoType(4242).Save());
            Assert.False(new Series(4242).Save());
            MpaaRating noExplanation = new MpaaRating();
            noExplanation.rating = "X";
            Assert.False(noExplanation.Save());
            Assert.Equal(6, Count("SELECT COUNT(*) FROM mpaa_ratings"));
        }

        [Fact]
        public void FilePathsAndSubtitlesAreStoredFoundAndRemoved()
        {
            Movie movie = SeedMovie("Zebra Crossing", "Ann Lee", "Bob Stone", 95, 1990, "Stripes", 3, 640, new[] { 3 }, 2, 1);
            // Saving twice inserts the path for the movie, then renames it in place.
            FilePath filePath = new FilePath();
            filePath.video_id = movie.id;
            filePath.file_path = "/films/zebra.mkv";
            Assert.True(filePath.Save());
            filePath.file_path = "/films/zebra-crossing.mkv";
            Assert.True(filePath.Save());
            Assert.Equal("/films/zebra-crossing.mkv", new FilePath(filePath.id).file_path);

            Dictionary<int, Subtitle> subtitles = Subtitle.findAll();
            // The four subtitles come back with the names asserted here, and entries 2 and 4 are
            // the French and Spanish ones read back below.
            Assert.Equal(new[] { "English", "French", "German", "Spanish" }, subtitles.Values.Select(subtitle => subtitle.ToString()));
            movie.subtitles.Add(2, subtitles[2]);
            movie.subtitles.Add(4, subtitles[4]);
            // Saving the movie writes its subtitle links.
            Assert.True(movie.Save());

            Movie loaded = new Movie(movie.id);
            Assert.Equal(new[] { filePath.id }, loaded.file_paths.Keys);
            Assert.Equal(new[] { "French", "Spanish" }, loaded.subtitles.Values.Select(subtitle => subtitle.language).OrderBy(name => name));
            // This findByCriteria overload takes a join clause before the condition, so the filter
            // can read subtitles_videos columns.
            Assert.Equal(new[] { 4 }, Subtitle.findByCriteria("INNER JOIN subtitles_videos ON id = subtitle_id", "video_id = ?video_id AND language = ?language",
                new MySqlParameter("?video_id", movie.id), new MySqlParameter("?language", "Spanish")).Keys);

            // Delete returns true while the row exists and false once it is gone.
            Assert.True(filePath.Delete());
            Assert.Empty(FilePath.findByCriteria("video_id = ?video_id", new MySqlParameter("?video_id", movie.id)));
            Assert.False(filePath.Delete());
        }

        [Fact]
        public void RelationshipHelperReplacesEachSetOfLinks()
        {
            Movie movie = SeedMovie("Zebra Crossing", "Ann Lee", "Bob Stone", 95, 1990, "Stripes", 3, 640, new[] { 3, 2 }, 2, 1);

            // Each setter replaces the video's stored links for its kind. Genres 3 and 2 become 5
            // alone, and an empty dictionary removes every audio format link.
            RelationshipHelper.video_setGenres(movie, new Dictionary<int, Genre> { { 5, new Genre(5) } });
            RelationshipHelper.video_setLanguages(movie, new Dictionary<int, Language> { { 2, new Language(2) }, { 3, new Language(3) } });
            RelationshipHelper.video_setAudioFormats(movie, new Dictionary<int, AudioFormat>());
            RelationshipHelper.video_setSubtitles(movie, new Dictionary<int, Subtitle> { { 1, new Subtitle(1) } });

            Movie loaded = new Movie(movie.id);
            Assert.Equal(new[] { 5 }, loaded.genres.Keys);
            Assert.Equal(new[] { 2, 3 }, loaded.languages.Keys.OrderBy(id => id));
            Assert.Empty(loaded.audio_formats);
            Assert.Equal(new[] { 1 }, loaded.subtitles.Keys);
        }
    }
}
