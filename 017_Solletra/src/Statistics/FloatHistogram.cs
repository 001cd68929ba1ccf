using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;

namespace Solletra.Statistics
{
	/// <summary>
	/// A histogram that takes floating point numbers as potential values.  This class calculates
	/// the appropriate bin separation (i.e. bucket over which different values can average out), 
	/// and counts the appropriate number of floats in each bin.
	/// </summary>
	public class FloatHistogram
	{
		/// <summary>
		/// Column names for the various fields that can be exported.
		/// </summary>
		public const string COLUMN_BIN_CENTER = "BinCenter";
		public const string COLUMN_BIN_COUNT = "BinCount";
		public const string COLUMN_BIN_PERCENT = "BinPercent";
		public const string COLUMN_BIN_LOWER_BOUND = "BinLowerBound";
		public const string COLUMN_BIN_UPPER_BOUND = "BinUpperBound";

		private int[] _bins;
		
		private int _itemCount;

		private int _highestCount; // the number of values in the most populous bin
		
		private float _min;

		private float _max;

		/// <summary>
		/// This is the value is to set the bin size and at which to separate adjacent bins.
		/// </summary>
		private float _binSeparation;

		private FloatHistogram()
		{
		}

		/// <summary>
		/// Builds a histogram of the data, between the values in [min, max), with totalBins in the output histogram.
		/// </summary>
		public FloatHistogram(IEnumerable<float> data, float min, float max, int totalBins)
		{
			// basic initialization.
			_min = min;
			_max = max;
			_bins = new int[totalBins];
			// The 1.000001 factor widens the bins slightly so that value == max lands in the last
			// bin. With min 0, max 10 and 10 bins, 10 maps to 9.99999, which is bin 9. Math.Max
			// avoids dividing by zero bins, in which case every value is dropped.
			_binSeparation = 1.000001f * (max - min) / Math.Max(_bins.Length, 1); // add some bias downward, so values inclusive of max fall into top bin.
			_itemCount = 0;

			// now load the histogram.
			foreach (var value in data)
			{
				var bin = 0;
				// When min == max the separation is 0 and every value goes to bin 0.
				if (_binSeparation != 0)
				{
					// find the right bin where the value lies.
					bin = (int)Math.Floor((value - min) / _binSeparation);
				}
				// Values outside the bins are dropped silently and are not added to ItemCount.
				if (bin >= 0 && bin <= _bins.Length - 1)
				{
					_itemCount++;
					_bins[bin]++;
					if (_bins[bin] > _highestCount)
					{
						_highestCount = _bins[bin];
					}
				}
			}
		}
		
		public FloatHistogram(byte[] binaryFile, SdrScaleAndBiasTransform transform)
		{
			// 16 bytes is the header plus one bin, so a persisted histogram with no bins is
			// rejected.
			if (binaryFile.Length < 16)
			{
				throw new InvalidOperationException("persisted FloatHistogram bytes too small.");
			}

			using (var x = new BinaryReader(new MemoryStream(binaryFile)))
			{
				// create histogram of same range as was used by ConvertHdrToSdr.  We can do this
				// because we know what the binary ushort values are, which we use as float inputs.
				var bs = x.ReadSingle(); // binSeparation in ushort space.
				// The stored value is the centre of the first bin, so half a bin is subtracted to
				// get its lower edge.
				var lowBound = x.ReadSingle() - (bs / 2); // lower bound to binary ushort.
				_bins = new int[x.ReadInt32()]; // number of bins.
				var highBound = lowBound + (bs * _bins.Length); // upper bound in ushort.

				// output values to floating point range.
				_min = transform.ToFloat((ushort)lowBound);
				// Casting to ushort truncates any fractional part of the bounds.
				_max = transform.ToFloat((ushort)highBound);

				// now we have the unusual bin separation presented from ConvertHdrToSdr().
				_binSeparation = (_max - _min) / _bins.Length;

				// let's double check the length of the binary data.
				var expectedLength = 4 /* sizeof float */ * 2 + 4 /* sizeof int */ + 4 /* sizeof int */ * _bins.Length;

				// The length is checked after the header is read and before any counts are read.
				if (binaryFile.Length != expectedLength)
				{
					throw new InvalidOperationException(string.Format("Unexpected length for binary float histogram.  Expected {0} bytes.  Found {1} bytes.", expectedLength, binaryFile.Length));
				}

				// and finally read in the bin counts.
				for (var i = 0; i < _bins.Length; i++)
				{
					var count = x.ReadInt32();
					_highestCount = Math.Max(count, _highestCount);
					_itemCount += count;
					_bins[i] = count;
				}
			}
		}

		/// <summary>
		/// Build the histogram of the pixels in the given image.
		/// </summary>
		public unsafe FloatHistogram(Fi16Gray image, IHdrSdrTransform transform, int totalBins)
		{
			// cache some frequently used values to make code more readable
			var imgWidth = image.Width;
			var imgHeight = image.Height;

			// put the image pixels into a histogram
			_itemCount = 0;

			// first determine the mins and maxes.
			var lowerUShort = (ushort)65535;
			// The first pass finds the raw ushort extremes, and only those two values are
			// converted.
			var upperUShort = (ushort)0;
			{
				var pBase = (byte*)image.Scan0.ToPointer();
				for (var imgY = 0; imgY < imgHeight; imgY++)
				{
					var pCurrRow = pBase + imgY * (image.Stride);
					for (var imgX = 0; imgX < imgWidth; imgX++)
					{
						// Each pixel is two bytes. Rows start at Stride offsets, which may be
						// wider than Width * 2.
						var pCurrentlyInspectedPixel = (pCurrRow) + imgX * 2;
						var pixelValue = *(ushort*)pCurrentlyInspectedPixel;

						// compare for max pixel value
						if (pixelValue > upperUShort)
						{
							upperUShort = pixelValue;
						}
						// compare for min pixel value
						if (pixelValue < lowerUShort)
						{
							lowerUShort = pixelValue;
						}
					}
				}
			}
			
			// convert to range acceptable to histogram.
			_min = transform.ToFloat(lowerUShort);
			_max = transform.ToFloat(upperUShort);
			_bins = new int[totalBins];
			// Dividing by Length - 1 puts max at the start of the last bin. With 5 bins over 0..4,
			// the separation is 1 and 4 falls in bin 4.
			_binSeparation = (_max - _min) / (_bins.Length - 1);

			// now iterate through all the pixels to fill the bins
			var pixelBase = (byte*)image.Scan0.ToPointer();
			for (var imgY = 0; imgY < imgHeight; imgY++)
			{
				var pCurrRow = pixelBase + image.Stride * imgY;
				for (var imgX = 0; imgX < imgWidth; imgX++)
				{
					var pixel = (ushort*)(pCurrRow + imgX * 2);
					var voxel = transform.ToFloat(*pixel);

					// find the right bin where the value lies.
					var bin = 0;
					// If every pixel has the same value, the separation is 0 and all pixels go to
					// bin 0.
					if (_binSeparation != 0)
					{
						bin = (int)((voxel - _min) / _binSeparation);
					}

					// Out-of-range pixels are traced and left out of ItemCount.
					if (bin < 0 || bin > _bins.Length - 1)
					{
						Trace.WriteLine(string.Format("Error: FloatHistogram attempted to put the value {0} in out-of-range bin {1}!", voxel, bin));
					}
					else
					{
						_itemCount++;
						_bins[bin]++;
						if (_bins[bin] > _highestCount)
						{
							_highestCount = _bins[bin];
						}
					}
				}
			}
		}

		/// <summary>
		/// Initialize the histogram from from given min and max values and from the given values within
		/// the minimum and maximum.
		/// </summary>
		public FloatHistogram(int min, int max, int width, int[] bins, IHdrSdrTransform transform)
		{
			// prepare the histogram with initial values
			_min = transform.ToFloat((ushort)min);
			// The integer range is treated as [min, max), so the top value is max - 1.
			_max = transform.ToFloat((ushort)(max-1)); // range is defined from [min, max)
			_bins = bins;
			// Counts are not summed here, so ItemCount and HighestCount stay 0.
			_binSeparation = (_max - _min) / (_bins.Length - 1);
		}

		public FloatHistogram(float min, float max, float binSeparation, int itemCount, int highestCount, int[] bins)
		{
			// The values are stored as given and are not checked against the bins.
			_min = min;
			_max = max;
			_binSeparation = binSeparation;
			_itemCount = itemCount;
			_highestCount = highestCount;
			_bins = bins;
		}

		/// <summary>
		/// The total number of bins in the histogram.
		/// </summary>
		public int BinCount
		{
			get
			{
				return _bins.Length;
			}
		}

		/// <summary>
		/// The total number of values put into the histogram.
		/// </summary>
		public int ItemCount
		{
			get { return _itemCount; }
		}

		public int HighestCount
		{
			get { return _highestCount; }
		}

		public float Min
		{
			get { return _min; }
		}

		public float Max
		{
			get { return _max; }
		}

		public float BinSeparation
		{
			get
			{
				return _binSeparation;
			}
		}

		/// <summary>
		/// The value of the histogram bin with the given index.
		/// </summary>
		public int[] Bins
		{
			get
			{
				// This returns the internal array, so writes to it change the histogram without
				// updating ItemCount or HighestCount.
				return _bins;
			}
		}

		/// <summary>
		/// The number of values in the bin with the given index.
		/// </summary>
		public int GetBinValueCount(int bin)
		{
			if (bin < 0 || bin >= _bins.Length)
			{
				throw new ArgumentOutOfRangeException("bin");
			}
			return _bins[bin];
		}

		/// <summary>
		/// The minimum value for the range of the bin with the given index.
		/// </summary>
		public float GetBinLowerBound(int bin)
		{
			if (bin < 0 || bin >= _bins.Length)
			{
				throw new ArgumentOutOfRangeException("bin");
			}
			return bin * _binSeparation + _min;
		}

		/// <summary>
		/// The maximum value for the range of the bin with the given index.
		/// </summary>
		public float GetBinUpperBound(int bin)
		{
			// The upper bound equals the next bin's lower bound. The index check is done by
			// GetBinLowerBound.
			return GetBinLowerBound(bin) + _binSeparation;
		}

		/// <summary>
		/// Attempts to approximate the original value of the given pixel value (assumed sorted small-to-big) 
		/// by returning an interpolated value contained within the appropriate histogram bin.
		/// -- we map an input value back to its original value by looking at the bin CDF and figuring out what
		/// that fraction is going to be in the [0,1] output range.  Then apply that fraction to the [0,1] output
		/// range.
		/// </summary>
		public float GetApproximateValue(int item)
		{
			// item is a zero-based rank into the sorted values. Cumulative counts are walked until
			// the rank falls inside a bin.
			var itemsToBin = 0;
			for (var bin = 0; bin < _bins.Length; bin++)
			{
				// how many items are below this bin, inclusive of this bin elements
				var itemsThusFar = itemsToBin + _bins[bin]; // itemsToBin + this bins items
				// Empty bins add nothing, so they are always skipped.
				if (itemsThusFar <= item)
				{
					// if we aren't high enough in the histogram to get to the item at hand,
					// proceed to the next bin.
					itemsToBin = itemsThusFar;
				}
				else
				{
					// if we are high enough to be in the target bin, then do a linear interpolation of the value
					var itemLow = itemsToBin;
					var itemHigh = itemsThusFar;
					var valueLow = _min + bin * _binSeparation;
					// Ranks itemLow..itemHigh map linearly onto the bin's width, and the result is
					// then averaged with the lower bound. If bin 2..3 holds ranks 10..14, item 12
					// gives 2.4 and then returns 2.2.
					var slope = _binSeparation / (itemHigh - itemLow); // magic.
					var constant = valueLow - (float)(slope * itemLow); // more magic.
					var valueBinLowerBound = bin * _binSeparation + _min;
					var valueApprox = (float)(slope * item + constant);
					var interpValue = (valueBinLowerBound + valueApprox) / 2;
					return interpValue;
				}
			}
			// we shouldn't be able to reach this code, but if we do, something is wrong.
			return _max;
		}
		
		/// <summary>
		/// Given an item count from this histogram, returns the index number of the bin
		/// containing that item.  Or if item exceeds total number of items, returns empty
		/// bin past all other bins.
		/// </summary>
		public int GetBinForItem(int item)
		{
			var itemsToBin = 0;
			for (var bin = 0; bin < _bins.Length; bin++)
			{
				itemsToBin += _bins[bin];
				// The comparison is strict because item is zero-based. With bins [2,3], items 0-1
				// give bin 0, items 2-4 give bin 1, and item 5 gives 2.
				if (itemsToBin > item)
				{
					return bin;
				}
			}
			return _bins.Length;
		}

		#region XML Serialization

		public static FloatHistogram FromReader(XmlReader reader)
		{
			// Elements must appear in exactly the order ToXml writes them.
			reader.ReadStartElement("floatHistogram");
			// The version is parsed, so it must be an integer, but its value is not used.
			XmlConvert.ToInt32(reader.ReadElementString("version"));
			// Commas are replaced so that decimal-comma text still parses with the
			// culture-invariant XmlConvert.
			var outMin = (float)XmlConvert.ToDouble(reader.ReadElementString("min").Replace(',', '.'));
			var outMax = (float)XmlConvert.ToDouble(reader.ReadElementString("max").Replace(',', '.'));
			var binSeparation = (float)XmlConvert.ToDouble(reader.ReadElementString("binSeparation").Replace(',', '.'));
			// itemCount is taken from the file, while highestCount is recomputed from the bins.
			var itemCount = XmlConvert.ToInt32(reader.ReadElementString("itemCount"));
			var binCount = XmlConvert.ToInt32(reader.ReadElementString("binCount"));
			var highestCount = 0;
			var bins = new int[binCount];
			for (var i = 0; i < binCount; i++)
			{
				bins[i] = XmlConvert.ToInt32(reader.ReadElementString("bin"));
				if (bins[i] > highestCount)
				{
					highestCount = bins[i];
				}
			}
			reader.ReadEndElement();
			return new FloatHistogram
			{
				_min = outMin,
				_max = outMax,
				_binSeparation = binSeparation,
				_itemCount = itemCount,
				_highestCount = highestCount,
				_bins = bins,
			};
			
		}

		public XElement ToXml()
		{
			// LINQ to XML writes the float values in invariant format, which FromReader reads
			// back.
			return new XElement("floatHistogram",
				new XElement("version", "1"),
				new XElement("min", _min),
				new XElement("max", _max),
				new XElement("binSeparation", _binSeparation),
				new XElement("itemCount", _itemCount),
				new XElement("binCount", _bins.Length),
				_bins.Select(b=>new XElement("bin", b)));
		}
		#endregion

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendLine("bin center\titem count");
			for (var i = 0; i < BinCount; i++)
			{
				// Each row shows the bin centre, halfway between the bin's bounds.
				var binCenter = 0.5f * (GetBinLowerBound(i) + GetBinUpperBound(i));
				sb.AppendLine(
					binCenter +
					"\t" +
					GetBinValueCount(i));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Return a data table of the full unprocessed histogram.
		/// </summary>
		public DataTable ToDataTable()
		{
			var table = new DataTable();

			table.Columns.Add(COLUMN_BIN_CENTER, typeof (float));
			table.Columns.Add(COLUMN_BIN_COUNT, typeof (int));
			table.Columns.Add(COLUMN_BIN_PERCENT, typeof(float));
			table.Columns.Add(COLUMN_BIN_LOWER_BOUND, typeof(float));
			table.Columns.Add(COLUMN_BIN_UPPER_BOUND, typeof(float));
			
			for (var i = 0; i < BinCount; i++)
			{
				var lowerBound = GetBinLowerBound(i);
				var upperBound = GetBinUpperBound(i);
				var binCenter = (lowerBound + upperBound) / 2;
				var count = GetBinValueCount(i);
				// Float division means ItemCount 0 gives a NaN percentage instead of throwing.
				var percent = 100f * ((float)count / ItemCount);

			    var row = table.NewRow();
				row[COLUMN_BIN_CENTER] = binCenter;
				row[COLUMN_BIN_COUNT] = count;
				row[COLUMN_BIN_PERCENT] = percent;
				row[COLUMN_BIN_LOWER_BOUND] = lowerBound;
				row[COLUMN_BIN_UPPER_BOUND] = upperBound;

				table.Rows.Add(row);
			}
			return table;
		}
	}
}
