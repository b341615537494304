/// <summary>
/// Three axis values, X, Y and Z, numbered 0 to 2.
/// </summary>
public enum ConstraintAxis
{
    X = 0,
    Y = 1,
    Z = 2,
}
