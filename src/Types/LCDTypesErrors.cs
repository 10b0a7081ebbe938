/*
 * Maps a display message back to a TYPE_LCD_MESSAGE_ERROR code by searching it for phrases from a
 * static table, filled lazily in English or Spanish. The language is fixed by whichever
 * GetErrorCode call runs first; later calls reuse that table whatever language they pass.
 */
using System;
using System.Collections.Generic;

namespace LCD.Types
{
  public class LCDTypesErrors
  {
    /// <summary>
    /// Keys are enum values; phrases are uppercase because each message is uppercased before
    /// searching.
    /// </summary>
    private static Dictionary<int, string> _errorsList = new Dictionary<int, string>();
    private static bool _initialized = false;
    
    private static void Init()
    {
      Init(LanguageIdentifier.English);
    }

    private static void Init(LanguageIdentifier language)
    {
      if (language == LanguageIdentifier.Spanish)
      {
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.INVALID_CARD, "LA TARJETA NO ES");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.LOCKED_CARD, "TARJETA BLOQUEADA");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.CARD_IN_USE, "EN USO");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.READ_ERROR, "ERROR DE LECTURA");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.RETIRE_CARD, "RETIRE LA TARJETA");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.STILL_PLAYING, "LA SESIÓN TERMINARÁ");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.INVALID_AMOUNT, "IMPORTE NO VÁLIDO");
      }
      else
      {
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.INVALID_CARD, "INVALID CARD");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.LOCKED_CARD, "CARD LOCKED");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.CARD_IN_USE, "IN USE");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.READ_ERROR, "READ ERROR");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.RETIRE_CARD, "REMOVE THE CARD");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.STILL_PLAYING, "THE SESSION WILL END");
        _errorsList.Add((int)TYPE_LCD_MESSAGE_ERROR.INVALID_AMOUNT, "INVALID AMOUNT");
      }
    }
    /// <summary>
    /// Returns the key of the first phrase found inside the message, or 0 (GENERAL_ERROR) when none
    /// occurs; msg must not be null. Example: " card locked " becomes "CARD LOCKED", which gives 3
    /// (LOCKED_CARD).
    /// </summary>
    public static int GetErrorCode(string msg)
    {
      if (!_initialized)
      {
        Init();
        _initialized = true;
      }
      int _result = 0;

      foreach (KeyValuePair<int, string> _de in _errorsList)
      {
        if (msg.ToUpper().Trim().IndexOf(_de.Value) > -1)
        {
          _result = _de.Key;
          break;
        }
      }
      return _result;
    }
    /// <summary>
    /// The language argument only matters on the first call of either overload.
    /// </summary>
    public static int GetErrorCode(LanguageIdentifier language, string msg)
    {
      if (!_initialized)
      {
        Init(language);
        _initialized = true;
      }
      int _result = 0;

      foreach (KeyValuePair<int, string> _de in _errorsList)
      {
        if (msg.ToUpper().Trim().IndexOf(_de.Value) > -1)
        {
          _result = _de.Key;
          break;
        }
      }
      return _result;
    }
  }
}
