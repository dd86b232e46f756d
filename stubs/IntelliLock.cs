// Stand-in for the IntelliLock licensing runtime (outside code). It grants nothing: it only
// keeps the values that the licence provider hands it.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IntelliLock.Licensing
{
  /// <summary>The state of a licence.</summary>
  public enum LicenseStatus
  {
    NotChecked,
    Invalid,
    Licensed
  }

  /// <summary>Where a licence was found.</summary>
  public enum LicenseLocation
  {
    None,
    File,
    Resource,
    SavedKey
  }
}

namespace LicenseCore
{
  /// <summary>Entry points of the licensing runtime.</summary>
  public static class LicenseCoreEntry
  {
    private static byte[] registeredKey;

    /// <summary>The licence context of the running application.</summary>
    public static object eWtBAiVa8()
    {
      return LicenseManager.CurrentContext;
    }

    /// <summary>Registers key bytes with the runtime; they grant nothing by themselves.</summary>
    public static void eqP3HFPAu(byte[] key)
    {
      registeredKey = key;
    }
  }
}

namespace LicenseHosting
{
  using IntelliLock.Licensing;

  /// <summary>The runtime's record of one licence check: it only keeps the values set on it.</summary>
  public class LicenseHostHandle
  {
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private LicenseLocation location = LicenseLocation.None;
    private LicenseStatus status = LicenseStatus.Invalid;

    private void Set(string name, object value) { values[name] = value; }

    public void eNLNyR8jB(LicenseLocation value) { location = value; }
    public void eqP3HFPAu(LicenseStatus value) { status = value; }
    public void eUdYJLbnO(LicenseStatus value) { status = value; }
    public void en8WMkyca(LicenseStatus value) { status = value; }
    public LicenseLocation eyVFCBdSs() { return location; }
    public LicenseStatus eIBooicNN() { return status; }
    public object emLo2fs92d() { return values; }
    public void eQgoCytro3(bool value) { Set("eQgoCytro3", value); }
    public void e0eSCFABU(bool value) { Set("e0eSCFABU", value); }
    public void eSKXbxRrt(int value) { Set("eSKXbxRrt", value); }
    public void e47gpsVvT(int value) { Set("e47gpsVvT", value); }
    public void eDeQgYFvK(bool value) { Set("eDeQgYFvK", value); }
    public void e0ImTXw0m(DateTime value) { Set("e0ImTXw0m", value); }
    public void e4eGeAFOp(bool value) { Set("e4eGeAFOp", value); }
    public void eaVswqmEo(int value) { Set("eaVswqmEo", value); }
    public void eNLqXjjYI(int value) { Set("eNLqXjjYI", value); }
    public void eUYj1Hx4C(bool value) { Set("eUYj1Hx4C", value); }
    public void eoAE38QIG(int value) { Set("eoAE38QIG", value); }
    public void eOtTW9Zts(int value) { Set("eOtTW9Zts", value); }
    public void eRXonxVYnf(bool value) { Set("eRXonxVYnf", value); }
    public void eS47UmV6V(int value) { Set("eS47UmV6V", value); }
    public void eNf4YyyW9(bool value) { Set("eNf4YyyW9", value); }
    public void eYLhdyxMm(int value) { Set("eYLhdyxMm", value); }
    public void eK92bFRq8(bool value) { Set("eK92bFRq8", value); }
    public void e689itsLs(string value) { Set("e689itsLs", value); }
    public void eaEoZqQeA8(string value) { Set("eaEoZqQeA8", value); }
    public void eKRotCfZxM(bool value) { Set("eKRotCfZxM", value); }
    public void ejmoJm7esO(bool value) { Set("ejmoJm7esO", value); }
    public void eoRoOdIAY3(bool value) { Set("eoRoOdIAY3", value); }
    public void efDoISxCIy(bool value) { Set("efDoISxCIy", value); }
    public void emBoxMOoMa(bool value) { Set("emBoxMOoMa", value); }
    public void eOxopt84IS(bool value) { Set("eOxopt84IS", value); }
    public void ebeo824WoL(bool value) { Set("ebeo824WoL", value); }
    public void eVmoHmir1G(int value) { Set("eVmoHmir1G", value); }
    public void eTPoPLo67x(bool value) { Set("eTPoPLo67x", value); }
  }
}
