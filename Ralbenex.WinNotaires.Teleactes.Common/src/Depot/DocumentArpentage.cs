using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>
    /// A survey-plan attachment: the PDF as Base64 text plus the plan's date, commune and cadastral
    /// codes, with self-validation of the plan date.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class DocumentArpentage : DirtyNotifyPropertyChangeBase
    {
        #region Présentation de la pièce jointe


        // RG 257

        string _pdfBase64;

        /// <summary>
        /// atexte - (C,-) - pdf_base64Binary - PieceAnnexe - Pièce jointe en PDF encodée en Base64.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2009")]
        [StringLengthIgnoreEmptyStringValidator(int.MaxValue, Ruleset = "RulesetSimulation2009")]
        [Libelle("Pièce jointe")]
        public string PdfBase64
        {
            get { return _pdfBase64; }
            set
            {
                _pdfBase64 = value;
                // The size and its label are derived from this text, so bindings to them are
                // refreshed on every change.
                NotifyPropertyChanged("PdfBase64");
                NotifyPropertyChanged("PdfTaille");
                NotifyPropertyChanged("LibellePdfTaille");
            }
        }

        [XmlIgnore]
        public long PdfTaille
        {
            get
            {
                // The size is the decoded byte count, about three quarters of the Base64 text
                // length: 8 characters decode to 6 bytes. Invalid Base64 text makes this getter
                // throw; null gives 0.
                return PdfBase64 != null ? Convert.FromBase64CharArray(PdfBase64.ToCharArray(), 0, PdfBase64.Length)?.Length ?? 0 : 0;
            }
        }

        [XmlIgnore]
        public string LibellePdfTaille
        {
            get
            {
                return "Taille du fichier : " + ZalsaRen.Common.strings.GetTailleLibelleConvivial(PdfTaille);
            }
        }
        // RG 261 - End

        #endregion Présentation de la pièce jointe

        #region Caractéristiques de la pièce jointe

        #region Rg261

        DateTime _datePiece;
        string _commune;
        string _numeroDepartement;
        string _codeInseeCommune;
        string _prefixeCommuneFusionnee;
        string _numeroOrdre;

        [Libelle("Date de la pièce")]
        public DateTime DatePiece
        {
            get { return _datePiece; }
            set
            {
                _datePiece = value;
                NotifyPropertyChanged("DatePiece");
            }
        }

        public string Commune
        {
            get { return _commune; }
            set
            {
                _commune = value;
                NotifyPropertyChanged("Commune");
            }
        }

        /// <summary>
        /// (numeroDepartement [A3] (R,-) - atexte - PieceAnnexe - Numéro du département du plan cadastral.) Le code INSEE est composé du numéro de département
        /// </summary>
        [StringLengthValidator(2, 3, Ruleset = "Ruleset2009")]
        [Libelle("Numéro de département")]
        public string NumeroDepartement
        {
            get { return _numeroDepartement; }
            set
            {
                _numeroDepartement = value;
                NotifyPropertyChanged("NumeroDepartement");
            }
        }

        /// <summary>
        /// atexte - (R,-) - atexte - PieceAnnexe - Code Insee de la commune concernée par le plan.
        /// </summary>
        [StringLengthValidator(3, 3, Ruleset = "Ruleset2009")]
        [Libelle("Code Insee Commune")]
        public string CodeInseeCommune
        {
            get { return _codeInseeCommune; }
            set
            {
                // Codes are left-padded to three characters, so "75" is stored as "075"; null
                // stays null and reaches the NotNull-free length check unchanged.
                _codeInseeCommune = value?.PadLeft(3, '0');
                NotifyPropertyChanged("CodeInseeCommune");
            }
        }

        /// <summary>
        /// atexte - (-,-) - atexte - PieceAnnexe - Préfixe communal. A présenter lorsque la commune d'établissement d'un plan appartient à une commune fusionnée 
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(3, 3, Ruleset = "Ruleset2009")]
        [Libelle("Préfixe commune fusionnee")]
        public string PrefixeCommuneFusionnee
        {
            get { return _prefixeCommuneFusionnee; }
            set
            {
                _prefixeCommuneFusionnee = value;
                NotifyPropertyChanged("PrefixeCommuneFusionnee");
            }
        }

        /// <summary>
        /// atexte - (R,-) - atexte - PieceAnnexe - Numéro d’ordre du plan. On entend par numéro d’ordre, l’attribut de la shape du plan
        /// </summary>
        [StringLengthValidator(1, 6, Ruleset = "Ruleset2009")]
        [Libelle("Numéro d'ordre")]
        public string NumeroOrdre
        {
            get { return _numeroOrdre; }
            set
            {
                _numeroOrdre = value;
                NotifyPropertyChanged("NumeroOrdre");
            }
        }

        /// <summary>
        /// Runs only under the Ruleset2009 rule set and reports the failure on the DatePiece
        /// member.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        public void Validate2009(ValidationResults results)
        {
            if (!this.Rg261DatePieceDA())
                results.AddResult(new ValidationResult("Si la pièce annexe est de type DA, la date-piece (PieceAnnexe/date-piece) est obligatoire et différente de 01/01/0001",
                    this, "DatePiece", null, null));
        }

        bool Rg261DatePieceDA()
        {
            // (Si la pièce annexe est de type DA requis ; atexte - (R,-) - date-piece - PieceAnnexe - Date de la pièce (date du plan cadastral) différente de 01/01/0001) 
            // La date-piece ne peut donc pas être vide.
            if (DatePiece == new DateTime())
                return false;
            return true;
        }

        #endregion Rg261

        #endregion Caractéristiques de la pièce jointe

        #region Constructeurs

        public DocumentArpentage()
        {
        }

        public DocumentArpentage(DocumentArpentage source)
        {
            CopyFrom(source);
        }

        #endregion Constructeurs

        #region Méthodes publiques

        /// <summary>
        /// Clonage
        /// </summary>
        public DocumentArpentage Clone()
        {
            // The copy shares the same string instances, which is harmless since strings are
            // immutable.
            return new DocumentArpentage(this);
        }

        public void CopyFrom(DocumentArpentage source)
        {
            if (source == null)
                throw new ArgumentNullException("source", "Appel incorrect de la méthode CopyFrom(source).");

            // Infos de la pièce jointe : MAJ des données

            _pdfBase64 = source.PdfBase64;

            // RG 261
            _datePiece = source.DatePiece;
            _commune = source.Commune;
            _numeroDepartement = source.NumeroDepartement;
            // The source value is already padded, so copying the field keeps the three-character
            // form without going through the setter.
            _codeInseeCommune = source.CodeInseeCommune;
            _prefixeCommuneFusionnee = source.PrefixeCommuneFusionnee;
            _numeroOrdre = source.NumeroOrdre;
        }

        /// <summary>
        /// Teste l'égalité
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality stays by reference, unlike the list classes above; two copies with
            // identical data are not equal.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Méthodes publiques
    }

    [Serializable]
    public class DocumentArpentageCollection : BindingList<DocumentArpentage>
    {
    }
}
