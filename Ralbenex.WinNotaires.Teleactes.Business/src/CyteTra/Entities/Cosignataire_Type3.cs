namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Cosignataire_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Cosignataire_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Cosignataire_Type3 : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string prenomcosignataireField;

        private string nomcosignataireField;

        private string libgradecosignataireField;

        [System.Xml.Serialization.XmlElementAttribute("prenom-cosignataire")]
        public string prenomcosignataire
        {
            get
            {
                return this.prenomcosignataireField;
            }
            set
            {
                this.prenomcosignataireField = value;
                this.OnPropertyChanged("prenomcosignataire");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nom-cosignataire")]
        public string nomcosignataire
        {
            get
            {
                return this.nomcosignataireField;
            }
            set
            {
                this.nomcosignataireField = value;
                this.OnPropertyChanged("nomcosignataire");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lib-grade-cosignataire")]
        public string libgradecosignataire
        {
            get
            {
                return this.libgradecosignataireField;
            }
            set
            {
                this.libgradecosignataireField = value;
                this.OnPropertyChanged("libgradecosignataire");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
