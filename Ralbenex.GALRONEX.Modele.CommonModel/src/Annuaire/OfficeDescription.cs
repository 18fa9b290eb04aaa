using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OfficeDescription", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.WCFContract.Model")]
    [Guid("29AEA423-C3D4-4628-91E4-992E104773A2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IOfficeDescription))]
    [ComVisible(true)]
    [Serializable]
    public class OfficeDescription : IOfficeDescription
    {
        [DataMember]
        public string Crpcen { get; set; }
        [DataMember]
        public string Nom { get; set; }
        [DataMember]
        public string Adresse1 { get; set; }
        [DataMember]
        public string Adresse2 { get; set; }
        [DataMember]
        public string Adresse3 { get; set; }
        [DataMember]
        public string Cp { get; set; }
        [DataMember]
        public string Ville { get; set; }
        [DataMember]
        public string Tel { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public string Mail { get; set; }
        [DataMember]
        public string Web { get; set; }
        [DataMember]
        public string Latitude { get; set; }
        [DataMember]
        public string Longitude { get; set; }

        private string _raisonSocialeSearchable = null;
        public string RaisonSocialeSearchable
        {
            get
            {
                if (_raisonSocialeSearchable == null)
                    _raisonSocialeSearchable = Nom.ToLowerAndSansAccent();
                return _raisonSocialeSearchable;
            }
        }
        private string _villeSearchable = null;
        public string VilleSearchable
        {
            get
            {
                if (_villeSearchable == null)
                    _villeSearchable = Ville.ToLowerAndSansAccent();
                return _villeSearchable;
            }
        }
    }
}
