using System;

namespace Solletra.Drawing
{
    /// <summary>
    /// A block of pixels: PData points at row 0, rows are StepBytes apart.
    /// </summary>
    public interface IImageData
    {
        IntPtr PData { get; }
        UInt32 NRows { get; }
        UInt32 NCols { get; }
        Int32 StepBytes { get; }
        int BitsPerPixel { get; }
    }

    /// <summary>
    /// 1 channel, 8 bits per pixel.
    /// </summary>
    public interface IImage8uC1Data : IImageData
    {
    }

    /// <summary>
    /// 4 channels (BGRA), 8 bits per channel.
    /// </summary>
    public interface IImage8uC4Data : IImageData
    {
    }

    /// <summary>
    /// 1 channel, 16 bits per pixel.
    /// </summary>
    public interface IImage16uC1Data : IImageData
    {
    }

    /// <summary>
    /// 1 channel, 32 bits per pixel (labels).
    /// </summary>
    public interface IImage32uC1Data : IImageData
    {
    }

    /// <summary>
    /// 16-bit fluorescence data whose real value is raw * Scale + Bias.
    /// </summary>
    public interface IFlrImageData : IImageData
    {
        float Scale { get; }
        float Bias { get; }
    }

    /// <summary>
    /// Data whose pointer is valid only between Lock and Unlock.
    /// </summary>
    public interface ILockingData
    {
        void Lock();
        void Unlock();
    }

    public interface ILocking8uData : ILockingData
    {
    }

    public interface ILockingImageData : IImageData, ILockingData
    {
    }

    public interface ILockingImage8uC1Data : IImage8uC1Data, ILockingImageData
    {
    }

    public interface ILockingImage8uC4Data : IImage8uC4Data, ILockingImageData
    {
    }

    public interface ILockingImage16uC1Data : IImage16uC1Data, ILockingImageData
    {
    }

    public interface ILockingImage32uC1Data : IImage32uC1Data, ILockingImageData
    {
    }

    public interface ILockingFlrImageData : IFlrImageData, ILockingImageData
    {
    }

    /// <summary>
    /// A list of images (e.g. a pyramid) that an engine fills: it adds each level with AddImage.
    /// </summary>
    public interface ILockingImage8uC1List
    {
        ILockingImage8uC1Data GetImage(int index);
        ILockingImage8uC1Data AddImage(uint nRows, uint nCols);
    }

    public interface ILockingImage16uC1List
    {
        ILockingImage16uC1Data GetImage(int index);
        ILockingImage16uC1Data AddImage(uint nRows, uint nCols);
    }

    public interface ILockingImage32uC1List
    {
        ILockingImage32uC1Data GetImage(int index);
        ILockingImage32uC1Data AddImage(uint nRows, uint nCols);
    }

    /// <summary>
    /// An image object of any depth.
    /// </summary>
    public interface IBaseImage
    {
    }

    public interface I8BitGrayImage : IBaseImage
    {
    }

    public interface I16BitGrayImage : IBaseImage
    {
    }

    public interface I32BitLabeledImage : IBaseImage
    {
    }
}
