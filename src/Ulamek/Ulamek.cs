/*
 * Represents a fraction as two ints whose denominator the constructor checks is nonzero. The
 * arithmetic operators build new fractions by cross-multiplication without reducing them.
 * Comparison goes through CompareTo, which accounts for the sign of either denominator. Uprosc
 * reduces an instance in place.
 */
using System;

namespace KursNET
{
    // Ułamek licznik/mianownik
    public class Ulamek : IComparable
    {
        private int licznik;
        private int mianownik;

        public static readonly Ulamek Polowa = new Ulamek(1, 2);

        public Ulamek(int licznik, int mianownik)
        {
            if (mianownik == 0)
                throw new ArgumentException("Mianownik nie może być zerem", "mianownik");
            this.licznik = licznik;
            this.mianownik = mianownik;
        }

        public int Licznik
        {
            get { return licznik; }
        }

        public int Mianownik
        {
            get { return mianownik; }
        }

        public static Ulamek operator +(Ulamek a, Ulamek b)
        {
            // The common denominator is the plain product, left unreduced: 1/3 + 1/2 gives (2+3)/6
            // = 5/6.
            return new Ulamek(a.licznik * b.mianownik + b.licznik * a.mianownik, a.mianownik * b.mianownik);
        }

        public static Ulamek operator -(Ulamek a, Ulamek b)
        {
            return new Ulamek(a.licznik * b.mianownik - b.licznik * a.mianownik, a.mianownik * b.mianownik);
        }

        public static Ulamek operator /(Ulamek a, Ulamek b)
        {
            // Multiplies by the reciprocal; a zero numerator in b makes the new denominator zero,
            // so the constructor throws.
            return new Ulamek(a.licznik * b.mianownik, a.mianownik * b.licznik);
        }

        // porównanie dokładne: na krzyż w long, znak mianowników uwzględniony
        public int CompareTo(object obj)
        {
            Ulamek u = (Ulamek)obj;
            // Multiplying both sides by the product of the denominator signs keeps the
            // inequality's direction: for 1/-2 against 1/3, znak is -1, so -3 is compared with 2
            // and 1/-2 is smaller.
            long znak = Math.Sign(mianownik) * Math.Sign(u.mianownik);
            return ((long)licznik * u.mianownik * znak).CompareTo((long)u.licznik * mianownik * znak);
        }

        public static bool operator >(Ulamek a, Ulamek b)
        {
            return a.CompareTo(b) > 0;
        }

        public static bool operator <(Ulamek a, Ulamek b)
        {
            return a.CompareTo(b) < 0;
        }

        // skraca przez NWD, znak przechodzi do licznika
        public void Uprosc()
        {
            long l = licznik, m = mianownik;
            long a = Math.Abs(l), b = Math.Abs(m);
            while (b != 0)
            {
                long r = a % b;
                a = b;
                b = r;
            }
            // Giving the GCD the denominator's sign moves the sign to the numerator: 30/-75 has
            // GCD 15, a becomes -15, and the result is -2/5; 0/5 becomes 0/1.
            if (m < 0)
                a = -a;
            licznik = (int)(l / a);
            mianownik = (int)(m / a);
        }

        public double ToDouble()
        {
            return (double)licznik / mianownik;
        }
    }
}
