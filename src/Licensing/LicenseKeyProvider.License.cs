using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Licensing
{
  #region Class LicenseKeyProvider
  /// <summary>
  /// Grants a licence only for a licence key that verifies with the product's public key: the
  /// context's saved key first, then the licence files in the application's folders.
  /// </summary>
  internal partial class LicenseKeyProvider
  {
    /// <summary>The pattern of the licence files looked for in the application's folders.</summary>
    private const string LicenseFilePattern = "*.lic";

    #region GetLicense
    /// <summary>
    /// Returns a licence for <paramref name="type"/> when a verified licence key is found;
    /// otherwise null, or a LicenseException when <paramref name="allowExceptions"/> is true.
    /// </summary>
    public override License GetLicense(LicenseContext context, Type type, object instance,
      bool allowExceptions)
    {
      if (context == null)
      {
        context = (LicenseContext)GetLicenseContext();
      }
      string savedKey = (string)LoadSavedLicenseKey(context, type, null);
      if (savedKey != null && IsVerifiedKey((byte[])FromBase64String(savedKey)))
      {
        return new KeyLicense(savedKey);
      }
      foreach (string folder in LicenseFolders())
      {
        if (!DirectoryExists(folder))
        {
          continue;
        }
        foreach (string file in (string[])GetFilesInDirectory(folder, LicenseFilePattern))
        {
          byte[] keyBytes = File.ReadAllBytes(file);
          if (IsVerifiedKey(keyBytes))
          {
            string key = (string)ToBase64String(keyBytes);
            StoreLicenseKey(context, type, key);
            return new KeyLicense(key);
          }
        }
      }
      if (allowExceptions)
      {
        throw new LicenseException(type, instance,
          "No verified licence was found for " + type.FullName + ".");
      }
      return null;
    }
    #endregion

    #region Helper targets
    /// <summary>True when the key's signature verifies and its licence record is in force.</summary>
    private static bool IsVerifiedKey(byte[] keyBytes)
    {
      KeyVerifier verifier = new KeyVerifier();
      return VerifyFirstBlock(verifier, keyBytes) && VerifySecondBlock(verifier, keyBytes);
    }

    /// <summary>The folders a licence file may be in: the base directory and the private bin paths.</summary>
    private static string[] LicenseFolders()
    {
      object domain = GetCurrentDomain();
      string privateBin = (string)GetPrivateBinPath(GetSetupInformation(domain)) ?? "";
      string dataDirectory = GetAppDomainData(domain, "DataDirectory") as string;
      System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>();
      folders.Add((string)ResolvePrimaryPath(""));
      foreach (string path in privateBin.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        folders.Add((string)ResolveSecondaryPath(path));
      }
      if (dataDirectory != null)
      {
        folders.Add((string)ResolveTertiaryPath(dataDirectory));
      }
      return folders.ToArray();
    }

    /// <summary>A path relative to the application's base directory.</summary>
    internal static object e9pFOoXoM(string path)
    {
      return Path.Combine((string)GetBaseDirectory(GetCurrentDomain()), path);
    }

    /// <summary>A private bin path, relative to the application's base directory.</summary>
    internal static object eFOjd7C7F(string path)
    {
      return Path.GetFullPath((string)e9pFOoXoM(path));
    }

    /// <summary>The application's data directory.</summary>
    internal static object ebH72KDkj(string path)
    {
      return Path.GetFullPath(path);
    }

    /// <summary>The licence context in force.</summary>
    internal static object erTNuE6ol()
    {
      return GetCurrentLicenseContext() ?? GetDefaultLicenseContext();
    }

    /// <summary>The licence options as a bit mask, one bit a flag.</summary>
    internal static object ComputeLicenseKey(bool c, bool e, bool i, bool k, bool r, bool s)
    {
      bool[] flags = { c, e, i, k, r, s };
      int mask = 0;
      for (int index = 0; index < flags.Length; index++)
      {
        if (flags[index])
        {
          mask |= 1 << index;
        }
      }
      return mask;
    }

    /// <summary>The licence options as a bit mask, keyed with the application's name.</summary>
    internal static object eUrCxOI5x(bool c, bool e, bool i, bool k, bool r, bool s)
    {
      return ((int)ComputeLicenseKey(c, e, i, k, r, s)).ToString() + GetProcessName(GetCurrentProcess());
    }

    /// <summary>Shows a licensing message to the user.</summary>
    internal static void ShowMessage(string message)
    {
      MessageBox.Show(message, Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK,
        MessageBoxIcon.Warning);
    }

    /// <summary>Builds an RSA verifier from the public key's XML text.</summary>
    internal static object CreateRsaVerifier(string keyText)
    {
      RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
      rsa.FromXmlString(keyText);
      return rsa;
    }

    /// <summary>True when <paramref name="signature"/> is the SHA-1 RSA signature of <paramref name="data"/>.</summary>
    internal static bool VerifySignature(object rsaVerifier, byte[] data, byte[] signature)
    {
      return ((RSACryptoServiceProvider)rsaVerifier).VerifyData(data, new SHA1CryptoServiceProvider(), signature);
    }
    #endregion

    #region KeyVerifier
    private partial class KeyVerifier
    {
      /// <summary>
      /// The licence record inside a signed key: the data after the signature holds a 16-byte key,
      /// a 16-byte IV and the Base64 record; true when it parses and is still in force.
      /// </summary>
      internal bool edCoiPW8B(byte[] licenseBytes)
      {
        try
        {
          BinaryReader reader = new BinaryReader(new MemoryStream(licenseBytes));
          reader.ReadBytes(reader.ReadInt32());
          byte[] key = reader.ReadBytes(16);
          byte[] iv = reader.ReadBytes(16);
          string record = Encoding.ASCII.GetString(reader.ReadBytes(licenseBytes.Length));
          reader.Close();
          LicenseData data = new LicenseData();
          if (!data.DecryptAndParse(record, key, iv))
          {
            return false;
          }
          return !EnforceExpiry || IsTimeAtOrAfter(data.ActivatedDate.AddDays(TrialDays), GetCurrentTime());
        }
        catch
        {
          return false;
        }
      }
    }
    #endregion

    #region BlockProcessor
    /// <summary>Turns a key block into its text form.</summary>
    internal class BlockProcessor
    {
      /// <summary>The block as Base64 text.</summary>
      internal object eyg4n4uKS(byte[] block)
      {
        return ToBase64String(block);
      }
    }
    #endregion

    #region Runners
    /// <summary>Runs one step of the licence check.</summary>
    internal class StateRunner
    {
      private readonly Action step;
      internal StateRunner(Action step) { this.step = step; }
      /// <summary>Runs the step.</summary>
      internal void eyg4n4uKS() { step(); }
    }

    /// <summary>Raises a licence event.</summary>
    internal class EventDispatcher
    {
      private readonly Action dispatch;
      internal EventDispatcher(Action dispatch) { this.dispatch = dispatch; }
      /// <summary>Raises the event.</summary>
      internal void eyg4n4uKS() { dispatch(); }
    }

    /// <summary>Runs a queued licence task.</summary>
    internal class TaskRunner
    {
      private readonly Action task;
      internal TaskRunner(Action task) { this.task = task; }
      /// <summary>Runs the task.</summary>
      internal void eyg4n4uKS() { task(); }
    }

    /// <summary>One item of licence work.</summary>
    internal class WorkItem
    {
      private readonly Action work;
      internal WorkItem(Action work) { this.work = work; }
      /// <summary>Does the work.</summary>
      internal void eyg4n4uKS() { work(); }
    }
    #endregion

    #region KeyLicense
    /// <summary>A licence granted for a verified key.</summary>
    private class KeyLicense : License
    {
      private readonly string key;
      internal KeyLicense(string key) { this.key = key; }
      /// <summary>The verified key.</summary>
      public override string LicenseKey { get { return key; } }
      /// <summary>Nothing to release.</summary>
      public override void Dispose() { }
    }
    #endregion
  }
  #endregion
}
