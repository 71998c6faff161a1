// Stand-in for the Unity engine's particle systems: they hold their settings and draw nothing; a system
// holds its live particles (read and written with GetParticles / SetParticles), nothing is simulated.
using System;

namespace UnityEngine
{
    public sealed partial class ParticleSystem : Component
    {
        private Particle[] m_Particles = new Particle[0];
        private int m_MaxParticles = 1000;

        public struct Particle
        {
            public Vector3 position { get; set; }
        }

        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system)
            {
                m_System = system;
            }

            public int maxParticles
            {
                get { return m_System.m_MaxParticles; }
                set { m_System.m_MaxParticles = value; }
            }
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        /// <summary>
        /// Copies the live particles into the array; returns how many were copied.
        /// </summary>
        public int GetParticles(Particle[] particles)
        {
            int count = Math.Min(particles.Length, m_Particles.Length);
            Array.Copy(m_Particles, particles, count);
            return count;
        }

        /// <summary>
        /// Replaces the live particles with the first size particles of the array (at most maxParticles).
        /// </summary>
        public void SetParticles(Particle[] particles, int size)
        {
            m_Particles = new Particle[Math.Min(Math.Min(size, particles.Length), m_MaxParticles)];
            Array.Copy(particles, m_Particles, m_Particles.Length);
        }
    }

    public sealed partial class ParticleSystemRenderer : Renderer
    {
    }
}
