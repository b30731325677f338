namespace mibeRio.locales {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class it_locale {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal it_locale() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("mibeRio.locales.it_locale", typeof(it_locale).Assembly);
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

        internal static string btn_addAll {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString390(), resourceCulture);
            }
        }

        internal static string connect_device {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString391(), resourceCulture);
            }
        }

        internal static string tabPage_settings {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString389(), resourceCulture);
            }
        }

        internal static string tpms_all {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString716(), resourceCulture);
            }
        }
    }
}
