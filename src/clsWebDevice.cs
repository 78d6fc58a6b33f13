/*
 * Carries one device's agent key, addresses, name, flags and description, all as strings.
 */
namespace syrarex
{
    public class clsWebDevice
    {

        public string agentkey;
        public string macaddress;
        public string ipaddress;
        public string netbios;
        public string xtra;
        public string known;
        public string block;
        public string desc;

    }

}
