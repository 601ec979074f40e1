namespace DecksAndDungeons.GamePlay.Hero.AtackAnim
{
    /// <summary>
    /// One hero weapon swing: its frames and how long each shows, the frame on which the swing
    /// sounds, the frames on which it strikes (one strike per frame listed, in target order), and
    /// whether the hero still slides onto the target to strike.
    /// </summary>
    class HeroAttackAnimPack
    {
        public int Frames;
        public float FrameTime;
        public int SwingFrame;
        public int[] StrikeFrames;
        public bool WillStillPlaySlide;
        /// <summary>
        /// How far the hero leans, in radians, at the height of the swing.
        /// </summary>
        public float Lean;

        public HeroAttackAnimPack(int _Frames, float _FrameTime, int _SwingFrame, int[] _StrikeFrames, bool _WillStillPlaySlide, float _Lean)
        {
            Frames = _Frames;
            FrameTime = _FrameTime;
            SwingFrame = _SwingFrame;
            StrikeFrames = _StrikeFrames;
            WillStillPlaySlide = _WillStillPlaySlide;
            Lean = _Lean;
        }
    }
}
