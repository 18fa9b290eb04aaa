namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
public partial class Ecran : StoredObjectOfEcranGuid {
    private string codeField;
    
    private string titreField;
    
    private string libelleSessionField;
    
    private string libelleHistoriqueField;
    
    private Image imageIconeField;
    
    private string assemblyUsercontrolField;
    
    private string typeUsercontrolField;
    
    private bool toutLeMondeField;
    
    private bool isSaveIconEnabledField;
    
    private bool isRefreshIconEnabledField;
    
    private string idModuleStockeField;
    
    private Module moduleField;
    
    private System.Guid idElementNavigationDefautField;
    
    private ElementNavigation elementNavigationDefautField;
    
    private ElementNavigation[] elementsNavigationReferantsField;
    
    private ElementNavigation[] elementsNavigationField;
    
    private Favori[] favorisField;
    
    private Droit[] droitsEcranField;
    
    /// <remarks/>
    public string Code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    /// <remarks/>
    public string Titre {
        get {
            return this.titreField;
        }
        set {
            this.titreField = value;
        }
    }
    
    /// <remarks/>
    public string LibelleSession {
        get {
            return this.libelleSessionField;
        }
        set {
            this.libelleSessionField = value;
        }
    }
    
    /// <remarks/>
    public string LibelleHistorique {
        get {
            return this.libelleHistoriqueField;
        }
        set {
            this.libelleHistoriqueField = value;
        }
    }
    
    /// <remarks/>
    public Image ImageIcone {
        get {
            return this.imageIconeField;
        }
        set {
            this.imageIconeField = value;
        }
    }
    
    /// <remarks/>
    public string AssemblyUsercontrol {
        get {
            return this.assemblyUsercontrolField;
        }
        set {
            this.assemblyUsercontrolField = value;
        }
    }
    
    /// <remarks/>
    public string TypeUsercontrol {
        get {
            return this.typeUsercontrolField;
        }
        set {
            this.typeUsercontrolField = value;
        }
    }
    
    /// <remarks/>
    public bool ToutLeMonde {
        get {
            return this.toutLeMondeField;
        }
        set {
            this.toutLeMondeField = value;
        }
    }
    
    /// <remarks/>
    public bool IsSaveIconEnabled {
        get {
            return this.isSaveIconEnabledField;
        }
        set {
            this.isSaveIconEnabledField = value;
        }
    }
    
    /// <remarks/>
    public bool IsRefreshIconEnabled {
        get {
            return this.isRefreshIconEnabledField;
        }
        set {
            this.isRefreshIconEnabledField = value;
        }
    }
    
    /// <remarks/>
    public string IdModuleStocke {
        get {
            return this.idModuleStockeField;
        }
        set {
            this.idModuleStockeField = value;
        }
    }
    
    /// <remarks/>
    public Module Module {
        get {
            return this.moduleField;
        }
        set {
            this.moduleField = value;
        }
    }
    
    /// <remarks/>
    public System.Guid IdElementNavigationDefaut {
        get {
            return this.idElementNavigationDefautField;
        }
        set {
            this.idElementNavigationDefautField = value;
        }
    }
    
    /// <remarks/>
    public ElementNavigation ElementNavigationDefaut {
        get {
            return this.elementNavigationDefautField;
        }
        set {
            this.elementNavigationDefautField = value;
        }
    }
    
    /// <remarks/>
    public ElementNavigation[] ElementsNavigationReferants {
        get {
            return this.elementsNavigationReferantsField;
        }
        set {
            this.elementsNavigationReferantsField = value;
        }
    }
    
    /// <remarks/>
    public ElementNavigation[] ElementsNavigation {
        get {
            return this.elementsNavigationField;
        }
        set {
            this.elementsNavigationField = value;
        }
    }
    
    /// <remarks/>
    public Favori[] Favoris {
        get {
            return this.favorisField;
        }
        set {
            this.favorisField = value;
        }
    }
    
    /// <remarks/>
    public Droit[] DroitsEcran {
        get {
            return this.droitsEcranField;
        }
        set {
            this.droitsEcranField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementNavigation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfElementNavigationGuid))]
public partial class StoredObjectOfElementNavigation : StoredObjectBase {
    
    private bool createdInDbField;
    
    private bool isModifiedField;
    
    private object infosComplementairesField;
    
    private bool dontLazyLoadField;
    
    private System.DateTime dateCreationField;
    
    private System.DateTime dateDerniereModifField;
    
    /// <remarks/>
    public bool CreatedInDb {
        get {
            return this.createdInDbField;
        }
        set {
            this.createdInDbField = value;
        }
    }
    
    /// <remarks/>
    public bool IsModified {
        get {
            return this.isModifiedField;
        }
        set {
            this.isModifiedField = value;
        }
    }
    
    /// <remarks/>
    public object InfosComplementaires {
        get {
            return this.infosComplementairesField;
        }
        set {
            this.infosComplementairesField = value;
        }
    }
    
    /// <remarks/>
    public bool DontLazyLoad {
        get {
            return this.dontLazyLoadField;
        }
        set {
            this.dontLazyLoadField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime DateCreation {
        get {
            return this.dateCreationField;
        }
        set {
            this.dateCreationField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime DateDerniereModif {
        get {
            return this.dateDerniereModifField;
        }
        set {
            this.dateDerniereModifField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementNavigation))]
public partial class StoredObjectOfElementNavigationGuid : StoredObjectOfElementNavigation {
    
    private System.Guid idField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
}
}
