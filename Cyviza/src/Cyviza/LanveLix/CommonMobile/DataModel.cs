/*
 * Exposes an XML-backed settings store as typed properties that Windows Forms controls can bind
 * to. Getters read stored strings and convert them, substituting defaults when a value is missing
 * or unparsable. Setters write back and raise change events so bound controls refresh. Send type,
 * period preset and reply format are each stored as one code string, with boolean or display-name
 * views over it. The isBindingNow flag stops the date setters from clearing the stored period
 * while bindings are being attached, so controls should be bound through the DataModel overload of
 * bindForAray.
 */
using System;
using System.Windows.Forms;
using maxutil;

namespace Cyviza.LanveLix.CommonMobile
{
    public class DataModel
    {
        private XMLParametersHolder localSettings;
        /// <summary>
        /// Parallel to formatCodeStrs: index i here is the display name, and index i there is the
        /// code that is stored, so "Word" is stored as "RTF".
        /// </summary>
        private string[] formatNameStrs ={"pdf", "Word", "Word сжатый zip"};
        /// <summary>
        /// Codes stored under "SendType"; index 0 means direct, 1 mail, 2 file.
        /// </summary>
        private string[] SendTypeStrs ={"Direct", "Mail", "File"};
        private string[] formatCodeStrs ={"PDF", "RTF", "RTF+ZIP"};
        
        /// <summary>
        /// Raised by the matching setters only after the new value has been written to the store.
        /// </summary>
        public event EventHandler FromDateChanged;
        public event EventHandler ToDateChanged;

        public event EventHandler ThousNumChanged;
        public event EventHandler OwnNumNetChanged;
        public event EventHandler RobotAddrChanged;
        public event EventHandler ReplyToAddrChanged;

        public event EventHandler IsReplyToChanged;
        public event EventHandler IsNotReplyToChanged;
        /// <summary>
        /// While true, the FromDate and ToDate setters leave "Period" untouched.
        /// </summary>
        private bool isBindingNow = false;

        public DataModel(string settingsFile, Control frm)
        {
            localSettings = new XMLParametersHolder(settingsFile);
        }
        /// <summary>
        /// The three send properties behave like a radio group over one stored code. A null or
        /// empty code counts as direct, so direct is the default. Setters act only on true, so an
        /// unchecked control cannot clear the choice.
        /// </summary>
        public bool IsDirectSend
        {
            get
            {
                string s = localSettings.getStrParam("SendType");
                return (s == SendTypeStrs[0]) || s == null || s == string.Empty;
            }
            set
            {
                if (value)
                {
                    localSettings.setParam("SendType", SendTypeStrs[0]);
                    // Goes through the isReplyTo setter, so both reply-to events fire.
                    isReplyTo = true; // а в остальных случаях этот параметр не трогаем.
                }
            }
        }

        public bool IsMailSend
        {
            get
            {
                string s = localSettings.getStrParam("SendType");
                return (s == SendTypeStrs[1]);
            }
            set
            {
                if (value)
                    localSettings.setParam("SendType", SendTypeStrs[1]);
            }
        }


        public bool IsFileSend
        {
            get
            {
                string s = localSettings.getStrParam("SendType");
                return (s == SendTypeStrs[2]);
            }
            set
            {
                if (value)
                    localSettings.setParam("SendType", SendTypeStrs[2]);
            }
        }

        /// <summary>
        /// Returned raw, so it can be null when nothing is stored.
        /// </summary>
        public string StartDeleteFile
        {
            get
            {
                return localSettings.getStrParam("FileToDelete");
            }
            set
            {
                localSettings.setParam("FileToDelete", value);
            }
        }

        /// <summary>
        /// Written with DateTime.ToString and read back with DateTime.Parse, both in the current
        /// culture; unparsable text falls back to the fixed default.
        /// </summary>
        public DateTime LastUpdateCheck
        {
            get
            {
                return GetDateTime("LastUptdCheck", "01.01.2006 0:00");
            }
            set
            {
                localSettings.setParam("LastUptdCheck", value.ToString());
            }
        }

        /// <summary>
        /// Defaults to enabled when the flag is absent.
        /// </summary>
        public bool AutoUpdateEnabled
        {
            get
            {
                return localSettings.getBoolParam("AutoUpdateEnable", true);
            }
            set
            {
                localSettings.setParam("AutoUpdateEnable", value);
            }
        }
        /// <summary>
        /// Like ownNumNet and thousNum, never returns null; unlike them, its setter raises no
        /// event.
        /// </summary>
        public string internatCode
        {
            get
            {
                return retEmptyOnNull(localSettings.getStrParam("InternatCode"));
            }
            set
            {
                localSettings.setParam("InternatCode", value);
            }
        }

        public string ownNumNet
        {
            get
            {
                return retEmptyOnNull(localSettings.getStrParam("OwnNumNet"));
            }
            set
            {
                localSettings.setParam("OwnNumNet", value);
                OnOwnNumNetChanged(EventArgs.Empty);
            }
        }
        public string thousNum
        {
            get
            {
                return retEmptyOnNull(localSettings.getStrParam("ThousNum"));
            }
            set
            {
                localSettings.setParam("ThousNum", value);
                OnThouNumChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Falls back to a built-in address only when nothing is stored; an empty stored string is
        /// returned as is.
        /// </summary>
        public string addr
        {
            get
            {
                string result = localSettings.getStrParam("Addr");
                if (result == null)
                    result = "robot@reports.example";
                return result;
            }
            set
            {
                localSettings.setParam("Addr", value);
                OnRobotAddrChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The old and new values are compared as strings, so assigning the same moment again
        /// writes nothing and raises no event. Outside binding, a real change sets Period to
        /// "noSet", which makes every period preset read false.
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                return GetDateTime("FromDate", "01.01.2006 0:00");
            }
            set
            {
                string oldVal = localSettings.getStrParam("FromDate");
                string newVal = value.ToString();
                if (!string.Equals(oldVal, newVal))
                {
                    localSettings.setParam("FromDate", newVal);
                    if (!isBindingNow)
                        localSettings.setParam("Period", "noSet"); //спасаем пользователя от неправильного выбора параметра в момент первоначального биндинга.
                    OnFromDateChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The default is today's date at midnight, computed afresh on each read.
        /// </summary>
        public DateTime ToDate
        {
            get
            {
                return GetDateTime("ToDate", DateTime.Now.Date);
            }
            set
            {
                string oldVal = localSettings.getStrParam("ToDate");
                string newVal = value.ToString();
                if (!string.Equals(oldVal, newVal))
                {
                    localSettings.setParam("ToDate", newVal);
                    if (!isBindingNow)
                        localSettings.setParam("Period", "noSet");
                    OnToDateChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Any parse failure, including a missing parameter (DateTime.Parse throws on null), yields
        /// defaVal.
        /// </summary>
        private DateTime GetDateTime(string param, DateTime defaVal)
        {
            string dateStr = localSettings.getStrParam(param);
            DateTime result = defaVal;

            try
            {
                result = DateTime.Parse(dateStr);
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// The string default is parsed in the current culture before being used as the fallback.
        /// </summary>
        private DateTime GetDateTime(string param, string defaVal)
        {
            return GetDateTime(param, DateTime.Parse(defaVal));
        }
        /// <summary>
        /// A missing profile reads as 0.
        /// </summary>
        public int profileNum
        {
            get
            {
                string val = localSettings.getStrParam("profile");
                if (val == null)
                    val = "0";
                return int.Parse(val);
            }
            set
            {
                localSettings.setParam("profile", value.ToString());
            }
        }
        /// <summary>
        /// The setter raises both events so that controls bound to the derived isNotReplyTo refresh
        /// as well.
        /// </summary>
        public bool isReplyTo
        {
            get
            {
                return localSettings.getBoolParam("isReplyTo", false);
            }
            set
            {
                localSettings.setParam("isReplyTo", value);
                OnIsReplyToChanged(EventArgs.Empty);
                OnIsNotReplyToChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Read-only inverse, kept in sync through the events raised by isReplyTo.
        /// </summary>
        public bool isNotReplyTo
        {
            get
            {
                return !isReplyTo;
            }
        }

        public string replyToAddr
        {
            get
            {
                return retEmptyOnNull(localSettings.getStrParam("replyToAddr"));
            }
            set
            {
                localSettings.setParam("replyToAddr", value.ToString());
                OnReplyToAddrChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// The getter is true only when Period equals "All" exactly. The setter writes only on
        /// true, so unchecking one preset leaves the stored period as it is.
        /// </summary>
        public bool isAllTimePreset
        {
            get
            {
                return getSafePeriodPreset("All");
            }
            set
            {
                // При первоначальном биндинге рассматриваем этот метод как сбой
                // но нужно проанализировать оставшиеся значения. По окончании биндинга выставляем обратно.
                isBindingNow = true;
                if (value) localSettings.setParam("Period", "All");
                isBindingNow = false;
            }
        }
        public bool isLastMonthPreset
        {
            get
            {
                return getSafePeriodPreset("lastMonth");
            }
            set
            {
                isBindingNow = true;
                if (value)
                    localSettings.setParam("Period", "lastMonth");
                isBindingNow = false;
            }
        }
        public bool isThisMonthPreset
        {
            get
            {
                return getSafePeriodPreset("thisMonth");
            }
            set
            {
                isBindingNow = true;
                if (value) localSettings.setParam("Period", "thisMonth");
                isBindingNow = false;
            }
        }
        /// <summary>
        /// Maps the stored code back to its display name; a missing or unknown code gives the first
        /// name. For example, "RTF+ZIP" matches at index 2 and returns the third name.
        /// </summary>
        public string RespondFormat
        {
            get
            {
                string resultCode = localSettings.getStrParam("respondFormat");

                if (resultCode == null)
                    return formatNameStrs[0];

                for (int i = 0; i < formatNameStrs.Length; i++)
                {
                    if (formatCodeStrs[i] == resultCode)
                        return formatNameStrs[i];
                }
                return formatNameStrs[0];
            }
            set
            {
                localSettings.setParam("respondFormat", getFormatCodeForStr(value));
            }
        }
        /// <summary>
        /// Reverse lookup; an unknown or null name gives "PDF".
        /// </summary>
        public string getFormatCodeForStr(string s)
        {
            for (int i = 0; i < formatNameStrs.Length; i++)
            {
                if (s == formatNameStrs[i])
                    return formatCodeStrs[i];
            }
            return formatCodeStrs[0];
        }
        /// <summary>
        /// Returns the same array instance that the mappings use, not a copy.
        /// </summary>
        public string[] getRespondFormatArr()
        {
            return formatNameStrs;
        }
        protected string retEmptyOnNull(string s)
        {
            return (s == null) ? string.Empty : s;
        }
        /// <summary>
        /// A missing Period makes CompareTo run on null; the catch turns that into false.
        /// </summary>
        protected bool getSafePeriodPreset(string preset)
        {
            bool result = false;
            try
            {
                result = (localSettings.getStrParam("Period").CompareTo(preset) == 0);
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Raises the flag on the model so that any date setter run while bindings are added keeps
        /// the stored Period.
        /// </summary>
        public static void bindForAray(Control[] ctrArr, string[,] propArr, DataModel bind)
        {
            bind.isBindingNow = true;
            bindForAray(ctrArr, propArr, (object)bind);
            bind.isBindingNow = false;
        }
        /// <summary>
        /// Row i of propArr pairs control property [i,0] with data member [i,1] for ctrArr[i], so
        /// propArr needs at least ctrArr.Length rows.
        /// </summary>
        public static void bindForAray(Control[] ctrArr, string[,] propArr, object bind)
        {
            for (int i = 0; i < ctrArr.Length; i++)
            {
                Binding binding = new Binding(propArr[i, 0], bind, propArr[i, 1]);
                ctrArr[i].DataBindings.Add(binding);
            }
        }
        /// <summary>
        /// Each raiser checks for subscribers first, because invoking a null event would throw.
        /// </summary>
        protected void OnFromDateChanged(EventArgs e)
        {
            if (FromDateChanged != null)
                FromDateChanged(this, e);
        }
        protected void OnToDateChanged(EventArgs e)
        {
            if (ToDateChanged != null)
                ToDateChanged(this, e);
        }
        protected void OnThouNumChanged(EventArgs e)
        {
            if (ThousNumChanged != null)
                ThousNumChanged(this, e);
        }
        protected void OnOwnNumNetChanged(EventArgs e)
        {
            if (OwnNumNetChanged != null)
                OwnNumNetChanged(this, e);
        }
        protected void OnRobotAddrChanged(EventArgs e)
        {
            if (RobotAddrChanged != null)
                RobotAddrChanged(this, e);
        }
        protected void OnReplyToAddrChanged(EventArgs e)
        {
            if (ReplyToAddrChanged != null)
                ReplyToAddrChanged(this, e);
        }
        protected void OnIsReplyToChanged(EventArgs e)
        {
            if (IsReplyToChanged != null)
                IsReplyToChanged(this, e);
        }
        protected void OnIsNotReplyToChanged(EventArgs e)
        {
            if (IsNotReplyToChanged != null)
                IsNotReplyToChanged(this, e);
        }
        /// <summary>
        /// Drops the time part, so 15:30 on a given day becomes 0:00 of that day.
        /// </summary>
        private DateTime resetHourMins(DateTime param)
        {
            return param.Date;
        }
    }
}
