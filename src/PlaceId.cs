/// <summary>
/// Holds one integer constant, GameSetInterAd, for callers to pass as an id.
/// </summary>
public class PlaceId
{
    public const int GameSetInterAd = 1;
}
