/*
 * Generates Reed–Solomon parity over GF(256). Garois holds one field element as both its byte and
 * its exponent, backed by an antilog table that Initialize fills from polynomial 0x11D. Initialize
 * must run before any element is used, because the table holds only zeros until then. MakeGen
 * builds the generator polynomial and EnCode divides the data by it.
 */
namespace JalvoRia.VBBarCode4
{
    internal class Garois
    {
        /// <summary>
        /// GF256[e + 1] holds the generator raised to e, and index 0 holds zero, so exponent -1
        /// stands for zero.
        /// </summary>
        private static byte[] GF256 = new byte[256];

        private byte b;// ガロア体
        private int exponent;// 元数

        public Garois()
        {
            b = 0x01;
            exponent = 0;
        }

        public Garois(int value, bool isByte)
        {
            if (isByte)
            {
                Byte = (byte)value;
            }
            else
            {
                Exponent = value;
            }
        }

        public static void Initialize()
        {
            GF256[0] = 0;
            int value = 1;
            for (int i = 1; i < 256; i++)
            {
                GF256[i] = (byte)value;
                // Doubling, reduced by 0x11D on overflow: after 128 comes 256 ^ 0x11D = 0x1D,
                // stored at index 9.
                value *= 2;
                if (value >= 256)
                {
                    value ^= 0x011d;
                }
            }
        }

        public Garois SetGarois(Garois rhs)
        {
            b = rhs.b;
            exponent = rhs.exponent;
            return this;
        }

        public void Add(Garois rhs)
        {
            if (rhs.b == 0)
            {
                return;
            }
            else if (b == 0)
            {
                b = rhs.b;
                exponent = rhs.exponent;
                return;
            }

            // Field addition is XOR; a linear search then recovers the exponent, giving -1 when
            // the sum is zero.
            b ^= rhs.b;

            int i = 0;
            while ((i < 256) && (b != GF256[i]))
            {
                i++;
            }
            exponent = i - 1;
        }

        public void Multi(Garois rhs)
        {
            if ((b == 0) || (rhs.b == 0))
            {
                b = 0;
                exponent = -1;
                return;
            }

            exponent = (exponent + rhs.exponent) % 255;
            b = GF256[exponent + 1];
        }

        public void Clear()
        {
            b = 0x00;
            exponent = -1;
        }

        public byte Byte
        {
            get
            {
                return b;
            }
            set
            {
                b = value;
                int i = 0;
                while ((i < 256) && (b != GF256[i]))
                {
                    i++;
                }
                exponent = i - 1;
            }
        }

        public int Exponent
        {
            get
            {
                return exponent;
            }
            set
            {
                exponent = value;
                b = GF256[exponent + 1];
            }
        }
    }

    internal class RSCode
    {
        public RSCode()
        {
        }

        /// <summary>
        /// Treats code[0..k-1] as data and writes n - k parity bytes, highest register first, into
        /// code[k..n-1]. The working arrays hold 100 entries, so n - k must stay below 100.
        /// </summary>
        public void EnCode(byte[] code, int n, int k)
        {
            int m = n - k;
            Garois[] gGen = new Garois[100];
            Garois[] sGen = new Garois[100];

            int i;
            for (i = 0; i < 100; i++)
            {
                gGen[i] = new Garois();
                sGen[i] = new Garois();
            }

            MakeGen(gGen, m);

            for (i = 0; i < m; i++)
            {
                // Registers must start at zero, because a new Garois is 1.
                sGen[i].Clear();
            }

            for (i = 0; i < k; i++)
            {
                Garois data = new Garois(code[i], true);
                // j runs downward so that each register reads its lower neighbour before that
                // neighbour is overwritten.
                data.Add(sGen[m - 1]);
                int j;
                for (j = m - 1; j > 0; j--)
                {
                    Garois l = new Garois();
                    l.SetGarois(data);
                    l.Multi(gGen[j]);
                    sGen[j].SetGarois(sGen[j - 1]);
                    sGen[j].Add(l);
                }
                sGen[0].SetGarois(data);
                sGen[0].Multi(gGen[0]);
            }

            for (i = 0; i < m; i++)
            {
                code[k + i] = sGen[m - 1 - i].Byte;
            }
        }

        /// <summary>
        /// Fills gGen[0..m], lowest power first, with the product of (x + element of exponent i)
        /// for i from 0 to m - 1. For m = 2 the coefficients are 2, 3, 1.
        /// </summary>
        public void MakeGen(Garois[] gGen, int m)
        {
            Garois[] tGen = new Garois[100];
            int i;
            for (i = 0; i < 100; i++)
            {
                tGen[i] = new Garois();
            }

            gGen[0].Exponent = 0;
            gGen[1].Exponent = 0;

            for (i = 1; i < m; i++)
            {
                int j;
                // Multiplies by x by shifting each coefficient up one place; tGen[0] is cleared
                // because a new Garois is 1.
                for (j = i + 1; j > 0; j--)
                {
                    tGen[j].SetGarois(gGen[j - 1]);
                }

                tGen[0].Clear();

                for (j = 0; j <= i; j++)
                {
                    Garois a = new Garois(i, false);
                    a.Multi(gGen[j]);
                    tGen[j].Add(a);
                }
                for (j = 0; j <= (i + 1); j++)
                {
                    gGen[j].SetGarois(tGen[j]);
                }
            }
        }
    }
}
