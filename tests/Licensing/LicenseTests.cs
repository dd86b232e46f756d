using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TA.EditorX.UI;
using TA.EditorX.UI.Common_Files;
using Xunit;

namespace TA.EditorX.Tests.Licensing
{
  public class LicenseTests
  {
    private enum Sample
    {
      [PDFStringValue("first text")]
      Named = 1,
      Unattributed = 2
    }

    private static void AssertRefused(Action use)
    {
      // The gate runs in a static constructor, so the refusal arrives wrapped. Once a type
      // initializer has thrown, every later use of that type in the process throws again.
      TypeInitializationException ex = Assert.Throws<TypeInitializationException>(use);
      Assert.IsType<LicenseException>(ex.InnerException);
    }

    [Fact]
    public void GatedClassesAreRefusedWithoutAVerifiedLicence()
    {
      AssertRefused(() => new frmConfirmFileOverwrite("a.atmn"));
      AssertRefused(() => StringEnum.GetStringValue(DayOfWeek.Monday));
      AssertRefused(() => new DataGridViewCheckBoxColumnHeaderCell());
      AssertRefused(() => new frmFtpSftp());
      AssertRefused(() => new FrmManageWindowsControl());
    }

    [Fact]
    public void LicenceFileWithABadSignatureIsRefused()
    {
      // Read next to the test assembly. Its layout is a length prefix, the signature bytes, then a
      // 64-byte body. Seed 7 keeps the bytes the same on every run.
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bad.lic");
      byte[] signature = new byte[128];
      new Random(7).NextBytes(signature);
      using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
      {
        writer.Write(signature.Length);
        writer.Write(signature);
        writer.Write(new byte[64]);
      }
      try
      {
        Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(frmConfirmFileOverwrite)));
        Assert.False(LicenseManager.IsValid(typeof(frmConfirmFileOverwrite)));
      }
      finally
      {
        // Deleted in finally, so that later tests do not find a licence file.
        File.Delete(file);
      }
    }

    [Fact]
    public void PdfStringEnumReadsTheAttribute()
    {
      Assert.Equal("first text", PdfStringEnum.GetStringValue(Sample.Named));
      // An unattributed member and an undefined value (9) both give null, not an exception.
      Assert.Null(PdfStringEnum.GetStringValue(Sample.Unattributed));
      Assert.Null(PdfStringEnum.GetStringValue((Sample)9));
    }
  }
}
