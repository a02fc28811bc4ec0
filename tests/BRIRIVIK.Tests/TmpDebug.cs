using System;
using Xunit;
using Xunit.Abstractions;
namespace BRIRIVIK.Tests
{
    [Collection("cloud")]
    public class TmpDebug
    {
        readonly ITestOutputHelper o;
        public TmpDebug(CloudFixture c, ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dbg()
        {
            try
            {
                System.IO.File.WriteAllText("/tmp/x.txt", "abc");
                o.WriteLine("md5=" + WPF3D.Helper.FileHelper.GetMD5HashFromFile("/tmp/x.txt"));
                var client = new BririVik.PartsProduct.PartsProductSoapClient();
                var m = client.Upload("abc", null, new byte[] { 1, 2, 3 }, 1, 1, 3, "2", "cxp", "zenlenor");
                o.WriteLine("status=" + m.Status + " url=" + m.UrlPath + " fn=" + m.FileName);
            }
            catch (Exception e) { o.WriteLine(e.ToString()); }
            Assert.True(false);
        }
    }
}
