/*
 * Tests for clsUpgradeMsg, whose init chooses a prompt with a matching signup link, and whose
 * init_manual sets the prompt for a given code.
 */
using System.Collections.Generic;
using Xunit;

namespace syrarex
{
    public class clsUpgradeMsgTests
    {
        [Fact]
        public void init_sets_a_prompt_with_its_own_link()
        {
            // The five prompts init may pick from, each with the only link allowed alongside it.
            Dictionary<string, string> links = new Dictionary<string, string>
            {
                { "Add Reports", "https://www.vendor.example/signup.php?btnaddreports" },
                { "Add Online", "https://www.vendor.example/signup.php?btnaddonline" },
                { "Add E-mail Alerts", "https://www.vendor.example/signup.php?btnaddemail" },
                { "For Business", "https://www.vendor.example/signup.php?btnaddbiz&level=2" },
                { "Add Text Alerts", "https://www.vendor.example/signup.php?btnaddsms" },
            };
            clsUpgradeMsg upgrade = new clsUpgradeMsg();

            upgrade.init();

            // Checking membership instead of one value keeps the test passing whichever prompt
            // init picks.
            Assert.True(links.ContainsKey(upgrade.msg));
            Assert.Equal(links[upgrade.msg], upgrade.link);
        }

        [Fact]
        public void init_manual_sets_known_codes_and_keeps_others()
        {
            clsUpgradeMsg upgrade = new clsUpgradeMsg();

            upgrade.init_manual(0);
            Assert.Equal("Sign Up", upgrade.msg);
            Assert.Equal("https://www.vendor.example/signup.php?btnsignup", upgrade.link);

            upgrade.init_manual(1);
            Assert.Equal("Online Reports", upgrade.msg);
            Assert.Equal("https://www.vendor.example/signup.php?btnreports", upgrade.link);

            // Code 2 has no prompt of its own, so msg and link keep the values code 1 set.
            upgrade.init_manual(2);
            Assert.Equal("Online Reports", upgrade.msg);
            Assert.Equal("https://www.vendor.example/signup.php?btnreports", upgrade.link);
        }
    }
}
