/// <summary>
/// Holds an hour and a schedule as two plain string properties.
/// </summary>
public class Hour
{
    public string hour { get; set; }
    public string schedule { get; set; }

}
