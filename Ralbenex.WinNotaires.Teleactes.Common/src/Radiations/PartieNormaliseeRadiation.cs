/*
 * Holds the text sections of a release deed's standardised part, in a full form and a simplified
 * form. Each section is a Paragraphes list serialized as an XML array of "par" items and created
 * empty on first read. ToStringWinnot joins the sections in a fixed order, one line each, from
 * their ToString.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>
    /// The standardised part of a release deed: date and drafter, persons and powers, preliminary
    /// statements and the release itself.
    /// </summary>
    [Serializable]
    public class PartieNormaliseeRadiation
    {
        /// <summary>
        /// All four stay null until read or set. Assigning null is allowed, and the next read puts
        /// a new empty list in its place.
        /// </summary>
        private Paragraphes _dateRedacteur, _comparantsPouvoirs, _indicationsPrealables, _mainLevee;

        /// <summary>
        /// XmlArray names the wrapping element and XmlArrayItem the element of each Paragraphe
        /// inside it.
        /// </summary>
        [XmlArray("date-redacteur")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DateRedacteur
        {
            // Because the list is created on read, the getter never returns null, so
            // ToStringWinnot can call ToString on every section.
            get { return _dateRedacteur ?? (_dateRedacteur = new Paragraphes()); }
            set { _dateRedacteur = value; }
        }

        [XmlArray("comparants-pouvoirs")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ComparantsPouvoirs
        {
            get { return _comparantsPouvoirs ?? (_comparantsPouvoirs = new Paragraphes()); }
            set { _comparantsPouvoirs = value; }
        }

        [XmlArray("indications-prealables")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes IndicationsPrealables
        {
            get { return _indicationsPrealables ?? (_indicationsPrealables = new Paragraphes()); }
            set { _indicationsPrealables = value; }
        }

        [XmlArray("main-levee")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes MainLevee
        {
            get { return _mainLevee ?? (_mainLevee = new Paragraphes()); }
            set { _mainLevee = value; }
        }

        /// <summary>The text of the sections, one line each (as the other standardised parts give it).</summary>
        public string ToStringWinnot()
        {
            var sb = new System.Text.StringBuilder();
            // The order of these calls is the order of the lines in the text. An empty section
            // still adds its line break rather than disappearing, and the text ends with a line
            // break.
            sb.AppendLine(DateRedacteur.ToString());
            sb.AppendLine(ComparantsPouvoirs.ToString());
            sb.AppendLine(IndicationsPrealables.ToString());
            sb.AppendLine(MainLevee.ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// The standardised part of a simplified release deed.
    /// </summary>
    [Serializable]
    public class PartieNormaliseeRadiationSimplifiee
    {
        /// <summary>
        /// _references backs ReferHypothConvMentionsMargeConvRechargement; the five fields follow
        /// the same null-until-read rule as in the full form.
        /// </summary>
        private Paragraphes _dateRedacteur, _references, _suretesRadiees, _certification, _publication;

        [XmlArray("date-redacteur")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DateRedacteur
        {
            get { return _dateRedacteur ?? (_dateRedacteur = new Paragraphes()); }
            set { _dateRedacteur = value; }
        }

        [XmlArray("refer-hypoth-conv-mentions-marge-conv-rechargement")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ReferHypothConvMentionsMargeConvRechargement
        {
            get { return _references ?? (_references = new Paragraphes()); }
            set { _references = value; }
        }

        [XmlArray("suretes-radiees")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes SuretesRadiees
        {
            get { return _suretesRadiees ?? (_suretesRadiees = new Paragraphes()); }
            set { _suretesRadiees = value; }
        }

        [XmlArray("certification")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Certification
        {
            get { return _certification ?? (_certification = new Paragraphes()); }
            set { _certification = value; }
        }

        [XmlArray("publication")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Publication
        {
            get { return _publication ?? (_publication = new Paragraphes()); }
            set { _publication = value; }
        }

        /// <summary>The text of the sections, one line each (as the other standardised parts give it).</summary>
        public string ToStringWinnot()
        {
            var sb = new System.Text.StringBuilder();
            // Five sections give five line breaks, in the order date and drafter, references,
            // released securities, certification, publication.
            sb.AppendLine(DateRedacteur.ToString());
            sb.AppendLine(ReferHypothConvMentionsMargeConvRechargement.ToString());
            sb.AppendLine(SuretesRadiees.ToString());
            sb.AppendLine(Certification.ToString());
            sb.AppendLine(Publication.ToString());
            return sb.ToString();
        }
    }
}
