/// <summary>
/// Defines ten categories with explicit consecutive integer values 0 through 9.
/// </summary>
public enum ObstacleCategoryKey
{
    Decorations = 0,
    PowerUps = 1,
    Spikes = 2,
    Blocks = 3,
    Animated = 4,
    Rects = 5,
    Vehicles = 6,
    Keys = 7,
    Triggers = 8,
    StartPos = 9,
}
