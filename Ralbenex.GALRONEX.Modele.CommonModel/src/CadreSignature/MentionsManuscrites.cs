using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature
{
    /// <summary>
    /// The list of handwritten mentions; COM clients add through Ajouter and read Items.
    /// </summary>
    public class MentionsManuscrites : IMentionsManuscrites
    {
        [DataMember] public ObservableCollection<MentionManuscrite> Liste { get; set; } = new ObservableCollection<MentionManuscrite>();

        public MentionManuscrite[] Items => Liste.ToArray();

        public bool Ajouter(MentionManuscrite mentionManuscrite)
        {
            Liste.Add(mentionManuscrite);
            return true;
        }
    }
}
