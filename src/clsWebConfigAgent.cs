/*
 * Carries agent configuration values, all as strings, such as frequency, version, block settings
 * and install date.
 */
namespace syrarex
{
    public class clsWebConfigAgent
    {

        public string frequency;

        public string agentip;
        public string agentversion;
        public string agentdetail;
        public string agenttime;
        public string agentblock;
        public string agentblockmax;
        public string installdate;
    }

}
