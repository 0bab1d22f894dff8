/*
 * Validates one fixed order with ZamowienieValidator and prints each error message on its own
 * line, in the order the validator reports them.
 */
using System;

namespace FluentValidationExample
{
    class Program
    {
        static void Main(string[] args)
        {
            // Shipping is set a day before placing, which breaks the date rule that the tests
            // report for DataZlozenia.
            var order = new Zamowienie
            {
                Numer = "abc",
                Odbiorca = "Adam Testowy",
                AdresDostawy = "Krótka 1",
                Email = "Absdr",
                DataZlozenia = DateTime.Now.AddDays(-2),
                DataWyslania = DateTime.Now.AddDays(-3),
                DataDostarczenia = DateTime.Now.AddDays(2)
            };
            var result = new ZamowienieValidator().Validate(order);
            foreach (var error in result.Errors)
            {
                Console.WriteLine(error.ErrorMessage);
            }
        }
    }
}
