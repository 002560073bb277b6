/*
 * Checks that setting clsLanguage.Culture loads texts from Resources\Language.<culture>.resx
 * beside the running assembly, that keys missing there fall back to the default passed in, and
 * that the culture is then listed as available.
 */
using System;
using System.IO;
using Xunit;

namespace UnityDBTool.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void CultureLoadsItsTextsAndMissingKeysKeepTheDefault()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "Language.XX.resx");
            File.WriteAllText(file, "<root><data name=\"Restore\" xml:space=\"preserve\"><value>Restaurar</value></data></root>");
            try
            {
                clsLanguage.Culture = "XX";

                Assert.Equal("Restaurar", clsLanguage.getText("Restore", "Restore"));
                Assert.Equal("Backup", clsLanguage.getText("Backup", "Backup"));
                Assert.Contains("XX", clsLanguage.LanguagesAvailables());
            }
            finally
            {
                File.Delete(file);
                clsLanguage.Culture = "";
            }
        }
    }
}
