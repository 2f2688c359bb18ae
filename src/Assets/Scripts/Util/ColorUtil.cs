/*
 * Colour helpers: random opaque colours, black-filled arrays, and a phase map that blends blue to
 * red for phases 0 to pi, blue to green down to -pi/2, and green to red below that.
 */
using UnityEngine;
using System.Numerics;

namespace Assets.Scripts.Util
{
    class ColorUtil
    {
        public static Color getRandomColor()
        {
            return new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1);
        }

        public static Color[] initBlackArray(int size)
        {
            Color[] colors = new Color[size];
            for (int i = 0; i < size; i++)
            {
                colors[i] = Color.black;
            }
            return colors;
        }

        public static Color getColor(Complex c)
        {
            // Phase 0 gives pure blue; pi/2 gives red 0.5, so (0.5, 0, 0.5).
            if (c.Phase >= 0)
            {
                float red = (float) (c.Phase / System.Math.PI);
                return new Color(red, 0, 1 - red);
            }
            if (c.Phase > -System.Math.PI / 2 ) {
                // For a phase of -pi/4 this gives green = 0.5, so the colour is (0, 0.5, 0.5).
                float green = (float)((-c.Phase / System.Math.PI)*2);
                return new Color(0, green, 1 - green);
            }
            else {
                // A phase of -pi gives red 1, so pure red.
                float red = (float)(((-c.Phase-System.Math.PI/2) / System.Math.PI)*2);
                return new Color(red, 1 - red, 0);
            }
        }
    }
}
