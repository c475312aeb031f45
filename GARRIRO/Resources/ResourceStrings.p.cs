using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace GARRIRO.Resources {
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode()]

  // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
  // à l'aide d'un outil, tel que ResGen ou Visual Studio.
  // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
  // avec l'option /str ou regénérez votre projet VS.
  // Classe de ressource fortement typée, permet de rechercher les chaînes localisées, etc.
  internal class ResourceStrings {

    internal static global::System.Resources.ResourceManager resourceManager;

    internal static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ResourceStrings() {
    }

    /// <summary>
    ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceManager, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.Resources.ResourceStrings", typeof(ResourceStrings).Assembly);
          resourceManager = temp;
        }
        return resourceManager;
      }
    }

    /// <summary>
    ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
    ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }

    internal static string TypeName {
      get {
        return ResourceManager.GetString("TypeName", resourceCulture);
      }
    }

    internal static string ElementErrorMessage {
      get {
        return ResourceManager.GetString("ElementErrorMessage", resourceCulture);
      }
    }

    internal static string ElementMissingMessage {
      get {
        return ResourceManager.GetString("ElementMissingMessage", resourceCulture);
      }
    }
  }
}
