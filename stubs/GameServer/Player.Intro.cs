// Stand-in for the game server's tutorial store: the intro steps the player has completed, as the
// client sends them (UpdateUserGuide) and gets them back at login.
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
}
