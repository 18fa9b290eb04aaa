using System;
using System.Xml.Serialization;
using Ralbenex.Common;
using ZalsaRen.Common.Validation;
namespace ZalsaRen.WinNotaires.Common
{
    using System.ComponentModel;


    #region EnumRoleSuccession
    /// <summary>
    /// Enumération pour la propriété RoleSuccession
    /// </summary>
    [Serializable]
    public enum EnumRoleSuccession
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]        
        _ = 0,

        /// <summary>
        /// Défunt
        /// </summary>
        [XmlEnum(Name = "ECSU1")]
        [Description("Défunt")]
        Defunt = 1,

        /// <summary>
        /// Conjoint ou partenaire du défunt
        /// </summary>
        [XmlEnum(Name = "ECSU2")]
        [Description("Conjoint ou partenaire du défunt")]
        ConjointOuPartenaireDuDefunt = 2,

        /// <summary>
        /// Héritier réservataire
        /// </summary>
        [XmlEnum(Name = "ECSU3")]
        [Description("Héritier réservataire")]
        HeritierReservataire = 3,

        /// <summary>
        /// Héritier non réservataire
        /// </summary>
        [XmlEnum(Name = "ECSU4")]
        [Description("Héritier non réservataire")]
        HeritierNonReservataire = 4,

        /// <summary>
        /// Légataire universel
        /// </summary>
        [XmlEnum(Name = "ECSU25")]
        [Description("Légataire universel")]
        LegataireUniversel = 5,

        /// <summary>
        /// Légataire à titre universel
        /// </summary>
        [XmlEnum(Name = "ECSU26")]
        [Description("Légataire à titre universel")]
        LegataireATitreUniversel = 6,

        /// <summary>
        /// Légataire à titre particulier
        /// </summary>
        [XmlEnum(Name = "ECSU27")]
        [Description("Légataire à titre particulier")]
        LegataireATitreParticulier = 7,

        /// <summary>
        /// Autre Intervenant
        /// </summary>
        [XmlEnum(Name = "INTER")]
        [Description("Autre Intervenant")]
        AutreIntervenant = 8,
    }
    #endregion
    #region EnumOui
    /// <summary>
    /// Enumération pour la propriété Oui
    /// </summary>
    [Serializable]
    public enum EnumOui
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// Valeur 'O'
        /// </summary>
        [XmlEnum(Name = "O")]
        [Description("Oui")]
        O = 1,

        /// <summary>
        /// Valeur 'N'
        /// </summary>
        [XmlEnum(Name = "N")]
        [Description("Non")]
        N = 2,

        /// <summary>
        /// Valeur 'I'
        /// </summary>
        [XmlEnum(Name = "I")]
        [Description("Inconnu")]
        I = 3,
    }
    #endregion
    #region EnumTypeMaison
    /// <summary>
    /// Enumération pour la propriété TypeMaison
    /// </summary>
    [Serializable]
    public enum EnumTypeMaison
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]       
        [LibelleAttribute("")]
        _ = 0,

        /// <summary>
        /// Divers (Tour, Moulin ... etc)
        /// </summary>
        [XmlEnum(Name = "DI")]
        [Description("Divers (Tour, Moulin ... etc)")]
        [ChoixFormulaireAttribute("Choix8")]
        [LibelleAttribute("Ancienne gare SNCF, moulin, tour à rénover qui sera affecté à l’habitation.")]
        DiversTourMoulinAncienneGare = 1,

        /// <summary>
        /// Chalet
        /// </summary>
        [XmlEnum(Name = "CH")]
        [Description("Chalet")]
        [ChoixFormulaireAttribute("Choix9")]
        [LibelleAttribute("Construction en bois, situé en campagne ou montagne, de tout standing.")]
        Chalet = 2,

        /// <summary>
        /// Ferme
        /// </summary>
        [XmlEnum(Name = "FE")]
        [Description("Ferme")]      
        [ChoixFormulaireAttribute("Choix5")]
        [LibelleAttribute("Ferme ou ancien corps de ferme, avec des bâtiments anciennement " + "\r\nou non d’exploitation (étable, toits, stabulation…) située en zone rurale.\r\n" + "La grange ou le hangar vendus isolément ne pourront pas, \r\nà eux seuls, définir ce type de maison.")]
        Ferme = 3,

        /// <summary>
        /// Grande Propriete / Chateau
        /// </summary>
        [XmlEnum(Name = "GP")]
        [Description("Grande propriete / château")]        
        [ChoixFormulaireAttribute("Choix6")]
        [LibelleAttribute("Gentilhommière, manoir entouré d’un parc, bois, étang, " + "\r\népoque antérieure à 1850 quelle que soit la contenance du terrain.")]
        GrandePropriete = 4,

        /// <summary>
        /// Hotel particulier
        /// </summary>
        [XmlEnum(Name = "HP")]
        [Description("Hôtel particulier")]        
        [ChoixFormulaireAttribute("Choix10")]
        [LibelleAttribute("Situé en ville, époque ancienne, de caractère.")]
        HotelParticulier = 5,

        /// <summary>
        /// Maison de maitre
        /// </summary>
        [XmlEnum(Name = "MM")]
        [Description("Maison de maître")]        
        [ChoixFormulaireAttribute("Choix1")]
        [LibelleAttribute("Belle maison ancienne, en pierres, dans le style du pays « maison de caractère », " + "\r\nisolée ou non, avec un terrain supérieur à 1000 m², " + "\r\ngénéralement le prix est élevé par rapport à la région. " + "\r\nUne maison de maître se situera en campagne.")]
        MaisonDeMaitre = 6,

        /// <summary>
        /// Maison de ville / village
        /// </summary>
        [XmlEnum(Name = "MV")]
        [Description("Maison de ville / village")]        
        [ChoixFormulaireAttribute("Choix4")]
        [LibelleAttribute("Généralement sur plusieurs étages, située dans une rue, avenue, boulevard, " + "\r\navec une petite surface de terrain, cave, grenier, " + "\r\npetit jardin ou cour devant, petit jardin derrière " + "\r\net une époque de construction assez ancienne avant l'époque 1948 / 1969.")]
        MaisonDeVille = 7,

        /// <summary>
        /// Pavillon
        /// </summary>
        [XmlEnum(Name = "PV")]
        [Description("Pavillon")]        
        [ChoixFormulaireAttribute("Choix3")]
        [LibelleAttribute("Epoque de construction récente (année 1949 à aujourd’hui), sans style précis, " + "\r\nsur un terrain d’environ 1000 m², généralement en banlieue ou dans un lotissement, " + "\r\nentourée d’un jardin.")]
        Pavillon = 8,

        /// <summary>
        /// Maison rurale
        /// </summary>
        [XmlEnum(Name = "RU")]
        [Description("Maison rurale")]        
        [ChoixFormulaireAttribute("Choix7")]
        [LibelleAttribute("Située en zone rurale avec un prix faible, ancienne (avant l’époque 1948 / 1969).")]
        MaisonRurale = 9,

        /// <summary>
        /// Villa
        /// </summary>
        [XmlEnum(Name = "VI")]
        [Description("Villa")]        
        [ChoixFormulaireAttribute("Choix2")]
        [LibelleAttribute("Pavillon cossu, le prix global (généralement élevé) permet de la distinguer du pavillon, " + "\r\nl’époque est récente (à partir de l’époque 1948 / 1969) " + "\r\navec des dépendances luxueuses (piscine, tennis, parc... ). " + "\r\nPeut être situé le long du littoral.")]
        Villa = 10,

        /// <summary>
        /// Inconnu
        /// </summary>
        [XmlEnum(Name = "IN")]
        [Description("Inconnu")]       
        [LibelleAttribute("")]
        Inconnu = 11,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Origine = 12
    }
    #endregion
    #region EnumTypeLogement
    /// <summary>
    /// Enumération pour la propriété TypeLogement
    /// </summary>
    [Serializable]
    public enum EnumTypeLogement
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// Appartement (individuel)
        /// </summary>
        [XmlEnum(Name = "AP")]
        [Description("Appartement individuel")]
        AP = 1,

        /// <summary>
        /// Maison
        /// </summary>
        [XmlEnum(Name = "MA")]
        [Description("Maison individuelle")]
        MA = 2,
    }
    #endregion
    #region EnumTypePropriete
    /// <summary>
    /// Enumération pour la propriété TypePropriete
    /// </summary>
    [Serializable]
    public enum EnumTypePropriete
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// Bail à construction
        /// </summary>
        [XmlEnum(Name = "B")]
        [Description("Bail à construction")]
        Bail_a_construction = 1,

        /// <summary>
        /// Credit-bail
        /// </summary>
        [XmlEnum(Name = "C")]
        [Description("Credit bail")]
        Credit_bail = 2,

        /// <summary>
        /// Bail emphytéotique
        /// </summary>
        [XmlEnum(Name = "E")]
        [Description("Bail emphytheotique")]
        Bail_emphytheotique = 3,

        /// <summary>
        /// Tiers indivis en tête propriété
        /// </summary>
        [XmlEnum(Name = "I")]
        [Description("Tiers indivis en tte propriete")]
        Tiers_indivis = 4,

        /// <summary>
        /// Moitié indivise en tête propriété
        /// </summary>
        [XmlEnum(Name = "M")]
        [Description("Moitie indivise en tte proprie")]
        Moitie_indivise = 5,

        /// <summary>
        /// Nue propriété
        /// </summary>
        [XmlEnum(Name = "N")]
        [Description("Nue propriete")]
        Nue_propriete = 6,

        /// <summary>
        /// Pleine propriété
        /// </summary>
        [XmlEnum(Name = "P")]
        [Description("Pleine propriete")]
        Pleine_propriete = 7,

        /// <summary>
        /// Quart indivis en tête propriété
        /// </summary>
        [XmlEnum(Name = "Q")]
        [Description("Quart indivis en tte propriete")]
        Quart_indivis = 8,

        /// <summary>
        /// Spacio-temporelle, Multipro.
        /// </summary>
        [XmlEnum(Name = "S")]
        [Description("Spacio-temporelle, Multipro.")]
        Spacio_temporelle_Multipro = 9,

        /// <summary>
        /// Usufruit
        /// </summary>
        [XmlEnum(Name = "U")]
        [Description("Usufruit")]
        Usufruit = 10,

        /// <summary>
        /// Volume
        /// </summary>
        [XmlEnum(Name = "V")]
        [Description("Volume")]
        Volume = 11,
    }
    #endregion
    #region EnumTypePropriete4_1
    /// <summary>
    /// Enumération pour la propriété TypePropriete4_1
    /// </summary>
    [Serializable]
    public enum EnumTypePropriete4_1
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// 100% Pleine propriété
        /// </summary>
        [XmlEnum(Name = "P")]
        [Description("100% Pleine propriete")]
        _100PctPleinePropriete = 1,

        /// <summary>
        /// Autres quotités en pleine propriéte
        /// </summary>
        [XmlEnum(Name = "A")]
        [Description("Autres quotités en pleine propriété")]
        AutresQuotitesEnPleinePropriete = 2,

        /// <summary>
        /// Bail à construction
        /// </summary>
        [XmlEnum(Name = "B")]
        [Description("Bail à construction")]
        BailAConstruction = 3,

        /// <summary>
        /// Bail emphytéotique
        /// </summary>
        [XmlEnum(Name = "E")]
        [Description("Bail emphytheotique")]
        BailEmphytheotique = 4,

        /// <summary>
        /// Crédit bail
        /// </summary>
        [XmlEnum(Name = "C")]
        [Description("Crédit bail")]
        CreditBail = 5,

        /// <summary>
        /// Nue propriété
        /// </summary>
        [XmlEnum(Name = "N")]
        [Description("Nue propriété")]
        NuePropriete = 6,

        /// <summary>
        /// Spacio-temporelle, Multipro.
        /// </summary>
        [XmlEnum(Name = "S")]
        [Description("Spacio-temporelle, Multipro.")]
        SpacioTemporelleMultipro = 7,

        /// <summary>
        /// Usufruit
        /// </summary>
        [XmlEnum(Name = "U")]
        [Description("Usufruit")]
        Usufruit = 8,

        /// <summary>
        /// Volume
        /// </summary>
        [XmlEnum(Name = "V")]
        [Description("Volume")]
        Volume = 9,
    }
    #endregion
    #region EnumTypeAppartement
    /// <summary>
    /// Enumération pour la propriété TypeAppartement
    /// </summary>
    [Serializable]
    public enum EnumTypeAppartement
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        [LibelleAttribute("")]
        _ = 0,

        /// <summary>
        /// Appartement standard
        /// </summary>
        [XmlEnum(Name = "AS")]
        [Description("Appartement Standard")]
        [ChoixFormulaireAttribute("Choix4")]
        [LibelleAttribute("Deux pièces sur un niveau fût-il avec mezzanine.")]
        AS = 1,

        /// <summary>
        /// Atelier d'artiste
        /// </summary>
        [XmlEnum(Name = "AT")]
        [Description("Atelier d'artiste")]
        [ChoixFormulaireAttribute("Choix9")]
        [LibelleAttribute("")]
        AT = 2,

        /// <summary>
        /// Chambre(s) de service
        /// </summary>
        [XmlEnum(Name = "CH")]
        [Description("Chambre(s) de service")]
        [ChoixFormulaireAttribute("Choix6")]
        [LibelleAttribute("Une pièce maxi 15 m2, chambre de service, chambre de bonne, mansarde < 15 m².")]
        CH = 3,

        /// <summary>
        /// Duplex
        /// </summary>
        [XmlEnum(Name = "DU")]
        [Description("Duplex")]
        [ChoixFormulaireAttribute("Choix8")]
        [LibelleAttribute("Appartement sur 2 niveaux communiquant entre eux par un escalier intérieur ou extérieur.")]
        DU = 4,

        /// <summary>
        /// Grenier à aménager
        /// </summary>
        [XmlEnum(Name = "GR")]
        [Description("Grenier à aménager")]
        [ChoixFormulaireAttribute("Choix7")]
        [LibelleAttribute("Destiné a être aménagé en appartement, mansarde > 14 m².")]
        GR = 5,

        /// <summary>
        /// Logement de gardien
        /// </summary>
        [XmlEnum(Name = "LG")]
        [Description("Logement de gardien")]
        [ChoixFormulaireAttribute("Choix5")]
        [LibelleAttribute("Appartement au rez de chaussée faisant office de loge.")]
        LG = 6,

        /// <summary>
        /// Loft
        /// </summary>
        [XmlEnum(Name = "LO")]
        [Description("Loft")]
        [ChoixFormulaireAttribute("Choix2")]
        [LibelleAttribute("Ancien local d’activité transformé en local à usage d’habitation, " + "\r\nlocal à usage d’habitation sans cloisons.")]
        LO = 7,

        /// <summary>
        /// Studio
        /// </summary>
        [XmlEnum(Name = "ST")]
        [Description("Studio")]
        [ChoixFormulaireAttribute("Choix1")]
        [LibelleAttribute("Appartement une pièce, cuisine, salle de bains.")]
        ST = 8,

        /// <summary>
        /// Triplex
        /// </summary>
        [XmlEnum(Name = "TR")]
        [Description("Triplex")]
        [ChoixFormulaireAttribute("Choix10")]
        [LibelleAttribute("Appartement sur 3 niveaux communiquant entre eux par un escalier intérieur ou extérieur.")]
        TR = 9,

        /// <summary>
        /// Studette
        /// </summary>
        [XmlEnum(Name = "SU")]
        [Description("Studette")]
        [ChoixFormulaireAttribute("Choix3")]
        [LibelleAttribute("")]
        SU = 10,

        /// <summary>
        /// Inconnu
        /// </summary>
        [XmlEnum(Name = "IN")]
        [Description("Inconnu")]
        [LibelleAttribute("")]
        IN = 11,
    }
    #endregion
    #region EnumEtiquetteEnergieLocalActivite
    /// <summary>
    /// Enumération pour la propriété EtiquetteEnergieLocalActivite
    /// </summary>
    [Serializable]
    public enum EnumEtiquetteEnergieLocalActivite
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// A
        /// </summary>
        [XmlEnum(Name = "A")]
        [Description("A (inférieur à 50)")]
        [ChoixFormulaireAttribute("Choix1")]
        A = 1,

        /// <summary>
        /// B
        /// </summary>
        [XmlEnum(Name = "B")]
        [Description("B (De 51 à 90)")]
        [ChoixFormulaireAttribute("Choix7")]
        B = 2,

        /// <summary>
        /// C
        /// </summary>
        [XmlEnum(Name = "C")]
        [Description("C (De 91 à 150)")]
        [ChoixFormulaireAttribute("Choix6")]
        C = 3,

        /// <summary>
        /// D
        /// </summary>
        [XmlEnum(Name = "D")]
        [Description("D (De 151 à 230)")]
        [ChoixFormulaireAttribute("Choix5")]
        D = 4,

        /// <summary>
        /// E
        /// </summary>
        [XmlEnum(Name = "E")]
        [Description("E (De 231 à 330)")]
        [ChoixFormulaireAttribute("Choix4")]
        E = 5,

        /// <summary>
        /// F
        /// </summary>
        [XmlEnum(Name = "F")]
        [Description("F (De 331 à 450)")]
        [ChoixFormulaireAttribute("Choix3")]
        F = 6,

        /// <summary>
        /// G
        /// </summary>
        [XmlEnum(Name = "G")]
        [Description("G (De 451 à 590)")]
        [ChoixFormulaireAttribute("Choix2")]
        G = 7,

        /// <summary>
        /// H
        /// </summary>
        [XmlEnum(Name = "H")]
        [Description("H (De 591 à 750)")]
        [ChoixFormulaireAttribute("Choix9")]
        H = 8,

        /// <summary>
        /// I
        /// </summary>
        [XmlEnum(Name = "I")]
        [Description("I (supérieur à 750)")]
        [ChoixFormulaireAttribute("Choix8")]
        I = 9,

        /// <summary>
        /// Inconnu
        /// </summary>
        [XmlEnum(Name = "Z")]
        [Description("Inconnu")]
        Z = 10,
    }
    #endregion
    #region EnumTypePerfEner
    /// <summary>
    /// Enumération pour la propriété TypePerfEner
    /// </summary>
    [Serializable]
    public enum EnumTypePerfEner
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// A - BBC Efinergie (Neuf)
        /// </summary>
        [XmlEnum(Name = "A")]
        [Description("A - BBC Efinergie (Neuf)")]
        A = 1,

        /// <summary>
        /// B - HPE Rénovation
        /// </summary>
        [XmlEnum(Name = "B")]
        [Description("B - HPE Rénovation")]
        B = 2,

        /// <summary>
        /// C - BBC Efinergie Rénovation
        /// </summary>
        [XmlEnum(Name = "C")]
        [Description("C - BBC Efinergie Rénovation")]
        C = 3,

        /// <summary>
        /// D - Effinergie Rénovation
        /// </summary>
        [XmlEnum(Name = "D")]
        [Description("D - Effinergie Rénovation")]
        D = 4,

        /// <summary>
        /// Z - Autre
        /// </summary>
        [XmlEnum(Name = "Z")]
        [Description("Z - Autre")]
        Z = 5,
    }
    #endregion
    #region EnumOni
    /// <summary>
    /// Enumération pour la propriété Oni
    /// </summary>
    [Serializable]
    public enum EnumOni
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]        
        _ = 0,

        /// <summary>
        /// Inconnu
        /// </summary>
        [XmlEnum(Name = "I")]
        [Description("Inconnu")]
        [ChoixFormulaireAttribute("")]
        Inconnu = 1,

        /// <summary>
        /// Non
        /// </summary>
        [XmlEnum(Name = "N")]
        [Description("Non")]
        [ChoixFormulaireAttribute("Choix2")]
        Non = 2,

        /// <summary>
        /// Oui
        /// </summary>
        [XmlEnum(Name = "O")]
        [Description("Oui")]
        [ChoixFormulaireAttribute("Choix1")]
        Oui = 3,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        ImageOui = 4
    }
    #endregion
    #region EnumOccupation
    /// <summary>
    /// Enumération pour la propriété Occupation
    /// </summary>
    [Serializable]
    public enum EnumOccupation
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// Libre
        /// </summary>
        [XmlEnum(Name = "L")]
        [Description("Libre")]
        Libre = 1,

        /// <summary>
        /// Occupation Partielle
        /// </summary>
        [XmlEnum(Name = "P")]
        [Description("Occupation Partielle")]
        OccupationPartielle = 2,

        /// <summary>
        /// Occupé
        /// </summary>
        [XmlEnum(Name = "O")]
        [Description("Occupé")]
        Occupe = 3,
    }
    #endregion
    #region EnumOuiNonVide
    /// <summary>
    /// Enumération pour la propriété OuiNonVide
    /// </summary>
    [Serializable]
    public enum EnumOuiNonVide
    {
        /// <summary>
        /// Valeur Par défaut
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        _ = 0,

        /// <summary>
        /// Oui
        /// </summary>
        [XmlEnum(Name = "O")]
        [Description("Oui")]
        Oui = 1,

        /// <summary>
        /// Non
        /// </summary>
        [XmlEnum(Name = "N")]
        [Description("Non")]
        Non = 2,
    }
    #endregion
    #region EnumTypeDeCapital
    /// <summary>
    /// Enumération pour la propriété TypeDeCapital
    /// </summary>
    [Serializable]
    public enum EnumTypeDeCapital
    {
        /// <summary>
        /// Capital Social
        /// </summary>
        [Description("Capital Social")]
        CapitalSocial = 0,

        /// <summary>
        /// Sans Capital Social
        /// </summary>
        [Description("Sans Capital Social")]
        SansCapitalSocial = 1,

        /// <summary>
        /// Unlike the other lists here, this enum has no XmlEnum attributes, so XmlSerializer reads
        /// and writes the member names themselves ("CapitalSocial", "SansCapitalSocial",
        /// "CapitalVariable") rather than short codes. Renaming a member therefore changes the
        /// serialized form and breaks reading of any XML already written with the old name. There
        /// is also no empty default member: the default value 0 is CapitalSocial, so a field that
        /// was never set still serializes as CapitalSocial rather than as an empty element. Only
        /// the Description text drives the display label, and CapitalVariable carries no summary
        /// comment of its own, unlike its two siblings. Elsewhere in this file every enum reserves
        /// 0 for a member named "_" mapped to the empty XML string, and code that treats 0 as "not
        /// filled in" would give the wrong answer for this one type, where 0 is a real choice.
        /// </summary>
        [Description("Capital Variable")]
        CapitalVariable = 2,
    }
    #endregion
}
