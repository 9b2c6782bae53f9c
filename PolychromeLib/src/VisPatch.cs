/*
 * Groups a named list of particle systems and an optional accent system so they can be
 * initialized, switched on or off, and recoloured together. The colors array has three slots. In
 * Initialize, colors[1] goes to every main system and colors[2] to the accent, and Black means the
 * system keeps its own colour. RandomizeColors picks new colours and instead applies colors[1] and
 * colors[2] to the first and second main systems.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
    public class VisPatch
    {
        public string _name; 
        public List<ParticleSystem2D> partSys2Ds = new List<ParticleSystem2D>();
        public ParticleSystem2D partSys2DAccent;
        public ParticleSystem2D accent2;
        public Color[] colors;

        public VisPatch(string thisName)
        {
            _name = thisName;
            colors = new Color[] { Color.Black, Color.Black, Color.Black };
        }

        public void Initialize()
        {
            for (int i = 0; i < partSys2Ds.Count; i++)
            {
                partSys2Ds[i].Initialize();
                // The Black check comes after Initialize, so a set colour overrides whatever
                // Initialize assigned.
                if (colors[1] != Color.Black)
                {
                    partSys2Ds[i].color = colors[1];
                }
            }
            if (partSys2DAccent != null)
            {
                partSys2DAccent.Initialize();
                if (colors[2] != Color.Black)
                {
                    partSys2DAccent.color = colors[2];
                }
            }
        }

        public void AddPartSys2D(ParticleSystem2D thisPartSys2D)
        {
            partSys2Ds.Add(thisPartSys2D);
        }

        public void Activate()
        {
            for (int i = 0; i < partSys2Ds.Count; i++)
            {
                partSys2Ds[i].active = true;
            }
            if (partSys2DAccent != null)
                partSys2DAccent.active = true;
        }

        public void DeActivate()
        {
            for (int i = 0; i < partSys2Ds.Count; i++)
            {
                partSys2Ds[i].active = false;
            }
            if (partSys2DAccent != null)
                partSys2DAccent.active = false;
        }

        public void RandomizeColors()
        {
            colors[0] = KColorMath.RandomColorClamped(0.0f, 360.0f, 0.0f, 0.1f, 0.8f, 1.0f);
            colors[1] = KColorMath.RandomColorClamped(0.0f, 360.0f, 0.29f, 0.32f, 
                0.7f, 1.0f);
            // partSys2Ds[0] is indexed without a count check, so at least one system must be added
            // before calling this.
            if (partSys2Ds[0] != null) partSys2Ds[0].color = colors[1];
            colors[2] = KColorMath.RandomColorClamped(0.0f, 360.0f, 0.29f, 0.32f,
                0.7f, 1.0f);

            if(partSys2Ds.Count > 1)
            {
                // Here colors[2] goes to the second main system, not to the accent system.
                if (partSys2Ds[1] != null) partSys2Ds[1].color = colors[2];
            }
        }
    }
}
