namespace Automation.Common
{
  /// <summary>Parameter names and values of the commands that the editors write.</summary>
  public class ControlConstants
  {
    /// <summary>The parameters of the Mouse Scroll command.</summary>
    public enum MouseScroll
    {
      Scroll,
      Iterations,
      Delay,
      MouseWheels
    }

    /// <summary>The mouse actions a mouse command performs.</summary>
    public enum Mouse
    {
      Mouse_Wheels
    }
  }

  /// <summary>The names of the Internet Connection commands.</summary>
  public enum Internet
  {
    IntCon,
    IntDisCon
  }

  /// <summary>The parameters of the IntCon (connect) command.</summary>
  public enum IntCon
  {
    ConString,
    Recon,
    Try,
    Time
  }

  /// <summary>The names of the Set Variable commands.</summary>
  public enum VariableOperation
  {
    VariableOperation,
    ResetSysVariable
  }

  /// <summary>The parameters of the Set Variable commands.</summary>
  public enum VariableOperationPara
  {
    Variable,
    Value
  }

  /// <summary>The system variables, which a task reads as $Name$.</summary>
  public enum SystemVariable
  {
    Date,
    Day,
    Month,
    Year,
    Hour,
    Minute,
    Second,
    Millisecond,
    Machine,
    CurrentDirectory,
    Window,
    Page,
    Letters,
    IECount,
    Special,
    FileExists,
    DirectoryExists
  }
}
