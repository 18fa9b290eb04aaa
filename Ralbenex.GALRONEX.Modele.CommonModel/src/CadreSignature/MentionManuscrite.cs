using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature
{
    /// <summary>
    /// A handwritten mention offered in the signature box ("Lu et approuvé"...).
    /// </summary>
    public class MentionManuscrite : IMentionManuscrite
    {
        [DataMember] public string Texte { get; set; }
        [DataMember] public string Titre { get; set; }
        [DataMember] public bool SourceRalbenex { get; set; }
    }
}
