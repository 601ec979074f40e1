namespace DecksAndDungeons.GamePlay.Particles
{
    /// <summary>
    /// A class that defines a particle component.
    /// </summary>
    internal class ParticleComponentBase
    {

        //Constructor
        public ParticleComponentBase()
        { }
    }
}
