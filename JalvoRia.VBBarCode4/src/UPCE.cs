/*
 * Encodes an eight-character UPC-E value into a 65-entry module pattern and draws it with GDI+.
 * The Value setter pads or cuts the input to eight characters and can replace the last one with a
 * check character from SetCheckChar. It then writes the start guard, six parity-chosen
 * seven-module digits and the end guard into barCodePattern, where 0 is a space, 1 a normal bar
 * and 2 a taller guard bar. CalcBarWidth turns a requested width into a zoom, and Draw renders
 * barCodePattern and the digits at that zoom, so Value must have filled the pattern first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalvoRia.VBBarCode4
{
  internal class UPCE : BarCodeBase
  {
    public UPCE(BarCodeProperties barCodeProp) : base(barCodeProp)
    {

    }
    // UPC-E symbol
    private static string charValue = "0123456789\0";
    /// <summary>
    /// Seven module flags for one digit, packed by the constructor into dat with b1 in bit 0
    /// through b7 in bit 6, the same order the Value setter reads them back out.
    /// </summary>
    private struct BitData
    {
      public byte b1;
      public byte b2;
      public byte b3;
      public byte b4;
      public byte b5;
      public byte b6;
      public byte b7;
      public byte dat;
      public BitData(byte b1, byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
      {
        this.b1 = b1;
        this.b2 = b2;
        this.b3 = b3;
        this.b4 = b4;
        this.b5 = b5;
        this.b6 = b6;
        this.b7 = b7;
        dat = (byte)((b1 & 0xFF) | (b2 & 0xFF) << 1 | (b3 & 0xFF) << 2 | (b4 & 0xFF) << 3 | (b5 & 0xFF) << 4 | (b6 & 0xFF) << 5 | (b7 & 0xFF) << 6);
      }
    }
    /// <summary>
    /// Odd-parity digit patterns indexed by digit value; entry 0 (0,0,0,1,1,0,1) packs to dat 88
    /// and draws space, space, space, bar, bar, space, bar. Entry 10 is all zeros and is reached
    /// for a non-digit, so such a character draws blank modules.
    /// </summary>
    private static BitData[] chrO = new BitData[] {
            new BitData( 0, 0, 0, 1, 1, 0, 1 ),
            new BitData( 0, 0, 1, 1, 0, 0, 1 ),
            new BitData( 0, 0, 1, 0, 0, 1, 1 ),
            new BitData( 0, 1, 1, 1, 1, 0, 1 ),
            new BitData( 0, 1, 0, 0, 0, 1, 1 ),
            new BitData( 0, 1, 1, 0, 0, 0, 1 ),
            new BitData( 0, 1, 0, 1, 1, 1, 1 ),
            new BitData( 0, 1, 1, 1, 0, 1, 1 ),
            new BitData( 0, 1, 1, 0, 1, 1, 1 ),
            new BitData( 0, 0, 0, 1, 0, 1, 1 ),
            new BitData( 0, 0, 0, 0, 0, 0, 0 )
          };
    /// <summary>
    /// Even-parity counterparts of chrO, with the same indexing and the same blank entry 10.
    /// </summary>
    private static BitData[] chrE = new BitData[] {
            new BitData( 0, 1, 0, 0, 1, 1, 1 ),
            new BitData( 0, 1, 1, 0, 0, 1, 1 ),
            new BitData( 0, 0, 1, 1, 0, 1, 1 ),
            new BitData( 0, 1, 0, 0, 0, 0, 1 ),
            new BitData( 0, 0, 1, 1, 1, 0, 1 ),
            new BitData( 0, 1, 1, 1, 0, 0, 1 ),
            new BitData( 0, 0, 0, 0, 1, 0, 1 ),
            new BitData( 0, 0, 1, 0, 0, 0, 1 ),
            new BitData( 0, 0, 0, 1, 0, 0, 1 ),
            new BitData( 0, 0, 1, 0, 1, 1, 1 ),
            new BitData( 0, 0, 0, 0, 0, 0, 0 )
          };
    private struct ParityBits
    {
      public BitData[][] barCode;
      public ParityBits(BitData[] bar1, BitData[] bar2, BitData[] bar3, BitData[] bar4, BitData[] bar5, BitData[] bar6)
      {
        barCode = new BitData[6][];
        barCode[0] = bar1;
        barCode[1] = bar2;
        barCode[2] = bar3;
        barCode[3] = bar4;
        barCode[4] = bar5;
        barCode[5] = bar6;
      }
    }
    /// <summary>
    /// One row per digit value of barCodeString[7], choosing chrE or chrO for each of the six data
    /// digits; row 10, all chrE, is used when that character is not a digit.
    /// </summary>
    private static ParityBits[] parity = new ParityBits[]{ 
            new ParityBits( chrE, chrE, chrE, chrO, chrO, chrO ),
            new ParityBits( chrE, chrE, chrO, chrE, chrO, chrO ),
            new ParityBits( chrE, chrE, chrO, chrO, chrE, chrO ),
            new ParityBits( chrE, chrE, chrO, chrO, chrO, chrE ),
            new ParityBits( chrE, chrO, chrE, chrE, chrO, chrO ),
            new ParityBits( chrE, chrO, chrO, chrE, chrE, chrO ),
            new ParityBits( chrE, chrO, chrO, chrO, chrE, chrE ),
            new ParityBits( chrE, chrO, chrE, chrO, chrE, chrO ),
            new ParityBits( chrE, chrO, chrE, chrO, chrO, chrE ),
            new ParityBits( chrE, chrO, chrO, chrE, chrO, chrE ),
            new ParityBits( chrE, chrE, chrE, chrE, chrE, chrE )
          };
    /// <summary>
    /// Module layout: 7 margin + 3 start guard + 42 data + 6 end guard = 58 modules, so the last 7
    /// of MAX_PATTERN's 65 stay blank.
    /// </summary>
    private const int MAX_UPCE = 8;
    private const int MAX_PATTERN = 65;
    private const int LEFTMARGIN = 7;

    /// <summary>
    /// Value プロパティを取得または設定します。
    /// </summary>
    public string Value
    {
      get
      {
        return barCodeString;
      }
      set
      {
        // A non-digit sets ErrorNo.Value while encoding continues; any exception inside the try
        // sets the same code and stops encoding.
        errorNo = ErrorNo.NoError;
        try
        {
          int i;
          char[] sb;

          // Input shorter than eight characters is padded with '0' and anything past eight is
          // dropped, so "1234" becomes "12340000".
          length = MAX_UPCE;
          sb = new char[length];
          for (i = 0; i < length; i++)
          {
            var c = '0';
            if (value.Length > i)
            {
              c = value[i];
            }
            sb[i] = c;
          }
          // The check character is computed from the first seven characters only while checkChar
          // is zero; a nonzero checkChar is written to index 7 as it stands.
          if (barCodeProp.CheckCharMode)
          {
            sb[length - 1] = '\0';
            if (checkChar == 0)
            {
              checkChar = SetCheckChar(new string(sb, 0, length - 1));    // オートチェックキャラクタ
            }
            sb[length - 1] = checkChar;
          }

          barCodeString = new string(sb, 0, length);
          foreach (var c in barCodeString)
          {
            // Linear search of charValue; a non-digit leaves i at the trailing '\0', index 10.
            for (i = 0; charValue[i] != '\0' && charValue[i] != c; i++) ;
            if (charValue[i] == '\0')
            {
              errorNo = ErrorNo.Value;
            }
          }

          int pos = 0;
          int n, m;
          int parityBasis;

          n = 0;
          m = 0;
          n = 0;
          // A fresh array starts all 0, so every entry not written below, including both margins,
          // is a space.
          patternSize = MAX_PATTERN;
          barCodePattern = new byte[patternSize];

          // start pattern
          pos += LEFTMARGIN;
          // After the seven-module left margin, the start guard 2,0,2 fills modules 7 to 9.
          barCodePattern[pos++] = 2;
          barCodePattern[pos++] = 0;
          barCodePattern[pos++] = 2;

          // Because LEFTMARGIN is 7, this finds the digit value of barCodeString[7], the check
          // character, which selects the parity row; character 0 gets no bars and is only drawn as
          // text.
          for (parityBasis = 0; charValue[parityBasis] != '\0' && charValue[parityBasis] != barCodeString[LEFTMARGIN]; parityBasis++) ;
          n++;
          // Characters 1 to 6 each become seven modules, taken from bit 0 upward of the chosen
          // table entry, filling modules 10 to 51.
          for (m = 0; m < 6; m++)
          {
            var src = barCodeString[n];
            for (i = 0; charValue[i] != '\0' && charValue[i] != src; i++) ;
            byte msk = 1;
            for (var j = 0; j < 7; j++)
            {
              if ((parity[parityBasis].barCode[m][i].dat & msk) != 0)
              {
                barCodePattern[pos++] = 1;
              }
              else
              {
                barCodePattern[pos++] = 0;
              }
              msk <<= 1;
            }
            n++;
          }
          // end pattern
          barCodePattern[pos++] = 0;
          // With the 0 written just before, the end guard is 0,2,0,2,0,2 at modules 52 to 57.
          barCodePattern[pos++] = 2;
          barCodePattern[pos++] = 0;
          barCodePattern[pos++] = 2;
          barCodePattern[pos++] = 0;
          barCodePattern[pos++] = 2;
        }
        catch
        {
          errorNo = ErrorNo.Value;
        }

        // Copied to the properties even after an error, so InternalValue holds whatever
        // barCodeString had reached.
        barCodeProp.InternalValue = barCodeString;
      }
    }

    /// <summary>
    /// Builds the expanded UPC-A digits (number system and ten digits) from the 7 leading
    /// characters and computes a weight-3 modulus-10 digit over ss[0..10].
    /// </summary>
    private char SetCheckChar(string sourceString)
    {
      char[] ss = new char[20];

      ss[0] = sourceString[0];

      int i = 0;
      // The seventh character decides where the digits go around inserted zeros; for example
      // "0123450" takes this case and expands to "01200000345".
      switch (sourceString[6])
      {
        case '0':
        case '1':
        case '2':
          sourceString.CopyTo(1, ss, 1, 2);
          sourceString.CopyTo(6, ss, 3, 1);
          for (i = 4; i < 8; i++) ss[i] = '0';
          sourceString.CopyTo(3, ss, 8, 3);
          break;
        // For example "0123453" expands to "01230000045".
        case '3':
          sourceString.CopyTo(1, ss, 1, 3);
          for (i = 4; i < 9; i++) ss[i] = '0';
          sourceString.CopyTo(4, ss, 9, 2);
          break;
        case '4':
          sourceString.CopyTo(1, ss, 1, 4);
          for (i = 5; i < 10; i++) ss[i] = '0';
          sourceString.CopyTo(5, ss, 10, 1);
          break;
        default:
          sourceString.CopyTo(1, ss, 1, 5);
          for (i = 6; i < 10; i++) ss[i] = '0';
          sourceString.CopyTo(6, ss, 10, 1);
          break;
      }
      // Only the first eleven entries of the 20-character buffer reach Modulus10Weight3.
      ss[11] = '\0';
      return Tools.Modulus10Weight3(new string(ss, 0, 11));
    }

    protected internal override void CalcBarWidth()
    {

      // A nonpositive BarWidth leaves the current zoom unchanged.
      if (barCodeProp.BarWidth <= 0)
      {
        return;
      }

      double unitLength = 0;

      // 21.45 mm is 65 modules of 0.33 mm, Draw's width at zoom 100; InternalBarWidth 30 gives
      // 3000 / 21.45 = 139.86, truncated to 139, and the result is clamped to 50..200.
      unitLength = 21.45;
      int zoom = (int)((barCodeProp.InternalBarWidth * 100) / unitLength);
      if (zoom < 50) zoom = 50;
      if (zoom > 200) zoom = 200;
      CalcZoom(zoom, true);
    }

    internal override void Draw(Graphics g, bool display)
    {
      // The transform is saved here and, together with the page unit, restored at the end, so the
      // caller's Graphics state is unchanged after drawing.
      var m = g.Transform;
      base.Draw(g, display);

      int i = 0;
      int y = 0;
      double dpiX = barCodeProp.DpiX;
      double dpiY = barCodeProp.DpiY;
      double barHeight, w;
      Unit rpu = Unit.Pixel;
      GraphicsUnit gu;

      gu = g.PageUnit;
      g.PageUnit = GraphicsUnit.Pixel;
      // Screen display or any non-pixel unit switches to millimetres and the device DPI; only
      // pixel output that is not for display keeps barCodeProp's DPI.
      if (display || barCodeProp.Unit != Unit.Pixel)
      {
        g.PageUnit = GraphicsUnit.Millimeter;
        dpiX = g.DpiX;
        dpiY = g.DpiY;
        rpu = Unit.Millimeter;
      }

      var drawCharHeight = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, charHeight, dpiY);
      // 文字高さ
      double textHeight;
      // 1文字当たりの横幅
      double charWidth;
      // 文字の描画幅
      double textWidth;
      // 終了コード部分の高さ
      double wingFrontBarHeight;
      // 幅1ドットサイズ
      double barWidth;
      // 全体の高さ
      double totalHeight;
      double codeWidth;

      // バーコードの高さ
      if (barCodeProp.BarHeight != 0)
      {
        barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, barCodeProp.InternalBarHeight, dpiY);
      }
      else
      {
        // Without an explicit BarHeight the height scales with zoom: 22.86 mm at zoom 100, 45.72
        // mm at 200.
        barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, 22.86 * barCodeProp.Zoom / 100, dpiY);
      }
      // 高さ (全体の高さ)
      totalHeight = barHeight;
      // 終了コード部分の高さ
      if (!barCodeProp.FlatHeight) totalHeight += ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, barCodeProp.Zoom / 100d, dpiY);
      // Guard bars (pattern value 2) reach Zoom/100 mm below the data bars unless FlatHeight is
      // set.
      wingFrontBarHeight = totalHeight;
      // フォントサイズ
      {
        double fontSize;

        fontSize = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
        textHeight = barCodeProp.Font.Size * fontSize;
        //１文字分の幅
        charWidth = ConvertUnits.ConvertGraphicsUnit(GraphicsUnit.Point, rpu, textHeight, dpiY);
        // charWidth is the font height in output units, and the drawn width of one character is
        // taken as 14/24 of it.
        textWidth = charWidth / 24 * 14;
      }

      // 幅1ドットのサイズ
      barWidth = ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, 0.33 * barCodeProp.Zoom / 100, dpiX);
      // At low zoom in pixel units a bar would truncate to 0 pixels, so it is forced to at least
      // one.
      if (rpu == Unit.Pixel && (int)barWidth == 0) barWidth = 1;

      // 文字幅(パターンサイズ-高さ1ドット部)
      codeWidth = ConvertUnits.InternalConvertUnit(rpu, Unit.Millimeter, patternSize * barWidth, dpiX);
      // 描画エリア作成

      if (!barCodeProp.ShowMessage)
      {
        // With text hidden, no text height is added to the background or to BarCodeSize.
        charWidth = 0;
      }
      // 標準高さ
      var baseHeight = ConvertUnits.InternalConvertUnit(rpu, Unit.Millimeter, barHeight + charWidth, dpiY);
      if (barCodeProp.ShowMessage)
      {
        baseHeight += 0.3 * barCodeProp.Zoom / 100;
      }

      // 描画エリアの設定
      g.FillRectangle(barCodeProp.BackColorBrush, 0, 0, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, codeWidth, dpiX), (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, baseHeight, dpiY));

      // バーコード作成サイズ保持用
      if (barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270)
      {
        // For quarter turns the reported size swaps width and height.
        var tmp = codeWidth;
        codeWidth = baseHeight;
        baseHeight = tmp;
      }
      barCodeSize = new BarCodeSizeD(codeWidth, baseHeight);
      barCodeProp.BarCodeSize = barCodeSize;
      y = 0;
      // Module i is drawn at x = i * barWidth; zeros are left as background.
      for (i = 0; i < patternSize; i++)
      {
        if (barCodePattern[i] == 1)
        {
          this.FillRectangle(g, i * barWidth, y, barWidth, barHeight, rpu, dpiX, dpiY);
        }
        if (barCodePattern[i] == 2)
        {
          this.FillRectangle(g, i * barWidth, y, barWidth, wingFrontBarHeight, rpu, dpiX, dpiY);
        }
      }
      if (barCodeProp.ShowMessage)
      {
        // Start cell
        w = ((barWidth * 7) - textWidth) / 2;
        // Text sits 0.3 mm (scaled by zoom) below the data bars, the same gap added to baseHeight.
        var y3 = barHeight + ConvertUnits.InternalConvertUnit(Unit.Millimeter, rpu, 0.3 * barCodeProp.Zoom / 100, dpiY);
        // The first character is centred in the seven modules of the left margin.
        var s = barCodeString.Substring(0, 1);
        DrawString(g, w, y3, s, 1, rpu, dpiX, dpiY, drawCharHeight);
        // Left cell
        w = barWidth * 10;
        // Data digits start at module 10, after the margin and start guard, each centred under its
        // own seven modules.
        w += ((barWidth * 7) - textWidth) / 2;
        for (i = 1; i < 7; i++)
        {
          s = barCodeString.Substring(i, 1);
          DrawString(g, w, y3, s, 1, rpu, dpiX, dpiY, drawCharHeight);
          w += (barWidth * 7);
        }
        // Right cell
        w += (barWidth * 6);
        // After six digits w is at module 52 plus the centring offset; adding 6 modules centres
        // the last character in modules 58 to 64, past the end guard.
        s = barCodeString.Substring(7, 1);
        DrawString(g, w, y3, s, 1, rpu, dpiX, dpiY, drawCharHeight);
      }
      // デモ用
      DrawDemoString(g, 0, 0);
      g.PageUnit = gu;
      g.Transform = m;
    }
  } // UPC-E
}
