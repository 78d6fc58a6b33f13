/*
 * Tests for clsUpdate that build a fake update server in a temp folder, pointed at through a file
 * URI, and check which row of files.txt the update check offers. make_update lays out the folders
 * and the update object, check runs check_for_new_files with a timer that closes any open form,
 * and each test asserts the chosen row, the download file and the description.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace syrarex
{
    public class clsUpdateTests
    {
        // Lays out updates/v3 and updates/v3_beta in a temp folder, writes files.txt into the one
        // the beta flag reads, and points url_updatefolder at it.
        private static clsUpdate make_update(int version, bool beta, string filelist)
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "updates", "v3"));
            Directory.CreateDirectory(Path.Combine(root, "updates", "v3_beta"));
            // Only the folder matching the beta flag gets the real list and desc.txt.
            string folder = Path.Combine(root, "updates", beta ? "v3_beta" : "v3");
            File.WriteAllText(Path.Combine(folder, "files.txt"), filelist);
            // Mixed CRLF and LF endings let a test check that the description comes back with
            // Environment.NewLine throughout.
            File.WriteAllText(Path.Combine(folder, "desc.txt"), "line one\r\nline two\nline three");
            // The other folder holds a decoy row with version 999, so reading the wrong folder
            // would offer other.exe or report an update where none is expected.
            File.WriteAllText(Path.Combine(root, "updates", beta ? "v3" : "v3_beta", "files.txt"), "999:x:other.exe:other.txt");

            clsUpdate update = new clsUpdate(version, beta);
            // The trailing slash keeps the v3 and v3_beta paths joined to the temp root the same
            // way they were joined to the server address.
            update.url_updatefolder = update.url_updatefolder.Replace("https://updates.vendor.example/", new Uri(root).AbsoluteUri + "/");
            return update;
        }

        // Runs the check with a timer that closes any message box it shows, so no run hangs.
        private static bool check(clsUpdate update, out bool box_shown)
        {
            bool shown = false;
            // A Windows Forms timer raises Tick on its own thread's message loop, and
            // Application.OpenForms[0] is the first open form.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    shown = true;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            bool results = update.check_for_new_files();
            timer.Stop();
            box_shown = shown;
            return results;
        }

        private static bool check(clsUpdate update)
        {
            bool box_shown;
            return check(update, out box_shown);
        }

        [Fact]
        public void check_picks_newest_row_and_reads_its_description()
        {
            // Rows are version:x:file:desc; 99 is below the current 100, and the blank lines and
            // mixed line endings must be skipped.
            clsUpdate update = make_update(100, false, "99:x:old.exe:old.txt\n101:x:a.exe:a.txt\r\n102:x:b.exe:desc.txt\n\n");

            Assert.True(check(update));
            Assert.True(update.new_files_exist);
            // url_installrow holds the whole chosen row, while download_file is only its third
            // field.
            Assert.Equal("102:x:b.exe:desc.txt", update.url_installrow);
            Assert.Equal("b.exe", update.download_file);
            string nl = Environment.NewLine;
            Assert.Equal("line one" + nl + "line two" + nl + "line three", update.get_update_desc());
        }

        [Fact]
        public void check_with_beta_reads_beta_folder()
        {
            clsUpdate update = make_update(100, true, "101:x:beta.exe:desc.txt");

            Assert.True(check(update));
            Assert.Equal("beta.exe", update.download_file);
        }

        [Fact]
        public void check_offers_highest_row_whatever_the_order()
        {
            // Rows are out of order, so this fails if the first or last newer row is taken instead
            // of 105.
            clsUpdate update = make_update(100, false, "101:x:a.exe:a.txt\n105:x:e.exe:e.txt\n103:x:c.exe:c.txt");

            Assert.True(check(update));
            Assert.Equal("105:x:e.exe:e.txt", update.url_installrow);
            Assert.Equal("e.exe", update.download_file);
        }

        [Fact]
        public void check_reads_versions_above_short_range()
        {
            // 40000 is above 32767, the largest Int16, so the version must parse into a wider
            // type.
            clsUpdate update = make_update(39999, false, "40000:x:big.exe:big.txt");

            Assert.True(check(update));
            Assert.Equal("big.exe", update.download_file);
        }

        [Fact]
        public void check_without_newer_row_returns_false_and_sets_nothing()
        {
            // The highest row equals the current version 102, so a row must be strictly greater to
            // count.
            clsUpdate update = make_update(102, false, "101:x:a.exe:a.txt\n102:x:b.exe:b.txt");
            bool box_shown;

            Assert.False(check(update, out box_shown));
            Assert.False(box_shown);
            Assert.False(update.new_files_exist);
            Assert.Equal("", update.url_installrow);
            Assert.Equal("", update.download_file);
        }

        [Fact]
        public void check_with_bad_version_shows_message_and_returns_false()
        {
            // A non-numeric version field is expected to raise a message box rather than throw.
            clsUpdate update = make_update(100, false, "abc:x:a.exe:a.txt");
            bool box_shown;

            Assert.False(check(update, out box_shown));
            Assert.True(box_shown);
        }
    }
}
