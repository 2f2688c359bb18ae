/*
 * Draws the compact tree of basis states the circuit passes through, recursing from the start
 * state. Each node is a gate applied to one basis state, and each edge is that state's row of bits
 * at a level. widthIndex is a counter shared by ref that hands out x slots left to right, and
 * nodeCount caps how many nodes are built.
 */
using Assets.Calculation.object_tree;
using ClassLibrary1.gates;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System;
using System.Collections.Generic;

namespace QDD {

    class TreeBuilder : ObjectBuilder
    {

        private int nodeCount;
        private int maxNodeCount;

        public TreeBuilder(Assets.Scripts.QDD.GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        public int build(int maxNodeCount)
        {
            // The counters are reset so build can run again on the same instance.
            nodeCount = 0;
            this.maxNodeCount = maxNodeCount;
            int widthIndex = 0;
            return generateEdge(0, startState, ref widthIndex);
        }

        private int generateEdge(int level, int vIndex, ref int widthIndex)
        {
            //Node
            int root;
            // Past the last gate there is no node, so the leaf uses the current slot.
            if (level < circuit.getGates().Count)
            {
                root = generateNode(level, vIndex, ref widthIndex);
            }
            else
            {
                root = widthIndex;
            }

            //Binary representation
            string bVector = BinaryUtil.decimalToBinary(vIndex, circuit.getQubitCount());
            int qubitIndex = 0;
            // Character i is drawn on qubit row i; a 1 makes that wire black.
            foreach (char c in bVector)
            {
                int value = Int32.Parse(c.ToString());
                gameObjectBuilder.generateBit(value, level, root, qubitIndex, true, circuit.getMeasurementLevels());
                qubitIndex++;
            }

            return root;
        }

        private int generateNode(int level, int vIndex, ref int widthIndex)
        {
            // Once more than maxNodeCount nodes exist, the branch stops here: the current slot is
            // returned and the caller draws only this edge.
            if (nodeCount > maxNodeCount)
            {
                return widthIndex;
            }
            nodeCount++;

            Gate gate = circuit.getGates()[level];
            List<int> mapping = gate.getGateMapping().getMapping(vIndex);
            switch (mapping.Count)
            {
                // A single successor shares the child's slot, so straight chains stay in one
                // column.
                case 1:
                    int childIndex = generateEdge(level + 1, mapping[0], ref widthIndex);
                    gameObjectBuilder.generateGate(gate, level, childIndex, true);
                    return childIndex;

                case 2:
                    // The mapping[1] subtree is laid out first, the node takes the next slot, and
                    // the mapping[0] subtree starts after that. If the first subtree is a leaf in
                    // slot 0, the node takes slot 1 and the other child starts at 2.
                    int secondChildIndex = generateEdge(level + 1, mapping[1], ref widthIndex);
                    widthIndex++;
                    gameObjectBuilder.generateGate(gate, level, widthIndex, true);
                    int nodeIndex = widthIndex;
                    widthIndex++;
                    int firstChildIndex = generateEdge(level + 1, mapping[0], ref widthIndex);

                    //Sideway connections
                    string bVector01 = BinaryUtil.decimalToBinary(mapping[1], circuit.getQubitCount());
                    for (int i = 0; i < bVector01.Length; i++)
                    {
                        int value = Int32.Parse(bVector01[i].ToString());
                        gameObjectBuilder.generateBitSideways(value, level + 1, nodeIndex, secondChildIndex, i);
                    }

                    string bVector00 = BinaryUtil.decimalToBinary(mapping[0], circuit.getQubitCount());
                    for (int i = 0; i < bVector00.Length; i++)
                    {
                        int value = Int32.Parse(bVector00[i].ToString());
                        gameObjectBuilder.generateBitSideways(value, level + 1, nodeIndex, firstChildIndex, i);
                    }
                    return nodeIndex;

                // Any other number of successors throws.
                default:
                    throw new Exception("Runtim Error");
            }
        }
    }
}
