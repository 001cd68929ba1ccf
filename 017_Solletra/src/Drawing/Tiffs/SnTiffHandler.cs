/*
 * Writes single-channel gray images as TIFF files or as in-memory TIFF bytes. When a non-empty
 * SnTiffTags set is given, it also appends a 1×1 reduced-image page that carries those tags, and
 * records that page's directory offset in a tag on the first page. Input can be raw pixel bytes
 * with TiffTags, a FreeImage bitmap, or a file path. A file path is decoded with FreeImage when
 * TryFreeImageNetFirst is set, and with LibTiff for .tif/.tiff names otherwise or when FreeImage
 * produced nothing. Each writer follows the same directory order: create the main page, write a
 * zero placeholder, write tags and data, close the page, then append the metadata page and patch
 * the placeholder. Output names come from the input path plus the static suffixes, and transcoding
 * can swap the 16-bit values 0 and 65535 before rewriting.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using NLog;
using Solletra.IO;
using BitMiracle.LibTiff.Classic;
using FreeImageAPI;
using Solletra.Drawing.FreeImages;

namespace Solletra.Drawing.Tiffs
{
  public class SnTiffHandler : TiffHandler
  {
    // Property SnTiffOutput File Suffix
    public static string SnMainTiffFileSuffix
    {
      get { return _snMainTiffFileSuffix; }
      set { _snMainTiffFileSuffix = value; }
    }
    /// <summary>
    /// Static and settable, so a change here alters every name that GetSnMainTiffFilename and
    /// GetSnTranscodedMainTiffFilename build afterwards, process-wide.
    /// </summary>
    private static string _snMainTiffFileSuffix = "-solletra";

    // Property SnTiffOutput File Suffix
    public static string SnResolutionsTiffFileSuffix
    {
      get { return _snResolutionsTiffFileSuffix; }
      set { _snResolutionsTiffFileSuffix = value; }
    }
    /// <summary>
    /// Used only by GetSnResolutionsTiffFilename; the default turns "scan.png" into "scan-res.tif".
    /// </summary>
    private static string _snResolutionsTiffFileSuffix = "-res";

    // Property Tiff Transcoded Output File Suffix
    public static string SnTranscodedTiffFileSuffix
    {
      get { return _snTranscodedTiffFileSuffix; }
      set { _snTranscodedTiffFileSuffix = value; }
    }
    /// <summary>
    /// Placed before the main suffix by GetSnTranscodedMainTiffFilename.
    /// </summary>
    private static string _snTranscodedTiffFileSuffix = "-transcoded";

    // Property: TryFreeImageNetFirst
    public static bool TryFreeImageNetFirst
    {
      get { return _tryFreeImageNetFirst; }
      set { _tryFreeImageNetFirst = value; }
    }
    /// <summary>
    /// With the default false, file-path writers decode only through LibTiff, so inputs not named
    /// .tif/.tiff give a null result.
    /// </summary>
    private static bool _tryFreeImageNetFirst = false;

    // Property: TryFreeImageNetJpegAccurate
    public static bool TryFreeImageNetJpegAccurate
    {
      get { return _tryFreeImageNetJpegAccurate; }
      set { _tryFreeImageNetJpegAccurate = value; }
    }
    /// <summary>
    /// Read only when TryFreeImageNetFirst is set and FreeImage reports the file as JPEG; it then
    /// loads with JPEG_ACCURATE instead of DEFAULT.
    /// </summary>
    private static bool _tryFreeImageNetJpegAccurate = false;

    /// <summary>
    /// Float32 shares the value 6 with FLOAT_32, so the CreateTiffTags switch treats both names as
    /// one case.
    /// </summary>
    public enum TiffImageType
    {
      GRAY_8 = 4,
      GRAY_16 = 5,
      FLOAT_32 = 6,
      LABELED_32 = 7,
      Float32 = FLOAT_32
    }

    /// <summary>
    /// Create tiff image tags from source image paramaters.
    /// </summary>
    /// <param name="imageType">See TiffImageType</param>
    /// <param name="imageWidth">Width of image.</param>
    /// <param name="imageLength">Height of image.</param>
    /// <param name="xResolution">Pixels or dpi.</param>
    /// <param name="yResolution">Pixels or dpi</param>
    /// <returns></returns>
    public static TiffTags CreateTiffTags(TiffImageType imageType, int imageWidth, int imageLength, double xResolution = 72, double yResolution = 72, double[] sMinSampleValue = null, double[] sMaxSampleValue = null)
    {
      // TiffTags is a value type (it is used as TiffTags? with .Value elsewhere), so the caller
      // receives its own copy of these fields.
      TiffTags tags = new TiffTags();
      tags.SetNull();
      tags.ImageWidth = imageWidth;
      tags.ImageLength = imageLength;
      tags.XResolution = xResolution;
      tags.YResolution = yResolution;
      // Resolutions are stored per inch, so the 72 defaults mean 72 dpi.
      tags.ResolutionUnit = ResUnit.INCH;

      switch (imageType)
      {
        case TiffImageType.GRAY_8: // 8-bit unsigned int gray
          tags.BitsPerSample = 8;
          tags.SamplesPerPixel = 1;
          tags.SampleFormat = SampleFormat.UINT;
          break;
        case TiffImageType.GRAY_16: // 16-bit unsigned int gray
          tags.BitsPerSample = 16;
          tags.SamplesPerPixel = 1;
          tags.SampleFormat = SampleFormat.UINT;
          break;
        case TiffImageType.FLOAT_32: // 32-bit float gray
          tags.BitsPerSample = 32;
          tags.SamplesPerPixel = 1;
          tags.SampleFormat = SampleFormat.IEEEFP;
          break;
        case TiffImageType.LABELED_32: // 32-bit labeled gray
          tags.BitsPerSample = 32;
          tags.SamplesPerPixel = 1;
          tags.SampleFormat = SampleFormat.UINT;
          break;
        default:
          // Reached for any value outside 4..7, e.g. (TiffImageType)3.
          throw new UnexpectedCaseException();
      }

      // Null or empty arrays leave the sample range unset instead of writing a zero-length tag.
      if (sMinSampleValue != null && sMinSampleValue.Length > 0)
      {
        tags.SMinSampleValue = sMinSampleValue;
      }
      if (sMaxSampleValue != null && sMaxSampleValue.Length > 0)
      {
        tags.SMaxSampleValue = sMaxSampleValue;
      }

      tags.Orientation = Orientation.TOPLEFT;
      tags.PhotometricInterpretation = Photometric.MINISBLACK;
      tags.PlanarConfiguration = PlanarConfig.CONTIG;

      return tags;
    }

    /// <summary>
    /// Writes offset 0 into the Solletra IFD tag of the current directory. It must run after
    /// CreateDirectory on the main page and before that page is written, because
    /// WriteSnTiffTagsAsLastPage later overwrites the value in directory 0.
    /// </summary>
    private static void WriteSnTiffTagsOnFirstPage(Tiff outputImage)
    {
      SnTiffTags.RegisterTags();
      long startOffSet = 0L;
      SnTiffTags.WriteSolletraIfdTag(outputImage, startOffSet);
      SnTiffTags.UnregisterTags();
    }

    /// <summary>
    /// Appends one extra directory holding the Solletra tags and points the first directory's
    /// placeholder at it. If BitsPerSample or SamplesPerPixel is null, nothing is appended and the
    /// placeholder stays 0.
    /// </summary>
    private static void WriteSnTiffTagsAsLastPage(Tiff outputImage, TiffTags tiffTags, SnTiffTags snTiffTags, TiffCompression tiffType, bool tiles)
    {
      SnTiffTags.RegisterTags();
      if (tiffTags.BitsPerSample == null || tiffTags.SamplesPerPixel == null)
      {
        // Nothing to write
      }
      else
      {
        outputImage.CreateDirectory();

        // Marking the page as a reduced image lets TIFF readers tell it apart from the main image.
        outputImage.SetField(TiffTag.SUBFILETYPE, FileType.REDUCEDIMAGE);

        WriteTiffTags(outputImage, tiffTags);
        // The main image's tags are copied first, and only then are width and length overridden,
        // so the page keeps the same sample layout but holds a single pixel.
        outputImage.SetField(TiffTag.IMAGEWIDTH, 1);
        outputImage.SetField(TiffTag.IMAGELENGTH, 1);

        SnTiffTags.WriteTags(outputImage, snTiffTags);

        // One zeroed pixel: 16 bits × 1 sample gives 2 bytes, and 32 × 1 gives 4.
        WriteOutputData(outputImage, new byte[(tiffTags.BitsPerSample.Value * tiffTags.SamplesPerPixel.Value) / 8], tiffType, tiles);
        // Checkpointing writes this directory into the file so that CurrentDirOffset reports where
        // it starts before WriteDirectory closes it.
        outputImage.CheckpointDirectory();

        long offSet = outputImage.CurrentDirOffset();
        outputImage.WriteDirectory();
        // Returns to the first directory so its Solletra IFD tag, written as 0 by
        // WriteSnTiffTagsOnFirstPage, can be overwritten with the real offset of the metadata
        // page.
        outputImage.SetDirectory(0);

        SnTiffTags.WriteSolletraIfdTag(outputImage, offSet);

        // Rewrites directory 0 with the patched tag value.
        outputImage.WriteDirectory();
      }
      SnTiffTags.UnregisterTags();
    }

    /// <summary>
    /// Get SnTiffOutput/Conversion Filename
    /// INPUTFILE_SNMAINTIFFFILESUFFIX.tif
    /// </summary>
    /// <param name="inputFile"></param>
    /// <returns></returns>
    public static string GetSnMainTiffFilename(string inputFile)
    {
      if (string.IsNullOrEmpty(inputFile))
      {
        return null;
      }
      else
      {
        // Builds "<dir>/<name><suffix>.tif" in the input's folder, e.g. "a/scan.png" becomes
        // "a/scan-solletra.tif" with the default suffix.
        return Path.Combine(Path.GetDirectoryName(inputFile), Path.GetFileNameWithoutExtension(inputFile) + SnTiffHandler.SnMainTiffFileSuffix + ".tif");
      }
    }

    /// <summary>
    /// Core writer for raw bytes: fills an already open Tiff with the main page and, when the
    /// Solletra tag set is non-empty, with the trailing metadata page. Missing size or sample
    /// fields, or a null Tiff, write nothing.
    /// </summary>
    private static void WriteSnMainTiffFile(
      byte[] outputData,
      TiffTags tiffTags,
      SnTiffTags snTiffTags,
      Tiff outputImage,
      TiffCompression tiffType,
      bool tiles)
    {
      SnTiffTags.RegisterTags();

      // Expect data to be [(W*H),(W*H)):byte[] for each plane sequentially.
      if (tiffTags.ImageWidth == null || tiffTags.ImageLength == null || tiffTags.BitsPerSample == null || tiffTags.SamplesPerPixel == null || outputImage == null)
      {
        // Nothing to write
      }
      else
      {
        outputImage.CreateDirectory();

        // Both the placeholder and the trailing page depend on this same check, so either both are
        // written or neither is.
        if (snTiffTags != null && !snTiffTags.IsEmpty())
        {
          WriteSnTiffTagsOnFirstPage(outputImage);
        }

        // Must do this before WriteTiffTags as we have to write the dir prior to writing tiles.
        tiffTags.Software = DefaultTIFFTAG_SOFTWARE;
        tiffTags.DateTime = FormatDateTime(DateTime.Now);

        // These assignments change only this method's copy of the struct; the caller's tags stay
        // untouched, but the trailing metadata page receives the values set here.
        WriteTiffTags(outputImage, tiffTags);

        WriteOutputData(outputImage, outputData, tiffType, tiles);

        // The main page must be closed before another directory is created for the metadata page.
        outputImage.WriteDirectory();

        if (snTiffTags != null && !snTiffTags.IsEmpty())
        {
          // Conventional wisdom is not to write tags in last dir in file.
          WriteSnTiffTagsAsLastPage(outputImage, tiffTags, snTiffTags, tiffType, tiles);
        }
      }

      SnTiffTags.UnregisterTags();
    }

    /// <summary>
    /// Returns the TIFF bytes, or null if LibTiff cannot open the memory stream. The bytes are
    /// taken inside the using blocks, after the core writer has finished its directories.
    /// </summary>
    public static byte[] WriteSnMainTiffFile(
      byte[] outputData,
      TiffTags tiffTags,
      SnTiffTags snTiffTags,
      TiffCompression tiffType = TiffCompression.AdobeDeflate,
      bool tiles = true)
    {
      byte[] tiffData = null;
      
      using (var outputStream = new TiffMemoryStream())
      using (var outputImage = Tiff.ClientOpen("WriteSnMainTiffFile to Memory", "w", null, outputStream))
      if (outputImage != null)
      {
        WriteSnMainTiffFile(outputData, tiffTags, snTiffTags, outputImage, tiffType, tiles);

        tiffData = outputStream.ToArray();
      }

      return tiffData;
    }

    /// <summary>
    /// Returns outputFile on success and null otherwise. The size and sample fields are checked
    /// before Tiff.Open, so incomplete tags leave any existing file at that path unopened.
    /// </summary>
    public static string WriteSnMainTiffFile(
      byte[] outputData,
      TiffTags tiffTags,
      SnTiffTags snTiffTags,
      string outputFile,
      TiffCompression tiffType = TiffCompression.AdobeDeflate,
      bool tiles = true)
    {
      string tiffFile = null;

      SnTiffTags.RegisterTags();

      // Expect data to be [(W*H),(W*H)):byte[] for each plane sequentially.
      if (tiffTags.ImageWidth == null || tiffTags.ImageLength == null || tiffTags.BitsPerSample == null || tiffTags.SamplesPerPixel == null)
      {
        // Nothing to write
      }
      else
      {
        using (Tiff outputImage = Tiff.Open(outputFile, "w"))
        if (outputImage != null)
        {
          WriteSnMainTiffFile(outputData, tiffTags, snTiffTags, outputImage, tiffType, tiles);

          tiffFile = outputFile;
        }
      }

      SnTiffTags.UnregisterTags();

      return tiffFile;
    }

    /// <summary>
    /// Converts an image file to the main TIFF and returns its path. With the default output name,
    /// "a/scan.png" is written to "a/scan-solletra.tif".
    /// </summary>
    public static string WriteSnMainTiffFile(
      string inputFile,
      SnTiffTags snTiffTags,
      bool overwrite = true,
      string outputFile = null,
      TiffCompression tiffType = TiffCompression.AdobeDeflate,
      bool tiles = true)
    {
      // Determine output file name and make sure that it does not exist
      string outputTiffFile = outputFile;
      if (string.IsNullOrEmpty(outputTiffFile))
      {
        outputTiffFile = GetSnMainTiffFilename(inputFile);
      }

      // When overwrite is false and the target exists, nothing is written and the existing path is
      // returned unchanged, so the caller gets the same result as after a fresh write.
      if (overwrite || !File.Exists(outputTiffFile))
      {
        string tiffFile = null;
        // Stays true unless the FreeImage branch produced a file name, and that decides whether
        // LibTiff gets a try.
        bool tiffTried = true;

        if (TryFreeImageNetFirst)
        {
          FIBITMAP? inputImage = null;

          // There is no catch, so an exception from FreeImage propagates after the finally block,
          // and the LibTiff branch is not reached.
          try
          {
            FREE_IMAGE_FORMAT imageFormat = FreeImage.GetFileType(inputFile, 0);
            if (TryFreeImageNetJpegAccurate && imageFormat == FREE_IMAGE_FORMAT.FIF_JPEG)
            {
              inputImage = FreeImage.Load(imageFormat, inputFile, FREE_IMAGE_LOAD_FLAGS.JPEG_ACCURATE);
            }
            else
            {
              inputImage = FreeImage.Load(imageFormat, inputFile, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            }

            if (inputImage != null)
            {
              tiffFile = WriteSnMainTiffFile(ReadInputData(inputImage.Value), CreateTiffTags(inputImage.Value), snTiffTags, outputTiffFile, tiffType, tiles);
            }
            else
            {
              tiffFile = null;
            }

            if (!string.IsNullOrEmpty(tiffFile))
            {
              tiffTried = false;
            }
          }
          finally
          {
            if (inputImage != null)
            {
              FreeImage.Unload(inputImage.Value);
            }
          }
        }

        if (tiffTried)
        {
          // The extension test ignores case, so "SCAN.TIFF" qualifies; other extensions leave
          // tiffFile null here.
          if (Path.GetExtension(inputFile).ToLower() == ".tif" || Path.GetExtension(inputFile).ToLower() == ".tiff")
          {
            using (Tiff inputImage = Tiff.Open(inputFile, "r"))
            if (inputImage != null)
            {
              tiffFile = WriteSnMainTiffFile(ReadInputData(inputImage), ReadTiffTags(inputImage), snTiffTags, outputTiffFile, tiffType, tiles);
            }
            else
            {
              tiffFile = null;
            }
          }
        }

        // Null whenever neither decoder produced a file.
        outputTiffFile = tiffFile;
      }

      return outputTiffFile;
    }

    /// <summary>
    /// Writes one directory per level, each with its own size, resolution and pixel data. The
    /// placeholder goes only on the first directory, and a metadata page built from the first
    /// level's tags is appended at the end. levels is enumerated again by Any and First, so it must
    /// return the same items each time it is enumerated.
    /// </summary>
    protected static void WriteSnPyramidTiffFile(
      // must be in decreasing size order
      IEnumerable<FiBase> levels,
      SnTiffTags snTiffTags,
      Tiff outputImage,
      TiffCompression tiffType,
      bool tiles)
    {
      if (outputImage != null)
      {
        bool firstLevel = true;

        SnTiffTags.RegisterTags();
        foreach (var fiData in levels)
        {
          TiffTags tiffTags = CreateTiffTags(fiData.TiffImageType, fiData.Width, fiData.Height, fiData.XResolution, fiData.YResolution);

          outputImage.CreateDirectory();

          if (firstLevel && snTiffTags != null && !snTiffTags.IsEmpty())
          {
            WriteSnTiffTagsOnFirstPage(outputImage);
            // Cleared only after the placeholder is written, so later levels never get a second
            // one.
            firstLevel = false;
          }

          tiffTags.Software = DefaultTIFFTAG_SOFTWARE;
          tiffTags.DateTime = FormatDateTime(DateTime.Now);

          WriteTiffTags(outputImage, tiffTags);

          WriteOutputData(outputImage, fiData.FiBitmap, tiffType, tiles);

          outputImage.WriteDirectory();
        }

        if (levels.Any() && snTiffTags != null && !snTiffTags.IsEmpty())
        {
          // Conventional wisdom is not to write tags in last dir in file.
          var firstLevelData = levels.First();
          // The first, largest level supplies the sample layout that sizes the one-pixel metadata
          // page.
          TiffTags tiffTags = CreateTiffTags(firstLevelData.TiffImageType, firstLevelData.Width, firstLevelData.Height, firstLevelData.XResolution, firstLevelData.YResolution);
          WriteSnTiffTagsAsLastPage(outputImage, tiffTags, snTiffTags, tiffType, tiles);
        }
      }

      SnTiffTags.UnregisterTags();
    }

    /// <summary>
    /// Write FreeImage data to TIFF file.
    /// </summary>
    /// <param name="inputImage">input Freeimage bitmap</param>
    /// <param name="tiffTags">TIFF parameters</param>
    /// <param name="outputImage">output Tiff object</param>
    /// <param name="tiffType">TIFF specific compresion</param>
    /// <param name="tiles">TIFF specific tiled output</param>
    private static void WriteSnMainTiffFile(FIBITMAP inputImage, TiffTags tiffTags, SnTiffTags snTiffTags, Tiff outputImage, TiffCompression tiffType, bool tiles)
    {
      SnTiffTags.RegisterTags();

      // Expect data to be [(W*H),(W*H)):byte[] for each plane sequentially.
      if (tiffTags.ImageWidth == null || tiffTags.ImageLength == null || tiffTags.BitsPerSample == null || tiffTags.SamplesPerPixel == null || outputImage == null)
      {
        // Nothing to write
      }
      else
      {
        outputImage.CreateDirectory();

        if (snTiffTags != null && !snTiffTags.IsEmpty())
        {
          WriteSnTiffTagsOnFirstPage(outputImage);
        }

        // Must do this before WriteTiffTags as we have to write the dir prior to writing tiles.
        tiffTags.Software = DefaultTIFFTAG_SOFTWARE;
        tiffTags.DateTime = FormatDateTime(DateTime.Now);

        WriteTiffTags(outputImage, tiffTags);

        WriteOutputData(outputImage, inputImage, tiffType, tiles);

        outputImage.WriteDirectory();

        // Like the placeholder above, this depends on a non-empty tag set.
        if (snTiffTags != null && !snTiffTags.IsEmpty())
        {
          // Conventional wisdom is not to write tags in last dir in file.
          WriteSnTiffTagsAsLastPage(outputImage, tiffTags, snTiffTags, tiffType, tiles);
        }
      }

      SnTiffTags.UnregisterTags();
    }

    /// <summary>
    /// Write FreeImage data to byte buffer.
    /// </summary>
    /// <param name="inputImage">input Freeimage bitmap</param>
    /// <param name="tiffTags">TIFF parameters</param>
    /// <param name="tiffType">TIFF specific compresion</param>
    /// <param name="tiles">TIFF specific tiled output</param>
    /// <returns>TIFF file bytes</returns>
    internal static byte[] WriteSnMainTiffFile(FIBITMAP inputImage, TiffTags tiffTags, SnTiffTags snTiffTags, TiffCompression tiffType = TiffCompression.AdobeDeflate, bool tiles = true)
    {
      byte[] tiffData = null;

      using (var tiffStream = new TiffMemoryStream())
      using (var outputImage = Tiff.ClientOpen("WriteSnMainTiffFile to Memory", "w", null, tiffStream))
      if (outputImage != null)
      {
        WriteSnMainTiffFile(inputImage, tiffTags, snTiffTags, outputImage, tiffType, tiles);

        tiffData = tiffStream.ToArray();
      }

      return tiffData;
    }

    /// <summary>
    /// Write FreeImage data to TIFF file.
    /// </summary>
    /// <param name="inputImage">input Freeimage bitmap</param>
    /// <param name="outputFile">output file</param>
    /// <param name="tiffTags">TIFF parameters</param>
    /// <param name="tiffType">TIFF specific compresion</param>
    /// <param name="tiles">TIFF specific tiled output</param>
    /// <returns>TIFF file path</returns>
    internal static string WriteSnMainTiffFile(FIBITMAP inputImage, TiffTags tiffTags, SnTiffTags snTiffTags, string outputFile, TiffCompression tiffType = TiffCompression.AdobeDeflate, bool tiles = true)
    {
      string tiffFile = null;

      SnTiffTags.RegisterTags();

      // Expect data to be [(W*H),(W*H)):byte[] for each plane sequentially.
      if (tiffTags.ImageWidth == null || tiffTags.ImageLength == null || tiffTags.BitsPerSample == null || tiffTags.SamplesPerPixel == null)
      {
        // Nothing to write
      }
      else
      {
        using (Tiff outputImage = Tiff.Open(outputFile, "w"))
        if (outputImage != null)
        {
          WriteSnMainTiffFile(inputImage, tiffTags, snTiffTags, outputImage, tiffType, tiles);

          tiffFile = outputFile;
        }
      }

      SnTiffTags.UnregisterTags();

      return tiffFile;
    }

    /// <summary>
    /// Get Resolution Tiff Output/Conversion Filename
    /// INPUTFILE_RESOLUTIONTIFFFILESUFFIX.tif
    /// </summary>
    /// <param name="inputFile"></param>
    /// <returns></returns>
    public static string GetSnResolutionsTiffFilename(string inputFile)
    {
      if (string.IsNullOrEmpty(inputFile))
      {
        return null;
      }
      else
      {
        // "a/scan.png" becomes "a/scan-res.tif" with the default suffix.
        return Path.Combine(Path.GetDirectoryName(inputFile), Path.GetFileNameWithoutExtension(inputFile) + SnResolutionsTiffFileSuffix + ".tif");
      }
    }

    public static string GetSnTranscodedMainTiffFilename(string inputFile)
    {
      if (string.IsNullOrEmpty(inputFile))
      {
        return null;
      }
      else
      {
        // The transcoded suffix comes before the main suffix, e.g. "scan.tif" becomes
        // "scan-transcoded-solletra.tif" with defaults.
        return Path.Combine(Path.GetDirectoryName(inputFile), Path.GetFileNameWithoutExtension(inputFile) + SnTranscodedTiffFileSuffix + SnMainTiffFileSuffix + ".tif");
      }
    }

    /// <summary>
    /// None (1) leaves data untouched; the other two members choose the direction of the swap.
    /// </summary>
    public enum MaskColorReplacement
    {
      None = 1,
      LowToHigh = 2,
      HighToLow = 3
    }

    /// <summary>
    /// Edits data in place and acts only when bitsPerSample is 16; any other depth, or null,
    /// returns without change. Samples are read as byte pairs starting at even offsets, and a
    /// trailing odd byte is skipped. Because 0 is 00 00 and 65535 is FF FF, the comparison gives
    /// the same result in either byte order. For example, with LowToHigh the bytes 00 00 12 34
    /// become FF FF 12 34.
    /// </summary>
    private static void ReplaceMaskColor(byte[] data, short? bitsPerSample, MaskColorReplacement maskColorReplacement)
    {
      if (bitsPerSample != null)
      {
        switch ((int?)bitsPerSample)
        {
          // ushort 0 is used as the mask color in the microscope. 
          // This is not an appropriate default for application masking or display.
          // ushort 65535 is white. Most applications use white as background color, which we used for masking.
          case 16:
            if (maskColorReplacement != MaskColorReplacement.None)
            {
              var lowBytes = BitConverter.GetBytes((UInt16)0);
              var highBytes = BitConverter.GetBytes((UInt16)65535);
              
              for (long loc = 0; loc + 1 < data.Length; loc += 2)
              {
                switch (maskColorReplacement)
                {
                  case MaskColorReplacement.LowToHigh:
                    if (data[loc] == lowBytes[0] && data[loc + 1] == lowBytes[1])
                    {
                      data[loc] = highBytes[0];
                      data[loc + 1] = highBytes[1];
                    }
                    break;
                  
                  case MaskColorReplacement.HighToLow:
                    if (data[loc] == highBytes[0] && data[loc + 1] == highBytes[1])
                    {
                      data[loc] = lowBytes[0];
                      data[loc + 1] = lowBytes[1];
                    }
                    break;
                  default:
                    // Reached only for a value that is not None and not either swap direction,
                    // e.g. a cast from an out-of-range integer.
                    throw new UnexpectedCaseException();
                }
              }
            }
            break;
        }
      }
    }

    /// <summary>
    /// Rewrites an image file into a new TIFF named with the transcoded and main suffixes, and
    /// returns its path or null. A supplied tiffTags is used in place of the input's tags, so it
    /// must describe the layout of the decoded pixel bytes.
    /// </summary>
    public static string TranscodeSnTiffFile(
      string inputFile,
      TiffTags? tiffTags = null,
      SnTiffTags snTiffTags = null,
      bool overwrite = true,
      string outputFile = null,
      TiffCompression tiffType = TiffCompression.AdobeDeflate,
      bool tiles = true,
      MaskColorReplacement maskColorReplacement = MaskColorReplacement.None
      )
    {
      string snTiffFile = null;

      SnTiffTags snTags = snTiffTags;
      if (snTags == null)
      {
        // Tags are read from the input before the overwrite check, so this read also happens when
        // the existing output is kept.
        snTags = SnTiffTags.ReadTags(inputFile);
      }

      // Determine output file name and make sure that it does not exist
      string outputTiffFile = outputFile;
      if (string.IsNullOrEmpty(outputTiffFile))
      {
        outputTiffFile = GetSnTranscodedMainTiffFilename(inputFile);
      }

      if (overwrite || !File.Exists(outputTiffFile))
      {
        string tiffFile = null;
        bool tiffTried = true;

        if (TryFreeImageNetFirst)
        {
          FIBITMAP? inputImage = null;

          try
          {
            FREE_IMAGE_FORMAT imageFormat = FreeImage.GetFileType(inputFile, 0);
            if (TryFreeImageNetJpegAccurate && imageFormat == FREE_IMAGE_FORMAT.FIF_JPEG)
            {
              inputImage = FreeImage.Load(imageFormat, inputFile, FREE_IMAGE_LOAD_FLAGS.JPEG_ACCURATE);
            }
            else
            {
              inputImage = FreeImage.Load(imageFormat, inputFile, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            }

            if (inputImage != null)
            {
              // Mask replacement is keyed to this tag set's bit depth, so supplied tags take
              // precedence over the decoded image's.
              TiffTags inputTiffTags = tiffTags != null ? tiffTags.Value : CreateTiffTags(inputImage.Value);
              byte[] inputImageData = ReadInputData(inputImage.Value);
              // Runs before writing, so only the output file receives the swapped values.
              ReplaceMaskColor(inputImageData, inputTiffTags.BitsPerSample, maskColorReplacement);
              tiffFile = WriteSnMainTiffFile(inputImageData, inputTiffTags, snTags, outputTiffFile, tiffType, tiles);
            }
            else
            {
              tiffFile = null;
            }

            if (!string.IsNullOrEmpty(tiffFile))
            {
              tiffTried = false;
            }
          }
          finally
          {
            if (inputImage != null)
            {
              FreeImage.Unload(inputImage.Value);
            }
          }
        }

        if (tiffTried)
        {
          if (Path.GetExtension(inputFile).ToLower() == ".tif" || Path.GetExtension(inputFile).ToLower() == ".tiff")
          {
            using (Tiff inputImage = Tiff.Open(inputFile, "r"))
            if (inputImage != null)
            {
              // The LibTiff branch applies the same tag choice and replacement as the FreeImage
              // branch.
              TiffTags inputTiffTags = tiffTags != null ? tiffTags.Value : ReadTiffTags(inputImage);
              byte[] inputImageData = ReadInputData(inputImage);
              ReplaceMaskColor(inputImageData, inputTiffTags.BitsPerSample, maskColorReplacement);
              tiffFile = WriteSnMainTiffFile(inputImageData, inputTiffTags, snTags, outputTiffFile, tiffType, tiles);
            }
            else
            {
              tiffFile = null;
            }
          }
        }

        outputTiffFile = tiffFile;
      }

      // An existing output kept because overwrite is false still counts as a result and is
      // returned.
      if (!string.IsNullOrEmpty(outputTiffFile))
      {
        snTiffFile = outputTiffFile;
      }

      return snTiffFile;
    }

  }
}
