namespace ClassLibrary1.gates
{
    /// <summary>
    /// Grid cell and gate kinds. The names after CONTROL are other names for the same values, as
    /// the presets and builders use them.
    /// </summary>
    public enum GateType
    {
        EMPTY,
        H,
        X,
        Xsqrt,
        Y,
        Ysqrt,
        Z,
        M,
        T,
        TInv,
        S,
        SInv,
        CONTROL,
        OPEN = CONTROL,
        Vertical_Control = CONTROL,
        Measure = M,
        MEASUREMENT = M,
        X1_2 = Xsqrt,
        Y1_2 = Ysqrt,
        T_INV = TInv,
        Tdagger = TInv,
        S_INV = SInv,
        CPHASE90 = S,
        CPHASE45 = T
    }
}
