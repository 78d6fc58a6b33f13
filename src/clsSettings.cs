/*
 * Holds the program's settings as public fields that default to empty strings, false or zero. The
 * fields cover the data path, notification choices (message, sound, shutdown, e-mail), mail server
 * details, logging, scanning and blocking options, update scheduling, first-run progress, and web
 * account and session data. The class has no behaviour of its own, so other code reads and writes
 * the fields directly.
 */
using System;

namespace syrarex
{
    public class clsSettings
    {
        public string datapath = "";
        public string regkey = "";
        public bool not_message = false;
        public bool not_sound = false;
        public bool not_shutdown = false;
        public bool not_email = false;
        public string mailfrom = "";
        public string email = "";
        public string mail_server = "";
        /// <summary>
        /// Stays zero until something assigns it, because no default mail port is supplied here.
        /// </summary>
        public int mail_port = 0;
        public string logfolder = "";
        public string logfile = "";
        public bool enablelog = false;
        public bool minimize = false;
        public bool windowclosenotice = false;
        public bool enablessl = false;
        public string mail_username = "";
        public string mail_password = "";
        public int frequency = 0;
        public bool scanning = false;
        public bool beta_version = false;
        public bool update_onstartup = false;
        public bool update_nightly = false;
        public int update_nightly_time = 0;
        public bool scan_ping = false;
        public bool scan_randomize = false;
        public bool scan_delay = false;
        public bool show_batch = false;
        public bool blocking = false;
        public bool winpcap_installed = false;
        public bool allow_blocking = false;
        public bool log_blocking = false;
        public int devices_to_block = 0;
        public bool firstrun = false;
        public int firstrun_step = 0;
        public int recommended = 0;
        public int notifytimes = 0;
        public string web_sessionid = "";
        /// <summary>
        /// Set when the object is constructed, so a new settings object reports its own creation
        /// moment as the session time.
        /// </summary>
        public DateTime web_sessiontime = System.DateTime.Now;
        public string webusername = "";
        public string webpassword = "";
        public string agentkey = "";
        public bool webblock = false;
        public bool log_web = false;
        public int startupdelay = 0;
        public string installdate = "";
    }
}
