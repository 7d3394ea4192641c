/// <summary>
/// The reward side of the Number Shooter mini game (scene 3); the game itself sets coinsEarned when its round ends.
/// </summary>
public class NumberShooterMain : MiniGameReward
{
    public static NumberShooterMain Instance;

    public void Awake()
    {
        Instance = this;
    }
}
