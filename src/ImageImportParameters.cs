/*
 * Holds dither settings and reduces a bitmap to a given colour table with AForge. It uses either
 * ordered dithering, with a threshold matrix chosen by size and scaled by weight, or Stucki error
 * diffusion, which ignores both size and weight.
 */
using System.Drawing;
using AForge.Imaging;
using AForge.Imaging.ColorReduction;

namespace TELBEVAN
{
	public class ImageImportParameters
	{
		public enum EDitherType
		{
			Ordered,
			Colour
		}

		private EDitherType _DitherType;

		private int _DitherSize;

		private int _DitherWeight;

		public EDitherType DitherType
		{
			get
			{
				return _DitherType;
			}
			set
			{
				_DitherType = value;
			}
		}

		public int DitherSize
		{
			get
			{
				return _DitherSize;
			}
			set
			{
				_DitherSize = value;
			}
		}

		public int DitherWeight
		{
			get
			{
				return _DitherWeight;
			}
			set
			{
				_DitherWeight = value;
			}
		}

		public Bitmap ApplyToBitmap(Bitmap bmp, Color[] colTbl)
		{
			Bitmap result;
			// Any value other than Ordered, including an undefined enum value, takes the Stucki
			// branch.
			if (DitherType == EDitherType.Ordered)
			{
				OrderedColorDithering orderedColorDithering = new OrderedColorDithering();
				orderedColorDithering.ColorTable = colTbl;
				int ditherSize = DitherSize;
				switch (ditherSize)
				{
					// Size 0 gives an all-zero 2x2 matrix, so scaling by weight leaves it
					// unchanged. Sizes above 2 or below 0 fall through to the 4x4 matrix.
					case 0:
					{
						orderedColorDithering.ThresholdMatrix = new byte[2, 2];
						break;
					}
					case 1:
					{
						byte[,] array = new byte[,]
						{
							{ 1, 3 },
							{ 4, 2 }
						};
						orderedColorDithering.ThresholdMatrix = array;
						break;
					}
					case 2:
					{
						byte[,] array2 = new byte[,]
						{
							{ 3, 7, 4 },
							{ 6, 1, 9 },
							{ 2, 8, 5 }
						};
						orderedColorDithering.ThresholdMatrix = array2;
						break;
					}
					default:
					{
						byte[,] array3 = new byte[,]
						{
							{ 1, 9, 3, 11 },
							{ 13, 5, 15, 7 },
							{ 4, 12, 2, 10 },
							{ 16, 8, 14, 6 }
						};
						orderedColorDithering.ThresholdMatrix = array3;
						break;
					}
				}
				byte[,] thresholdMatrix = orderedColorDithering.ThresholdMatrix;
				int num = thresholdMatrix.GetLength(0) - 1;
				for (int i = 0; i <= num; i++)
				{
					int num2 = thresholdMatrix.GetLength(1) - 1;
					for (int j = 0; j <= num2; j++)
					{
						// Each entry is multiplied by the weight in checked arithmetic, so a
						// product above 255 or below 0 throws OverflowException. For example,
						// weight 16 times the 4x4 entry 16 gives 256 and throws.
						thresholdMatrix[i, j] = checked((byte)(thresholdMatrix[i, j] * DitherWeight));
					}
				}
				orderedColorDithering.ThresholdMatrix = thresholdMatrix;
				result = orderedColorDithering.Apply(bmp);
			}
			else
			{
				StuckiColorDithering stuckiColorDithering = new StuckiColorDithering();
				stuckiColorDithering.ColorTable = colTbl;
				result = stuckiColorDithering.Apply(bmp);
			}
			return result;
		}
	}
}
