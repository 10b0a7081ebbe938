// A plain stand-in for the LCD display's driver (the device side, not rebuilt here):
// each member writes one line to the console with what it was given.
using System;
using System.Runtime.InteropServices;
using LCD.Interfaces;
using LCD.Types;

namespace LCD.Display
{
  public class LCD_Display : ILCD
  {
    public void Init(Int32 PortNumber)
    {
      Console.WriteLine("LCD_Display: Init port {0}", PortNumber);
    }

    public Boolean MsgInterface(Int32 Type, String Parameters)
    {
      Console.WriteLine("LCD_Display: MsgInterface {0} \"{1}\"", (TYPE_MESSAGE_CODE)Type, Parameters);

      return true;
    }

    public void SetKeyPressedHandler(IntPtr Handler)
    {
      Console.WriteLine("LCD_Display: SetKeyPressedHandler {0}", Handler);
    }

    public void ProtocolRequestHandler(IntPtr Handler)
    {
      Console.WriteLine("LCD_Display: ProtocolRequestHandler {0}", Handler);
    }

    public void ProtocolResponse(Int32 FunctionCode, Int32 Result, IntPtr Data)
    {
      Console.WriteLine("LCD_Display: ProtocolResponse function {0}, result {1}, data {2}", FunctionCode, Result, Data);
    }

    public void FormatNumberToStringHandler(IntPtr Handler)
    {
      Console.WriteLine("LCD_Display: FormatNumberToStringHandler {0}", Handler);
    }

    public void EventToLcd(TYPE_EVENT_TO_LCD EventId, IntPtr Data)
    {
      if (EventId == TYPE_EVENT_TO_LCD.PLAYER_STATUS)
      {
        LCD_EGM_PLAYER_ACTIVITY _activity = Marshal.PtrToStructure<LCD_EGM_PLAYER_ACTIVITY>(Data);
        Console.WriteLine("LCD_Display: EventToLcd {0}, player_status {1}, holder_name \"{2}\"",
                          EventId, (ENUM_EGM_PLAYER_STATUS)_activity.player_status, _activity.holder_name);
      }
      else
      {
        Console.WriteLine("LCD_Display: EventToLcd {0}, data {1}", EventId, Data);
      }
    }

    public void EventToSasHostHandler(IntPtr Handler)
    {
      Console.WriteLine("LCD_Display: EventToSasHostHandler {0}", Handler);
    }
  }
}
