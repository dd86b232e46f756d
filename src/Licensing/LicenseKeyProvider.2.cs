/*
 * Writes and reads a license record as Base64 text, encrypted with Rijndael in CBC mode over
 * UTF-16 text made of name and value pairs, and checks signed license bytes. LicenseFieldNames
 * fills its name table once from DecryptStringResource. LicenseData uses those names to write
 * fields in EncryptAndSerialize and to match them in DecryptAndParse, so a record reads back only
 * when both sides use the same key and IV. KeyVerifier splits a length-prefixed buffer into
 * signature and data and passes both to LicenseKeyProvider.VerifySignature. The remaining static
 * members are small object-typed wrappers around stream and Base64 calls, plus two constant
 * results.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ComponentModel;

namespace Licensing
{
  #region Licensing
  #region Class LicenseKeyProvider
  internal partial class LicenseKeyProvider : LicenseProvider
  {
    #region LicenseFieldNames
    /// <summary>
    /// Name table shared by parsing and serializing. The runtime runs the static constructor once,
    /// before the first access to any field, so every read sees a decoded value. If
    /// DecryptStringResource throws during that run, the type fails to initialize and each later
    /// access throws TypeInitializationException.
    /// </summary>
    internal class LicenseFieldNames
    {
      internal static string LicenseIdKey;
      internal static string StartMarker;
      internal static string ProductNameKey;
      internal static string CustomerNameKey;
      internal static string EmailKey;
      internal static string CompanyKey;
      internal static string VersionKey;
      internal static string ExpiryKey;
      internal static string TrialKey;
      internal static string MachineKey;
      internal static string FeatureKey;
      internal static string DefaultStatusKey;
      internal static string UserCountKey;
      internal static string ModuleKey;
      internal static string ChecksumKey;
      internal static string ServerKey;
      internal static string PlatformKey;
      internal static string EditionKey;
      internal static string BuildKey;
      internal static string SignatureKey;
      internal static string NoticeKey;
      internal static string LocaleKey;
      internal static string ReferralKey;
      internal static string StartDateKey;
      internal static string PrimaryCodeKey;
      internal static string SecondaryCodeKey;
      internal static string TertiaryCodeKey;
      internal static string QuaternaryCodeKey;
      internal static string HashValueKey;
      internal static string IssuedDateKey;
      internal static string ActivatedDateKey;
      internal static string NoteKey;
      internal static string VerifyAlgorithmKey;
      internal static string SignatureAlgorithmName;
      static LicenseFieldNames()
      {
        LicenseIdKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588538);
        StartMarker = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588588);
        ProductNameKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588604);
        CustomerNameKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588642);
        EmailKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588674);
        CompanyKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588712);
        VersionKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588754);
        ExpiryKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588796);
        TrialKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588834);
        MachineKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588872);
        FeatureKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588918);
        DefaultStatusKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(588952);
        UserCountKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589014);
        ModuleKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589046);
        ChecksumKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589072);
        ServerKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589102);
        PlatformKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589126);
        EditionKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589164);
        BuildKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589196);
        SignatureKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589238);
        NoticeKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589274);
        LocaleKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589312);
        ReferralKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589346);
        StartDateKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589382);
        // The eight keys from PrimaryCodeKey to NoteKey are the ones LicenseData writes and reads.
        // DecryptAndParse compares them with ==, so a name in the text matches only if it is
        // exactly equal, case included.
        PrimaryCodeKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589410);
        SecondaryCodeKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589416);
        TertiaryCodeKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589422);
        QuaternaryCodeKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589428);
        HashValueKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589434);
        IssuedDateKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589440);
        ActivatedDateKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589446);
        NoteKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589452);
        VerifyAlgorithmKey = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589458);
        SignatureAlgorithmName = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589466);
      }
    }
    #endregion
    #region LicenseData
    /// <summary>
    /// A license record. Any key missing from a parsed text leaves its default in place: both dates
    /// are today, TertiaryCode is 1, the other codes and HashValue are zero, and Note is empty.
    /// </summary>
    internal class LicenseData
    {
      /// <summary>
      /// Built from year, month and day alone, so the time part is midnight, local time.
      /// </summary>
      internal DateTime IssuedDate = new DateTime(DateTime.Now.Year,
        DateTime.Now.Month, DateTime.Now.Day);
      internal DateTime ActivatedDate = new DateTime(DateTime.Now.Year,
        DateTime.Now.Month, DateTime.Now.Day);
      internal int PrimaryCode;
      internal int SecondaryCode;
      internal int TertiaryCode = 1;
      internal ulong HashValue;
      internal int QuaternaryCode;
      internal string Note = "";
      /// <summary>
      /// Buffer that AppendField and AppendValue build. EncryptAndSerialize clears it first and
      /// then replaces it with the Base64 ciphertext, so after that call it no longer holds the
      /// plain pairs.
      /// </summary>
      private string serializedData = "";
      #region DecryptAndParse
      /// <summary>
      /// Decodes Base64 and decrypts with the given key and IV. It then reads the UTF-16 plaintext
      /// as alternating names and values and sets the matching fields. It returns false only when a
      /// value fails to parse.
      /// </summary>
      internal bool DecryptAndParse(string encodedText, byte[] key,
        byte[] iv)
      {
        // Bad Base64, a key or IV of the wrong size, or a padding mismatch from a wrong key all
        // throw before the try block below. Those exceptions reach the caller instead of producing
        // false.
        byte[] cipherBytes = Convert.FromBase64String(encodedText);
        RijndaelManaged rijndael = new RijndaelManaged();
        // Only the mode is set, so block size and padding keep the RijndaelManaged defaults: a
        // 128-bit block, which needs a 16-byte IV, and PKCS7. EncryptAndSerialize configures the
        // cipher the same way, which is what lets the two read each other's output.
        rijndael.Mode = CipherMode.CBC;
        ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor,
          CryptoStreamMode.Write);
        cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
        cryptoStream.FlushFinalBlock();
        byte[] plainBytes = memoryStream.ToArray();
        memoryStream.Close();
        cryptoStream.Close();
        // Encoding.Unicode is UTF-16 little-endian, the same encoding EncryptAndSerialize uses to
        // produce the plaintext.
        encodedText = Encoding.Unicode.GetString(plainBytes, 0, plainBytes.Length);
        try
        {
          // Example: "A|1|B|2|C" splits into five parts, and 5 / 2 gives two pairs, so the
          // trailing "C" is ignored. Unknown names are skipped, and a repeated name keeps its last
          // value. A value that contains '|' shifts every pair after it.
          string[] parts = encodedText.Split('|');
          for (int index = 0; index < parts.Length / 2; index++)
          {
            if (parts[index * 2] == LicenseFieldNames.PrimaryCodeKey)
            {
              PrimaryCode = ParseInt(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.SecondaryCodeKey)
            {
              SecondaryCode = ParseInt(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.TertiaryCodeKey)
            {
              TertiaryCode = ParseInt(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.QuaternaryCodeKey)
            {
              QuaternaryCode = ParseInt(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.HashValueKey)
            {
              HashValue = ParseULong(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.IssuedDateKey)
            {
              IssuedDate = ParseDate(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.ActivatedDateKey)
            {
              ActivatedDate = ParseDate(parts[index * 2 + 1]);
            }
            else if (parts[index * 2] == LicenseFieldNames.NoteKey)
            {
              Note = parts[index * 2 + 1];
            }
          }
        }
        catch
        {
          // Fields assigned before the failing value keep their new values, so a false result can
          // leave the record partly updated.
          return false;
        }
        return true;
      }
      #endregion
      #region IsDefaultStatus
      /// <summary>
      /// Compares the status with == against a decoded resource string, an exact and case-sensitive
      /// comparison.
      /// </summary>
      internal bool IsDefaultStatus(string status)
      {
        if (status == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589472))
        {
          return true;
        }
        return false;
      }
      #endregion
      #region ParseInt
      internal int ParseInt(string text)
      {
        // Uses the current culture. Non-numeric text throws FormatException, and a value outside
        // the int range throws OverflowException. Both are caught in DecryptAndParse.
        return Convert.ToInt32(text);
      }
      #endregion
      #region ParseULong
      internal ulong ParseULong(string text)
      {
        // A negative or too-large number throws OverflowException, since the target type is
        // unsigned.
        return Convert.ToUInt64(text);
      }
      #endregion
      #region ParseDate
      /// <summary>
      /// Reads fixed positions: characters 0 to 3 give the year, 4 and 5 the month, 6 and 7 the
      /// day, and anything after them is ignored. Text shorter than eight characters makes
      /// Substring throw ArgumentOutOfRangeException. An impossible month or day makes the DateTime
      /// constructor throw the same exception.
      /// </summary>
      internal DateTime ParseDate(string text)
      {
        string year = text.Substring(0, 4);
        string month = text.Substring(4, 2);
        string day = text.Substring(6, 2);
        return new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
      }
      #endregion
      #region EncryptAndSerialize
      /// <summary>
      /// Clears the buffer, writes the eight fields as name and value pairs, then encrypts the
      /// UTF-16 bytes with the same cipher settings that DecryptAndParse uses. The Base64 result is
      /// both returned and kept in serializedData.
      /// </summary>
      internal string EncryptAndSerialize(byte[] key, byte[] iv)
      {
        serializedData = "";
        // DecryptAndParse matches fields by name, so this order does not matter to it. What it
        // does need is that each name comes directly before its own value.
        AppendField(LicenseFieldNames.PrimaryCodeKey);
        AppendValue(PrimaryCode);
        AppendField(LicenseFieldNames.SecondaryCodeKey);
        AppendValue(SecondaryCode);
        AppendField(LicenseFieldNames.TertiaryCodeKey);
        AppendValue(TertiaryCode);
        AppendField(LicenseFieldNames.QuaternaryCodeKey);
        AppendValue(QuaternaryCode);
        AppendField(LicenseFieldNames.HashValueKey);
        AppendValue(HashValue);
        AppendField(LicenseFieldNames.IssuedDateKey);
        AppendValue(IssuedDate);
        AppendField(LicenseFieldNames.ActivatedDateKey);
        AppendValue(ActivatedDate);
        AppendField(LicenseFieldNames.NoteKey);
        AppendValue(Note);
        // Same UTF-16 encoding that DecryptAndParse decodes with.
        byte[] plainBytes = Encoding.Unicode.GetBytes(serializedData);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = CipherMode.CBC;
        ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor,
          CryptoStreamMode.Write);
        cryptoStream.Write(plainBytes, 0, plainBytes.Length);
        cryptoStream.FlushFinalBlock();
        byte[] cipherBytes = memoryStream.ToArray();
        memoryStream.Close();
        cryptoStream.Close();
        serializedData = Convert.ToBase64String(cipherBytes);
        return serializedData;
      }
      #endregion
      #region AppendField
      /// <summary>
      /// Adds the separator only when the buffer already has content. The first name therefore has
      /// no leading separator, and each later name follows the previous value.
      /// </summary>
      internal void AppendField(string fieldName)
      {
        if (serializedData.Length > 0)
        {
          // DecryptAndParse splits on '|'. The pairs read back only if this separator and the one
          // from AppendValue both decode to that character.
          serializedData += ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589478);
        }
        serializedData += fieldName;
      }
      #endregion
      #region AppendValue
      /// <summary>
      /// Writes the name-to-value separator, then the value formatted by its boxed type. The checks
      /// match int, DateTime, ulong and string exactly, so a long, a short or a null reference
      /// falls through to the exception.
      /// </summary>
      internal void AppendValue(object value)
      {
        serializedData += ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589484);
        if (value is int)
        {
          serializedData += ((int)value).ToString();
        }
        else if (value is DateTime)
        {
          // Year, month and day are each formatted with their own decoded format string. ParseDate
          // reads the result back at offsets 0, 4 and 6, so the year must come out as four
          // characters and the month and day as two each.
          serializedData += ((DateTime)value).Year.ToString(
            ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589490)) + ((DateTime)value).Month.ToString(
            ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589498)) + ((DateTime)value).Day.ToString(
            ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589506));
        }
        else if (value is ulong)
        {
          serializedData += ((ulong)value).ToString();
        }
        else if (value is string)
        {
          // Written unchanged, so a '|' inside Note breaks the pairing when the text is parsed.
          serializedData += value.ToString();
        }
        else
        {
          throw new Exception(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589514));
        }
      }
      #endregion
    }
    #endregion
    #region KeyVerifier
    private partial class KeyVerifier
    {
      internal string LicenseText = "";
      internal System.Collections.ArrayList FeatureList = new
        System.Collections.ArrayList();
      internal bool AllowOffline = true;
      internal bool AllowNetwork = true;
      internal bool EnforceExpiry;
      internal bool AllowCopy;
      internal bool AllowPrint;
      internal string BannerText = "";
      internal bool AllowExport;
      internal bool ShowBanner = true;
      internal bool AllowEdit;
      internal bool AllowSave;
      internal bool ShowSplash = true;
      internal bool AllowSharing;
      internal bool AllowUpgrade;
      internal string Watermark = "";
      internal bool AllowRename = true;
      internal bool AllowImport;
      internal bool AllowRemote;
      /// <summary>
      /// Each of these string fields is decoded by DecryptStringResource every time a KeyVerifier
      /// is constructed.
      /// </summary>
      internal String ProductTitle = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589550);
      /// <summary>
      /// Reading DefaultStatusKey runs the LicenseFieldNames static constructor if it has not run
      /// yet.
      /// </summary>
      internal String DefaultStatus = LicenseFieldNames.DefaultStatusKey;
      internal int GraceDays = 5;
      internal int WarningDays;
      internal bool AllowRegistration;
      internal bool AllowDemo;
      internal int TrialDays = 31;
      internal bool EnforceTrial;
      /// <summary>
      /// Unlike the LicenseData dates, this keeps the time of day: one day after construction.
      /// </summary>
      internal System.DateTime ExpiryDate = DateTime.Now.AddDays(1);
      internal bool AllowRenewal;
      internal int MaxUsers = 20;
      internal bool AllowFloating;
      internal int MaxSessions = 10;
      internal bool LimitSessions;
      internal int CheckIntervalMinutes = 60;
      internal bool PeriodicCheck;
      internal int SeatCount = 1;
      internal bool AllowBackup;
      internal bool StrictMode = true;
      internal bool AllowRestore = true;
      internal bool AllowSync = true;
      internal bool AllowDowngrade = true;
      internal bool AllowAutoUpdate = true;
      internal bool AllowTelemetry = true;
      internal bool AllowDiagnostics = true;
      internal bool AllowLogging = true;
      internal bool AllowExtensions = true;
      internal bool AllowPlugins = true;
      internal bool AllowScripting = true;
      internal bool AllowCustomization = true;
      internal bool AllowThemes;
      internal string ProductMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589568);
      internal string SupportMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(589880);
      internal string ExpiredMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(590102);
      internal string TrialMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(590530);
      internal string PurchaseMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(590800);
      internal string RenewMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(590974);
      internal string ErrorMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(591308);
      internal string WarningMessage = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(591362);
      internal string ContactAddress = "";
      internal string WebsiteUrl = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(591524);
      internal System.Collections.Hashtable SettingsTable = new
        System.Collections.Hashtable();
      /// <summary>
      /// Expects a 4-byte length, then that many signature bytes, then the signed data up to the
      /// end of the buffer. It returns the verdict of VerifySignature, and false on any exception.
      /// </summary>
      internal bool VerifyLicense(byte[] licenseBytes)
      {
        try
        {
          MemoryStream stream = new MemoryStream(licenseBytes);
          BinaryReader reader =
            new BinaryReader(stream);
          stream.Position = 0L;
          // BinaryReader reads the length as a little-endian Int32. A negative length throws, and
          // the method returns false. A length larger than what remains yields a shorter signature
          // instead of an error.
          byte[] signatureBytes = reader.ReadBytes(reader.ReadInt32());
          // Data length is the total minus 4 minus the signature bytes actually read. Example: a
          // 300-byte buffer with prefix 128 gives 168 data bytes. With prefix 500, ReadBytes
          // returns only 296 bytes, which leaves 0 data bytes.
          byte[] dataBytes =
            reader.ReadBytes((int)(stream.Length - 4L - signatureBytes.Length));
          reader.Close();
          // The verifier comes from CreateRsaVerifier applied to a decoded resource string, so the
          // key used is fixed in the program rather than passed in.
          if (LicenseKeyProvider.VerifySignature(LicenseKeyProvider.CreateRsaVerifier(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(591546)),
            dataBytes, signatureBytes))
          {
            return true;
          }
          return false;
        }
        catch
        {
          // Also covers null input, since the MemoryStream constructor throws on a null array.
          return false;
        }
      }
    }
    #endregion
    #region MemoryStreamToArray2
    /// <summary>
    /// NoInlining keeps each of these wrappers as its own call frame. Because they take object,
    /// passing the wrong type throws InvalidCastException at the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object MemoryStreamToArray2(object c)
    {
      return ((MemoryStream)c).ToArray();
    }
    #endregion
    #region CloseStream2
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CloseStream2(object c)
    {
      ((Stream)c).Close();
    }
    #endregion
    #region ConvertToBase64
    /// <summary>
    /// A null array passes the cast, but Convert.ToBase64String then throws ArgumentNullException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConvertToBase64(object c)
    {
      return Convert.ToBase64String((byte[])c);
    }
    #endregion
    #region AlwaysTrue
    /// <summary>
    /// Returns a constant. Its result never depends on input or state.
    /// </summary>
    internal static bool AlwaysTrue()
    {
      return true;
    }
    #endregion
    #region AlwaysFalse2
    /// <summary>
    /// Returns a constant false, the opposite of AlwaysTrue.
    /// </summary>
    internal static bool AlwaysFalse2()
    {
      return false;
    }
    #endregion
  }
  #endregion
  #endregion
}
