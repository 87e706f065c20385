using System;
using System.Text;
using PelraVex;
using Xunit;

namespace PelraVex.Tests
{
    public class LicenseTests
    {
        public LicenseTests()
        {
            lisans.RegisterToAnonymousFree();
        }

        [Fact]
        public void AStartWithoutAKeyGivesTheAnonymousFreeLicence()
        {
            // FormMain_Load: an empty key does not decode, so the free licence is registered.
            if (!lisans.DecodeLicenseCode(""))
                lisans.RegisterToAnonymousFree();
            Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
            Assert.True(lisans.IsValid());
            Assert.False(lisans.License.Rooms);
            Assert.Equal(lisans.InvalidDateTime, lisans.License.ExamsTimeLimit);
        }

        [Fact]
        public void TheStoredFreeCodeDecodesToTheSameLicence()
        {
            string code = lisans.EncodeLicenseCode();
            Assert.True(lisans.DecodeLicenseCode(code));
            Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
            Assert.Equal(code, lisans.EncodeLicenseCode());
        }

        [Fact]
        public void ADamagedCodeOrOneForAnotherMachineIsRefused()
        {
            string code = lisans.EncodeLicenseCode();
            int dash = code.LastIndexOf('-');
            // A changed character in the record, a changed signature, a cut code, garbage.
            string body = code.Substring(0, dash);
            string record = Encoding.UTF8.GetString(Convert.FromBase64String(body)).Replace("Anonim", "Anonym");
            string changed = Convert.ToBase64String(Encoding.UTF8.GetBytes(record)) + code.Substring(dash);
            Assert.False(lisans.DecodeLicenseCode(changed));
            Assert.False(lisans.DecodeLicenseCode(body + "-0000000000000000"));
            Assert.False(lisans.DecodeLicenseCode(code.Substring(0, code.Length - 3)));
            Assert.False(lisans.DecodeLicenseCode("not a licence"));
            Assert.Equal("Anonim", lisans.License.LicenseName);
        }
    }
}
