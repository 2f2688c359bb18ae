/// <summary>
/// Places the camera can jump to: the origin or the amplitudes.
/// </summary>
public enum CameraJumpPosition { Origin, Amplitudes};
