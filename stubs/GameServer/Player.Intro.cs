// Stand-in for the game server's tutorial store: the intro steps the player has completed, as the
// client sends them (UpdateUserGuide, or the user data a request carries after a game) and gets
// them back at login.
using com.norbelio.common.proto.client;

public partial class Player
{
    // Sets what the player has completed ("" a new player: the dream battle comes first).
    public void UserGuide(string userGuide)
    {
        lock (m_lock)
        {
            m_userGuide = userGuide;
        }
    }

    // The client's completed steps, sent from the lobby; the reply is read by no one.
    public void UpdateUserGuide(string userGuide)
    {
        UserGuide(userGuide);
        System.Console.WriteLine("GameServer: UpdateUserGuide '" + userGuide + "'");
    }

    // The user data a request carries after its message (the steps completed in a game).
    public void UserData(string name, MessageUserData data)
    {
        if (data.HasUserGuide)
        {
            UserGuide(data.UserGuide);
            System.Console.WriteLine("GameServer: user guide '" + data.UserGuide + "' with " + name);
        }
    }
}
