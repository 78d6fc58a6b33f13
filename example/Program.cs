using System;

namespace syrarex
{
    /// <summary>
    /// Runs the update check against an update server's base address, then prints an upgrade prompt.
    /// Usage: Example.exe base_address current_version [beta]
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            int version = int.Parse(args[1]);
            bool beta = args.Length > 2 && args[2] == "beta";

            clsUpdate update = new clsUpdate(version, beta);
            update.url_updatefolder = update.url_updatefolder.Replace("https://updates.vendor.example/", args[0]);
            if (update.check_for_new_files())
            {
                Console.WriteLine("New version: " + update.url_installrow);
                Console.WriteLine("Download: " + update.url_updatefolder + update.download_file);
                Console.WriteLine(update.get_update_desc());
            }
            else
            {
                Console.WriteLine("No version above " + version);
            }

            clsUpgradeMsg upgrade = new clsUpgradeMsg();
            upgrade.init();
            Console.WriteLine("Upgrade: " + upgrade.msg + " " + upgrade.link);
        }
    }
}
