/// <summary>
/// Holds game-wide progress and settings that GlobalController saves and loads; music and sounds
/// start enabled.
/// </summary>
public class Global {
    public int[] unlocks;
    public bool arcadeI;
    public bool arcadeC;
    public int maxRPS;
    public int retrys;
    public int coffeesUsed;
    public int sidesChanged;
    public int totalDistance;
    public int finishedTimes;
    public string language;
    public bool musicEnabled = true;
    public bool soundsEnabled = true;
}
