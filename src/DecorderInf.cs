/*
 * Holds the connection settings of one decoder that DecorderInputForm edits: its Form_Load copies
 * every property into the dialog's boxes, and a valid OK copies IP, port, user name and password
 * back into this same object. DecIPReadOnly only locks the IP box.
 */
namespace VN_D5_JapaneseInput
{
    public class DecorderInf
    {
        private string decIP = string.Empty;
        private bool decIPReadOnly;
        private string password = string.Empty;
        /// <summary>
        /// Defaults to CommonClass.DefPortNo; the dialog shows it with ToString, so the port box is
        /// never empty for a new object.
        /// </summary>
        private int portNo = CommonClass.DefPortNo;
        private string userName = "admin";

        public string DecIP
        {
            get
            {
                return this.decIP;
            }
            set
            {
                this.decIP = value;
            }
        }

        public bool DecIPReadOnly
        {
            get
            {
                return this.decIPReadOnly;
            }
            set
            {
                this.decIPReadOnly = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public int PortNo
        {
            get
            {
                return this.portNo;
            }
            set
            {
                this.portNo = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }
    }
}
