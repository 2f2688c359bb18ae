/*
 * Empty class with only a parameterless constructor and no state.
 */
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using UnityEngine;

namespace Assets.Scripts.QDD
{
    public class GameObjectPositionCalculator
    {
        public GameObjectPositionCalculator(){}
    }
}
