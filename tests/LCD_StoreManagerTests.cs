/*
 * Checks which model the store hands back for a number, by setting up files in a temporary working
 * folder. The constructor copies the driver and then switches the process's current directory.
 * Dispose switches it back and deletes the folder. Model 5 yields the display driver, model 7
 * comes from LCD_007/LCD_007.dll, and models 8 and 9 yield null. A pending LCD_007.wpk script must
 * run before model 7 loads. The package is removed when the script succeeds and kept when it
 * fails.
 */
using System;
using System.IO;
using System.Runtime.Versioning;
using LCD.Display;
using LCD.Interfaces;
using LCD.Store;
using LCD.Types;
using Xunit;

namespace LCD.Tests
{
  // The store reads the current directory: each case runs in a fresh folder holding a copy of the stand-in driver.
  [SupportedOSPlatform("linux")]
  public class LCD_StoreManagerTests : IDisposable
  {
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the directory from before
    /// the switch, which Dispose restores.
    /// </summary>
    private readonly String _previous_directory = Directory.GetCurrentDirectory();
    private readonly String _folder = Directory.CreateTempSubdirectory("lcd_store_").FullName;

    public LCD_StoreManagerTests()
    {
      File.Copy(Path.Combine(AppContext.BaseDirectory, "LCD_Display.dll"), Path.Combine(_folder, "LCD_Display.dll"));
      // This comes after the copy, whose paths are absolute. From here on, relative names such as
      // "LCD_007.wpk" resolve inside the temporary folder.
      Directory.SetCurrentDirectory(_folder);
    }

    public void Dispose()
    {
      // The process leaves the folder before the folder is deleted recursively.
      Directory.SetCurrentDirectory(_previous_directory);
      Directory.Delete(_folder, true);
    }

    private static void WriteUpdate(String Script)
    {
      File.WriteAllText("LCD_007.wpk", "#!/bin/sh\n" + Script + "\n");
      // The execute bit lets the shebang script be run directly. The mode set here grants read,
      // write and execute to the owner only.
      File.SetUnixFileMode("LCD_007.wpk", UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
    }

    [Fact]
    public void DisplayModelLoadsTheDisplayDriver()
    {
      ILCD _model = new LCD_StoreManager().Model(5);

      Assert.Equal(typeof(LCD_Display).FullName, _model.GetType().FullName);
      Assert.True(_model.MsgInterface((int)TYPE_MESSAGE_CODE.MESSAGE_ERROR, "Card locked"));
    }

    [Fact]
    public void NumberedModelLoadsFromItsFolderElseNull()
    {
      Directory.CreateDirectory("LCD_007");
      File.Copy("LCD_Display.dll", Path.Combine("LCD_007", "LCD_007.dll"));
      File.Copy(Path.Combine(AppContext.BaseDirectory, "LCD.dll"), "LCD_008.dll");
      LCD_StoreManager _store = new LCD_StoreManager();

      // Comparing full paths shows that model 7 came from the copy in LCD_007, not from the
      // top-level driver.
      Assert.Equal(Path.Combine(_folder, "LCD_007", "LCD_007.dll"), _store.Model(7).GetType().Assembly.Location);
      Assert.Null(_store.Model(9));
      Assert.Null(_store.Model(8));
    }

    [Fact]
    public void PendingUpdateIsInstalledBeforeLoading()
    {
      // The script succeeds only when its first argument is -y, so the passing assertion also
      // shows that the store runs it with -y.
      WriteUpdate("[ \"$1\" = -y ] && mkdir LCD_007 && cp LCD_Display.dll LCD_007/LCD_007.dll");

      Assert.NotNull(new LCD_StoreManager().Model(7));
      Assert.False(File.Exists("LCD_007.wpk"));
      Assert.False(File.Exists("LCD_007.exe"));
    }

    [Fact]
    public void FailedUpdateKeepsItsPackage()
    {
      // A nonzero exit status stands for a failed install.
      WriteUpdate("exit 3");

      Assert.Null(new LCD_StoreManager().Model(7));
      Assert.True(File.Exists("LCD_007.wpk"));
      Assert.False(File.Exists("LCD_007.exe"));
    }
  }
}
