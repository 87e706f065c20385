using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DeviceId;
using Newtonsoft.Json;

namespace PelraVex
{
    /// <summary>
    /// A licence: its type, owner and, per privilege (automatic rooms, supervisors, courses,
    /// exams), whether it is granted, with a day count (0 = none) and an end date
    /// (lisans.InvalidDateTime = none).
    /// </summary>
    public class LicenseInfo
    {
        public LicenseType LicenseType { get; set; }
        public string LicenseName { get; set; }

        public bool Rooms { get; set; }
        public int RoomsNumLimit { get; set; }
        public DateTime RoomsTimeLimit { get; set; }
        public bool Supervisors { get; set; }
        public int SupervisorsNumLimit { get; set; }
        public DateTime SupervisorsTimeLimit { get; set; }
        public bool Courses { get; set; }
        public int CoursesNumLimit { get; set; }
        public DateTime CoursesTimeLimit { get; set; }
        public bool Exams { get; set; }
        public int ExamsNumLimit { get; set; }
        public DateTime ExamsTimeLimit { get; set; }
    }

    /// <summary>
    /// The program's licence. A licence code is the licence record together with this machine's
    /// code, signed with a hash of both, so that it decodes only on the machine it was made for
    /// and only while undamaged.
    /// </summary>
    public static class lisans
    {
        public static readonly DateTime InvalidDateTime = DateTime.MinValue;

        public static LicenseInfo License { get; private set; } = AnonymousFree();

        static LicenseInfo AnonymousFree()
        {
            return new LicenseInfo
            {
                LicenseType = LicenseType.ANONYMOUS_FREE,
                LicenseName = "Anonim",
                RoomsTimeLimit = InvalidDateTime,
                SupervisorsTimeLimit = InvalidDateTime,
                CoursesTimeLimit = InvalidDateTime,
                ExamsTimeLimit = InvalidDateTime
            };
        }

        public static void RegisterToAnonymousFree()
        {
            License = AnonymousFree();
        }

        /// <summary>
        /// This machine's code (DeviceId: machine name and network addresses).
        /// </summary>
        public static string LocalMachineCode()
        {
            return new DeviceIdBuilder().AddMachineName().AddMacAddress(true, true).ToString();
        }

        static string Imza(string machine, string record)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes("PelraVex|" + machine + "|" + record));
                return string.Concat(h.Take(8).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// The code of the current licence for this machine.
        /// </summary>
        public static string EncodeLicenseCode()
        {
            string record = JsonConvert.SerializeObject(License);
            string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(record));
            return body + "-" + Imza(LocalMachineCode(), record);
        }

        /// <summary>
        /// Makes the code's licence the current one. false, with the current licence kept, when the
        /// code is empty, damaged or made for another machine.
        /// </summary>
        public static bool DecodeLicenseCode(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return false;
            try
            {
                string[] parts = key.Trim().Split('-');
                if (parts.Length != 2)
                    return false;
                string record = Encoding.UTF8.GetString(Convert.FromBase64String(parts[0]));
                if (!string.Equals(parts[1], Imza(LocalMachineCode(), record), StringComparison.OrdinalIgnoreCase))
                    return false;
                LicenseInfo l = JsonConvert.DeserializeObject<LicenseInfo>(record);
                if (l == null)
                    return false;
                License = l;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string LicenseTypeText(LicenseType t)
        {
            switch (t)
            {
                case LicenseType.ANONYMOUS_FREE: return "Ücretsiz Kullanım";
                case LicenseType.REGISTERED_FREE: return "Kayıtlı Ücretsiz Kullanım";
                case LicenseType.REGISTERED_PAID: return "Kayıtlı Ücretli Kullanım";
                default: return "";
            }
        }

        /// <summary>
        /// false when a granted privilege has passed its end date.
        /// </summary>
        public static bool IsValid()
        {
            DateTime now = DateTime.Now;
            Func<bool, DateTime, bool> gecti = (v, d) => v && d != InvalidDateTime && d < now;
            return !(gecti(License.Rooms, License.RoomsTimeLimit) || gecti(License.Supervisors, License.SupervisorsTimeLimit)
                || gecti(License.Courses, License.CoursesTimeLimit) || gecti(License.Exams, License.ExamsTimeLimit));
        }

        /// <summary>
        /// One line for report footers.
        /// </summary>
        public static string LicenseText()
        {
            return LicenseTypeText(License.LicenseType) + (License.LicenseType == LicenseType.ANONYMOUS_FREE ? "" : " - " + License.LicenseName);
        }
    }
}
