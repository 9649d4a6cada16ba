/*
 * Task type with DoTask off and no progress override, so it reads the base stores as the server
 * sends them.
 */
using com.norbelio.common.proto.client;

public class NTaskLogin : NTask
{
    public NTaskLogin()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_LOGIN;
        m_needDoTask = false;
    }
}
