namespace archive.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("archive.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap folder {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pdf {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pdf", resourceCulture); }
        }

        internal static System.Drawing.Bitmap word {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("word", resourceCulture); }
        }

        internal static System.Drawing.Bitmap excel {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap text {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text", resourceCulture); }
        }

        internal static System.Drawing.Bitmap image {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image", resourceCulture); }
        }

        internal static System.Drawing.Bitmap note {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("note", resourceCulture); }
        }
    }
}
