/*
 * Carries a username, password and agent key as strings.
 */
namespace syrarex
{
    public class clsWebLogin
    {

        public string username;
        public string password;
        public string agentkey;
    }

}
