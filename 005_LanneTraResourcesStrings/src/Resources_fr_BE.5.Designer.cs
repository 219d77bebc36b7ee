namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ce dossier a été généré automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un Nom de membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_fr_BE {
        
        internal static string web_shared_navbarpartial_myactivities {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_myactivities", resourceCulture);
            }
        }
        
        internal static string web_username {
            get {
                return ResourceManager.GetString("web_username", resourceCulture);
            }
        }
    }
}
