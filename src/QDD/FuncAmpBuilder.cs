/*
 * Places function-view bars at x = 2*vIndex + 3, the diagonals' end x, at depth level*6, raised
 * half their height; vIndex 1 gives x = 5.
 */
using Assets.Scripts.QDD;
using QuantumCalculationLibrary;
using System;
using UnityEngine;

namespace QDD
{
    class FuncAmpBuilder : AmpBuilder
    {
        public FuncAmpBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        override protected Vector3 getPosition(int vIndex, Vector vector, double amplitude, int level)
        {
            return new Vector3(2 * vIndex + 3, Convert.ToSingle(Math.Abs(amplitude) * GameObjectBuilder.getAmplitudeHeightMultiplier(vector.getQubitCount())) / 2, level * 6);
        }
    }
}
