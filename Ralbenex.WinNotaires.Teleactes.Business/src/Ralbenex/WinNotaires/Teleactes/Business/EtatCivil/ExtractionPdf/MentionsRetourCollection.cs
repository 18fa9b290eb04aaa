using System;
using System.ComponentModel;

using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.ExtractionPdf;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// mention de retour sagesdomaine reçue dans le dav
    /// </summary>
    public class MentionRetour
    {
        /// <summary>
        /// code de la mention (TAB20)
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// libelle associé à la mention
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// information de date reçu dans le dav
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// texte descriptif reçu dans le dav
        /// </summary>
        public string Texte { get; set; }

        /// <summary>
        /// affiche code+libellé pour ne pas modifier le binding
        /// </summary>
        public string CodeLibelle
        {
            // Code and label are joined into one property so a grid bound to a single column can
            // show both.
            get { return Code + " - " + Libelle; }
        }

        /// <summary>
        /// affiche la date+texte en recadrant aux 50 premiers caractères
        /// </summary>
        public string DateTexte
        {
            get
            {
                // Texte must not be null, or this throws. Text longer than 50 characters is cut to
                // 50 and followed by "...", so 60 characters show as 50 plus the ellipsis.
                return (Texte.Length > 50 ? Date.ToShortDateString()+" - "+Texte.Substring(0, 50)+"..." : Date.ToShortDateString() + " - " + Texte);
            }
        }
    }

    /// <summary>
    /// collection de mention sagesdomaine reçue du coté demandeur
    /// </summary>
    [Serializable()]
    public class MentionsRetourCollection : BindingList<MentionRetour>
    {
        #region BindingList

        public new MentionRetour this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        #endregion BindingList

        #region overrides

        /// <summary>
        /// Two collections are equal when they have the same count and each pair of items at the
        /// same position is Equals. Order matters. MentionRetour does not override Equals, so items
        /// are compared by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            MentionsRetourCollection other = obj as MentionsRetourCollection;

            if (other == null)
                return false;
            else if (other.Count != this.Count)
                return false;
            else
            {
                for (int i = 0; i < this.Count; i++)
                    if (this[i].Equals(other[i]) == false)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// The hash stays the reference hash. Two collections that compare equal can therefore have
        /// different hashes, so these should not be used as keys in a hashed set.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion overrides
    }
}
