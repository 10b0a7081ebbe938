/*
 * Declares the shared enums and the marshalled player-activity record exchanged between a display
 * model and its host.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace LCD.Types
{
  #region EGM Fields
  /// <summary>
  /// Sequential ANSI layout: three 64-bit unsigned fields, then an inline 81-char buffer, so
  /// holder_name keeps at most 80 characters plus the terminator.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LCD_EGM_PLAYER_ACTIVITY
  {
    [MarshalAs(UnmanagedType.U8)]
    public UInt64 player_status;
    [MarshalAs(UnmanagedType.U8)]
    public UInt64 account_id;
    [MarshalAs(UnmanagedType.U8)]
    public UInt64 play_session_id;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
    public String holder_name;
  }
  #endregion

  public enum KB_TYPE : int
  {
    EXIT = 0,
    MOBILE_BANK = 1,
    TECH = 2,
    CONFIGURATION = 3,
    COMPLETE = 4,
  }

  public enum STATUS_REQUEST_PIN : int
  {
    NONE = 0,
    REQUEST = 1,
    END_REQUEST = 2
  }
  
  /// <summary>
  /// Identifies the event in the EventId argument of ILCD.EventToLcd.
  /// </summary>
  public enum TYPE_EVENT_TO_LCD : int
  {
    NONE = 0,
    PLAYER_STATUS=1,    
  }

  public enum TYPE_EVENT_TO_SAS_HOST : int
  {
    NONE = 0,
    ACTIVITY_TOUCH = 1,
  }

  /// <summary>
  /// Value 3 is not named, so casting 3 to this type gives an unnamed value.
  /// </summary>
  public enum LCD_MODE : int
  {
    CASHLESS = 0,
    TITO = 1,
    WASS = 2,
    MICO2 = 4,

  }
  public enum ENUM_EGM_PLAYER_STATUS : int
  {
    UNKNOWN = 0,
    TRANSACTION = 1,
    IDLE = 2,
    UNCARDED = 16,
    ANONYMOUS = 17,
    PERSONAL = 19    
  }

  #region Enums

  public enum TYPE_CARD_STATUS : int
  {
    CARD_REMOVED = 0,
    CARD_INSERTED = 1,
    CARD_INSERTED_VALIDATED = 2,
    CARD_INSERTED_NOT_VALIDATED = 3,
    CARD_REMOVED_VALIDATED = 4,
    ASK_PENDING_DRAWS = 5,
    PENDING_DRAWS = 6,
    CARD_INFORMATION = 998,
    CARD_ERROR = 999
  }
  
  public enum TYPE_MESSAGE_CODE : int
  {
    CLEAR = 0,
    INSERT_CARD = 1,
    MESSAGE_INFO = 2,
    MESSAGE_ERROR = 3
  }

  /// <summary>
  /// GetErrorCode returns these codes. GENERAL_ERROR is its no-match result, and
  /// ACCION_NOT_PERMITTED has no phrase in either table, so GetErrorCode never returns it.
  /// </summary>
  public enum TYPE_LCD_MESSAGE_ERROR : int
  {
    GENERAL_ERROR = 0,
    READ_ERROR = 1,
    INVALID_CARD = 2,
    LOCKED_CARD = 3,
    CARD_IN_USE = 4,
    ACCION_NOT_PERMITTED = 5,
    RETIRE_CARD = 6,
    STILL_PLAYING = 7,
    INVALID_AMOUNT = 8
  }

  public enum TYPE_SCREEN_STATUS : int
  {
    UNKNOWN = 0,
    ENTER = 1,
    EXIT = 2
  }

  #endregion

  /// <summary>
  /// Each reason is a separate bit, so reasons combine with bitwise OR. Example: DISCONNECTED |
  /// DOOR_OPENED = 0x00100040. Without a Flags attribute, ToString prints such a combination as a
  /// number.
  /// </summary>
  public enum TYPE_BLOCK_REASON : int
  {
    NONE = 0x00000000,
    E2PROM_ERROR = 0x00000001,
    ERROR = 0x00000002,
    NOT_ASSIGNED = 0x00000004,
    RNG_MODE = 0x00000008,
    REQUESTED_BY_LKAS = 0x00000010,
    REQUESTED_BY_LKT = 0x00000020,
    DISCONNECTED = 0x00000040,
    DATABASE_ERROR = 0x00000080,
    SHUTTING_DOWN = 0x00000100,
    MIO_OFFLINE = 0x00000200,
    SALE_NOT_ALLOWED = 0x00000400,
    VERSION_STATUS_ERROR = 0x00000800,
    PRINTER_ERROR = 0x00001000,
    INTRUSION_DETECTION = 0x00002000,
    SAS_HOST_DISCONNECTED = 0x00004000,
    CARD_READER_ERROR = 0x00008000,
    SAS_CLIENT_DISCONNECTED = 0x00010000,
    SAS_CLIENT_SHUTDOWN = 0x00020000,
    SAS_CLIENT_AFT_LOCK = 0x00040000,
    FACTORY_TEST_ENTERED = 0x00080000,
    DOOR_OPENED = 0x00100000,
    HANDPAY = 0x00200000,
    LOADING = 0x00400000,
    WEB_HOST_CONNECTION = 0x00800000,
  };
}
