/*
 * Packs values, most significant bit first, into fixed-length byte buffers, one per symbol and at
 * most 16. Initialize must run first. SetBit then appends at bitPosition, NewSymbol pads the
 * current buffer and opens the next, and SetEnd pads the last buffer and, when connect is set,
 * writes a header into every buffer.
 */
namespace JalvoRia.VBBarCode4
{
	/// <summary>
	///     BitStore クラスのBarCode(2次元バーコード)機能を提供する
	/// </summary>
	class BitStore
	{
		private int dataLength;
		private int model;
		private bool connect;
		private byte[][] dataArray = new byte[16][];
		private int dataArraySize;
		private int bitPosition;
		private byte[] data;
		private int usedbyte;

		/// <summary>
		///     BitStore のコンストラクタ
		/// </summary>
		public BitStore()
		{
			dataArraySize = 0;
		}

		public void Initialize(int dataLength, int model, bool connect)
		{
			this.dataLength = dataLength;
			this.model = model;
			this.connect = connect;
			dataArraySize = 0;

			data = new byte[dataLength];
			dataArray[dataArraySize++] = data;
			// Connect reserves 20 bits for the header that SetEnd writes later: 4+4+4+8 bits.
			bitPosition = model == 1 ? 4 : 0;
			// 連結
			if (connect)
			{
				bitPosition += 20;
			}
		}

		public bool NewSymbol()
		{
			if (dataArraySize == 16)
			{
				return false;
			}

			SetFiller();
			data = new byte[dataLength];
			dataArray[dataArraySize++] = data;
			// Later buffers always skip the header space: 20 bits, plus the 4 leading bits for
			// model 1.
			bitPosition = model == 1 ? 24 : 20;

			return true;
		}

		public void SetBit(int value, int bit)
		{
			byte[] mask = { 0x80, 0x40, 0x20,
							0x10, 0x08, 0x04, 0x02, 0x01 };

			// コード化
			for (int i = bit - 1 ; i >= 0 && value != 0 ; value /= 2, i--)
			{
				if (value % 2 != 0)
				{
					data[(bitPosition + i) / 8] |= mask[(bitPosition + i) % 8];
				}
			}
			bitPosition += bit;
		}

		public void SetEnd(byte[] source, int sourceLen, byte escCode)
		{
			SetFiller();
			// Counts partly used bytes as whole ones, so 21 bits gives 3.
			usedbyte = (bitPosition + 7) >> 3;

			if (connect)
			{
				// チェックサム計算
				byte checksum = 0;
				for (int i = 0 ; i < sourceLen ; i++)
				{
					if (Tools._ismbblead(source[i]) != 0)
					{
						checksum ^= source[i++];
						checksum ^= source[i];
					}
					else
					{
						if (escCode != 0 && source[i] == escCode)
						{
							if (i == sourceLen - 1)
							{
								break;
							}
							char c = (char)(source[++i]);
							if (c == 'X' || c == 'Y' || c == 'Z')
							{
								i += 6;
								continue;
							}
							else if (c == 'N' || c == 'A' || c == 'B' ||
									c == '8' || c == 'K' || c == '1' ||
									c == '2' || c == 'S')
							{
								continue;
							}
						}
						checksum ^= source[i];
					}
				}

				// 表記
				for (int i = 0 ; i < dataArraySize ; i++)
				{
					data = dataArray[i];
					bitPosition = (model == 1) ? 4 : 0;
					SetBit(3, 4);
					SetBit(i, 4);
					SetBit(dataArraySize - 1, 4);
					SetBit(checksum, 8);
				}
			}
		}

		public int SymbolCount
		{
			get
			{
				return dataArraySize;
			}
		}

		public byte[] GetData(int symbol)
		{
			return (dataArray[symbol]);
		}

		public int FreeBit
		{
			get
			{
				return (dataLength * 8 - bitPosition);
			}
		}

		public int UsedSize
		{
			get
			{
				return (usedbyte);
			}
		}

		/// <summary>
		///     Sets the filler of BitStore.
		/// </summary>
		private void SetFiller()
		{
			// Skips 4 more bits and rounds up to a byte: bitPosition 16 gives 27/8 = 3. From there
			// the bytes alternate 0xEC and 0x11 to the end.
			int i = (bitPosition + 11) / 8;
            while (i < dataLength)
            {
                data[i++] = 0xEC;
                if (i == dataLength)
                {
                    break;
                }
                data[i++] = 0x11;
            }
		}
	}
}
