/*
 * Runs each example program as its own dotnet process and compares the lines it prints, in order,
 * with the messages expected from its broken rules. Run finds a part's output folder by swapping
 * the tests/bin segment of the test's own output path, so each part must already be built with the
 * same configuration and target folder. Invariant globalization keeps the culture fixed, so the
 * library's default messages read the same on any machine.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        // Starts a part's built program, in a fixed culture, and returns the lines it prints.
        static string[] Run(string part)
        {
            // Replace swaps every occurrence: a base of root/tests/bin/Debug/x/ becomes
            // root/001_FluentValidationExample/bin/Debug/x/ when part is
            // 001_FluentValidationExample.
            var output = AppContext.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine(part, "bin"));
            var dll = Path.Combine(output, part + ".dll");
            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { RedirectStandardOutput = true };
            start.Environment["DOTNET_SYSTEM_GLOBALIZATION_INVARIANT"] = "1";
            using var process = Process.Start(start);
            // ReadToEnd returns only when the process closes its output, and RemoveEmptyEntries
            // drops the empty piece that a trailing newline would add.
            return process.StandardOutput.ReadToEnd().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void FluentValidationExample001PrintsEveryBrokenRule()
        {
            Assert.Equal(new[]
            {
                "Adres nie może mieć mniej niż 10 znaków",
                "'Email' is not a valid email address.",
                "Numer nie może mieć mniej niż 5 znaków",
                "The specified condition was not met for 'Data Zlozenia'.",
            }, Run("001_FluentValidationExample"));
        }

        [Fact]
        public void FluentValidationExample002PrintsEveryBrokenRule()
        {
            Assert.Equal(new[]
            {
                "The length of 'Numer' must be at least 6 characters. You entered 3 characters.",
                "'Numer' is not in the correct format.",
                "The length of 'Adres Dostawy' must be at least 3 characters. You entered 0 characters.",
                "'Email' is not a valid email address.",
                "Data złożenia nie może być późniejsza niż data wysłania.",
            }, Run("002_FluentValidationExample"));
        }

        [Fact]
        public void ValidationInCodePrintsEveryBrokenRule()
        {
            Assert.Equal(new[]
            {
                "Number musi mieć 6 znaków",
                "Numer musi mieć 3 litery i 3 cyfry",
                "Podaj adres dostawy",
                "Data złożenia nie może być późniejsza niż data wysłania.",
            }, Run("003_ValidationInCode"));
        }

        [Fact]
        public void ValidationInConfigurationPrintsTheRulesOfItsConfigurationFile()
        {
            // This part takes its rules from its configuration file, so these three messages come
            // from that file rather than from attributes.
            Assert.Equal(new[]
            {
                "Podaj nazwisko",
                "Wiek kandydata musi wynosić od 18 do 100 lat",
                "Podaj poprawny adres e-mail",
            }, Run("004_ValidationInConfiguration"));
        }
    }
}
