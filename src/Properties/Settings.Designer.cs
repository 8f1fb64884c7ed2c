namespace SysaVan.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Disabled)")]
        public string AutoRepeat {
            get {
                return ((string)(this["AutoRepeat"]));
            }
            set {
                this["AutoRepeat"] = value;
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("PNG")]
		public string ImageFormat {
			get {
				return ((string)(this["ImageFormat"]));
			}
			set {
				this["ImageFormat"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("100 DPI")]
		public string Resolution {
			get {
				return ((string)(this["Resolution"]));
			}
			set {
				this["Resolution"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("ICAP")]
		public string PromptForFilename {
			get {
				return ((string)(this["PromptForFilename"]));
			}
			set {
				this["PromptForFilename"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedOffsets600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedOffsets600DPI"]));
			}
			set {
				this["RedOffsets600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueOffsets600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueOffsets600DPI"]));
			}
			set {
				this["BlueOffsets600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenOffsets600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenOffsets600DPI"]));
			}
			set {
				this["GreenOffsets600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8.494333")]
		public double PageWidth {
			get {
				return ((double)(this["PageWidth"]));
			}
			set {
				this["PageWidth"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6.5")]
		public double PageHeight {
			get {
				return ((double)(this["PageHeight"]));
			}
			set {
				this["PageHeight"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
		public global::System.DateTime Last600DPICalibration {
			get {
				return ((global::System.DateTime)(this["Last600DPICalibration"]));
			}
			set {
				this["Last600DPICalibration"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
		public global::System.DateTime Last300DPICalibration {
			get {
				return ((global::System.DateTime)(this["Last300DPICalibration"]));
			}
			set {
				this["Last300DPICalibration"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
		public global::System.DateTime Last100DPICalibration {
			get {
				return ((global::System.DateTime)(this["Last100DPICalibration"]));
			}
			set {
				this["Last100DPICalibration"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedOffsets300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedOffsets300DPI"]));
			}
			set {
				this["RedOffsets300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueOffsets300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueOffsets300DPI"]));
			}
			set {
				this["BlueOffsets300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenOffsets300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenOffsets300DPI"]));
			}
			set {
				this["GreenOffsets300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedOffsets100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedOffsets100DPI"]));
			}
			set {
				this["RedOffsets100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueOffsets100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueOffsets100DPI"]));
			}
			set {
				this["BlueOffsets100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenOffsets100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenOffsets100DPI"]));
			}
			set {
				this["GreenOffsets100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Untitled7.96,8.494333,8.4882000000000026")]
		public string ICAP_Project {
			get {
				return ((string)(this["ICAP_Project"]));
			}
			set {
				this["ICAP_Project"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Untitled7.58")]
		public string ICAP_User {
			get {
				return ((string)(this["ICAP_User"]));
			}
			set {
				this["ICAP_User"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int ICAP_Tube {
			get {
				return ((int)(this["ICAP_Tube"]));
			}
			set {
				this["ICAP_Tube"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int ICAP_Window {
			get {
				return ((int)(this["ICAP_Window"]));
			}
			set {
				this["ICAP_Window"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int ICAP_Session {
			get {
				return ((int)(this["ICAP_Session"]));
			}
			set {
				this["ICAP_Session"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Untitled")]
		public string AutoRepeatFilenamePrefix {
			get {
				return ((string)(this["AutoRepeatFilenamePrefix"]));
			}
			set {
				this["AutoRepeatFilenamePrefix"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("?")]
		public string AutoRepeatOutputFolder {
			get {
				return ((string)(this["AutoRepeatOutputFolder"]));
			}
			set {
				this["AutoRepeatOutputFolder"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList ICAP_Projects {
			get {
				return ((global::System.Collections.ArrayList)(this["ICAP_Projects"]));
			}
			set {
				this["ICAP_Projects"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList ICAP_Users {
			get {
				return ((global::System.Collections.ArrayList)(this["ICAP_Users"]));
			}
			set {
				this["ICAP_Users"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool RedLEDOn {
			get {
				return ((bool)(this["RedLEDOn"]));
			}
			set {
				this["RedLEDOn"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BlueLEDOn {
			get {
				return ((bool)(this["BlueLEDOn"]));
			}
			set {
				this["BlueLEDOn"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool GreenLEDOn {
			get {
				return ((bool)(this["GreenLEDOn"]));
			}
			set {
				this["GreenLEDOn"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string AutoRepeatVideoFileName {
			get {
				return ((string)(this["AutoRepeatVideoFileName"]));
			}
			set {
				this["AutoRepeatVideoFileName"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8.494333")]
		public double PageWidth300DPI {
			get {
				return ((double)(this["PageWidth300DPI"]));
			}
			set {
				this["PageWidth300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8.486667")]
		public double PageWidth600DPI {
			get {
				return ((double)(this["PageWidth600DPI"]));
			}
			set {
				this["PageWidth600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7.96")]
		public double PageWidth100DPI {
			get {
				return ((double)(this["PageWidth100DPI"]));
			}
			set {
				this["PageWidth100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7.2")]
		public double PageHeight100DPI {
			get {
				return ((double)(this["PageHeight100DPI"]));
			}
			set {
				this["PageHeight100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7.2")]
		public double PageHeight300DPI {
			get {
				return ((double)(this["PageHeight300DPI"]));
			}
			set {
				this["PageHeight300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7.2")]
		public double PageHeight600DPI {
			get {
				return ((double)(this["PageHeight600DPI"]));
			}
			set {
				this["PageHeight600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.DateTime AutoRepeatStartTime {
			get {
				return ((global::System.DateTime)(this["AutoRepeatStartTime"]));
			}
			set {
				this["AutoRepeatStartTime"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7.2")]
		public double PageHeight1200DPI {
			get {
				return ((double)(this["PageHeight1200DPI"]));
			}
			set {
				this["PageHeight1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
		public global::System.DateTime Last1200DPICalibration {
			get {
				return ((global::System.DateTime)(this["Last1200DPICalibration"]));
			}
			set {
				this["Last1200DPICalibration"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8.4939")]
		public double PageWidth1200DPI {
			get {
				return ((double)(this["PageWidth1200DPI"]));
			}
			set {
				this["PageWidth1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedZero100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedZero100DPI"]));
			}
			set {
				this["RedZero100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedSpan100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedSpan100DPI"]));
			}
			set {
				this["RedSpan100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueSpan100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueSpan100DPI"]));
			}
			set {
				this["BlueSpan100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenSpan100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenSpan100DPI"]));
			}
			set {
				this["GreenSpan100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueZero100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueZero100DPI"]));
			}
			set {
				this["BlueZero100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenZero100DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenZero100DPI"]));
			}
			set {
				this["GreenZero100DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Quality")]
		public string Mode {
			get {
				return ((string)(this["Mode"]));
			}
			set {
				this["Mode"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedZero300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedZero300DPI"]));
			}
			set {
				this["RedZero300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedSpan300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedSpan300DPI"]));
			}
			set {
				this["RedSpan300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueSpan300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueSpan300DPI"]));
			}
			set {
				this["BlueSpan300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueZero300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueZero300DPI"]));
			}
			set {
				this["BlueZero300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenSpan300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenSpan300DPI"]));
			}
			set {
				this["GreenSpan300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenZero300DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenZero300DPI"]));
			}
			set {
				this["GreenZero300DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedZero600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedZero600DPI"]));
			}
			set {
				this["RedZero600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedSpan600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedSpan600DPI"]));
			}
			set {
				this["RedSpan600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueSpan600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueSpan600DPI"]));
			}
			set {
				this["BlueSpan600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueZero600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueZero600DPI"]));
			}
			set {
				this["BlueZero600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenSpan600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenSpan600DPI"]));
			}
			set {
				this["GreenSpan600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenZero600DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenZero600DPI"]));
			}
			set {
				this["GreenZero600DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedZero1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedZero1200DPI"]));
			}
			set {
				this["RedZero1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList RedSpan1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["RedSpan1200DPI"]));
			}
			set {
				this["RedSpan1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueSpan1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueSpan1200DPI"]));
			}
			set {
				this["BlueSpan1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList BlueZero1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["BlueZero1200DPI"]));
			}
			set {
				this["BlueZero1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenSpan1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenSpan1200DPI"]));
			}
			set {
				this["GreenSpan1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		public global::System.Collections.ArrayList GreenZero1200DPI {
			get {
				return ((global::System.Collections.ArrayList)(this["GreenZero1200DPI"]));
			}
			set {
				this["GreenZero1200DPI"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IntegratedLamp {
			get {
				return ((bool)(this["IntegratedLamp"]));
			}
			set {
				this["IntegratedLamp"] = value;
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool DebugOutput {
			get {
				return ((bool)(this["DebugOutput"]));
			}
			set {
				this["DebugOutput"] = value;
			}
		}
	}
}
