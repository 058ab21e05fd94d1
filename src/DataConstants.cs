/// <summary>
/// Holds one shared integer constant, set to the largest int value.
/// </summary>
public class DataConstants
{
    public const int CURCASE = int.MaxValue;
}
