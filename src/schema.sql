-- The catalogue's tables and lookup rows. Every statement can run again on a filled database:
-- tables are created only when missing and lookup rows only when their id is free.

CREATE TABLE IF NOT EXISTS video_types (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  video_type VARCHAR(50) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS videos (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  video_type_id INT NOT NULL,
  image MEDIUMBLOB NOT NULL,
  duration TIME NOT NULL,
  horizontal_resolution INT NOT NULL DEFAULT 0,
  vertical_resolution INT NOT NULL DEFAULT 0,
  title VARCHAR(255),
  original_title VARCHAR(255),
  director VARCHAR(255),
  cast TEXT,
  crew TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS series (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(255) NOT NULL,
  description TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS mpaa_ratings (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rating VARCHAR(20) NOT NULL,
  explanation VARCHAR(255) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS movie_details (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  video_id INT NOT NULL,
  series_id INT NULL,
  mpaa_rating_id INT NULL,
  trailer_id INT NULL,
  imdb_number INT NOT NULL DEFAULT 0,
  year INT NOT NULL DEFAULT 0,
  tagline TEXT,
  summary TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS television_details (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  video_id INT NOT NULL,
  series_id INT NOT NULL,
  season INT NOT NULL,
  summary TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS genres (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  genre VARCHAR(50) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS genres_videos (
  genre_id INT NOT NULL,
  video_id INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS languages (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  language VARCHAR(50) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS languages_videos (
  language_id INT NOT NULL,
  video_id INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS audio_formats (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  audio_format VARCHAR(50) NOT NULL,
  logo MEDIUMBLOB NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS audio_formats_videos (
  audio_format_id INT NOT NULL,
  video_id INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS subtitles (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  language VARCHAR(50) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS subtitles_videos (
  subtitle_id INT NOT NULL,
  video_id INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS file_paths (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  video_id INT NOT NULL,
  file_path VARCHAR(1024) NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- The type ids are the numbers VideoFactory switches on.
INSERT IGNORE INTO video_types (id, video_type) VALUES
  (1, 'Movie'), (2, 'Television'), (3, 'Trailer'), (4, 'Clip');

INSERT IGNORE INTO mpaa_ratings (id, rating, explanation) VALUES
  (1, 'G', 'General audiences'),
  (2, 'PG', 'Parental guidance suggested'),
  (3, 'PG-13', 'Parents strongly cautioned'),
  (4, 'R', 'Restricted'),
  (5, 'NC-17', 'No one 17 and under admitted'),
  (6, 'Unrated', 'Not rated');

INSERT IGNORE INTO genres (id, genre) VALUES
  (1, 'Action'), (2, 'Comedy'), (3, 'Drama'), (4, 'Family'), (5, 'Horror'),
  (6, 'Sci-Fi'), (7, 'Thriller'), (8, 'Documentary');

INSERT IGNORE INTO languages (id, language) VALUES
  (1, 'English'), (2, 'French'), (3, 'German'), (4, 'Spanish'), (5, 'Japanese');

-- The logos are small plain GIF pictures.
INSERT IGNORE INTO audio_formats (id, audio_format, logo) VALUES
  (1, 'Dolby Digital', X'4749463839611e000f00f00000c0c0c000000021f90400000000002c000000001e000f00000213848fa9cbed0fa39cb4da8bb3debcfb0f865301003b'),
  (2, 'DTS', X'4749463839611e000f00f00000a0a0c000000021f90400000000002c000000001e000f00000213848fa9cbed0fa39cb4da8bb3debcfb0f865301003b'),
  (3, 'Stereo', X'4749463839611e000f00f00000c0a0a000000021f90400000000002c000000001e000f00000213848fa9cbed0fa39cb4da8bb3debcfb0f865301003b');

INSERT IGNORE INTO subtitles (id, language) VALUES
  (1, 'English'), (2, 'French'), (3, 'German'), (4, 'Spanish');
