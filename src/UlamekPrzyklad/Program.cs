/*
 * Prints a fixed set of fractions to the console to show the Ulamek operators, in-place reduction,
 * sorting and conversion to double. Wypisz prints the raw numerator and denominator, so results
 * appear exactly as computed, without reduction.
 */
using System;
using KursNET;

namespace UlamekPrzyklad
{
    class Program
    {
        static void Wypisz(string opis, Ulamek u)
        {
            Console.WriteLine(opis + ": " + u.Licznik + "/" + u.Mianownik);
        }

        static void Main()
        {
            Ulamek trzecia = new Ulamek(1, 3);
            Wypisz("ułamek", trzecia);
            Wypisz("Polowa", Ulamek.Polowa);
            Wypisz("1/3 + 1/2", trzecia + Ulamek.Polowa);
            Wypisz("1/2 - 1/3", Ulamek.Polowa - trzecia);
            Wypisz("(1/3) / (1/2)", trzecia / Ulamek.Polowa);

            Ulamek u = new Ulamek(30, -75);
            u.Uprosc();
            Wypisz("30/-75 uproszczony", u);

            Ulamek[] ulamki = { new Ulamek(-3, -4), trzecia, new Ulamek(1, -2), new Ulamek(5, 7) };
            // Array.Sort orders by CompareTo, giving 1/-2, 1/3, 5/7, -3/-4 by value.
            Array.Sort(ulamki);
            foreach (Ulamek x in ulamki)
                Wypisz("posortowane", x);

            Console.WriteLine("3/4 jako double: " + new Ulamek(3, 4).ToDouble());
        }
    }
}
