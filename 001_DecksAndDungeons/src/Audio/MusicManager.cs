using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace DecksAndDungeons.Audio
{
    /// <summary>
    /// Plays one SongTitle at a time through MediaPlayer, streaming each song from Content/Music
    /// when it is first asked for. RandomOverWorldMusic and RandomBattleMusic stand for a random
    /// track of their group.
    /// </summary>
    class MusicManager
    {
        /// <summary>
        /// 0 to 1, stepped by the sound settings and kept in the save.
        /// </summary>
        internal static float MusicVol = 1f;

        /// <summary>
        /// The title last asked for, a group title when a group was asked for, None for silence.
        /// </summary>
        internal static SongTitle CurrentlyPlayingSong = SongTitle.None;

        static Song[] songs = new Song[(int)SongTitle.None];
        static bool MusicLoaded = false;
        static SongTitle TrackPlaying = SongTitle.None;
        static bool OneLoop = false;
        static bool SongToStart = false;
        static bool WasPlayingBeforeMinimise = false;

        static bool IsFading = false;
        static float FadeTime;
        static float FadeTimer;
        static SongTitle SongAfterFade;
        static bool RestartAfterFade;

        /// <summary>
        /// Music starts only once this has run; a song asked for earlier starts then.
        /// </summary>
        internal static void LoadMusic()
        {
            MusicLoaded = true;
            MediaPlayer.IsRepeating = false;
            MediaPlayer.Volume = MusicVol;
        }

        /// <summary>
        /// With Restart false, a title that is already playing carries on. With oneloop the track
        /// plays once: a group then moves on to another of its tracks, a single song stops.
        /// </summary>
        internal static void playsong(SongTitle songtitle, bool Restart = true, bool oneloop = false)
        {
            IsFading = false;
            OneLoop = oneloop;
            if (!Restart && songtitle == CurrentlyPlayingSong)
            {
                return;
            }
            CurrentlyPlayingSong = songtitle;
            SongToStart = true;
        }

        /// <summary>
        /// Fades the current song to silence over FadeTime seconds, then plays NextSong (None
        /// stays silent), passing Restart on to playsong.
        /// </summary>
        internal static void BeginFadeOut(float FadeTime_, SongTitle NextSong, bool Restart = true)
        {
            IsFading = true;
            FadeTime = FadeTime_;
            FadeTimer = 0;
            SongAfterFade = NextSong;
            RestartAfterFade = Restart;
        }

        internal static void SetVolumeForOptions(float volume)
        {
            MediaPlayer.Volume = volume;
        }

        internal static void UpdateMusic(float DeltaTime, ref ContentManager musiccontent)
        {
            if (!MusicLoaded)
            {
                return;
            }
            if (IsFading)
            {
                FadeTimer += DeltaTime;
                if (FadeTimer < FadeTime)
                {
                    MediaPlayer.Volume = MusicVol * (1f - FadeTimer / FadeTime);
                    return;
                }
                IsFading = false;
                MediaPlayer.Stop();
                MediaPlayer.Volume = MusicVol;
                if (SongAfterFade == SongTitle.None)
                {
                    CurrentlyPlayingSong = SongTitle.None;
                    TrackPlaying = SongTitle.None;
                    SongToStart = false;
                    return;
                }
                playsong(SongAfterFade, RestartAfterFade);
            }

            // A track played once has ended: a group goes on to another track.
            if (!SongToStart && OneLoop && TrackPlaying != SongTitle.None && MediaPlayer.State == MediaState.Stopped)
            {
                if (IsGroup(CurrentlyPlayingSong))
                {
                    SongToStart = true;
                }
                else
                {
                    TrackPlaying = SongTitle.None;
                }
            }

            if (SongToStart)
            {
                SongToStart = false;
                MediaPlayer.Stop();
                TrackPlaying = PickTrack(CurrentlyPlayingSong);
                if (TrackPlaying == SongTitle.None)
                {
                    return;
                }
                if (songs[(int)TrackPlaying] == null)
                {
                    songs[(int)TrackPlaying] = musiccontent.Load<Song>("Music/" + TrackPlaying.ToString());
                }
                MediaPlayer.IsRepeating = !OneLoop;
                MediaPlayer.Volume = MusicVol;
                MediaPlayer.Play(songs[(int)TrackPlaying]);
            }
        }

        static bool IsGroup(SongTitle songtitle)
        {
            return songtitle == SongTitle.RandomOverWorldMusic || songtitle == SongTitle.RandomBattleMusic;
        }

        /// <summary>
        /// The overworld group is every title before RandomOverWorldMusic, the battle group every
        /// title between the two group titles.
        /// </summary>
        static SongTitle PickTrack(SongTitle songtitle)
        {
            if (songtitle == SongTitle.RandomOverWorldMusic)
            {
                return (SongTitle)Game1.Rnd.Next(0, (int)SongTitle.RandomOverWorldMusic);
            }
            if (songtitle == SongTitle.RandomBattleMusic)
            {
                return (SongTitle)Game1.Rnd.Next((int)SongTitle.RandomOverWorldMusic + 1, (int)SongTitle.RandomBattleMusic);
            }
            return songtitle;
        }

        internal static void OnMinimise()
        {
            WasPlayingBeforeMinimise = MediaPlayer.State == MediaState.Playing;
            if (WasPlayingBeforeMinimise)
            {
                MediaPlayer.Pause();
            }
        }

        internal static void ResumedApplication()
        {
            if (WasPlayingBeforeMinimise && MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Resume();
            }
            WasPlayingBeforeMinimise = false;
        }
    }
}
