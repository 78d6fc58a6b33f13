/*
 * Carries a username, password and agent key as strings.
 */
namespace syrarex
{
    public class clsWebTestLogin
    {

        public string username;
        public string password;
        public string agentkey;

    }

}
