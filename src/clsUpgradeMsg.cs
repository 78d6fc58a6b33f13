/*
 * Picks an upgrade prompt text and its matching signup link. init fills two parallel lists and
 * chooses one of the five pairs at random. init_manual instead sets one of two fixed pairs by
 * code. Until either method runs, msg and link stay empty.
 */
using System;

namespace syrarex
{
    public class clsUpgradeMsg
    {
        private int int_upgrade_rnd;
        private System.Collections.ArrayList upgrade_message_list = new System.Collections.ArrayList(5);
        private System.Collections.ArrayList upgrade_message_link = new System.Collections.ArrayList(5);
        public string msg = "";
        public string link = "";

        public clsUpgradeMsg()
        {
        }

        public void init()
        {
            upgrade_message_list.Add("Add Reports");
            upgrade_message_link.Add("https://www.vendor.example/signup.php?btnaddreports");
            
            upgrade_message_list.Add("Add Online");
            upgrade_message_link.Add("https://www.vendor.example/signup.php?btnaddonline");

            upgrade_message_list.Add("Add E-mail Alerts");
            upgrade_message_link.Add("https://www.vendor.example/signup.php?btnaddemail");

            upgrade_message_list.Add("For Business");
            upgrade_message_link.Add("https://www.vendor.example/signup.php?btnaddbiz&level=2");

            upgrade_message_list.Add("Add Text Alerts");
            upgrade_message_link.Add("https://www.vendor.example/signup.php?btnaddsms");

            System.Random rnd = new System.Random();
            // Next(5) returns 0 to 4, which is a valid index in both lists. If init runs again,
            // the lists grow, but only the first five entries can still be picked.
            int_upgrade_rnd = rnd.Next(5);
            msg = (string)upgrade_message_list[int_upgrade_rnd];
            link = (string)upgrade_message_link[int_upgrade_rnd];
        }

        /// <summary>
        /// Codes other than 0 and 1 leave msg and link unchanged.
        /// </summary>
        public void init_manual(int code)
        {
            if (code == 0)
            {
                msg = "Sign Up";
                link = "https://www.vendor.example/signup.php?btnsignup";
            }
            if (code == 1)
            {
                msg = "Online Reports";
                link = "https://www.vendor.example/signup.php?btnreports";
            }
        }
    }
}
