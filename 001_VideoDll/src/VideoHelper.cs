namespace VideoDll
{
    /// <summary>
    /// Holds no state, and its constructor does nothing.
    /// </summary>
    public class VideoHelper
    {
        public VideoHelper()
        { 
        }
    }
}
