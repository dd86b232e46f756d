// Stand-in for Quick PDF Library 8.16, DLL edition (QuickPDFDLL0816.PDFLibrary; outside, commercial
// code). It holds only the members the PDF Integration dialog calls. The library needs a licence
// key: this stand-in accepts none, so UnlockKey always refuses.
namespace QuickPDFDLL0816
{
  /// <summary>The PDF library; the constructor takes the native library's file name.</summary>
  public class PDFLibrary
  {
    /// <summary>Creates the library over the native library file <paramref name="dllFileName"/>.</summary>
    public PDFLibrary(string dllFileName)
    {
    }

    /// <summary>Unlocks the library with a licence key: 1 when the key is accepted, 0 when it is
    /// refused. No key is accepted here.</summary>
    public int UnlockKey(string licenseKey)
    {
      return 0;
    }
  }
}
