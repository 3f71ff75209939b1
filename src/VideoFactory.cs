/*
 * Chooses the subclass to build from a video type number; trailers, clips and unknown numbers all
 * become a plain Video loaded by id.
 */
namespace myVideoDB
{
    class VideoFactory
    {
        public static Video getVideo(int video_type, int id)
        {
            switch (video_type)
            {
                case VideoType.TYPE_MOVIE:
                    return new Movie(id);
                case VideoType.TYPE_TELEVISION:
                    return new TelevisionShow(id);
                default:
                    return new Video(id);
            }
        }
    }
}
