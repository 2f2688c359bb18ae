/// <summary>
/// Kinds of toast message. Error is the only one defined.
/// </summary>
public enum ToastType { Error }
