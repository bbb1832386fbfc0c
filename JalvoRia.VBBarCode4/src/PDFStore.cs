/*
 * Collects PDF417 codewords into fixed-length symbol arrays, up to 99 of them. Initialize must run
 * first. SetData appends, NewSymbol pads the current symbol and opens another, and SetEnd pads the
 * last one. For model 2, SetEnd also writes a Macro-PDF417 block into the reserved tail of every
 * symbol. Each symbol begins with dataLength, followed by 921 when initalSymbol is set.
 */
using System;

namespace JalvoRia.VBBarCode4
{
	internal class PDFStore
	{
		public PDFStore()
		{
			dataArraySize = 0;
		}

		public void Initialize(int dataLength, int model, int fileIDLength, bool initalSymbol)
		{
			this.dataLength = dataLength;
			this.model = model;
			this.fileIDLength = fileIDLength;
			this.initalSymbol = initalSymbol;

			// Initialize
			dataArraySize = 0;
			
			data = new ushort[dataLength];
			dataArray[dataArraySize++] = data;
			dataPos = 0;
			
			SetData((ushort)dataLength);
			
			if (initalSymbol)
				SetData(921);
		}

		public System.Boolean NewSymbol()
		{
			// With 98 arrays already in use it refuses and returns false.
			if (dataArraySize == 98)
				return false;
			
			SetFiller();
			
			data = new ushort[dataLength];
			dataArray[dataArraySize++] = data;
			dataPos = 0;
			
			SetData((ushort)dataLength);
	
			if (initalSymbol)
				SetData(921);
			
			return true;
		}

		public void SetData(ushort value)
		{
			// A 900 placed directly after the leading length word, or after 921, is dropped.
			if (value == 900)
			{
				// Not output 900
				if (dataPos == 1 || (initalSymbol && dataPos == 2))
					return;
			}

			data[dataPos++] = value;
		}

		public void SetEnd()
		{
			SetFiller();
			
			// Records how many codewords were written into the last symbol, not counting the
			// padding.
			usedSize = dataPos;
			
			if (model == 2)
			{
				ushort[] fileID = new ushort[fileIDLength];
				System.Random r = new System.Random((int)System.DateTime.Now.Ticks);
				
				for (int i = 0; i < fileIDLength; i++)
					fileID[i] = (ushort)(r.Next(0, 65535) % 900);
				
				for (int i = 0; i < dataArraySize; i++)
				{
					data = dataArray[i];
					// The tail holds fileIDLength + 7 codewords, which matches the reserve in
					// GetFreeWord. Index i is written in base 900 after adding 100000, for example
					// 0 gives 111 and 100.
					int pos = dataLength - fileIDLength - 7;

					data[pos++] = 928; // Macro-PDF417 Control Block
					data[pos++] = (ushort)((i + 100000) / 900); // Segment Index
					data[pos++] = (ushort)((i + 100000) % 900); // Segment Index

					// Output File ID
					for (int j = 0; j < fileIDLength; j++)
						data[pos++] = fileID[j];
					
					data[pos++] = 923; // Optional Field
					data[pos++] = 1; // Segment Count
					
					// Output Sending Max Index
					data[pos++] = (ushort)((dataArraySize + 100000) / 900);
					data[pos++] = (ushort)((dataArraySize + 100000) % 900);
				}
			}
		}

		public int GetFreeWord()
		{
			if (model == 2)
				return dataLength - dataPos - fileIDLength - 7;
			else
				return dataLength - dataPos;
		}

		public int SymbolCount
		{
			get { return dataArraySize; }
		}

		public ushort[] GetData(int symbol)
		{
			return (dataArray[symbol]);
		}

		public int UsedSize
		{
			get { return usedSize; }
		}

		private void SetFiller()
		{
			// Fill Sign
			for (int i = dataPos; i < dataLength; i++)
				data[i] = 900;
		}

		private int dataLength;
		private int model;
		private int fileIDLength;

		private bool initalSymbol;

		private int dataArraySize;		
		private int dataPos;
		private ushort[] data;
		private ushort[][] dataArray = new ushort[99][];
		private int usedSize;
	}
}
