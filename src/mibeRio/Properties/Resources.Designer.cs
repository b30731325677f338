namespace mibeRio.Properties {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("mibeRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap DpiImage {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject(StringResources.StringTable.GetString680(), resourceCulture);
            }
        }

        internal static byte[] FirmwareEnglish {
            get {
                return (byte[])ResourceManager.GetObject(StringResources.StringTable.GetString681(), resourceCulture);
            }
        }

        internal static byte[] FirmwareItalian {
            get {
                return (byte[])ResourceManager.GetObject(StringResources.StringTable.GetString682(), resourceCulture);
            }
        }

        internal static byte[] FirmwareRussian {
            get {
                return (byte[])ResourceManager.GetObject(StringResources.StringTable.GetString683(), resourceCulture);
            }
        }
    }
}
