// Stand-in for Plugin.Maui.Audio (not served here): a player that prints the note file it plays.
namespace Plugin.Maui.Audio
{
    public interface IAudioPlayer : IDisposable
    {
        bool IsPlaying { get; }
        void Play();
        void Stop();
    }

    public interface IAudioManager
    {
        IAudioPlayer CreatePlayer(Stream audioStream);
    }

    public class AudioManager : IAudioManager
    {
        public static IAudioManager Current { get; } = new AudioManager();

        public IAudioPlayer CreatePlayer(Stream audioStream) => new AudioPlayer(audioStream);
    }

    class AudioPlayer : IAudioPlayer
    {
        readonly Stream stream;
        public AudioPlayer(Stream stream) => this.stream = stream;
        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Returns at once with IsPlaying false; the real player plays asynchronously.
        /// </summary>
        public void Play()
        {
            IsPlaying = true;
            var name = (stream as FileStream)?.Name is string path ? Path.GetFileName(path) : "sound";
            Console.WriteLine($"[audio] play {name}");
            IsPlaying = false;
        }

        public void Stop() => IsPlaying = false;
        public void Dispose() => stream?.Dispose();
    }
}
