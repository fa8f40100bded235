/*
 * Carries an image as PNG bytes inside a MarshalByRefObject, so a remote holder gets a reference
 * rather than a copy of the object.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Remoting;

namespace VXelementsRobotizationApi;

public class ImageWrapper : MarshalByRefObject
{
  private byte[] mBytes;

  public ImageWrapper(byte[] Bytes) => this.mBytes = Bytes;

  public ImageWrapper(Image Image)
  {
    MemoryStream memoryStream = new MemoryStream();
    Image.Save(memoryStream, ImageFormat.Png);
    this.mBytes = memoryStream.ToArray();
  }

  /// <summary>
  /// Decodes a new Image on each call. The MemoryStream stays open because a GDI+ image needs its
  /// source stream for the whole life of the image.
  /// </summary>
  public Image op_Implicit()
  {
    return Image.FromStream(new MemoryStream(this.mBytes));
  }

  /// <summary>
  /// Returns the stored array itself, so changes made through it affect later decodes.
  /// </summary>
  public byte[] Bytes => this.mBytes;
}
