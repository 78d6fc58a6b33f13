/*
 * Checks an update server for a newer release and then fetches that release's notes. The
 * constructor picks the normal or the beta folder. check_for_new_files downloads a list of
 * colon-separated rows, keeps the row with the highest version above current_version, and records
 * its download file and description file. get_update_desc must run after it, because it downloads
 * the recorded description files and joins them into one text. Network and parse failures are
 * shown in a message box instead of being thrown.
 */
using System;
using System.Windows.Forms;

namespace syrarex
{
    public class clsUpdate
    {
        public string url_updatefolder = "";
        private string url_filelist = "";
        public string url_installrow = "";

        public int current_version;

        public string download_file = "";
        public string start_file = "";
        public bool new_files_exist;
        public bool auto_close;

        System.Collections.ArrayList files_array;
        System.Collections.ArrayList desc_array;

        /// <summary>
        /// The beta flag only swaps the base folder; both folders use the same file list name.
        /// </summary>
        public clsUpdate(int version, bool beta)
        {
            current_version = version;
            
            url_updatefolder = "https://updates.vendor.example/updates/v3/";
            if (beta)
            {
                 url_updatefolder = "https://updates.vendor.example/updates/v3_beta/";
            }
            
            url_filelist = "files.txt";
            url_installrow = "";

            files_array = new System.Collections.ArrayList();
            desc_array = new System.Collections.ArrayList();
        }

        public bool check_for_new_files()
        {
            bool results = false;
            int highest_version = current_version;
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                string webstring = client.DownloadString(url_updatefolder + url_filelist);
                // Trimming first stops a trailing newline from producing an empty last row, and
                // rows split on both Windows and Unix line endings.
                string[] rows = webstring.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                for (int x = 0; x < rows.Length; x++)
                {
                    // Field 0 is the version, field 2 the download file and field 3 the
                    // description file; field 1 is not read. A row with a non-numeric first field
                    // or fewer than four fields throws, and the catch ends the loop while keeping
                    // whatever earlier rows set.
                    string[] parts = rows[x].Split(':');
                    int test_version = int.Parse(parts[0]);

                    // Compared with the highest version so far, so the highest row wins in any order.
                    if (test_version > highest_version)
                    {
                        // For example, with current_version 10 and rows for 11, 13 and 12, the row
                        // for 13 wins, because the 12 row is compared against 13 and fails.
                        highest_version = test_version;
                        new_files_exist = true;
                        results = true;
                        url_installrow = rows[x];
                        string desc_file = parts[3];
                        desc_array.Clear();
                        desc_array.Add(desc_file);

                        files_array.Clear();
                        download_file = parts[2];
                    }
                }
            }
            catch (System.Exception)
            {
                string msg = "Unable to Download Update Information from " + url_updatefolder + "\r\n";
                msg += "Please verify that you are able to access website";
                MessageBox.Show(msg);
            }
            // False when no row beats current_version, or when the download fails before any row
            // matches.
            return results;
        }

        public string get_update_desc()
        {
            string results = "";
            try
            {
                // Reverses the shared list in place, so each call flips the stored order; the
                // single entry left by check_for_new_files is unaffected.
                desc_array.Reverse();
                System.Net.WebClient client = new System.Net.WebClient();
                int x = 1;
                foreach (string desc_file in desc_array)
                {
                    results += client.DownloadString(url_updatefolder + desc_file);
                    // Normalised after each append, so "\r\n" becomes "\n" before the bare "\n"
                    // pass and is not doubled.
                    results = results.Replace("\r\n", "\n");
                    results = results.Replace("\n", System.Environment.NewLine);
                    // The separator goes only between entries, so with two files it follows the
                    // first and not the second.
                    if (x < desc_array.Count)
                    {
                        results += System.Environment.NewLine;
                        results += "-----------------------------------";
                        results += "-----------------------------------";
                        results += System.Environment.NewLine;
                        results += System.Environment.NewLine;
                    }
                    x++;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return results;
        }

    }
}
