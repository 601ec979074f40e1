using DecksAndDungeons.GamePlay.Particles;

namespace DecksAndDungeons.GamePlay.PauseScreen
{
    /// <summary>
    /// Pause Screen manager.
    /// Responsible for the pause button and screen.
    /// </summary>
    internal class Pause_ScreenManager
    {
        private PauseButton        pausebutton;
        private PauseScreenManager pausescreenmanager;

       #region Constructor

        public Pause_ScreenManager()
        {
            pausebutton = new PauseButton();
        }

       #endregion

       #region Public Methods

        public void UpdateDuringExit(float DeltaTime)
        {
            pausebutton.UpdateDuringExit(DeltaTime);
        }

        public bool UpdatePauseScreenManager(Player player, float DeltaTime, bool IsGameOver)
        {
            // Pause state lives in the shared GameFlags.GamePaused, so this class and any other
            // reader see the same value; the button and the screen are never both updated in one
            // call.
            if (!GameFlags.GamePaused)
            {
                //Update pause button
                if (pausebutton.UpdatePauseButton(player, DeltaTime,(!IsGameOver)))
                {

                  // The button is told not to respond when the game is over, and this check also
                  // keeps a game-over tap from pausing.
                  if (!IsGameOver)
                  {
                      //When the pause button is clicked pause the game
                      GameFlags.GamePaused = true;

                      //Create pause screen manager
                      pausescreenmanager = new PauseScreenManager(player, false, false);
                  }
                }
            }
            else
            {
                //Update pause screen
                if (pausescreenmanager.UpdatePauseScreenManager(DeltaTime, player))
                {
                    // Resumes play once the pause screen reports it is closed; the old screen
                    // object is replaced on the next pause.
                    GameFlags.GamePaused = false;
                }
            }

            // True means the caller should skip gameplay updates this frame.
            return GameFlags.GamePaused;
        }

        public void DrawPauseScreenManager()
        {
            // Draws the pause screen only while paused; it exists only after a pause was started
            // here.
            if (!GameFlags.GamePaused)
            {
                //Draw pause button
                pausebutton.DrawPauseButton();

            }
            else
            {
                //Draw pause screen
                pausescreenmanager.DrawPauseScreenManager();
            }
        }
        #endregion
    }
}
