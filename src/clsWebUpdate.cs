namespace syrarex
{
    /// <summary>
    /// Describes one changed field as its name with old and new values.
    /// </summary>
    public class clsWebUpdate
    {

        public string digisig;
        public string macaddress;
        public string fieldname;    // Which field did you change
        public string oldval;    // what the old value was
        public string newval;    // what the new value is
    }

}
