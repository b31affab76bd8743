/*
 * Key-value setting row keyed by the name of a Setting enum member, storing the value as text and
 * parsing it back on demand.
 */
using SQLite.Net.Attributes;
using System;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBSetting
    {
        public enum Setting
        {
            VoicePrompts,
            VoiceOnZoneChange,
            VoiceTimerIncrement,
            ClubsUpdateTimeStamp,
            UsingLocationApproved,
            RecentLocationScreen,
            LegalConsentApproved,
            DialogShowed,
        }

        public DBSetting() { }

        /// <summary>
        /// The key is the enum member's name, so renaming a member leaves its stored row unmatched,
        /// and val must be non-null; (VoicePrompts, true) stores Name "VoicePrompts" with Value
        /// "True".
        /// </summary>
        public DBSetting(Setting type, object val)
        {
            Name = type.ToString();
            Value = val.ToString();
        }

        [PrimaryKey]
        public string Name { get; set; }

        public string Value { get; set; }

        public int GetInt(int iDefault = 0)
        {
            int val;
            if (!Int32.TryParse(Value, out val)) { return iDefault; }
            return val;
        }

        public bool GetBoolean(bool bDefault = false)
        {
            bool val;
            if (!Boolean.TryParse(Value, out val)) { return bDefault; }
            return val;
        }

        public DateTime GetDateTime()
        {
            DateTime dt;
            // Unparsable text gives DateTime.MinValue; in both cases Kind is relabelled Utc
            // without converting the parsed time.
            if (!DateTime.TryParse(Value, out dt)) { dt = DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc); }
            return DateTime.SpecifyKind(dt, DateTimeKind.Utc);
        }
    }
}
