/*
 * Turns a model number into a display-model assembly path, first running any pending update
 * package for numbered models, then loads that assembly by full path and creates the first type
 * implementing ILCD that passes a name filter. Model 5 uses a fixed file and the filter "LCD";
 * other numbers use a zero-padded file name and an empty filter that accepts any implementing
 * type. Every failure ends in a null model, and the error text built by LoadModel stays local.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using LCD.Interfaces;
using System.Threading;

namespace LCD.Store
{
  /// <summary>
  /// Lets COM clients create the store and call Model.
  /// </summary>
  [ComVisible(true)]
  public class LCD_StoreManager : ILCD_Store
  {
		public ILCD Model(int Model)
		{
			try
			{
        ILCD _new_model;
				String _error_message;
        String _type;
        String _file_to_load;

        if (Model == 5)
        {
          _type = "LCD";
          _file_to_load = "LCD_Display.dll";
        }
        else 
        {
          _type = string.Empty;
          // Example: Model 12 gives "LCD_012.dll", folder "LCD_012", package "LCD_012.wpk" and
          // executable "LCD_012.exe".
          _file_to_load = string.Format("LCD_{0}.dll", Model.ToString("000"));
          String _folder = string.Format("LCD_{0}", Model.ToString("000"));
          String _update_package = string.Format("LCD_{0}.wpk", Model.ToString("000"));
          String _next_executable = string.Format("LCD_{0}.exe", Model.ToString("000"));

          // The package is run under an .exe name with "-y"; only exit code 0 deletes it, so a
          // failed run leaves the package to be tried again on the next call.
          if (File.Exists(_update_package))
          {
            try
            {
              File.Copy(_update_package, _next_executable, true);
              Process _proc_console = Process.Start(_next_executable, "-y");
              _proc_console.WaitForExit();
              if (_proc_console.ExitCode == 0)
              {
                try
                {
                  File.Delete(_update_package);
                }
                catch
                {
                }
              }
            }
            catch
            {

            }
            finally
            {
              // Up to 10 delete attempts one second apart, since the copied executable may still
              // be locked; the loop stops once the file is gone, so the worst case waits about ten
              // seconds.
              for (int _idx = 0; _idx < 10; _idx++)
              {
                if (!File.Exists(_next_executable))
                {
                  break;
                }

                try
                {
                  File.Delete(_next_executable);
                }
                catch
                {
                }
                Thread.Sleep(1000);
              }
            }
          }

          // A copy in the per-model folder wins; otherwise the bare name resolves against the
          // current directory.
          if (File.Exists(Path.Combine(_folder, _file_to_load)))
          {
            _file_to_load = Path.Combine(_folder, _file_to_load);
          }
        }
        if (!LoadModel(_file_to_load, _type, out _new_model, out _error_message))
        {
          return null;
        }
        return _new_model;
			}
			catch
			{
			}

			return null;
		}

    private bool LoadModel(string ModelStore, string ModelName, out ILCD Model, out string ErrorMessage)
    {
      Model = null;
      ErrorMessage = "Unknown error";

      try
      {
        // Assembly.LoadFile needs an absolute path, so the relative name is expanded first.
        FileInfo _store_info = new FileInfo(ModelStore);
        String _store_path = _store_info.FullName;

        if (!File.Exists(_store_path))
        {
          ErrorMessage = "Store Not Found: " + ModelStore + ", Path: " + _store_path;

          return false;
        }
        Assembly _asm = Assembly.LoadFile(_store_path);

        Type[] _types = _asm.GetTypes();
        foreach (Type _type in _types)
        {
          // Matches the interface by simple name and scans in GetTypes order, so the first match
          // wins.
          if (_type.GetInterface("ILCD") != null)
          {
            // Case-sensitive substring test on the full type name; an empty filter accepts the
            // first implementing type.
            if (String.IsNullOrEmpty(ModelName) ||
              _type.FullName.Contains(ModelName))
            {
              try
              {
                Model = (ILCD)_asm.CreateInstance(_type.FullName);

                return true;
              }
              catch (Exception _e)
              {
                ErrorMessage = String.Format("Store:{0}, Model:{1}, CreateInstance() failed. Exception: {2}",
                                             ModelStore, ModelName, _e.Message);

                return false;
              }
            }
          }
        }
        ErrorMessage = String.Format("Store:{0}, Model:{1}, model not found",
                                     ModelStore, ModelName);
        return false;
      }
      catch (ReflectionTypeLoadException _e)
      {
        // GetTypes throws this when some types fail to load; the messages go only to the console
        // and ErrorMessage stays "Unknown error".
        foreach (Exception _sub_e in _e.LoaderExceptions)
        {
          Console.Write(_sub_e.Message);
        }
      }
      catch (Exception _e)
      {
        ErrorMessage = String.Format("Store:{0}, Model:{1}, Exception: {2}",
                                     ModelStore, ModelName, _e.Message);
      }

      return false;
    }
  }
}
