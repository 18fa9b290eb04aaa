/*
 * Holds one buyer's qualité for the avant-contrat. It is serialised to XML as the element
 * "qualite", and changes are reported through the base class's property notification.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// Un acquéreur de l'avant-contrat : sa qualité (particulier, entreprise, SCI...)
    /// </summary>
    [Serializable]
    public class Acquereur : DirtyNotifyPropertyChangeBase
    {
        private EnumQualite _qualite;

        [XmlElement("qualite")]
        [Description("Qualité de l'acquéreur")]
        public EnumQualite Qualite
        {
            get { return _qualite; }
            set
            {
                // Assigning the current qualité again raises no notification; only a real change
                // does.
                if (_qualite != value)
                {
                    _qualite = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Qualite));
                }
            }
        }
    }
}
