// Stand-in for the platform's sign-in service: it answers the name of the user signed in to this
// machine.
public static class GameCenter
{
    public static string GetUserName()
    {
        return System.Environment.UserName;
    }
}
