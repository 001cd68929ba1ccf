/*
 * Reports an exception raised while DeepView loads images, against an owner object, and returns a
 * flag.
 */
namespace Solletra.IncuCyte.Drawing.DeepView {
  using System;
  using System.ComponentModel;

  public interface IDeepViewErrorHandlerService {
    [Description("Displayed when an unexpected error occurs loading images in Deep View")]
    bool ShowErrorMessage(object owner, Exception ex);
  }
}
