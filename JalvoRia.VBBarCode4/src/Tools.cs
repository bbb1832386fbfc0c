/*
 * Provides static byte tests and check-character routines for barcode data. The Shift-JIS lead and
 * trail tests and the digit test return 1 or 0 instead of bool. Each check routine first copies
 * only the ASCII digits out of its input into a buffer and returns '0' when none are found. It
 * then computes a single check digit, returned as a character '0' to '9'. Modulus11 falls back to
 * the weight-3 modulus-10 routine for short input, and SevenCheckDR relies on GetDecimalMod for
 * its remainder.
 */
using System;

namespace JalvoRia.VBBarCode4
{
	class Tools
	{
		public Tools()
		{
		}

		/// <summary>
		/// Shift-JIS の先行バイトかどうかを判定する
		/// </summary>
		public static int _ismbblead(uint c)
		{
			// Lead bytes are 0x81 to 0x9F and 0xE0 to 0xFC. For example, 0x80 and 0xA0 return 0.
			if (c >= 0x81 && c <= 0x9f)
			{
				return (1);
			}
			else if ((c >= 0xe0 && c <= 0xfc))
			{
				return (1);
			}
			return (0);
		}

		/// <summary>
		/// Shift-JIS の後続バイトかどうかを判定する
		/// </summary>
		public static int _ismbbtrail(uint c)
		{
			// Trail bytes are 0x40 to 0x7E and 0x80 to 0xFC, so 0x7F returns 0.
			if (c >= 0x40 && c <= 0x7e)
			{
				return (1);
			}
			else if (c >= 0x80 && c <= 0xfc)
			{
				return (1);
			}
			return (0);
		}

		/// <summary>
		/// isdigit を算出する
		/// </summary>
		public static int isdigit(int c)
		{
			if (c >= '0' && c <= '9')
			{
				return (1);
			}
			return (0);
		}

		/// <summary>
		/// abs を算出する
		/// </summary>
		public static int abs(int n)
		{
			if (n < 0)
			{
				// In the default unchecked context, int.MinValue negates to itself and is returned
				// unchanged.
				return (-n);
			}
			return (n);
		}

		/// <summary>
		/// Modulus10Weight2を算出する
		/// </summary>
		public static char Modulus10Weight2(String sourceString)
		{
			return Modulus10Weight(sourceString, 2);
		}

		/// <summary>
		/// Modulus10Weight3を算出する
		/// </summary>
		public static char Modulus10Weight3(String sourceString)
		{
			return Modulus10Weight(sourceString, 3);
		}

		/// <summary>
		/// Modulus11を算出する
		/// </summary>
		public static char Modulus11(String sourceString)
		{
			char src;
			char[] s;
			char chkCode = '0';
			int n, ret;
			int len = sourceString.Length;
			// Fewer than six characters in the raw string go straight to the weight-3 modulus-10
			// calculation.
			if (len < 6)
			{
				return Modulus10Weight(sourceString, 3);
			}
			s = new char[len + 1];
			n = 0;
			foreach (char tmp in sourceString)
			{
				src = tmp;
				if (src >= '0' && src <= '9')
				{
					s[n++] = src;
				}
			}
			s[n] = '\0';
			// The buffer starts as all '\0', so a '\0' in the first slot means the input held no
			// digits.
			if (s[0] == 0)
			{
				return ('0');
			}
			chkCode = '0';
			ret = 0;
			len = n;
			// This is checked again after filtering, because non-digits can leave fewer than six
			// digits. The original string is passed on, and the callee filters it again.
			if (len < 6)
			{
				return Modulus10Weight(sourceString, 3);
			}
			// Only the first six digits count, weighted 7 down to 2. For 123456 the sum is
			// 7+12+15+16+15+12 = 77, and 77 % 11 = 0.
			for (int i = 0; i < 6; i++)
			{
				ret += (s[i] - '0') * (7 - i);
			}
			ret %= 11;
			switch (ret)
			{
				// A remainder of 0 gives '1' and 1 gives '0'. Any other remainder r gives 11 − r,
				// so r = 3 gives '8'. Since r is then at least 2, the result never exceeds 9.
				case 0:
					chkCode = '1';
					break;
				case 1:
					chkCode = '0';
					break;
				default:
					chkCode = (char)(11 - ret + '0');
					break;
			}
			return (chkCode);
		}

		/// <summary>
		/// SevenCheckDRを算出する
		/// </summary>
		public static char SevenCheckDR(String sourceString)
		{
			char src, code;
			char[] pSource;
			int len = sourceString.Length;

			pSource = new char[len + 1];
			int n = 0;
			foreach (char tmp in sourceString)
			{
				src = tmp;
				if (src >= '0' && src <= '9')
				{
					pSource[n++] = src;
				}
			}

			pSource[n] = '\0';
			if (pSource[0] == 0)
			{
				return '0';
			}
			// The remainder is that of the whole digit string read as a decimal number. For
			// example, "100" gives 100 % 7 = 2, which is returned as '2'.
			code = (char)GetDecimalMod(new string(pSource, 0, n), 7);
			return (char)(code + '0');
		}

		/// <summary>
		/// Runesを算出する
		/// </summary>
		public static char Runes(String sourceString)
		{
			char src, code;
			char[] pSource;
			int len = sourceString.Length;
			int sum1 = 0;
			int sum2 = 0;
			int wsum;
			int fix;

			pSource = new char[len + 1];
			int n = 0;
			foreach (char tmp in sourceString)
			{
				src = tmp;
				if (src >= '0' && src <= '9')
				{
					pSource[n++] = src;
				}
			}
			pSource[n] = '\0';
			if (pSource[0] == 0)
			{
				return '0';
			}

			len = n;
			n = 0;
			foreach (char ch in pSource)
			{
				// Parity is taken from the digit count, counted down from the first digit.
				// Positions with odd remaining count are doubled, with a result of 10 or more
				// reduced by 9.
				if ((len % 2) != 0)
				{
					fix = (pSource[n++] - '0') * 2;
					if (fix >= 10)
					{
						fix = 1 + fix - 10;
					}
					sum2 += fix;
				}
				else
				{
					sum1 += pSource[n++] - '0';
				}
				len--;
				if (len <= 0)
					break;

			}

			wsum = sum1 + sum2;
			code = (char)(10 - (wsum % 10));
			// A weighted sum ending in 0 makes code 10, which equals '\n', and is mapped to '0'.
			// For "12": '1' goes to sum1, '2' doubles to 4, the total is 5, and the result is '5'.
			if (code == '\n')
			{
				return ('0');
			}
			return (char)(code + '0');
		}

		/// <summary>
		/// Modulus10Weightを算出する
		/// </summary>
		static char Modulus10Weight(String sourceString, int weight)
		{
			char src;
			char[] s;
			int sum1 = 0;
			int sum2 = 0;
			int wsum;
			int len = sourceString.Length;

			s = new char[len + 1];
			int n = 0;
			foreach (char tmp in sourceString)
			{
				src = tmp;
				if (src >= '0' && src <= '9')
				{
					s[n++] = src;
				}
			}

			s[n] = '\0';
			if (s[0] == 0)
			{
				return ('0');
			}
			// Parity and the loop count follow the digits only, so non-digits are skipped.
			len = n;
			n = 0;
			// The foreach only counts iterations. Reading uses n and stops after len digits, so
			// the trailing '\0' is never added.
			foreach (char ch in s)
			{
				if ((len % 2) != 0)
				{
					sum2 += s[n++] - '0';
				}
				else
				{
					sum1 += s[n++] - '0';
				}
				len--;
				if (len <= 0)
					break;
			}

			// Digits an odd count from the end, the last digit first, are multiplied by the
			// weight. For "12" with weight 3: 2×3 + 1 = 7, 10 − 7 = 3, giving '3'.
			wsum = sum2 * weight + sum1;
			char code = (char)(10 - (wsum % 10));
			if (code == '\n')
			{
				return ('0');
			}
			return (char)(code + '0');
		}

		/// <summary>
		/// GetDecimalModを算出する
		/// </summary>
		static int GetDecimalMod(String sourceString, int mod)
		{
			// Moduli outside 1 to 9, and empty input, return −1. SevenCheckDR always passes 7 and
			// at least one digit.
			if (mod < 1 || mod > 9)
			{
				return -1;
			}
			int len = sourceString.Length;
			if (len <= 0)
			{
				return -1;
			}
			// Characters are not checked here; SevenCheckDR passes only digits.
			int n = sourceString[0] - '0';
			for (int i = 1; i < len; i++)
			{
				// Reducing before each multiply keeps n below mod × 10 + 9, so strings of any
				// length cannot overflow. For "100" mod 7: 1 → 10 → 3 → 30, and 30 % 7 = 2.
				n = n % mod;
				n = n * 10 + (sourceString[i] - '0');
			}
			n = n % mod;
			return n;
		}
	}
}
