namespace ClassLibrary1.gates
{
    /// <summary>
    /// Grid cell and gate kinds.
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
        CONTROL
    }
}
