namespace Registro {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Registro.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Barra_Titulo_Habilitada {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Barra_Titulo_Habilitada", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Error {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Error", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Informacion {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Informacion", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Alerta {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Alerta", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Pregunta {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pregunta", resourceCulture)));
            }
        }
    }
}
