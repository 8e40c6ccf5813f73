using System;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Reflection.Emit;
using KursNET;

namespace UnitTestProject1
{
    [TestClass]
    public class UlamekTests
    {
        // musi być!
        Random r = new Random();
        /// <summary>
        /// Next excludes its upper bound, so a limit k yields values from -k to k-1 (for example
        /// -10..9 for k = 10). Without a limit it can return any int except int.MaxValue.
        /// </summary>
        private int losujLiczbeCalkowita(int? maksymalnaBezwzglednaWartosc = null)
        {
            if(maksymalnaBezwzglednaWartosc == null)
            return r.Next(int.MinValue, int.MaxValue);
            return r.Next((int)-maksymalnaBezwzglednaWartosc, (int)maksymalnaBezwzglednaWartosc);
        }
        /// <summary>
        /// Redraws until the value is nonzero, for use as a denominator. The limit must not be 0,
        /// because Next(0, 0) always returns 0 and the loop would never end.
        /// </summary>
        private int losujLiczbeCalkowitaRoznaOdZera(int? maksymalnaBezwzglednaWartosc = null)
        {
            int licznik;
            do
            {
                licznik = losujLiczbeCalkowita(maksymalnaBezwzglednaWartosc);
            } while (licznik == 0);
            return licznik;
        }

        // TestKonstruktoraIWłasności
        [TestMethod]
        public void TestKonstruktoraIWłasności()
        {
            //Parametry wejściowe testu
            int licznik = 1;
            int mianownik = 2;

            // Tworzymy obiekt testowany - patrz konstruktor
            Ulamek u = new Ulamek(licznik, mianownik);

            // Weryfikujemy składowe
            Assert.AreEqual(licznik, u.Licznik, "licznik");
            // The fraction 1/2 is already in lowest terms, so the properties must return exactly
            // the constructor arguments.
            Assert.AreEqual(mianownik, u.Mianownik, "mianownik");
        }

        // TestKonstruktoraWyjatek
        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void TestKonstruktoraWyjatek()
        {
            //Parametry wejściowe testu
            int licznik = 1;
            // ExpectedException accepts only ArgumentException itself, not a derived exception
            // type.
            int mianownik = 0;

            // Tworzymy obiekt testowany - patrz konstruktor
            Ulamek u = new Ulamek(licznik, mianownik);
        }

        // TestSumowania
        [TestMethod]
        public void TestSumowania()
        {
            int i = 1, j = 3;
            Ulamek iDzielone3 = new Ulamek(i, j);
            Ulamek polowa = Ulamek.Polowa;
            Ulamek rozne = iDzielone3 + polowa;
            // If Polowa is 1/2, then 1/3 + 1/2 = 2/6 + 3/6 = 5/6, which is the result expected
            // here.
            Assert.AreEqual(5, rozne.Licznik, "licznik");
            Assert.AreEqual(6, rozne.Mianownik, "mianownik");
        }

        // TestOdejmowania
        [TestMethod]
        public void TestOdejmowania()
        {
            int i = 1, j = 3;
            Ulamek iDzielone3 = new Ulamek(i, j);
            Ulamek polowa = Ulamek.Polowa;
            Ulamek rozne = polowa - iDzielone3;
            // The operand order gives 1/2 - 1/3 = 3/6 - 2/6 = 1/6, which is positive.
            Assert.AreEqual(1, rozne.Licznik, "licznik");
            Assert.AreEqual(6, rozne.Mianownik, "mianownik");
        }
        [TestMethod]
        public void TestKonstruktora()
        {
            //Parametry wejściowe testu
            int licznik = 1;
            int mianownik = 2;

            // Tworzymy obiekt testowany - patrz konstruktor
            Ulamek u = new Ulamek(licznik, mianownik);

            //mozemy do prywatnych pol dostac sie za pomoca klasy PrivateObject
            PrivateObject p = new PrivateObject(u);
            // GetField looks the fields up by name through reflection, so renaming the private
            // fields breaks this test only at run time.
            int l = (int)p.GetField("licznik");
            int m = (int)p.GetField("mianownik");

            // Weryfikujemy składowe
            Assert.AreEqual(licznik, l, "licznik");
            Assert.AreEqual(mianownik, m, "mianownik");

            // TestKonstruktoraWyjatek -> osobno

        }

        [TestMethod]
        public void TestMetodyUprosc()
        {
            //Parametry wejściowe testu
            int l = 30, m = -75;

            // Tworzymy obiekt testowany - patrz konstruktor
            Ulamek u = new Ulamek(l, m);

            // Before Uprosc, the constructor must keep 30/-75 exactly as given, without reducing
            // it.
            Assert.AreEqual(l, u.Licznik, "licznik_pre");
            Assert.AreEqual(m, u.Mianownik, "mianownik_pre");

            u.Uprosc();

            // Dividing by the gcd of 15 gives 2/-5, and the sign is expected to move to the
            // numerator, giving -2/5.
            Assert.AreEqual(-2, u.Licznik, "licznik_post");
            Assert.AreEqual(5, u.Mianownik, "mianownik_post");
        }
        [TestMethod]
        public void TestSortowania()
        {
            int n = 3;
            // tworzymy 3 ulamki
            Ulamek[] Ulamki = new Ulamek[n];
            for (int i = 0; i < Ulamki.Length; i++)
            {
                // Numerators lie in -10..9 and denominators in the same range without 0. Because
                // the values are random, each run sorts a different array.
                Ulamki[i] = new Ulamek(losujLiczbeCalkowita(10),  losujLiczbeCalkowitaRoznaOdZera(10));
            }
            //upraszamy kazdy ulamek
            for (int i = 0; i < Ulamki.Length; i++)
            {
                Ulamki[i].Uprosc();
            }
            //sortujemy
            Array.Sort(Ulamki);
            
            // sprawdzamy czy posortowane

            bool posortowane = true;
            // Array.Sort orders the elements through Ulamek's IComparable. This loop checks that
            // order independently with the > operator on neighbours and stops at the first
            // inversion.
            for (int i = 0; i < Ulamki.Length - 1; i++)
            {
                if (Ulamki[i] > Ulamki[i + 1])
                {
                    posortowane = false;
                    break;
                }
            }
            Assert.IsTrue(posortowane);
        }

        [TestMethod]
        public void TestKonstruktoraIWłasnościLosowe()
        {
            // Ten million draws across the whole int range, negatives included, check that the
            // constructor stores every value unchanged.
            long t = 10000000;
            for (long i = 0; i < t; i++)
            { 
                //Parametry wejściowe testu
                int licznik = losujLiczbeCalkowita();
                int mianownik = losujLiczbeCalkowitaRoznaOdZera();


                // Tworzymy obiekt testowany - patrz konstruktor
                Ulamek u = new Ulamek(licznik, mianownik);

                // Weryfikujemy składowe
                Assert.AreEqual(licznik, u.Licznik, "licznik");
                Assert.AreEqual(mianownik, u.Mianownik, "mianownik");
            }
        }

        [TestMethod]
        public void TestMetodyUproscLosowy()
        {
            long t = 10000000;
            for (long i = 0; i < t; i++)
            {
                //Parametry wejściowe testu
                int l = losujLiczbeCalkowita(), m = losujLiczbeCalkowitaRoznaOdZera();

                // Tworzymy obiekt testowany - patrz konstruktor
                Ulamek u = new Ulamek(l, m);

                Assert.AreEqual(l, u.Licznik, "licznik_pre");
                Assert.AreEqual(m, u.Mianownik, "mianownik_pre");

                double przed = u.ToDouble();
                u.Uprosc();
                double po = u.ToDouble();

                Assert.AreEqual(przed, po);
            }
        }
        [TestMethod]
        public void TestDzielenieLosowanie()
        {
            // int.MaxValue/2 is 1073741823, its square root is just under 32768, and minus 1
            // truncates to 32766. Any product of two drawn values is at most 32766·32766 =
            // 1,073,610,756, so it fits in int even when two such products are added.
            int maks = (int)(Math.Sqrt(int.MaxValue/2) - 1);
            long t = 10000000;
            for (long i = 0; i < t; i++)
            {
                int l1 = losujLiczbeCalkowita(maks);
                int m1 = losujLiczbeCalkowitaRoznaOdZera(maks);
                // The divisor's numerator is drawn nonzero, so the divisor is never the zero
                // fraction, which would throw as in TestDzieleniaPrzezZero.
                int l2 = losujLiczbeCalkowitaRoznaOdZera(maks);
                int m2 = losujLiczbeCalkowitaRoznaOdZera(maks);
                
                Ulamek dzielna = new Ulamek(l1, m1);
                Ulamek dzielnik = new Ulamek(l2, m2);
                Ulamek iloraz = dzielna / dzielnik;
                

                // w tej wersji metody powinny byc wzgl bardzo blisko siebie
                Assert.AreEqual(dzielna.ToDouble() / dzielnik.ToDouble(), iloraz.ToDouble(),1e-7);

                // w tej wersji metody powinny byc bardziej odlegle 
                Assert.AreEqual(0.0,(dzielna.ToDouble() / dzielnik.ToDouble())-iloraz.ToDouble(),1e-7);
            }
        }

        [TestMethod]
        public void TestPorownaniaUjemnyMianownik()
        {
            Ulamek ujemny = new Ulamek(1, -2);
            Ulamek trzecia = new Ulamek(1, 3);
            // 1/-2 equals -0.5, which is below 1/3. Both < and > are asserted in both directions,
            // so each operator is tested on its own.
            Assert.IsTrue(ujemny < trzecia);
            Assert.IsFalse(ujemny > trzecia);
            Assert.IsTrue(trzecia > ujemny);
            Assert.IsFalse(trzecia < ujemny);
            // dokładnie: bez zaokrąglenia do double i bez przepełnienia int
            Assert.IsTrue(new Ulamek(2147483645, 2147483646) < new Ulamek(2147483646, 2147483647));
            // In the previous assert, n = 2147483646 gives (n-1)/n against n/(n+1). The cross
            // products are n²-1 < n², about 4.6e18, which fits in long but not in int, and the gap
            // of about 2e-19 is below double resolution near 1. Here 65536·65536 = 2^32 wraps to 0
            // in int, which would misorder the pair against 1·1.
            Assert.IsTrue(new Ulamek(65536, 1) > new Ulamek(1, 65536));

            // -3/-4 > 5/7 > 1/3 > 1/-2
            Ulamek[] Ulamki = { new Ulamek(-3, -4), trzecia, ujemny, new Ulamek(5, 7) };
            Array.Sort(Ulamki);
            // The four denominators are distinct, so they identify each sorted position. The
            // values -2 and -4 show that sorting leaves negative denominators as they are.
            Assert.AreEqual(-2, Ulamki[0].Mianownik);
            Assert.AreEqual(3, Ulamki[1].Mianownik);
            Assert.AreEqual(7, Ulamki[2].Mianownik);
            Assert.AreEqual(-4, Ulamki[3].Mianownik);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void TestDzieleniaPrzezZero()
        {
            // 0/5 has a nonzero denominator but equals zero, so dividing by it must throw
            // ArgumentException.
            Ulamek iloraz = Ulamek.Polowa / new Ulamek(0, 5);
        }
    }
}
