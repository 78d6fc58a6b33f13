/*
 * Carries one subnet's range, gateway and check options as strings.
 */
namespace syrarex
{
    public class clsWebConfigSubnet
    {

        public string iprange;
        public string gateway;
        public string check_ip;
        public string check_netbios;
    }

}
