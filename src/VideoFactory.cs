namespace myVideoDB
{
    class VideoFactory
    {
        /// <summary>
        /// Type 1 gives a Movie, type 2 a TelevisionShow, and any other number a plain Video.
        /// </summary>
        public static Video getVideo(int video_type, int id)
        {
            switch (video_type)
            {
                case 1:
                    return new Movie(id);
                case 2:
                    return new TelevisionShow(id);
                default:
                    return new Video(id);
            }
        }
    }
}
