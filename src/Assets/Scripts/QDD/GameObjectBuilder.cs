/*
 * Turns circuit data into scene objects: gate symbols with control links, qubit wire segments,
 * diagonal and sideways connectors, and amplitude bars with labels and phase arrows. Every object
 * is created through the GameObjectManager fetched in Awake, so one destroyAll call clears a whole
 * scene, and no generate method can run before Awake. All positions share one grid: qubit row i
 * sits at y = 3 - i, width slots are 2 units apart in x, and a level spans 2 units of z in compact
 * mode or 6 in expanded mode, with gates half a level past their wire segments.
 */
using Assets.Scripts.Util;
using ClassLibrary1.gates;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System;
using UnityEngine;

namespace Assets.Scripts.QDD
{
    public class GameObjectBuilder : MonoBehaviour
    {
        public GameObject gatePrefab;
        /// <summary>
        /// Face materials for the gate letters; generateGate picks one by gate type and puts it on
        /// every child mesh of the gate object.
        /// </summary>
        [SerializeField] private Material hText, xText, x2Text, yText, y2Text, zText, tText, invTText, sText, invSText, mText;
        public GameObject controlPrefab;
        public GameObject qubitLinePrefab, sideEndPrefab;
        public GameObject amplitudePrefab;
        private Color defAmpColor = new Color(0, 0, 1);
        private Color blackColor = new Color(0,0,0,1F);
        private Color posAmpCircleColor = new Color(0, 0, 1,1F);
        private Color negAmpCircleColor = new Color(1, 0, 0, 1F);
        private const int worldMultiplier = 2;
        /// <summary>
        /// Half the gap between the two parallel wires drawn after a qubit's measurement level, so
        /// they sit 0.15 apart.
        /// </summary>
        private const float binaryQubitDiff = 0.075f;
        private GameObjectManager gameObjectManager;

        public static int getWorldMultiplier() { return worldMultiplier; }
        /// <summary>
        /// Bar height per unit amplitude is 0.8 * 1.7^n: one qubit gives 1.36, two give about 2.31.
        /// The bar heights and y positions here and in the amplitude builders use it.
        /// </summary>
        public static float getAmplitudeHeightMultiplier(int qubitCount) { return 0.8f * (float)Math.Pow(1.7f, qubitCount); }

        private void Awake()
        {
            gameObjectManager = gameObject.GetComponent<GameObjectManager>();
        }

        public void generateGate(Gate gate, int level, int widthIndex, bool isCompact)
        {
            Material gateMat;
            // Only these eleven types have a face material; CONTROL or any other type throws, so
            // controls are drawn only through getControl below.
            switch (gate.getGateType())
            {
                case GateType.H:
                    gateMat = hText;
                    break;
                case GateType.X:
                    gateMat = xText;
                    break;
                case GateType.Xsqrt:
                    gateMat = x2Text;
                    break;
                case GateType.Y:
                    gateMat = yText;
                    break;
                case GateType.Ysqrt:
                    gateMat = y2Text;
                    break;
                case GateType.Z:
                    gateMat = zText;
                    break;
                case GateType.T:
                    gateMat = tText;
                    break;
                case GateType.TInv:
                    gateMat = invTText;
                    break;
                case GateType.S:
                    gateMat = sText;
                    break;
                case GateType.SInv:
                    gateMat = invSText;
                    break;
                case GateType.M:
                    gateMat = mText;
                    break;
                default:
                    throw new Exception("Not implemented");
            }
            // Qubit 0 is at y = 3. Depth is half a level past the wire segment: level 2 gives z =
            // 5 compact or 15 expanded.
            GameObject g = gameObjectManager.InstantiateQDD(gatePrefab,
                    new Vector3(
                        widthIndex*2,
                        3-gate.getTarget(),
                        isCompact ? level * 2 + 1: level * 6 + 3
                        ),
                    Quaternion.identity);
            g.GetComponent<Renderer>().material.color = gate.getGateType().getColor();

            for (int i = 0; i < g.transform.childCount; i++) {
                g.transform.GetChild(i).GetComponent<MeshRenderer>().material = gateMat;
            }
            
            // Each control gets a black marker on its own row at the gate's x and z, plus a black
            // connector to the target row.
            foreach(int control in gate.getControl())
            {
                GameObject controlObject = gameObjectManager.InstantiateQDD(controlPrefab,
                    new Vector3(
                        widthIndex * 2,
                        3 - control,
                        isCompact ? level * 2 + 1 : level * 6 + 3
                        ),
                    Quaternion.identity);
                controlObject.GetComponent<Renderer>().material.color = blackColor;
                // The connector is centred between the two rows, with half the gap as its y scale:
                // target 1 and control 0 give a gap of 1 and y = 3 - 1 + 0.5 = 2.5, between y = 2
                // and y = 3.
                float qubitDiff = Math.Abs(gate.getTarget() - control);
                GameObject lineControl = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                    new Vector3(
                        widthIndex * 2,
                        3-Math.Max(gate.getTarget(), control)+qubitDiff / 2f,
                        isCompact ? level * 2 + 1 : level * 6 + 3
                        ),
                    Quaternion.Euler(0, 90, 0));
                lineControl.transform.localScale = new Vector3(0.15f, qubitDiff / 2f, 0.15f);
                lineControl.GetComponent<Renderer>().material.color = blackColor;
            }
        }

        /// <summary>
        /// Draws one wire segment on row qubitIndex, centred at z = 2*level or 6*level with a
        /// length scale of 1 or 3 to match. Past that qubit's measurement level the wire becomes
        /// two parallel lines; up to and at that level it is one line.
        /// </summary>
        public void generateBit(int value, int level, int widthIndex, int qubitIndex, bool isCompact, int[] measurementLevels)
        {
            if (level > measurementLevels[qubitIndex])
            {
                GameObject line = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                    new Vector3(widthIndex * 2,
                    3 - qubitIndex - binaryQubitDiff,
                    isCompact ? level * 2 : level * 6),
                    Quaternion.Euler(90, 0, 0));
                line.transform.localScale = new Vector3(0.15f, isCompact ? 1 : 3, 0.15f);

                GameObject line2 = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                    new Vector3(widthIndex * 2,
                    3 - qubitIndex + binaryQubitDiff,
                    isCompact ? level * 2 : level * 6),
                    Quaternion.Euler(90, 0, 0));
                line2.transform.localScale = new Vector3(0.15f, isCompact ? 1 : 3, 0.15f);

                setLineColor(line, value);
                setLineColor(line2, value);
            }
            else 
            {
                GameObject line = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                    new Vector3(widthIndex * 2,
                    3-qubitIndex,
                    isCompact ? level * 2 : level * 6),
                    Quaternion.Euler(90, 0, 0));
                line.transform.localScale = new Vector3(0.15f, isCompact ? 1 : 3, 0.15f);
                setLineColor(line, value);
            }
        }

        /// <summary>
        /// A nonzero bit turns the object black; a zero leaves the prefab's own colour, which is
        /// what tells 0 and 1 bits apart.
        /// </summary>
        public void setLineColor(GameObject gameObject, int value) {
            if (value != 0) {
                gameObject.GetComponent<Renderer>().material.color = blackColor;
            }
        }

        /// <summary>
        /// Draws a line between input state widthIndexFrom and output widthIndexTo. Both ends use x =
        /// 2 * index + 3 and the rows are 5.7 deep. For 0 to 1 the centre is x = 4, the length is
        /// about 6.04, and the tilt is about -19.3 degrees.
        /// </summary>
        public void generateBitDiagonal(int level, int widthIndexFrom, int widthIndexTo, Color color)
        {
            // The midpoint of 2*from+3 and 2*to+3.
            float xPos = widthIndexFrom + widthIndexTo + 3;
            float xWidth = Math.Abs(widthIndexFrom - widthIndexTo) * 2;
            float yWidth = 5.7f;
            // Half the diagonal is the y scale, the same half-length rule as the control
            // connectors.
            float overallWidth = (float) Math.Sqrt(Math.Pow(yWidth, 2) + Math.Pow(xWidth, 2)) / 2;
            double angle = Math.Atan(xWidth / yWidth);
            // Lines toward a higher index tilt the other way, which gives the negative angle in
            // the example above.
            if (widthIndexTo > widthIndexFrom)
            {
                angle *= -1;
            }
            // Depth level*6+3 is the depth of an expanded gate on the same level.
            GameObject line = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                new Vector3(xPos, 0, level * 6 + 3),
                Quaternion.Euler(90, 0, (float) (angle * (180 / Math.PI))));
            line.transform.localScale = new Vector3(0.15f, overallWidth, 0.15f);
            line.GetComponent<Renderer>().material.color = color;
        }

        /// <summary>
        /// Draws a horizontal bar on row qubitIndex between two width slots, with an end cap at
        /// each slot, at depth 2*level - 1 in compact spacing only. Slots 1 and 3 give diff 2,
        /// centre x = 4 between x = 2 and x = 6, and a length scale of 2.
        /// </summary>
        public void generateBitSideways(int value, int level, int widthIndexFrom, int widthIndexTo, int qubitIndex)
        {
            int diff = Math.Abs(widthIndexTo - widthIndexFrom);
            GameObject line = gameObjectManager.InstantiateQDD(qubitLinePrefab,
                new Vector3(Math.Min(widthIndexFrom, widthIndexTo) * 2 + diff, 3 - qubitIndex, level * 2 - 1),
                Quaternion.Euler(0, 0, 90));
            line.transform.localScale = new Vector3(0.15f, diff, 0.15f);
            setLineColor(line, value);
            GameObject sideEnd1 = gameObjectManager.InstantiateQDD(sideEndPrefab,
                new Vector3(widthIndexFrom * 2, 3 - qubitIndex, level * 2 - 1),
                Quaternion.identity);
            GameObject sideEnd2 = gameObjectManager.InstantiateQDD(sideEndPrefab,
                new Vector3(widthIndexTo * 2, 3 - qubitIndex, level * 2 - 1),
                Quaternion.identity);
            setLineColor(sideEnd1, value);
            setLineColor(sideEnd2, value);
        }

        /// <summary>
        /// One bar per vector entry, with binary labels and the left-of-origin placement of the
        /// overload below.
        /// </summary>
        public void generateAmplitudeBlocks(Vector v, int level)
        {
            for (int i = 0; i < v.getSize(); i++)
            {
                generateAmplitudeBlock(v, i, level, false);
            }
        }

        /// <summary>
        /// Draws decimal summary bars only when a default circuit defines a digital qubit range;
        /// null, or -1 at either end of the range, draws nothing.
        /// </summary>
        public void generateDecAmps(DefaultCircuitExtension.DefaultCircuit? defaultCircuit, Vector resultVector, int xPos, int zPos)
        {
            if (defaultCircuit == null)
            {
                return;
            }
            Tuple<int, int> digitalRange = DefaultCircuitExtension.getDigitalRange(defaultCircuit.Value);
            if (digitalRange.Item1 == -1 || digitalRange.Item2 == -1)
            {
                return;
            }
            generateDecAmplitudeBlocks(resultVector, digitalRange.Item1, digitalRange.Item2, xPos, zPos);
        }

        /// <summary>
        /// Sums the magnitude from getAmplitude for each basis state into bins keyed by the bits
        /// from startQubitId to endQubitId, read as a number, then draws one bar per bin. Taking
        /// decimalToBinary to give 101 for 5 with three qubits and the range 1 to 2, the slice is
        /// 01 and adds to bin 1; with the range given as 2 to 1, the slice is reversed to 10 and
        /// adds to bin 2.
        /// </summary>
        public void generateDecAmplitudeBlocks(Vector v, int startQubitId, int endQubitId, int xPos, int zPos)
        {
            bool reverse = false;
            if (startQubitId > endQubitId)
            {
                reverse = true;
                int temp = startQubitId;
                startQubitId = endQubitId;
                endQubitId = temp;
            }
            int subVectorQubitCount = endQubitId - startQubitId + 1;
            double[] resultValues = new double[VectorUtil.calculateSize(subVectorQubitCount)];
            for (int i = 0; i < resultValues.Length; i++) {
                resultValues[i] = 0;
            }

            for (int i = 0; i < v.getSize(); i++) {
                double amplitude = Math.Abs(ComplexUtil.getAmplitude(v.getValue(i)));
                string bitString = BinaryUtil.decimalToBinary(i, v.getQubitCount()).Substring(startQubitId, subVectorQubitCount);
                if (reverse)
                {
                    var charArray = bitString.ToCharArray();
                    Array.Reverse(charArray);
                    bitString =  new string(charArray);
                }
                resultValues[BinaryUtil.binaryToDecimal(bitString)] += amplitude;
            }


            for (int i = 0; i < resultValues.Length; i++)
            {
                // Bars start at x = xPos - len - 3, one unit apart. Their height uses the whole
                // vector's qubit count, not the slice width.
                Vector3 position = new Vector3(i - resultValues.Length - 3 + xPos, Convert.ToSingle(Math.Abs(resultValues[i]) * getAmplitudeHeightMultiplier(v.getQubitCount()) / 2), zPos);
                var amplitudeBlock = generateAmplitudeBlock(resultValues[i], v, i, position, true);
                // Both children under the bar are hidden, one of them being the arrow the phase
                // overload rotates.
                amplitudeBlock.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                amplitudeBlock.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
            } 
        }

        /// <summary>
        /// Entry vIndex goes to x = vIndex - size - 3 at depth level*2, so four entries sit at x =
        /// -7 to -4, raised half the bar height.
        /// </summary>
        public void generateAmplitudeBlock(Vector v, int vIndex, int level, bool useDec)
        {
            Vector3 position = new Vector3(vIndex - v.getSize() - 3, Convert.ToSingle(Math.Abs(ComplexUtil.getAmplitude(v.getValue(vIndex))) * getAmplitudeHeightMultiplier(v.getQubitCount()) / 2), level*2);
            generateAmplitudeBlock(v, vIndex, position, useDec);
        }

        /// <summary>
        /// Builds the bar, then turns its arrow child to the value's phase, or hides the arrow when
        /// getAmplitude gives 0.
        /// </summary>
        public void generateAmplitudeBlock(Vector v, int vIndex, Vector3 position, bool useDec)
        {
            System.Numerics.Complex value = v.getValue(vIndex);
            double amplitude = ComplexUtil.getAmplitude(value);
            GameObject amplitudeBlock = generateAmplitudeBlock(amplitude, v, vIndex, position, useDec);
            Transform arrowTransform = amplitudeBlock.transform.GetChild(0).transform.GetChild(1);
            if (amplitude == 0)
            {
                arrowTransform.gameObject.SetActive(false);
                return;
            }
            float angle;
            // The axis cases are handled apart so the division below never has a zero real part:
            // positive real gives 180, negative real 0, positive imaginary 270, negative imaginary
            // 90.
            if (value.Imaginary == 0)
            {
                angle = value.Real > 0 ? 180 : 0;
            }
            else if (value.Real == 0)
            {
                angle = value.Imaginary > 0 ? 270 : 90;
            }
            else
            {
                // Atan covers only (-90, 90), so values with a positive real part get the 180 that
                // the real case above gives them.
                angle = (float)(Math.Atan(value.Imaginary / value.Real) * 180 / Math.PI) + (value.Real > 0 ? 180 : 0);
            }
            // The yaw is 270 - angle, so the value 1, with angle 180, turns the arrow to 90
            // degrees.
            arrowTransform.transform.rotation = Quaternion.Euler(
                90f,
                270-angle,
                0
            );
            // Shifts the arrow a quarter unit along (real, imaginary) in the x-z plane.
            arrowTransform.transform.position = arrowTransform.position + new Vector3((float)value.Real, 0, (float)value.Imaginary).normalized / 4;
            float height = Convert.ToSingle(Math.Abs(amplitude) * getAmplitudeHeightMultiplier(v.getQubitCount()));
            // Divides by the height the bar is stretched by; the zero-amplitude case has already
            // returned above.
            arrowTransform.localScale = new Vector3(0.02f, 0.2f, 0.05f / height);
        }

        /// <summary>
        /// The root sits on the ground at the position's x and z, child 0 is the bar, and child 1
        /// holds the index and value labels. The block is returned so callers can hide parts of it.
        /// </summary>
        public GameObject generateAmplitudeBlock(double amplitude, Vector v, int vIndex, Vector3 position, bool useDec)
        {
            int qubitCount = v.getQubitCount();
            GameObject amplitudeBlock = gameObjectManager.InstantiateQDD(amplitudePrefab, new Vector3(position.x,0,position.z), Quaternion.identity);
            amplitudeBlock.transform.GetChild(0).position = position;
            float height = Convert.ToSingle(Math.Abs(amplitude) * getAmplitudeHeightMultiplier(qubitCount));
            amplitudeBlock.transform.GetChild(0).localScale = new Vector3(1, height, 1);
            Color color = defAmpColor;
            // Phase colouring applies only to binary bars and only while the toggle is on; decimal
            // bins stay the default blue.
            if (!useDec && ToggleAmpColorHandler.useColor())
            {
                color = ColorUtil.getColor(v.getValue(vIndex));
            }
            amplitudeBlock.transform.GetChild(0).GetComponent<Renderer>().material.color = color;
            var amplitudeTextTransform = amplitudeBlock.transform.GetChild(1).transform.GetChild(0);
            amplitudeTextTransform.GetComponent<TMPro.TMP_Text>().text = (useDec ? vIndex.ToString() : "|" + BinaryUtil.decimalToBinary(vIndex, qubitCount) + ">");
            // Labels shrink as bit strings grow: 7 or more qubits use size 1.7, 4 to 6 use 2, and
            // fewer keep the prefab size.
            if (qubitCount >= 7)
            {
                amplitudeTextTransform.GetComponent<TMPro.TMP_Text>().fontSize = 1.7f;
            }
            else if (qubitCount >= 4)
            {
                amplitudeTextTransform.GetComponent<TMPro.TMP_Text>().fontSize = 2f;
            }
            if (useDec)
            {
                amplitudeBlock.transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                String sAmplitude = (amplitude == 0) ? "" : ComplexUtil.to2DigitString(v.getValue(vIndex));
                amplitudeBlock.transform.GetChild(1).transform.GetChild(1).GetComponent<TMPro.TMP_Text>().text = sAmplitude;
            }
            return amplitudeBlock;
        }
    }
}
