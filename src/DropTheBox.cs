/// <summary>
/// The reward side of the Drop the Box mini game (scene 4); the game itself sets coinsEarned when its round ends.
/// </summary>
public class DropTheBox : MiniGameReward
{
    public static DropTheBox Instance;

    public void Awake()
    {
        Instance = this;
    }
}
