namespace GARRIRO.MSG
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IHMCore
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal IHMCore()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager t = new global::System.Resources.ResourceManager("GARRIRO.MSG.IHMCore", typeof(IHMCore).Assembly);
                    resourceMan = t;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string IDS_ERR_TYPE_CHAMP_INVALIDE
        {
            get
            {
                return ResourceManager.GetString("IDS_ERR_TYPE_CHAMP_INVALIDE", resourceCulture);
            }
        }

        public static string IDS_ERREURVARIABLEGLOBALEFENETREINEXISTANTE
        {
            get
            {
                return ResourceManager.GetString("IDS_ERREURVARIABLEGLOBALEFENETREINEXISTANTE", resourceCulture);
            }
        }

        public static string IDS_TYP_FENETRE
        {
            get
            {
                return ResourceManager.GetString("IDS_TYP_FENETRE", resourceCulture);
            }
        }
    }
}
