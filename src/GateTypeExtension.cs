/*
 * Gives each GateType its gate object, tile color and label. generate turns a type into a Gate
 * from the gates namespace, using the target id and control ids; getColor and getAbbr feed
 * GateTile's drawing. Each switch throws for types it does not list, and generate lists fewer
 * types than the other two.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClassLibrary1.gates;
using QuantumCalculationLibrary;

static class GateTypeExtension
{
    /// <summary>
    /// EMPTY and CONTROL have no case here and throw, so callers may pass only real gate types. M
    /// is built without controlIds, so any controls given for a measurement are dropped.
    /// </summary>
    public static Gate generate(this GateType gateType, int gateId, List<int> controlIds)
    {
        switch (gateType)
        {
            case GateType.H:
                return new H(gateId, controlIds);
            case GateType.X:
                return new X(gateId, controlIds);
            case GateType.Xsqrt:
                return new X2(gateId, controlIds);
            case GateType.Y:
                return new Y(gateId, controlIds);
            case GateType.Ysqrt:
                return new Y2(gateId, controlIds);
            case GateType.Z:
                return new Z(gateId, controlIds);
            case GateType.M:
                return new M(gateId);
            case GateType.T:
                return new T(gateId, controlIds);
            case GateType.TInv:
                return new TInv(gateId, controlIds);
            case GateType.S:
                return new S(gateId, controlIds);
            case GateType.SInv:
                return new SInv(gateId, controlIds);
            default:
                throw new Exception("Not implemented");
        }
    }

    /// <summary>
    /// S and SInv share one color, as do T and TInv, so only their labels tell them apart. EMPTY is
    /// the only translucent entry (alpha 0.04); CONTROL is opaque black.
    /// </summary>
    public static Color getColor(this GateType gateType)
    {
        switch (gateType)
        {
            case GateType.EMPTY:
                return new Color(1, 1f, 1, 0.04f);
            case GateType.H:
                return new Color(0.13333334f, 0.43921569f, 0.57647061f, 1);
            case GateType.X:
                return new Color(0.80000001f, 0.55686277f, 0.20784314f, 1);
            case GateType.Xsqrt:
                return new Color(0.68235296f, 0.55686277f, 0.20784314f, 1);
            case GateType.Y:
                return new Color(0.09411765f, 0.5568628f, 0.20392157f, 1);
            case GateType.Ysqrt:
                return new Color(0.09411765f, 0.4392157f, 0.20392157f, 1);
            case GateType.Z:
                return new Color(0.70196080f, 0.22352941f, 0.22352941f, 1);
            case GateType.S:
            case GateType.SInv:
                return new Color(0.58431375f, 0.22352941f, 0.22352941f, 1);
            case GateType.T:
            case GateType.TInv:
                return new Color(0.46666667f, 0.22352941f, 0.22352941f, 1);
            case GateType.M:
                return new Color(0.12941177f, 0.54901963f, 0.45490196f, 1);
            case GateType.CONTROL:
                return new Color(0, 0, 0, 1);
            default:
                throw new Exception("Not implemented");
        }
    }

    /// <summary>
    /// EMPTY returns a single space rather than null, so GateTile keeps the text child active. M
    /// returns null, which makes GateTile show its second child instead of text. Inverse gates are
    /// marked with a trailing apostrophe.
    /// </summary>
    public static String getAbbr(this GateType gateType)
    {
        switch (gateType)
        {
            case GateType.EMPTY:
                return " ";
            case GateType.H:
                return "H";
            case GateType.X:
                return "X";
            case GateType.Xsqrt:
                return "√X";
            case GateType.Y:
                return "Y";
            case GateType.Ysqrt:
                return "√Y";
            case GateType.Z:
                return "Z";
            case GateType.T:
                return "T";
            case GateType.TInv:
                return "T'";
            case GateType.S:
                return "S";
            case GateType.SInv:
                return "S'";
            case GateType.M:
                return null;
            case GateType.CONTROL:
                return "•";
            default:
                // Reached for any GateType value not listed above.
                throw new Exception("Not implemented");
        }
    }
}
