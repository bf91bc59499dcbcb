/*
 * Checks that calling a member of the ActiveX picture wrapper before the control is created throws
 * InvalidActiveXStateException naming that member.
 */
namespace CALSAVO.Tests
{
    using System.Windows.Forms;
    using AxPIC_20108017;
    using Xunit;

    public class PictureControlTests
    {
        [Fact]
        public void MemberCalledBeforeTheControlIsAttachedThrowsNamingIt()
        {
            AxUserControl1 picture = new AxUserControl1();
            string file = "Picture.bmp";
            AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => picture.SavePic(ref file));
            Assert.Contains("SavePic", e.ToString());
        }
    }
}
