namespace Ralbenex.Notaires.RealSsl.MetierService
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
	public class IsChronoOfficeUtiliseRequest : ParametreSecuriseType {
		
		private string chronoOfficeField;
		
		private string crpcenField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ChronoOffice {
			get {
				return this.chronoOfficeField;
			}
			set {
				this.chronoOfficeField = value;
				this.RaisePropertyChanged("ChronoOffice");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Crpcen {
			get {
				return this.crpcenField;
			}
			set {
				this.crpcenField = value;
				this.RaisePropertyChanged("Crpcen");
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
	public class CheckPutMentionRequest : ParametreSecuriseType {
		
		private string noChronoMicenField;
		
		private System.DateTime dateEtablissementField;
		
		private NatureMentionType natureField;
		
		private string libelleField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string NoChronoMicen {
			get {
				return this.noChronoMicenField;
			}
			set {
				this.noChronoMicenField = value;
				this.RaisePropertyChanged("NoChronoMicen");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public System.DateTime DateEtablissement {
			get {
				return this.dateEtablissementField;
			}
			set {
				this.dateEtablissementField = value;
				this.RaisePropertyChanged("DateEtablissement");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public NatureMentionType Nature {
			get {
				return this.natureField;
			}
			set {
				this.natureField = value;
				this.RaisePropertyChanged("Nature");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Libelle {
			get {
				return this.libelleField;
			}
			set {
				this.libelleField = value;
				this.RaisePropertyChanged("Libelle");
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
	public class GetEtatBlocageRequest : ParametreSecuriseType {
		
		private ClientMicenType clientMicenField;
		
		private bool clientMicenFieldSpecified;
		
		private string versionClientMicenField;
		
		private string idSsiiField;
		
		private string idLogicielSsiiField;
		
		private string versionLogicielSsiiField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public ClientMicenType ClientMicen {
			get {
				return this.clientMicenField;
			}
			set {
				this.clientMicenField = value;
				this.RaisePropertyChanged("ClientMicen");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ClientMicenSpecified {
			get {
				return this.clientMicenFieldSpecified;
			}
			set {
				this.clientMicenFieldSpecified = value;
				this.RaisePropertyChanged("ClientMicenSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string VersionClientMicen {
			get {
				return this.versionClientMicenField;
			}
			set {
				this.versionClientMicenField = value;
				this.RaisePropertyChanged("VersionClientMicen");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string IdSsii {
			get {
				return this.idSsiiField;
			}
			set {
				this.idSsiiField = value;
				this.RaisePropertyChanged("IdSsii");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string IdLogicielSsii {
			get {
				return this.idLogicielSsiiField;
			}
			set {
				this.idLogicielSsiiField = value;
				this.RaisePropertyChanged("IdLogicielSsii");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string VersionLogicielSsii {
			get {
				return this.versionLogicielSsiiField;
			}
			set {
				this.versionLogicielSsiiField = value;
				this.RaisePropertyChanged("VersionLogicielSsii");
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
	public class GetAllActIdsRequest : ParametreSecuriseType {
		
		private string noChronoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string NoChrono {
			get {
				return this.noChronoField;
			}
			set {
				this.noChronoField = value;
				this.RaisePropertyChanged("NoChrono");
			}
		}
	}
}
