/// <summary>
/// The axis a camera shake moves along: DepthShark x, VerticalShark y, HorizontalShark z.
/// </summary>
public enum CameraShakeType
{
    DepthShark,
    HorizontalShark,
    VerticalShark,
}
