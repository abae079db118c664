/// <summary>
/// What the client keeps about this player: the name given at login.
/// </summary>
public class CommondMsg : Singleton<CommondMsg>
{
    public string MyName;
}
