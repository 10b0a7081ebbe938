// Does the host's part: loads an LCD model from the store, sends it a message and a player status,
// and looks the message's error code up.
using System;
using System.Runtime.InteropServices;
using LCD.Interfaces;
using LCD.Store;
using LCD.Types;

namespace LCD.Example
{
  public class Program
  {
    public static int Main(String[] Args)
    {
      // Both arguments are required: a missing one throws IndexOutOfRangeException, and a model
      // number that is not an integer makes Parse throw.
      Int32 _model_number = Int32.Parse(Args[0]);
      String _message = Args[1];
      ILCD _model = new LCD_StoreManager().Model(_model_number);

      if (_model == null)
      {
        Console.WriteLine("Model {0} not found", _model_number);

        return 1;
      }
      _model.Init(1);
      _model.MsgInterface((int)TYPE_MESSAGE_CODE.MESSAGE_ERROR, _message);

      LCD_EGM_PLAYER_ACTIVITY _activity = new LCD_EGM_PLAYER_ACTIVITY();
      _activity.player_status = (UInt64)ENUM_EGM_PLAYER_STATUS.PERSONAL;
      _activity.account_id = 1001;
      _activity.play_session_id = 1;
      _activity.holder_name = "Player One";
      // The buffer is sized from the marshalled layout and is freed in finally even if EventToLcd
      // throws.
      IntPtr _data = Marshal.AllocHGlobal(Marshal.SizeOf<LCD_EGM_PLAYER_ACTIVITY>());
      try
      {
        // false because freshly allocated memory holds no earlier structure to release.
        Marshal.StructureToPtr(_activity, _data, false);
        _model.EventToLcd(TYPE_EVENT_TO_LCD.PLAYER_STATUS, _data);
      }
      finally
      {
        Marshal.FreeHGlobal(_data);
      }
      // The cast prints the enum member's name, or the bare number when no member has that value.
      Console.WriteLine((TYPE_LCD_MESSAGE_ERROR)LCDTypesErrors.GetErrorCode(_message));

      return 0;
    }
  }
}
