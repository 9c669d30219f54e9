/// <summary>
/// Indices into the float[4] camera boundary arrays, in the order UICameraPad.GetCameraBoundaries
/// fills them: min x, max x, min y, max y.
/// </summary>
public enum CameraBoundaries
{
    Left = 0,
    Right = 1,
    Bottom = 2,
    Top = 3,
}
