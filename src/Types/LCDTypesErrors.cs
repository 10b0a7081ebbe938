using System;
using System.Collections.Generic;

namespace LCD.Types
{
  public class LCDTypesErrors
  {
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
        _errorsList.Add(2, "LA TARJETA NO ES");      // InValid
        _errorsList.Add(3, "TARJETA BLOQUEADA"); // Locked
        _errorsList.Add(4, "EN USO");            // In use
        _errorsList.Add(1, "ERROR DE LECTURA");   // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.READ_ERROR
        _errorsList.Add(6, "RETIRE LA TARJETA"); // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.RETIRE_CARD
        _errorsList.Add(7, "LA SESIÓN TERMINARÁ"); // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.STILL_PLAYING
        _errorsList.Add(8, "IMPORTE NO VÁLIDO");    // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.INVALID_AMOUNT
      }
      else
      {
        _errorsList.Add(2, "INVALID CARD");        // InValid
        _errorsList.Add(3, "CARD LOCKED");         // Locked
        _errorsList.Add(4, "IN USE");              // In use
        _errorsList.Add(1, "READ ERROR");   // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.READ_ERROR
        _errorsList.Add(6, "REMOVE THE CARD"); // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.RETIRE_CARD
        _errorsList.Add(7, "THE SESSION WILL END"); // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.STILL_PLAYING
        _errorsList.Add(8, "INVALID AMOUNT"); // LCDTypesErrors.TYPE_LCD_MESSAGE_ERROR.INVALID_AMOUNT
      }
    }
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
