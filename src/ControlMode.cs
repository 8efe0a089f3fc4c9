/// <summary>
/// Mode of making touch in the control area.
/// </summary>
public enum ControlMode
{
    /// <summary>
    /// Simple button push is possible only in the starting point of button area.
    /// </summary>
    simple = 1,

    /// <summary>
    /// Move finger on raw touch or mouse hold from outside is possible.
    /// </summary>
    touch
}
