/*
 * Exposes framework, cryptography, reflection, process and licensing-library operations as static
 * helpers that take and return object and forward to one member each, apart from AlwaysTrue2 and
 * AlwaysFalse, which return constants. Each helper casts its arguments to the concrete type before
 * the call, so a wrongly typed value is caught only at that cast, as InvalidCastException. A null
 * passes through the reference-type casts unchanged and fails, if at all, inside the wrapped call.
 * Every helper except the two constant ones is marked NoInlining, so the JIT keeps each as a
 * separate call frame. The helpers hold no state; any state lives in the objects passed in, such
 * as LicenseHosting.LicenseHostHandle instances, license contexts, streams and collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Text;
using Licensing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Management;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Description;
using System.Xml.Schema;
using System.Xml.Serialization;
using TA.CustomControls;
using IntelliLock.Licensing;

namespace Licensing
{
	internal partial class LicenseKeyProvider : LicenseProvider
	{
		/// <summary>
		/// Encoding.ASCII maps each character to one byte and turns any character above 127 into
		/// '?', so "AB" gives 2 bytes but a non-ASCII letter does not survive a round trip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		/// <summary>
		/// Passes the six booleans to ComputeLicenseKey in the same order and returns its result as
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateWithFlags(bool c, bool e, bool i, bool k, bool r, bool s)
		{
			return ComputeLicenseKey(c, e, i, k, r, s);
		}

		/// <summary>
		/// FlushFinalBlock writes the last, padded block to the underlying stream, so it must run
		/// before the bytes are read back with MemoryStreamToArray. Calling it a second time on the
		/// same stream throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStream(object c)
		{
			((CryptoStream)c).FlushFinalBlock();
		}

		/// <summary>
		/// ToArray copies the whole buffer whatever the current position, and it still works after
		/// the stream is closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MemoryStreamToArray(object c)
		{
			return ((MemoryStream)c).ToArray();
		}

		/// <summary>
		/// Base64 turns every 3 bytes into 4 characters and pads the end, so 5 bytes give 8
		/// characters ending in one '='.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64String(object c)
		{
			return Convert.ToBase64String((byte[])c);
		}

		/// <summary>
		/// Throws FormatException if the string's length or characters are not valid Base64. A null
		/// string throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FromBase64String(object c)
		{
			return Convert.FromBase64String((string)c);
		}

		/// <summary>
		/// The key and IV arrays must have lengths the algorithm accepts, or a
		/// CryptographicException is raised. The algorithm's Mode and Padding at this moment are
		/// captured in the returned transform, so SetCipherMode2 has to run first to take effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDecryptorFromKeys(object c, object e, object i)
		{
			return ((SymmetricAlgorithm)c).CreateDecryptor((byte[])e, (byte[])i);
		}

		/// <summary>
		/// Decodes k bytes starting at index i, so offset 2 and count 4 on a 10-byte array read
		/// bytes 2 to 5. An offset plus count past the end throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBytes(object c, object e, int i, int k)
		{
			return ((Encoding)c).GetString((byte[])e, i, k);
		}

		/// <summary>
		/// Returns the zero-based position of the first match, or -1 when the text is absent. This
		/// string overload compares with the current culture, not ordinally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object e)
		{
			return ((string)c).IndexOf((string)e);
		}

		/// <summary>
		/// Closing the reader also closes the stream it wraps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseReader(object c)
		{
			((BinaryReader)c).Close();
		}

		/// <summary>
		/// Forwards the byte array to KeyVerifier.VerifyLicense and returns its boolean unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool VerifyFirstBlock(object c, object e)
		{
			return ((LicenseKeyProvider.KeyVerifier)c).VerifyLicense((byte[])e);
		}

		/// <summary>
		/// Same shape as VerifyFirstBlock but calls edCoiPW8B on the KeyVerifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool VerifySecondBlock(object c, object e)
		{
			return ((LicenseKeyProvider.KeyVerifier)c).edCoiPW8B((byte[])e);
		}

		/// <summary>
		/// Reads four bytes as a little-endian Int32, so bytes 01 00 00 00 give 1. Fewer than four
		/// remaining bytes throw EndOfStreamException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(object c)
		{
			return ((BinaryReader)c).ReadInt32();
		}

		/// <summary>
		/// The indexer adds the key or overwrites an existing value, so repeating a key is allowed
		/// here, unlike AddSortedItem. SortedList keeps its keys sorted, so keys must be mutually
		/// comparable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSortedItem(object c, object e, object i)
		{
			((SortedList)c)[e] = i;
		}

		/// <summary>
		/// Returns whatever LicenseCore.LicenseCoreEntry.eWtBAiVa8 produces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultLicenseContext()
		{
			return LicenseCore.LicenseCoreEntry.eWtBAiVa8();
		}

		/// <summary>
		/// SetLicenseLocation and the three status setters below each forward to a different
		/// LicenseHostHandle member, so they are not interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseLocation(object c, LicenseLocation e)
		{
			((LicenseHosting.LicenseHostHandle)c).eNLNyR8jB(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseStatus(object c, LicenseStatus e)
		{
			((LicenseHosting.LicenseHostHandle)c).eqP3HFPAu(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyLicenseStatus(object c, LicenseStatus e)
		{
			((LicenseHosting.LicenseHostHandle)c).eUdYJLbnO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreLicenseStatus(object c, LicenseStatus e)
		{
			((LicenseHosting.LicenseHostHandle)c).en8WMkyca(e);
		}

		/// <summary>
		/// UsageMode distinguishes Designtime from Runtime for the given LicenseContext.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetUsageMode(object c)
		{
			return ((LicenseContext)c).UsageMode;
		}

		/// <summary>
		/// The base LicenseContext keeps no saved keys and returns null here, so a null result must
		/// be expected at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadSavedLicenseKey(object c, Type e, object i)
		{
			return ((LicenseContext)c).GetSavedLicenseKey(e, (Assembly)i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentDomain()
		{
			return AppDomain.CurrentDomain;
		}

		/// <summary>
		/// Returns a snapshot of the assemblies loaded at the time of the call; assemblies loaded
		/// later do not appear in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLoadedAssemblies(object c)
		{
			return ((AppDomain)c).GetAssemblies();
		}

		/// <summary>
		/// The three path helpers each pass the string to a different method: e9pFOoXoM, eFOjd7C7F
		/// and ebH72KDkj.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolvePrimaryPath(object c)
		{
			return e9pFOoXoM((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSecondaryPath(object c)
		{
			return eFOjd7C7F((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveTertiaryPath(object c)
		{
			return ebH72KDkj((string)c);
		}

		/// <summary>
		/// On the base LicenseContext this call stores nothing, so a key saved this way may not be
		/// returned by LoadSavedLicenseKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreLicenseKey(object c, Type e, object i)
		{
			((LicenseContext)c).SetSavedLicenseKey(e, (string)i);
		}

		/// <summary>
		/// Takes i characters from index e, so ("abcdef", 2, 3) gives "cde". A range past the end
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object c, int e, int i)
		{
			return ((string)c).Substring(e, i);
		}

		/// <summary>
		/// Compares string values ordinally. Two nulls count as equal, and a null against an empty
		/// string counts as different.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NotEqualStrings(object c, object e)
		{
			return (string)c != (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateKeyedFlags(bool c, bool e, bool i, bool k, bool r, bool s)
		{
			return eUrCxOI5x(c, e, i, k, r, s);
		}

		/// <summary>
		/// Hashtable enumeration order is not defined, so nothing may depend on the order in which
		/// entries come back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableEnumerator(object c)
		{
			return ((Hashtable)c).GetEnumerator();
		}

		/// <summary>
		/// Key and Value are valid only after MoveToNextEntry has returned true. Reading them
		/// before the first move or after the end throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryKey(object c)
		{
			return ((IDictionaryEnumerator)c).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryValue(object c)
		{
			return ((IDictionaryEnumerator)c).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveToNextEntry(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		/// <summary>
		/// Overwrites every element of the array with a value from 0 to 255. The sequence depends
		/// on how the Random instance was seeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillRandomBytes(object c, object e)
		{
			((Random)c).NextBytes((byte[])e);
		}

		/// <summary>
		/// Copies r elements from index e of the source to index k of the target, so (src, 2, dst,
		/// 0, 4) puts src[2..5] into dst[0..3]. An overlapping copy within one array behaves as if
		/// it went through a temporary buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArrayRange(object c, int e, object i, int k, int r)
		{
			Array.Copy((Array)c, e, (Array)i, k, r);
		}

		/// <summary>
		/// Returns the result of BlockProcessor.eyg4n4uKS for the given bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProcessKeyBlock(object c, object e)
		{
			return ((LicenseKeyProvider.BlockProcessor)c).eyg4n4uKS((byte[])e);
		}

		/// <summary>
		/// Encodes only the e to e+i-1 slice of the array, so no separate copy is needed before
		/// encoding part of a buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64Segment(object c, int e, int i)
		{
			return Convert.ToBase64String((byte[])c, e, i);
		}

		/// <summary>
		/// Returns the assembly of the method that called this helper. NoInlining keeps this helper
		/// its own frame; if it were inlined, the result would move up to the caller's caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCallingAssembly()
		{
			return Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Returns the index at which the item was placed, which equals the count before the add.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object c, object e)
		{
			return ((ArrayList)c).Add(e);
		}

		/// <summary>
		/// Can return null when the process has no managed entry point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryAssembly()
		{
			return Assembly.GetEntryAssembly();
		}

		/// <summary>
		/// Always the assembly that contains LicenseKeyProvider, whoever calls it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExecutingAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// Replaces every occurrence, not just the first. An empty search string throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object e, object i)
		{
			return ((string)c).Replace((string)e, (string)i);
		}

		/// <summary>
		/// An index outside 0 to GetListCount minus 1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItem(object c, int e)
		{
			return ((ArrayList)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceNames(object c)
		{
			return ((Assembly)c).GetManifestResourceNames();
		}

		/// <summary>
		/// Upper-cases with the current culture, so results can differ between machine locales.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object c)
		{
			return ((string)c).ToUpper();
		}

		/// <summary>
		/// May read fewer bytes than requested. It returns 0 only at the end of the stream, so a
		/// caller needing an exact count has to loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStreamBytes(object c, object e, int i, int k)
		{
			return ((Stream)c).Read((byte[])e, i, k);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			return ((ArrayList)c).Count;
		}

		/// <summary>
		/// Returns whatever erTNuE6ol produces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLicenseContext()
		{
			return erTNuE6ol();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseDirectory(object c)
		{
			return ((AppDomain)c).BaseDirectory;
		}

		/// <summary>
		/// Returns false, rather than throwing, for a null, invalid or inaccessible path. Checking
		/// this first avoids DirectoryNotFoundException from GetFilesInDirectory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		/// <summary>
		/// Matches by Equals and returns -1 when the item is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfItem(object c, object e)
		{
			return ((ArrayList)c).IndexOf(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSetupInformation(object c)
		{
			return ((AppDomain)c).SetupInformation;
		}

		/// <summary>
		/// PrivateBinPath is null when no private probing path was configured.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrivateBinPath(object c)
		{
			return ((AppDomainSetup)c).PrivateBinPath;
		}

		/// <summary>
		/// Returns null for a name that was never set in the domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppDomainData(object c, object e)
		{
			return ((AppDomain)c).GetData((string)e);
		}

		/// <summary>
		/// Returns full paths of the files that match the search pattern in that directory only,
		/// not in subdirectories.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesInDirectory(object c, object e)
		{
			return Directory.GetFiles((string)c, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentLicenseContext()
		{
			return LicenseManager.CurrentContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetLicenseUsageMode()
		{
			return LicenseManager.UsageMode;
		}

		/// <summary>
		/// Passes the byte array to LicenseCore.LicenseCoreEntry.eqP3HFPAu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterKeyBytes(object c)
		{
			LicenseCore.LicenseCoreEntry.eqP3HFPAu((byte[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProcess()
		{
			return Process.GetCurrentProcess();
		}

		/// <summary>
		/// Yields IntPtr.Zero when the process has no main window, such as a console or service
		/// process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetMainWindowHandle(object c)
		{
			return ((Process)c).MainWindowHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisplayMessage(object c)
		{
			ShowMessage((string)c);
		}

		/// <summary>
		/// Local time, so a daylight-saving change can move it backwards between two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// The getters and setters that follow each forward one value to or from a separate
		/// LicenseHostHandle member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseLocation GetLicenseLocation(object c)
		{
			return ((LicenseHosting.LicenseHostHandle)c).eyVFCBdSs();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseStatus GetLicenseStatus(object c)
		{
			return ((LicenseHosting.LicenseHostHandle)c).eIBooicNN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAvailabilityFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eQgoCytro3(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTrialFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).e0eSCFABU(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRemainingDays(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eSKXbxRrt(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUsageCount(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).e47gpsVvT(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetActivatedFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eDeQgYFvK(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpirationTime(object c, DateTime e)
		{
			((LicenseHosting.LicenseHostHandle)c).e0ImTXw0m(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOfflineFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).e4eGeAFOp(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGracePeriod(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eaVswqmEo(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxUsers(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eNLqXjjYI(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNetworkFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eUYj1Hx4C(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRetryCount(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eoAE38QIG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimeoutSeconds(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eOtTW9Zts(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValidatedFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eRXonxVYnf(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseVersion(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eS47UmV6V(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLockedFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eNf4YyyW9(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetErrorCode(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eYLhdyxMm(e);
		}

		/// <summary>
		/// Returns the result of emLo2fs92d on the handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLicenseData(object c)
		{
			return ((LicenseHosting.LicenseHostHandle)c).emLo2fs92d();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSortedList(object c)
		{
			((SortedList)c).Clear();
		}

		/// <summary>
		/// Unlike SetSortedItem, Add throws ArgumentException if the key is already present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSortedItem(object c, object e, object i)
		{
			((SortedList)c).Add(e, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCachedFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eK92bFRq8(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProductName(object c, object e)
		{
			((LicenseHosting.LicenseHostHandle)c).e689itsLs((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProductKey(object c, object e)
		{
			((LicenseHosting.LicenseHostHandle)c).eaEoZqQeA8((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDebugFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eKRotCfZxM(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoggingFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).ejmoJm7esO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSilentFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eoRoOdIAY3(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStrictFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).efDoISxCIy(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPersistentFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).emBoxMOoMa(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRemoteFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eOxopt84IS(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHiddenFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).ebeo824WoL(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPollInterval(object c, int e)
		{
			((LicenseHosting.LicenseHostHandle)c).eVmoHmir1G(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledFlag(object c, bool e)
		{
			((LicenseHosting.LicenseHostHandle)c).eTPoPLo67x(e);
		}

		/// <summary>
		/// StateRunner, EventDispatcher, TaskRunner and WorkItem each expose a method named
		/// eyg4n4uKS, and these four helpers only choose which type to cast to before calling it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStateRunner(object c)
		{
			((StateRunner)c).eyg4n4uKS();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunEventDispatch(object c)
		{
			((EventDispatcher)c).eyg4n4uKS();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunTaskQueue(object c)
		{
			((TaskRunner)c).eyg4n4uKS();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunWorkItem(object c)
		{
			((WorkItem)c).eyg4n4uKS();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessName(object c)
		{
			return ((Process)c).ProcessName;
		}

		/// <summary>
		/// Takes the name without a file extension and returns an empty array, not null, when
		/// nothing matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessesByName(object c)
		{
			return Process.GetProcessesByName((string)c);
		}

		/// <summary>
		/// Math.Abs(int.MinValue) throws OverflowException, because 2147483648 does not fit in an
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAbsoluteValue(int c)
		{
			return Math.Abs(c);
		}

		/// <summary>
		/// Returns a negative number, zero or a positive number by comparing Ticks only; the
		/// DateTimeKind of each value is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareTimes(DateTime c, DateTime e)
		{
			return DateTime.Compare(c, e);
		}

		/// <summary>
		/// Like CompareTimes, this compares Ticks and ignores DateTimeKind, so a local and a UTC
		/// time for the same moment may not compare as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTimeAtOrAfter(DateTime c, DateTime e)
		{
			return c >= e;
		}

		internal static bool AlwaysTrue2()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Has to be set before CreateEncryptorFromKeys or CreateDecryptorFromKeys, because each
		/// transform takes the mode in effect when it is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode2(object c, CipherMode e)
		{
			((SymmetricAlgorithm)c).Mode = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEncryptorFromKeys(object c, object e, object i)
		{
			return ((SymmetricAlgorithm)c).CreateEncryptor((byte[])e, (byte[])i);
		}

		/// <summary>
		/// UTF-16 little-endian, so "AB" becomes 4 bytes here but 2 bytes with GetAsciiEncoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding2()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeToBytes(object c, object e)
		{
			return ((Encoding)c).GetBytes((string)e);
		}

		/// <summary>
		/// Writes k bytes starting at index i. For a CryptoStream, the data is not complete until
		/// FlushCryptoStreamFinal runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBytes2(object c, object e, int i, int k)
		{
			((Stream)c).Write((byte[])e, i, k);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStreamFinal(object c)
		{
			((CryptoStream)c).FlushFinalBlock();
		}
	}
}
