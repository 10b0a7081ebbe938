using LCD.Types;
using Xunit;

namespace LCD.Tests
{
  public class LCDTypesErrorsTests
  {
    // The first call in a process fixes the language, so every case goes through the Spanish path.
    [Fact]
    public void SpanishTextGivesItsErrorCode()
    {
      Assert.Equal((int)TYPE_LCD_MESSAGE_ERROR.LOCKED_CARD, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "Tarjeta bloqueada"));
      // Padded lower-case text is expected to still match.
      Assert.Equal((int)TYPE_LCD_MESSAGE_ERROR.STILL_PLAYING, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "  la sesión terminará pronto "));
      // Unknown text and an empty string both fall back to GENERAL_ERROR.
      Assert.Equal((int)TYPE_LCD_MESSAGE_ERROR.GENERAL_ERROR, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "Bienvenido"));
      Assert.Equal((int)TYPE_LCD_MESSAGE_ERROR.GENERAL_ERROR, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, ""));
    }
  }
}
