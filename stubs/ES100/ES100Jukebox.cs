// Stand-in for the ES-100 device's jukebox model (a device, not rebuilt here): the members that the
// Dashboard's jukebox buttons call. It has nothing to play, so every Play answers with a message.
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;

namespace TeltaTec.Models
{
    public enum PlayingStatus { Stopped, Playing, FomartWaitTimeout, ErrorWithoutMessage, ErrorWithMessage }

    public enum VisualSafety { On, Off }

    public class ES100Jukebox
    {
        public ES100Jukebox()
        {
            Currently = new Player(this);
        }

        public Player Currently { get; }
        public IdleTimer Idle { get; } = new IdleTimer();
        public Playlist CurrentlyPlaylist { get; } = new Playlist();
        public bool IsPlaying => Currently.Playing.Status == PlayingStatus.Playing;
        public int CurrentlyPage { get; set; }
        public int? CurrentlyCategory { get; set; }
        public Dictionary<int, Named> CategoriesByID { get; } = new Dictionary<int, Named>();
        public Dictionary<int, Named> PlaylistsByID { get; } = new Dictionary<int, Named>();

        public class Player
        {
            readonly ES100Jukebox jukebox;

            public Player(ES100Jukebox jukebox)
            {
                this.jukebox = jukebox;
            }

            public Track Playing { get; } = new Track();
            public bool FullscreenIs { get; set; }

            /// <summary>Selects the page's source; the stand-in has none to select.</summary>
            public bool Play(string source)
            {
                Playing.Status = PlayingStatus.Stopped;
                return false;
            }

            /// <summary>Plays the current track: the stand-in has no music source, so it fails with a message.</summary>
            public Task<bool> Play(VisualSafety safety)
            {
                Playing.Status = PlayingStatus.ErrorWithMessage;
                Playing.Message = "No ES-100 music source is connected to this device.";
                return Task.FromResult(false);
            }

            public void Previous() => jukebox.CurrentlyPlaylist.ServedNumber = System.Math.Max(0, jukebox.CurrentlyPlaylist.ServedNumber - 1);

            public void Next() => jukebox.CurrentlyPlaylist.ServedNumber++;

            public bool Fullscreen(bool on)
            {
                FullscreenIs = on;
                return on;
            }
        }

        public class Track
        {
            public PlayingStatus Status { get; set; }
            public bool Started { get; set; }
            public string Message { get; set; } = "";
            public int LastOfTenAmplitude { get; set; }
            public Image Image { get; } = new Image();
        }

        public class Image
        {
            public string Title { get; set; } = "";
            public int AlbumID { get; set; }
            public Album Album { get; } = new Album();
        }

        public class Album
        {
            public string Title { get; set; } = "";
            public string Released { get; set; } = "";
            public Cover Cover { get; } = new Cover();
        }

        public class Cover
        {
            public string Path { get; set; } = "ms-appx:///Assets/StoreLogo.png";
        }

        public class Playlist
        {
            public string Title { get; set; } = "ES-100";
            public int ServedNumber { get; set; }
            public int? ContentID { get; set; }
            public string Constant { get; set; } = "None";
        }

        public class Named
        {
            public string Title { get; set; } = "";
            public string Description { get; set; } = "";
        }

        /// <summary>Retries a play after a wait; the stand-in never waits, so there is nothing to retry.</summary>
        public class IdleTimer
        {
            public void Start(FrameworkElement retry)
            {
            }

            public Task CorrectAsync(FrameworkElement retry) => Task.CompletedTask;
        }
    }
}
