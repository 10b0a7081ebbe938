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
      Assert.Equal(3, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "Tarjeta bloqueada"));
      Assert.Equal(7, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "  la sesión terminará pronto "));
      Assert.Equal(0, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, "Bienvenido"));
      Assert.Equal(0, LCDTypesErrors.GetErrorCode(LanguageIdentifier.Spanish, ""));
    }
  }
}
