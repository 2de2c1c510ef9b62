/*
 * Exposes the single shared IFileHelper through Current. It is created lazily on first access by
 * building a FileHelperImplementation.
 */
using Plugin.DradeVo.FileHelper.Abstractions;
using System;

namespace Plugin.DradeVo.FileHelper
{
  /// <summary>
  /// Cross platform FileHelper implementations
  /// </summary>
  public class CrossFileHelper
  {
    /// <summary>
    /// With PublicationOnly, racing threads may each run the factory, but only one result is stored
    /// and returned to all of them. An exception thrown by the factory is not cached.
    /// </summary>
    static Lazy<IFileHelper> Implementation = new Lazy<IFileHelper>(() => CreateDradeVo(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

    /// <summary>
    /// Current plugin implementation to use
    /// </summary>
    public static IFileHelper Current
    {
      get
      {
        var ret = Implementation.Value;
        // A null value makes Current throw the "not implemented in the portable version" exception
        // from Consts.
        if (ret == null)
        {
          throw Consts.NotImplementedInReferenceAssembly();
        }
        return ret;
      }
    }

    static IFileHelper CreateDradeVo()
    {
      return new FileHelperImplementation();
    }

    internal static Exception NotImplementedInReferenceAssembly()
    {
      return
          new NotImplementedException(
              "This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");

    }
  }
}
