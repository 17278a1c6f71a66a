// Stand-in for WPF's System.Windows.Media.MediaPlayer (PresentationCore), which Mono does not have.
// It only keeps the opened track in Source; it plays no sound.
namespace System.Windows.Media
{
    public class MediaPlayer
    {
        public Uri Source { get; private set; }

        public void Open(Uri source)
        {
            Source = source;
        }

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
