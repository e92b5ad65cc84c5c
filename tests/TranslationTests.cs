/*
 * Checks the localization manager inside a Play scope: the starting language "pt" with two
 * languages loaded, switching to English with exactly one change event and new text, and that an
 * unknown language code or key leaves everything as it was.
 */
using TinyLocalization;
using Xunit;

public class TranslationTests {
    [Fact]
    public void EachLanguageGivesItsTextAndChangeLanguageRaisesTheEvent() {
        using (Play play = new Play()) {
            Assert.Equal("pt", LocalizationManager.CurrentLanguage.code);
            Assert.Equal(2, LocalizationManager.LanguagesCount);
            Assert.Equal("Moedas insuficientes!", LocalizationManager.GetTranslation("SCR_NOCOIN"));
            int changes = 0;
            // The handler is added after the first lookup, so the count covers only the
            // ChangeLanguage call below.
            LocalizationManager.OnChangeLanguage += () => changes++;

            LocalizationManager.ChangeLanguage("en");

            Assert.Equal(1, changes);
            Assert.Equal("English", LocalizationManager.CurrentLanguage.languageName);
            Assert.Equal("Not enough coins!", LocalizationManager.GetTranslation("SCR_NOCOIN"));
        }
    }

    [Fact]
    public void UnknownLanguagesAndKeysChangeNothing() {
        using (Play play = new Play()) {
            int changes = 0;
            LocalizationManager.OnChangeLanguage += () => changes++;
            // An unknown code must neither raise the event nor move the current language.
            LocalizationManager.ChangeLanguage("xx");
            Assert.Equal(0, changes);
            Assert.Equal("pt", LocalizationManager.CurrentLanguage.code);
            Assert.Null(LocalizationManager.GetTranslation("NO_SUCH_KEY"));
            Assert.False(LocalizationManager.ExistKey("NO_SUCH_KEY"));
        }
    }
}
