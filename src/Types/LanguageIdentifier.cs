/*
 * Names the two language choices, English and Spanish, with fixed integer values.
 */
using System;

namespace LCD.Types
{
  public enum LanguageIdentifier : int
  {
    English = 0,
    Spanish = 1,
  }
}
