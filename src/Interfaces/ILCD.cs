/*
 * Declares the contract a loadable display model implements, the delegate shapes of callbacks it
 * receives as raw pointers, and the store contract that returns a model for a model number.
 */
using System;
using LCD.Types;

namespace LCD.Interfaces
{
  public delegate void KeyPressed(int Key);
  
  /// <summary>
  /// Marshalled from one of the pointer arguments; returns the formatted text as a pointer.
  /// </summary>
  public delegate IntPtr FormatNumberToString(UInt64 Amount, Boolean ShowCurrencySymbol, Boolean ShowDecimals, Boolean AmountIsInCents);

  public interface ILCD
  {
    void Init(Int32 PortNumber);
    Boolean MsgInterface(Int32 Type, String Parameters);
    void SetKeyPressedHandler(IntPtr Handler);
    void ProtocolRequestHandler(IntPtr Handler);
    void ProtocolResponse(Int32 FunctionCode, Int32 Result, IntPtr Data);
    void FormatNumberToStringHandler(IntPtr Handler);
    void EventToLcd(TYPE_EVENT_TO_LCD EventId, IntPtr Data);
    void EventToSasHostHandler(IntPtr Handler);
  }

  public interface ILCD_Store
  {
    ILCD Model(int Model);
  }
}
