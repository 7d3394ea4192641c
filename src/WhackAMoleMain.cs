/// <summary>
/// The reward side of the Whack-a-Mole mini game (scene 6); the game itself sets coinsEarned when its round ends.
/// </summary>
public class WhackAMoleMain : MiniGameReward
{
    public static WhackAMoleMain Instance;

    public void Awake()
    {
        Instance = this;
    }
}
