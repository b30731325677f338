namespace mibeRio.locales {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class ru_locale {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal ru_locale() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("mibeRio.locales.ru_locale", typeof(ru_locale).Assembly);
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

        internal static string ask_settings {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString392(), resourceCulture);
            }
        }

        internal static string bat_cur {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString685(), resourceCulture);
            }
        }

        internal static string bat_delta {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString686(), resourceCulture);
            }
        }

        internal static string bat_qah {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString687(), resourceCulture);
            }
        }

        internal static string bat_soc {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString688(), resourceCulture);
            }
        }

        internal static string bat_temp {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString689(), resourceCulture);
            }
        }

        internal static string bat_v_a {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString690(), resourceCulture);
            }
        }

        internal static string bat_volt {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString691(), resourceCulture);
            }
        }

        internal static string btn_addAll {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString390(), resourceCulture);
            }
        }

        internal static string ccm {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString692(), resourceCulture);
            }
        }

        internal static string compass {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString693(), resourceCulture);
            }
        }

        internal static string connect_device {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString391(), resourceCulture);
            }
        }

        internal static string device {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString394(), resourceCulture);
            }
        }

        internal static string diag {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString694(), resourceCulture);
            }
        }

        internal static string dpf {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString695(), resourceCulture);
            }
        }

        internal static string eng_torq {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString696(), resourceCulture);
            }
        }

        internal static string error_saving {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString548(), resourceCulture);
            }
        }

        internal static string fdsm {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString697(), resourceCulture);
            }
        }

        internal static string grill {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString698(), resourceCulture);
            }
        }

        internal static string zalmeno_settings {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString547(), resourceCulture);
            }
        }

        internal static string LOR {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString699(), resourceCulture);
            }
        }

        internal static string mode_race {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString700(), resourceCulture);
            }
        }

        internal static string need_update {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString701(), resourceCulture);
            }
        }

        internal static string net_available {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString382(), resourceCulture);
            }
        }

        internal static string net_not_available {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString381(), resourceCulture);
            }
        }

        internal static string oil_temp {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString702(), resourceCulture);
            }
        }

        internal static string pdcF {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString703(), resourceCulture);
            }
        }

        internal static string pdcR {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString704(), resourceCulture);
            }
        }

        internal static string prnds {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString705(), resourceCulture);
            }
        }

        internal static string ptc {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString706(), resourceCulture);
            }
        }

        internal static string rds {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString707(), resourceCulture);
            }
        }

        internal static string rpm {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString708(), resourceCulture);
            }
        }

        internal static string saved {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString546(), resourceCulture);
            }
        }

        internal static string select_1_or_less30 {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString417(), resourceCulture);
            }
        }

        internal static string serial_number {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString395(), resourceCulture);
            }
        }

        internal static string setting_autoon {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString397(), resourceCulture);
            }
        }

        internal static string setting_autosw {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString396(), resourceCulture);
            }
        }

        internal static string settings {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString709(), resourceCulture);
            }
        }

        internal static string speed {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString710(), resourceCulture);
            }
        }

        internal static string t_at {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString711(), resourceCulture);
            }
        }

        internal static string t_coolant {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString712(), resourceCulture);
            }
        }

        internal static string tabPage_settings {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString389(), resourceCulture);
            }
        }

        internal static string temp_airin {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString713(), resourceCulture);
            }
        }

        internal static string temp_cool_oil {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString714(), resourceCulture);
            }
        }

        internal static string time {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString26(), resourceCulture);
            }
        }

        internal static string timezone_label {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString393(), resourceCulture);
            }
        }

        internal static string tmps_inner {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString715(), resourceCulture);
            }
        }

        internal static string tpms_all {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString716(), resourceCulture);
            }
        }

        internal static string tpms_front {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString717(), resourceCulture);
            }
        }

        internal static string tpms_rear {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString718(), resourceCulture);
            }
        }

        internal static string turbo_gauge {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString719(), resourceCulture);
            }
        }

        internal static string turbo_val {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString720(), resourceCulture);
            }
        }

        internal static string turbo10pid {
            get {
                return ResourceManager.GetString(StringResources.StringTable.GetString721(), resourceCulture);
            }
        }
    }
}
