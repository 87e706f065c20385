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
    /// The program's licence. A licence code is the licence record signed together with this
    /// machine's code, so that it decodes only on the machine it was made for and only while
    /// undamaged: the anonymous free licence with a hash, any other with the publisher's key.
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
        /// The publisher's public key (RSA modulus, exponent 65537). Its private half, which signs
        /// every licence but the anonymous free one, is in no file of this program.
        /// </summary>
        const string YayinciAnahtari = "v2PytpSLH28JrwFsajq+ZN8TMVHHwEu/GbCevtBE3D+peolirr8dMWfrH5VwGpePUzjI0asGsmkZ0Zs6eBH1Ey7PjEE1EeyeRkiAf/7jacXugaVBQpAsYZRRQLRvBJnIHhzPM8l6F0rWUBJYj+H+IKC2EHl4r7vM8EBoPcOS7LYhDI039w61rv1FP12u3wMbnoqU8sBajYbyRY4omKnA69eTwD7SoW/cyojYKkqgI6dCrdWjPhtbG+Np3OmSMUPWq5HQQaJmB8j9gahbgP+214JQtemyMcy+rS+q8stf/Xd9nFD6tnXpJ6eS7b8SRQwP72p+Ys0CJ9cvngp6FFGUFw==";

        static bool YayinciImzasi(string machine, string record, string imza)
        {
            using (RSA rsa = RSA.Create())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(YayinciAnahtari), Exponent = new byte[] { 1, 0, 1 } });
                return rsa.VerifyData(Encoding.UTF8.GetBytes("PelraVex|" + machine + "|" + record), Convert.FromBase64String(imza),
                    HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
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
                string machine = LocalMachineCode();
                bool imzali = record == JsonConvert.SerializeObject(AnonymousFree())
                    ? string.Equals(parts[1], Imza(machine, record), StringComparison.OrdinalIgnoreCase)
                    : YayinciImzasi(machine, record, parts[1]);
                if (!imzali)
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
