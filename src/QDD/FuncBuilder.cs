/*
 * Draws the function view's mapping diagonals level by level, replaying the gates on the changing
 * vector. One colour is kept per basis index, so a path keeps its colour while each input maps to
 * a single output. build owns the colour array across levels, and generateMappingLines reads and
 * then replaces it.
 */
using Assets.Calculation.object_tree;
using Assets.Scripts.QDD;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QDD
{
    class FuncBuilder : ObjectBuilder
    {

        public FuncBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        public void build()
        {
            Vector vector = VectorUtil.createInitialState(circuit.getQubitCount(), startState);
            // Black means that no colour has been given to that index yet.
            Color[] colors = new Color[VectorUtil.calculateSize(circuit.getQubitCount())];
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = Color.black;
            }
            var gates = circuit.getGates();
            for (int level = 0; level < gates.Count; level++)
            {
                GateMapping gateMapping = gates[level].calculateMapping(vector);
                generateMappingLines(gateMapping, vector, level, colors);
                vector = gateMapping.GetVector();
            }
        }

        public void generateMappingLines(GateMapping gateMapping, Vector vector, int level, Color[] colors)
        {
            // Outputs are coloured in a separate buffer so inputs still being read this level keep
            // their colours; it is copied back at the end.
            Color[] colorBuffer = Assets.Scripts.Util.ColorUtil.initBlackArray(colors.Length);
            for (int vIndex = 0; vIndex < vector.getSize(); vIndex++)
            {
                // Entries whose getAmplitude is 0 draw no lines.
                if (ComplexUtil.getAmplitude(vector.getValue(vIndex)) != 0)
                {
                    List<int> targetList = gateMapping.getMapping(vIndex);
                    foreach (int target in targetList)
                    {
                        if (colors[vIndex] == Color.black)
                        {
                            colors[vIndex] = Assets.Scripts.Util.ColorUtil.getRandomColor();
                        }
                        gameObjectBuilder.generateBitDiagonal(level, vIndex, target, colors[vIndex]);
                        // An output takes the input's colour only when it is still black and the
                        // input has a single target. A branching input, or a second input reaching
                        // the same output, gets a fresh random colour.
                        if (colorBuffer[target] == Color.black && targetList.Count < 2)
                        {
                            colorBuffer[target] = colors[vIndex];
                        }
                        else
                        {
                            colorBuffer[target] = Assets.Scripts.Util.ColorUtil.getRandomColor();
                        }
                    }
                }
            }
            for (int i = 0; i < colorBuffer.Length; i++)
            {
                colors[i] = colorBuffer[i];
            }
        }
    }
}
