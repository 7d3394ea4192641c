/// <summary>
/// The reward side of the Color Switch mini game (scene 2); the game itself sets coinsEarned when its round ends.
/// </summary>
public class ColorSwitch : MiniGameReward
{
    public static ColorSwitch Instance;

    public void Awake()
    {
        Instance = this;
    }
}
