/*
 * Holds one alarm terminal's settings from the settings XML: XmlReadWrite fills UseEnable from
 * bEnable, StrEnable from bSpecifyText and AlarmStr from specificText, but writes only AlarmStr
 * back to the file.
 */
namespace VN_D5_JapaneseInput
{
    public class AlarmInf
    {
        /// <summary>
        /// Starts empty rather than null, so SetStringTag, which rejects a null value, can write it
        /// back.
        /// </summary>
        private string alarmStr = string.Empty;
        private int strEnable;
        private int useEnable;

        public string AlarmStr
        {
            get
            {
                return this.alarmStr;
            }
            set
            {
                this.alarmStr = value;
            }
        }

        public int StrEnable
        {
            get
            {
                return this.strEnable;
            }
            set
            {
                this.strEnable = value;
            }
        }

        public int UseEnable
        {
            get
            {
                return this.useEnable;
            }
            set
            {
                this.useEnable = value;
            }
        }
    }
}
