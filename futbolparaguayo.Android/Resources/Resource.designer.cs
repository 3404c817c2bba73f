#pragma warning disable 1591

namespace futbolparaguayo.Droid
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        /// <summary>
        /// Names for resources of type 'attr'
        /// </summary>
        public partial class Attribute {

            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute() {
            }
        }

        /// <summary>
        /// Resources of type 'bool'
        /// </summary>
        public partial class Boolean {

            // aapt resource value: 0x7F040000
            public const int abc_action_bar_embed_tabs = 2130968576;

            // aapt resource value: 0x7F040001
            public const int abc_config_actionMenuItemAllCaps = 2130968577;

            // aapt resource value: 0x7F040002
            public const int config_materialPreferenceIconSpaceReserved = 2130968578;

            // aapt resource value: 0x7F040003
            public const int enable_system_alarm_service_default = 2130968579;

            // aapt resource value: 0x7F040004
            public const int enable_system_foreground_service_default = 2130968580;

            // aapt resource value: 0x7F040005
            public const int enable_system_job_service_default = 2130968581;

            // aapt resource value: 0x7F040006
            public const int is_tablet = 2130968582;

            // aapt resource value: 0x7F040007
            public const int mtrl_btn_textappearance_all_caps = 2130968583;

            // aapt resource value: 0x7F040008
            public const int workmanager_test_configuration = 2130968584;

            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Boolean() {
            }
        }

        public partial class Color {

            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color() {
            }
        }

        public partial class Style {
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
