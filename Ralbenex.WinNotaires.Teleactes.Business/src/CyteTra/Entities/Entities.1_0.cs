namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Inscription {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        HCON,
        
        /// <remarks/>
        PRPD,
        
        /// <remarks/>
        PVEN,
        
        /// <remarks/>
        PRIV,
        
        /// <remarks/>
        HCOR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Renouvellement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        RINS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Servitude {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        SCOC,
        
        /// <remarks/>
        PRDI,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Regularisation {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        ATTR,
        
        /// <remarks/>
        ACTR,
        
        /// <remarks/>
        BORR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Cedant_PVI {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        P,
        
        /// <remarks/>
        M,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Attestation_Apres_Deces {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        ATTE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Enum_Nature-Formalite-Depot-Acte", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Enum_Nature-Formalite-Depot-Acte", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_NatureFormaliteDepotActe {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        VENT,
        
        /// <remarks/>
        VIMR,
        
        /// <remarks/>
        VHAB,
        
        /// <remarks/>
        VEFA,
        
        /// <remarks/>
        VTAB,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Avenant {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        AVHC,
        
        /// <remarks/>
        AVPD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Convention_Rechargement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        CONR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Radiation {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        RAPA,
        
        /// <remarks/>
        RATO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Nature_Formalite_Radiation_Simplifiee {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        RASP,
        
        /// <remarks/>
        RAST,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Modalites_Paiement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Lettre_Enliassement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        /// <remarks/>
        P,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        J,
        
        /// <remarks/>
        U,
    }

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Enum_Civilite", Namespace="http://teleactes.real.not/v2009")]
[System.Xml.Serialization.XmlRootAttribute("Enum_Civilite", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
public enum Enum_Civilite1 {

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("")]
    _,

    /// <remarks/>
    madame,

    /// <remarks/>
    mademoiselle,

    /// <remarks/>
    monsieur,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Enum_Categorie_Juridique", Namespace="http://teleactes.real.not/v2009")]
[System.Xml.Serialization.XmlRootAttribute("Enum_Categorie_Juridique", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
public enum Enum_Categorie_Juridique1 {

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("")]
    _,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1100")]
    Item1100,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1200")]
    Item1200,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1300")]
    Item1300,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1400")]
    Item1400,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1500")]
    Item1500,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1600")]
    Item1600,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1700")]
    Item1700,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1800")]
    Item1800,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1900")]
    Item1900,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2110")]
    Item2110,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2120")]
    Item2120,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2210")]
    Item2210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2220")]
    Item2220,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2310")]
    Item2310,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2320")]
    Item2320,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2385")]
    Item2385,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2400")]
    Item2400,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2700")]
    Item2700,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2900")]
    Item2900,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3110")]
    Item3110,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3120")]
    Item3120,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3205")]
    Item3205,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3210")]
    Item3210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3220")]
    Item3220,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3290")]
    Item3290,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4110")]
    Item4110,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4120")]
    Item4120,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4130")]
    Item4130,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4140")]
    Item4140,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4150")]
    Item4150,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4160")]
    Item4160,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5191")]
    Item5191,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5192")]
    Item5192,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5193")]
    Item5193,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5194")]
    Item5194,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5195")]
    Item5195,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5196")]
    Item5196,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5202")]
    Item5202,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5203")]
    Item5203,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5306")]
    Item5306,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5307")]
    Item5307,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5308")]
    Item5308,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5309")]
    Item5309,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5385")]
    Item5385,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5410")]
    Item5410,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5415")]
    Item5415,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5422")]
    Item5422,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5426")]
    Item5426,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5430")]
    Item5430,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5431")]
    Item5431,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5432")]
    Item5432,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5442")]
    Item5442,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5443")]
    Item5443,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5451")]
    Item5451,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5453")]
    Item5453,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5454")]
    Item5454,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5455")]
    Item5455,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5458")]
    Item5458,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5459")]
    Item5459,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5460")]
    Item5460,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5485")]
    Item5485,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5498")]
    Item5498,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5499")]
    Item5499,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5505")]
    Item5505,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5510")]
    Item5510,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5515")]
    Item5515,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5520")]
    Item5520,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5522")]
    Item5522,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5525")]
    Item5525,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5530")]
    Item5530,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5531")]
    Item5531,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5532")]
    Item5532,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5542")]
    Item5542,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5543")]
    Item5543,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5546")]
    Item5546,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5547")]
    Item5547,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5548")]
    Item5548,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5551")]
    Item5551,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5552")]
    Item5552,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5553")]
    Item5553,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5554")]
    Item5554,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5555")]
    Item5555,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5558")]
    Item5558,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5559")]
    Item5559,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5560")]
    Item5560,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5585")]
    Item5585,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5599")]
    Item5599,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5605")]
    Item5605,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5610")]
    Item5610,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5615")]
    Item5615,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5620")]
    Item5620,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5622")]
    Item5622,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5625")]
    Item5625,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5630")]
    Item5630,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5631")]
    Item5631,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5632")]
    Item5632,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5642")]
    Item5642,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5643")]
    Item5643,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5646")]
    Item5646,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5647")]
    Item5647,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5648")]
    Item5648,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5651")]
    Item5651,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5652")]
    Item5652,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5653")]
    Item5653,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5654")]
    Item5654,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5655")]
    Item5655,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5658")]
    Item5658,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5659")]
    Item5659,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5660")]
    Item5660,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5685")]
    Item5685,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5699")]
    Item5699,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5710")]
    Item5710,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5720")]
    Item5720,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5785")]
    Item5785,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("5800")]
    Item5800,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6100")]
    Item6100,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6210")]
    Item6210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6220")]
    Item6220,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6316")]
    Item6316,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6317")]
    Item6317,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6318")]
    Item6318,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6411")]
    Item6411,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6521")]
    Item6521,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6532")]
    Item6532,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6533")]
    Item6533,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6534")]
    Item6534,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6535")]
    Item6535,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6536")]
    Item6536,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6537")]
    Item6537,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6538")]
    Item6538,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6539")]
    Item6539,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6540")]
    Item6540,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6541")]
    Item6541,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6542")]
    Item6542,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6543")]
    Item6543,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6551")]
    Item6551,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6554")]
    Item6554,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6558")]
    Item6558,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6560")]
    Item6560,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6561")]
    Item6561,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6562")]
    Item6562,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6563")]
    Item6563,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6564")]
    Item6564,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6565")]
    Item6565,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6566")]
    Item6566,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6567")]
    Item6567,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6568")]
    Item6568,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6569")]
    Item6569,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6571")]
    Item6571,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6572")]
    Item6572,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6573")]
    Item6573,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6574")]
    Item6574,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6575")]
    Item6575,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6576")]
    Item6576,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6577")]
    Item6577,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6578")]
    Item6578,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6585")]
    Item6585,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6588")]
    Item6588,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6589")]
    Item6589,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6595")]
    Item6595,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6596")]
    Item6596,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6597")]
    Item6597,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6598")]
    Item6598,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6599")]
    Item6599,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("6901")]
    Item6901,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7111")]
    Item7111,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7112")]
    Item7112,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7113")]
    Item7113,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7120")]
    Item7120,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7150")]
    Item7150,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7160")]
    Item7160,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7171")]
    Item7171,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7172")]
    Item7172,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7179")]
    Item7179,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7190")]
    Item7190,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7210")]
    Item7210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7220")]
    Item7220,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7225")]
    Item7225,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7229")]
    Item7229,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7230")]
    Item7230,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7312")]
    Item7312,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7313")]
    Item7313,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7314")]
    Item7314,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7321")]
    Item7321,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7322")]
    Item7322,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7323")]
    Item7323,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7331")]
    Item7331,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7341")]
    Item7341,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7342")]
    Item7342,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7343")]
    Item7343,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7345")]
    Item7345,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7346")]
    Item7346,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7347")]
    Item7347,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7348")]
    Item7348,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7349")]
    Item7349,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7351")]
    Item7351,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7352")]
    Item7352,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7353")]
    Item7353,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7354")]
    Item7354,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7355")]
    Item7355,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7356")]
    Item7356,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7361")]
    Item7361,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7362")]
    Item7362,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7363")]
    Item7363,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7364")]
    Item7364,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7365")]
    Item7365,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7366")]
    Item7366,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7371")]
    Item7371,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7372")]
    Item7372,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7373")]
    Item7373,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7378")]
    Item7378,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7379")]
    Item7379,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7381")]
    Item7381,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7382")]
    Item7382,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7383")]
    Item7383,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7384")]
    Item7384,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7385")]
    Item7385,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7389")]
    Item7389,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7410")]
    Item7410,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7430")]
    Item7430,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7450")]
    Item7450,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7470")]
    Item7470,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7490")]
    Item7490,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8110")]
    Item8110,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8120")]
    Item8120,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8130")]
    Item8130,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8140")]
    Item8140,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8150")]
    Item8150,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8160")]
    Item8160,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8170")]
    Item8170,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8190")]
    Item8190,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8210")]
    Item8210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8250")]
    Item8250,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8290")]
    Item8290,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8310")]
    Item8310,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8311")]
    Item8311,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8410")]
    Item8410,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8420")]
    Item8420,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8450")]
    Item8450,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8470")]
    Item8470,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8490")]
    Item8490,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9110")]
    Item9110,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9150")]
    Item9150,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9210")]
    Item9210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9220")]
    Item9220,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9221")]
    Item9221,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9222")]
    Item9222,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9223")]
    Item9223,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9230")]
    Item9230,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9240")]
    Item9240,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9260")]
    Item9260,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9300")]
    Item9300,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9900")]
    Item9900,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9970")]
    Item9970,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=false)]
public enum Enum_Civilite {

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("")]
    _,

    /// <remarks/>
    madame,

    /// <remarks/>
    mademoiselle,

    /// <remarks/>
    monsieur,
}
}
