/// <summary>
/// A hero played by the server rather than a person.
/// </summary>
public class RobotTemplate
{
    public uint id;
}
