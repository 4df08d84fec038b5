/// <summary>
/// Holds one level's id, kill target, win-mode flags, lives and objective text.
/// </summary>
public class Level
{
    public int id;
    public int killsCount;
    public bool winPostion;
    public bool occupation;
    public int lifeCount;
    public string todo;
}
