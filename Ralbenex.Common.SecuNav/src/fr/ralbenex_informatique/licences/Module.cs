namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.editeur.example")]
    public class Module : StoredObjectOfModuleString {
        private string nomField;
        private byte[] typeLicenceVerifField;
        private bool genereLicenceField;
        private bool gereNbrePostesField;
        private string derniereVersionChaineField;
        private System.Version derniereVersionField;
        private string nomOfficielField;
        private string codeDroitGenererLicenceField;
        private string versionGenerateurLicenceField;
        private bool gestionCreditsField;
        private TypeLicenceEnum typeLicenceField;
        private string idMarcheField;
        private Marche marcheField;
        private Ecran[] ecransField;
        private Donnee[] donneesField;
        private Droit[] droitsField;
        private ElementNavigation[] elementsNavigationField;
        private Module[] modulesEnfantsField;
        private Module[] modulesParentsField;
        private Niveau[] niveauxField;
        private Perimetre[] perimetresField;
        private Module[] modulesEnfantsSansCreditField;
        private Module[] modulesEnfantsAvecCreditField;

        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] TypeLicenceVerif {
            get {
                return this.typeLicenceVerifField;
            }
            set {
                this.typeLicenceVerifField = value;
            }
        }

        public bool GenereLicence {
            get {
                return this.genereLicenceField;
            }
            set {
                this.genereLicenceField = value;
            }
        }

        public bool GereNbrePostes {
            get {
                return this.gereNbrePostesField;
            }
            set {
                this.gereNbrePostesField = value;
            }
        }

        public string DerniereVersionChaine {
            get {
                return this.derniereVersionChaineField;
            }
            set {
                this.derniereVersionChaineField = value;
            }
        }

        public System.Version DerniereVersion {
            get {
                return this.derniereVersionField;
            }
            set {
                this.derniereVersionField = value;
            }
        }

        public string NomOfficiel {
            get {
                return this.nomOfficielField;
            }
            set {
                this.nomOfficielField = value;
            }
        }

        public string CodeDroitGenererLicence {
            get {
                return this.codeDroitGenererLicenceField;
            }
            set {
                this.codeDroitGenererLicenceField = value;
            }
        }

        public string VersionGenerateurLicence {
            get {
                return this.versionGenerateurLicenceField;
            }
            set {
                this.versionGenerateurLicenceField = value;
            }
        }

        public bool GestionCredits {
            get {
                return this.gestionCreditsField;
            }
            set {
                this.gestionCreditsField = value;
            }
        }

        public TypeLicenceEnum TypeLicence {
            get {
                return this.typeLicenceField;
            }
            set {
                this.typeLicenceField = value;
            }
        }

        public string IdMarche {
            get {
                return this.idMarcheField;
            }
            set {
                this.idMarcheField = value;
            }
        }

        public Marche Marche {
            get {
                return this.marcheField;
            }
            set {
                this.marcheField = value;
            }
        }

        public Ecran[] Ecrans {
            get {
                return this.ecransField;
            }
            set {
                this.ecransField = value;
            }
        }

        public Donnee[] Donnees {
            get {
                return this.donneesField;
            }
            set {
                this.donneesField = value;
            }
        }

        public Droit[] Droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
            }
        }

        public ElementNavigation[] ElementsNavigation {
            get {
                return this.elementsNavigationField;
            }
            set {
                this.elementsNavigationField = value;
            }
        }

        public Module[] ModulesEnfants {
            get {
                return this.modulesEnfantsField;
            }
            set {
                this.modulesEnfantsField = value;
            }
        }

        public Module[] ModulesParents {
            get {
                return this.modulesParentsField;
            }
            set {
                this.modulesParentsField = value;
            }
        }

        public Niveau[] Niveaux {
            get {
                return this.niveauxField;
            }
            set {
                this.niveauxField = value;
            }
        }

        public Perimetre[] Perimetres {
            get {
                return this.perimetresField;
            }
            set {
                this.perimetresField = value;
            }
        }

        public Module[] ModulesEnfantsSansCredit {
            get {
                return this.modulesEnfantsSansCreditField;
            }
            set {
                this.modulesEnfantsSansCreditField = value;
            }
        }

        public Module[] ModulesEnfantsAvecCredit {
            get {
                return this.modulesEnfantsAvecCreditField;
            }
            set {
                this.modulesEnfantsAvecCreditField = value;
            }
        }
    }
}
