/*
 * Places tree-view bars left of the origin at x = vIndex - size - 3 and depth level*2, compact
 * spacing; four entries run from x = -7 to -4.
 */
using Assets.Scripts.QDD;
using QuantumCalculationLibrary;
using System;
using UnityEngine;

namespace QDD 
{
    class TreeAmpBuilder : AmpBuilder
    {
        public TreeAmpBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        override protected Vector3 getPosition(int vIndex, Vector vector, double amplitude, int level)
        {
            return new Vector3(vIndex - vector.getSize() - 3, Convert.ToSingle(Math.Abs(amplitude) * GameObjectBuilder.getAmplitudeHeightMultiplier(vector.getQubitCount())) / 2, level * 2);
        }
    }
}
