using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace App.Resources
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal class LocalizedStrings
  {
    internal static ResourceManager CachedManager;
    internal static CultureInfo CultureOverride;

    internal LocalizedStrings()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals((object) LocalizedStrings.CachedManager, (object) null))
          LocalizedStrings.CachedManager = new ResourceManager("App.Resources.LocalizedStrings", typeof (LocalizedStrings).Assembly);
        return LocalizedStrings.CachedManager;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get
      {
        return LocalizedStrings.CultureOverride;
      }
      set
      {
        LocalizedStrings.CultureOverride = value;
      }
    }

    internal static string ResourceTextW
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("c6affdfc-c92d-48d4-b1d6-dfe1d2be3cce", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextX
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("9c2024c6-49b2-4280-b194-889bc0f19cf2", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextY
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("c81317af-4fcd-43ae-ad0c-c1394a3d2c43", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextZ
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("fafce0c3-d51b-4917-b473-3aedd8939927", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextA
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("be5abfa6-9891-4407-98c8-f49c4a5b5022", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextB
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("82dc429c-f4ff-4e59-bb43-6e64486e78cd", LocalizedStrings.CultureOverride); }
    }

    internal static string ResourceTextC
    {
      get { return (string) LocalizedStrings.ResourceManager.GetObject("e0dafcc2-9227-4354-9320-67fe2b820050", LocalizedStrings.CultureOverride); }
    }
  }
}
