/// <summary>
/// The reward side of the Tower Jump mini game (scene 5); the game itself sets coinsEarned when its round ends.
/// </summary>
public class TowerJumpMain : MiniGameReward
{
    public static TowerJumpMain Instance;

    public void Awake()
    {
        Instance = this;
    }
}
