/*
 * Evaluates arithmetic text by recursive descent, keeping the text and the current read position
 * in instance fields that each evaluate call resets. ParseSum handles + and - by calling
 * ParseProduct for * and /, which in turn calls ParseFactor for signs, parentheses and numbers. As
 * a result multiplication binds tighter, and each level folds left to right. Unparsable text,
 * leftover characters and division by zero all surface as a FormatException.
 */
using System;
using System.Globalization;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// 四則演算式の計算(+ - * /、括弧、単項の符号、小数)
    /// 形状の計算式に寸法を代入したもの("1000+200*2" など)を計算する。
    /// 式が正しくない場合・0 で割った場合は例外。
    /// </summary>
    public class CalculateExpression
    {
        private string _expr;
        private int _pos;

        /// <summary>
        /// 式を計算する
        /// </summary>
        public double evaluate(string expression)
        {
            _expr = expression ?? "";
            _pos = 0;
            double value = ParseSum();
            SkipSpace();
            // Text left after a complete expression, such as the ")" in "2)", makes the whole
            // input invalid instead of being ignored.
            if (_pos < _expr.Length)
            {
                throw Malformed();
            }
            return value;
        }

        // 和・差
        private double ParseSum()
        {
            double value = ParseProduct();
            while (true)
            {
                SkipSpace();
                if (Accept('+'))
                {
                    // Example: for "1000+200*2", the first ParseProduct reads 1000 and the next
                    // returns 400 for "200*2", giving 1400. "10-2-3" folds left to 5.
                    value += ParseProduct();
                }
                else if (Accept('-'))
                {
                    value -= ParseProduct();
                }
                else
                {
                    return value;
                }
            }
        }

        // 積・商
        private double ParseProduct()
        {
            double value = ParseFactor();
            while (true)
            {
                SkipSpace();
                if (Accept('*'))
                {
                    value *= ParseFactor();
                }
                else if (Accept('/'))
                {
                    double divisor = ParseFactor();
                    if (divisor == 0)
                    {
                        // A zero divisor raises the same FormatException as bad syntax, not a
                        // DivideByZeroException.
                        throw Malformed();
                    }
                    value /= divisor;
                }
                else
                {
                    return value;
                }
            }
        }

        // 符号・括弧・数値
        private double ParseFactor()
        {
            SkipSpace();
            if (Accept('-'))
            {
                // Signs recurse, so "--3" yields 3. In "-2*3" only the factor 2 is negated before
                // multiplying, giving -6.
                return -ParseFactor();
            }
            if (Accept('+'))
            {
                return ParseFactor();
            }
            if (Accept('('))
            {
                double value = ParseSum();
                SkipSpace();
                if (!Accept(')'))
                {
                    throw Malformed();
                }
                return value;
            }
            int start = _pos;
            while (_pos < _expr.Length && (char.IsDigit(_expr[_pos]) || _expr[_pos] == '.'))
            {
                _pos++;
            }
            double number;
            // Only digits and dots are consumed and only a decimal point is allowed. So an empty
            // run (empty input, "2*" or a letter) or "1.2.3" fails TryParse and throws.
            if (!double.TryParse(_expr.Substring(start, _pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                throw Malformed();
            }
            return number;
        }

        private Exception Malformed()
        {
            return new FormatException(string.Format("計算式が正しくありません。({0})", _expr));
        }

        private bool Accept(char c)
        {
            if (_pos < _expr.Length && _expr[_pos] == c)
            {
                _pos++;
                return true;
            }
            return false;
        }

        private void SkipSpace()
        {
            while (_pos < _expr.Length && char.IsWhiteSpace(_expr[_pos]))
            {
                _pos++;
            }
        }
    }
}
