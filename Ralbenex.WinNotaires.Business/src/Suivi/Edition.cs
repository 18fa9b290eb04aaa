/*
 * Builds the rows of a formality tracking report from history records (Tahist). Each row checks
 * the record's reception date against a range, classifies the record's flux id into a formality
 * kind and a detailed return kind, and then copies dossier, title, send date and parties from the
 * matching business object. The static entry points turn a formality and a return kind (RI or SI)
 * into a list of flux ids and load the matching history records. They keep only rows that are in
 * range and have a dossier name. The resulting collection can be serialized to XML and passed
 * through the edition XSLT resource to produce a string.
 */
namespace Ralbenex.WinNotaires.Suivi
{
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Only the three-argument constructor fills the fields. On an instance made with the
    /// parameterless constructor, _histo is null, so the NumeroDocument, DtDateReception and
    /// DateReception getters throw NullReferenceException.
    /// </summary>
    [Serializable]
    public class Edition
    {
        /// <summary>
        /// Source record: its Docnum, Fluxid and Horodatage feed every derived value of the row.
        /// </summary>
        private readonly Tahist _histo;
        /// <summary>
        /// Not readonly because the TypeFormalite setter writes it. It keeps the enum's default
        /// value when the flux id isn't mapped or the date is out of range.
        /// </summary>
        private SuiviTypeFormalite _typeFormalite;
        /// <summary>
        /// Assigned only through the ref argument in the constructor, so it stays at the enum
        /// default for unmapped flux ids.
        /// </summary>
        private readonly SuiviTypeRetourDetaille _typeRetourDet;
        private readonly bool _isBetweendate;
        /// <summary>
        /// Stays null when no business object is found, unlike the string fields below, which
        /// default to empty.
        /// </summary>
        private string _identifiantPlanete;
        private string _nomDossier = string.Empty;
        private string _nom = string.Empty;
        private DateTime _dtDateReception;
        /// <summary>
        /// DateTime.MinValue unless a Fill method finds a business object, so Datedepot then shows
        /// that minimum date.
        /// </summary>
        private DateTime _dateDepot = default(DateTime);
        private string _parties = string.Empty;

        public Edition(Tahist histo, DateTime du, DateTime au)
        {
            _histo = histo;
            // _histo must already be set, because DtDateReception reads it. Both bounds are
            // inclusive and the upper one is au plus one day. If au is a midnight, a reception at
            // 18:00 that day passes, and so does exactly the next midnight.
            if ((DtDateReception.CompareTo(du) >= 0) && (DtDateReception.CompareTo(au.AddDays(1.0)) <= 0))
            {
                _isBetweendate = true;
                // Classification and the database lookups run only for records inside the range.
                // Out-of-range rows keep empty fields and IsBetweenDate false.
                GetTypeFormaliteFromFluxId(_histo.Fluxid, ref _typeFormalite, ref _typeRetourDet);
                // Uses _typeFormalite just written through the ref argument on the line above.
                FillChampsWithValueByFormalite(_histo.Docnum, _typeFormalite);
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to handle the element type. This
        /// one leaves _histo null.
        /// </summary>
        public Edition()
        {
        }

        public decimal NumeroDocument
        {
            get => _histo.Docnum;
            // Writes straight into the shared Tahist record rather than into a copy held by this
            // row.
            set => _histo.Docnum = value;
        }

        public string IdentifiantPlanete
        {
            get => _identifiantPlanete;
            set => _identifiantPlanete = value;
        }

        public string TypeFormalite
        {
            // Renders the two enum descriptions as "formality (detail)". The setter maps a
            // description back only for the formality and leaves the detail unchanged.
            get => string.Format("{0} ({1})", EnumTools.GetDescription(_typeFormalite), EnumTools.GetDescription(_typeRetourDet));
            set => _typeFormalite = (SuiviTypeFormalite) EnumTools.GetEnumFromDescription(typeof(SuiviTypeFormalite), value);
        }

        public string DateReception
        {
            // Formatted with the current culture's short date pattern.
            get => DtDateReception.ToShortDateString();
            set => _dtDateReception = DateTime.Parse(value);
        }

        public DateTime DtDateReception
        {
            get
            {
                DateTime result;
                // Any format that the current culture can parse is tried first. The fallback
                // expects exactly fourteen digits (year, month, day, hour, minute, second) and
                // throws FormatException on anything else.
                if (!DateTime.TryParse(_histo.Horodatage, out result))
                {
                    result = DateTime.ParseExact(_histo.Horodatage, "yyyyMMddHHmmss", null);
                }
                return result;
            }
            set => _dtDateReception = value;
        }

        public string Datedepot
        {
            get => _dateDepot.ToShortDateString();
            set => _dateDepot = DateTime.Parse(value);
        }

        public string NomDossier
        {
            get => _nomDossier;
            set => _nomDossier = value;
        }

        public string Nom
        {
            get => _nom;
            set => _nom = value;
        }

        public string Parties
        {
            get => _parties;
            set => _parties = value;
        }

        public bool IsBetweenDate => _isBetweendate;

        /// <summary>
        /// Formality kinds without a case here, such as Cadastre or Indetermine, leave every field
        /// at its default. The empty NomDossier then makes HistoColToEditions drop the row.
        /// </summary>
        private void FillChampsWithValueByFormalite(decimal numeroDocument, SuiviTypeFormalite typeFormalite)
        {
            switch (typeFormalite)
            {
                case SuiviTypeFormalite.Requisition:
                    FillChampsWithValueRequis(numeroDocument);
                    break;

                case SuiviTypeFormalite.Depot:
                    FillChampsWithValueDepot(numeroDocument);
                    break;

                case SuiviTypeFormalite.Insciption:
                    FillChampsWithValueInscription(numeroDocument);
                    break;

                case SuiviTypeFormalite.Radiation:
                    FillChampsWithValueRadiation(numeroDocument);
                    break;
            }
        }

        /// <summary>
        /// Loads the requisition by document number, then builds a controller from its number cast
        /// to int. The planet identifier, dossier name, title, send date and parties all come from
        /// that controller.
        /// </summary>
        private void FillChampsWithValueRequis(decimal numeroDocument)
        {
            Requis requis = Requis.GetRequisFromDocNum(numeroDocument);
            if (requis != null)
            {
                Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur requisitionControleur = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur((int) requis.Numero);
                _identifiantPlanete = Tahist.GetDGINumFromDocNum(numeroDocument);
                _nomDossier = Dossier.NomDossier(requisitionControleur.NumeroDossier);
                _nom = requisitionControleur.Titre;
                _dateDepot = requisitionControleur.DateEnvoi;
                _parties = Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.GetPartiesRequis(requisitionControleur);
                // Cuts off the last character of the parties text. The length test stops Substring
                // from throwing on an empty string, where the length would be -1.
                if (_parties.Length > 0)
                {
                    _parties = _parties.Substring(0, _parties.Length - 1);
                }
            }
        }

        /// <summary>
        /// Both the Depot record and the sale deed loaded from it must be non-null; otherwise every
        /// field keeps its default.
        /// </summary>
        private void FillChampsWithValueDepot(decimal numeroDocument)
        {
            Depot depot = Depot.GetDepotFromDocNum(numeroDocument);
            if (depot != null)
            {
                Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente vente = Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente.LoadFromDepot(depot);
                if (vente != null)
                {
                    _identifiantPlanete = Tahist.GetDGINumFromDocNum(numeroDocument);
                    _nomDossier = Dossier.NomDossier(vente.NumeroDossier);
                    _nom = vente.Titre;
                    _dateDepot = vente.DateEnvoi;
                    _parties = Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.GetPartiesDepot(vente);
                    if (_parties.Length > 0)
                    {
                        _parties = _parties.Substring(0, _parties.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the deposit case: the inscription record, then the mortgage inscription
        /// loaded from it, must both exist.
        /// </summary>
        private void FillChampsWithValueInscription(decimal numeroDocument)
        {
            Inscript inscript = Inscript.GetInscriptFromDocNum(numeroDocument);
            if (inscript != null)
            {
                Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire hypothecaire = Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire.LoadFromInscript(inscript);
                if (hypothecaire != null)
                {
                    _identifiantPlanete = Tahist.GetDGINumFromDocNum(numeroDocument);
                    _nomDossier = Dossier.NomDossier(hypothecaire.NumeroDossier);
                    _nom = hypothecaire.Titre;
                    _dateDepot = hypothecaire.DateEnvoi;
                    _parties = Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.GetPartiesInscript(hypothecaire);
                    if (_parties.Length > 0)
                    {
                        _parties = _parties.Substring(0, _parties.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow for releases: the Radiat record and the release loaded from it must both be
        /// non-null.
        /// </summary>
        private void FillChampsWithValueRadiation(decimal numeroDocument)
        {
            Radiat radiat = Radiat.GetRadiatFromDocNum(numeroDocument);
            if (radiat != null)
            {
                Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire hypothequaire = Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire.LoadFromRadiat(radiat);
                if (hypothequaire != null)
                {
                    _identifiantPlanete = Tahist.GetDGINumFromDocNum(numeroDocument);
                    _nomDossier = Dossier.NomDossier(hypothequaire.NumeroDossier);
                    _nom = hypothequaire.Titre;
                    _dateDepot = hypothequaire.DateEnvoi;
                    _parties = Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.GetPartiesRadiation(hypothequaire);
                    if (_parties.Length > 0)
                    {
                        _parties = _parties.Substring(0, _parties.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// An unparsable or unlisted flux id returns without assigning, so the ref arguments keep
        /// whatever values the caller passed in. Several ids share a formality. RefusDefinitifDepot
        /// and ResultatDepot both give Depot with ResultatDepot, for example.
        /// </summary>
        private static void GetTypeFormaliteFromFluxId(string fluxId, ref SuiviTypeFormalite typeFormalite, ref SuiviTypeRetourDetaille typeRetourDet)
        {
            int num;
            if (int.TryParse(fluxId, out num))
            {
                // Any parsed integer casts to TypeFlux, so an id with no named member simply
                // matches no case.
                switch (((TypeFlux) num))
                {
                    case TypeFlux.DepotPeticiPieces:
                        typeFormalite = SuiviTypeFormalite.Depot;
                        typeRetourDet = SuiviTypeRetourDetaille.None;
                        return;

                    case TypeFlux.RejetSuspDepotInscrip:
                        typeFormalite = SuiviTypeFormalite.Insciption;
                        typeRetourDet = SuiviTypeRetourDetaille.None;
                        return;

                    case TypeFlux.IntegrationRadiation:
                        typeFormalite = SuiviTypeFormalite.Radiation;
                        typeRetourDet = SuiviTypeRetourDetaille.None;
                        return;

                    case TypeFlux.DemandeEdition:
                        typeFormalite = SuiviTypeFormalite.Requisition;
                        typeRetourDet = SuiviTypeRetourDetaille.None;
                        return;

                    case TypeFlux.AcceptationRequisInitiale:
                        typeFormalite = SuiviTypeFormalite.Requisition;
                        typeRetourDet = SuiviTypeRetourDetaille.SIAR;
                        return;

                    case TypeFlux.Incomplet:
                        typeFormalite = SuiviTypeFormalite.Requisition;
                        typeRetourDet = SuiviTypeRetourDetaille.Incomplet;
                        return;

                    case TypeFlux.RefusIntegrationRequis:
                        typeFormalite = SuiviTypeFormalite.Requisition;
                        typeRetourDet = SuiviTypeRetourDetaille.Inexploitable;
                        return;

                    case TypeFlux.ErreurDepotPieces:
                        typeFormalite = SuiviTypeFormalite.Requisition;
                        typeRetourDet = SuiviTypeRetourDetaille.Fonctionnelle;
                        return;

                    case TypeFlux.RefusIntegrationDepot:
                        typeFormalite = SuiviTypeFormalite.Depot;
                        typeRetourDet = SuiviTypeRetourDetaille.Technique;
                        return;

                    case TypeFlux.PreenregistrementTerminé:
                        typeFormalite = SuiviTypeFormalite.Depot;
                        typeRetourDet = SuiviTypeRetourDetaille.Preenregistrement;
                        return;

                    case TypeFlux.RefusDepot:
                        typeFormalite = SuiviTypeFormalite.Depot;
                        typeRetourDet = SuiviTypeRetourDetaille.Automatique;
                        return;

                    case TypeFlux.RefusDefinitifDepot:
                    case TypeFlux.ResultatDepot:
                        typeFormalite = SuiviTypeFormalite.Depot;
                        typeRetourDet = SuiviTypeRetourDetaille.ResultatDepot;
                        return;

                    case TypeFlux.RegistreInterne:
                        typeFormalite = SuiviTypeFormalite.Insciption;
                        typeRetourDet = SuiviTypeRetourDetaille.Technique;
                        return;

                    case TypeFlux.DemandeErreurIndexation:
                        typeFormalite = SuiviTypeFormalite.Insciption;
                        typeRetourDet = SuiviTypeRetourDetaille.ResultatDepot;
                        return;

                    case TypeFlux.RefusIntegrationRadiation:
                        typeFormalite = SuiviTypeFormalite.Radiation;
                        typeRetourDet = SuiviTypeRetourDetaille.Technique;
                        return;

                    case TypeFlux.RefusRadiation:
                        typeFormalite = SuiviTypeFormalite.Radiation;
                        typeRetourDet = SuiviTypeRetourDetaille.ResultatDepot;
                        return;
                }
            }
        }

        /// <summary>
        /// A null or empty collection gives an empty result. Each record is fully built, including
        /// lookups when it is in range, before the filter decides whether to keep it.
        /// </summary>
        private static ViewableCollection<Edition> HistoColToEditions(TahistCollection histoCol, DateTime du, DateTime au)
        {
            ViewableCollection<Edition> editions = new ViewableCollection<Edition>();
            if ((histoCol != null) && (histoCol.Count > 0))
            {
                foreach (Tahist histo in histoCol)
                {
                    Edition item = new Edition(histo, du, au);
                    // NomDossier is empty when the flux id is unmapped, the business object is
                    // missing or the record is out of range, so such rows are excluded.
                    if (item.IsBetweenDate && !string.IsNullOrEmpty(item.NomDossier))
                    {
                        editions.Add(item);
                    }
                }
            }
            return editions;
        }

        /// <summary>
        /// Loads every RI-side history record, with no flux filter, and keeps the in-range rows.
        /// </summary>
        public static ViewableCollection<Edition> GetAllRI(DateTime du, DateTime au)
        {
            TahistCollection histoCol = TahistCollection.GetAllRI();
            return HistoColToEditions(histoCol, du, au);
        }

        /// <summary>
        /// SI counterpart of GetAllRI: every SI-side history record, filtered only by date and
        /// dossier name.
        /// </summary>
        public static ViewableCollection<Edition> GetAllSI(DateTime du, DateTime au)
        {
            TahistCollection histoCol = TahistCollection.GetAllSI();
            return HistoColToEditions(histoCol, du, au);
        }

        /// <summary>
        /// RI maps each formality to a single flux id, and SI maps it to several. SI with Depot,
        /// for example, queries five flux ids. Indetermine returns every record of that return
        /// kind, and Cadastre returns an empty collection without querying.
        /// </summary>
        public static ViewableCollection<Edition> FromSuiviFormalites(SuiviTypeFormalite suiviFormalit, SuiviTypeRetour suiviRetour, DateTime du, DateTime au)
        {
            List<TypeFlux> typesFlux = new List<TypeFlux>();
            if (suiviRetour == SuiviTypeRetour.RI)
            {
                switch (suiviFormalit)
                {
                    case SuiviTypeFormalite.Indetermine:
                        return GetAllRI(du, au);

                    case SuiviTypeFormalite.Requisition:
                        typesFlux.Add(TypeFlux.DemandeEdition);
                        break;

                    case SuiviTypeFormalite.Depot:
                        typesFlux.Add(TypeFlux.DepotPeticiPieces);
                        break;

                    case SuiviTypeFormalite.Insciption:
                        typesFlux.Add(TypeFlux.RejetSuspDepotInscrip);
                        break;

                    case SuiviTypeFormalite.Cadastre:
                        return new ViewableCollection<Edition>();

                    case SuiviTypeFormalite.Radiation:
                        typesFlux.Add(TypeFlux.IntegrationRadiation);
                        break;
                }
            }
            else if (suiviRetour == SuiviTypeRetour.SI)
            {
                switch (suiviFormalit)
                {
                    case SuiviTypeFormalite.Indetermine:
                        return GetAllSI(du, au);

                    case SuiviTypeFormalite.Requisition:
                        typesFlux.Add(TypeFlux.AcceptationRequisInitiale);
                        typesFlux.Add(TypeFlux.Incomplet);
                        typesFlux.Add(TypeFlux.RefusIntegrationRequis);
                        typesFlux.Add(TypeFlux.ErreurDepotPieces);
                        break;

                    case SuiviTypeFormalite.Depot:
                        typesFlux.Add(TypeFlux.RefusIntegrationDepot);
                        typesFlux.Add(TypeFlux.PreenregistrementTerminé);
                        typesFlux.Add(TypeFlux.RefusDefinitifDepot);
                        typesFlux.Add(TypeFlux.RefusDepot);
                        typesFlux.Add(TypeFlux.ResultatDepot);
                        break;

                    case SuiviTypeFormalite.Insciption:
                        typesFlux.Add(TypeFlux.RegistreInterne);
                        typesFlux.Add(TypeFlux.DemandeErreurIndexation);
                        break;

                    case SuiviTypeFormalite.Cadastre:
                        return new ViewableCollection<Edition>();

                    case SuiviTypeFormalite.Radiation:
                        typesFlux.Add(TypeFlux.RefusIntegrationRadiation);
                        typesFlux.Add(TypeFlux.RefusRadiation);
                        break;
                }
            }
            // Reached with an empty list when the return kind is neither RI nor SI or the
            // formality has no case. The query then falls back to DemandeEdition alone.
            if (typesFlux.Count == 0)
            {
                typesFlux.Add(TypeFlux.DemandeEdition);
            }
            return FromFluxId(typesFlux, du, au);
        }

        private static ViewableCollection<Edition> FromFluxId(IEnumerable<TypeFlux> typesFlux, DateTime du, DateTime au)
        {
            TahistCollection histoCol = TahistCollection.FromFluxID(ConvertListTypeFluxToListString(typesFlux));
            return HistoColToEditions(histoCol, du, au);
        }

        /// <summary>
        /// Each flux id is sent as the decimal string of its enum's integer value.
        /// </summary>
        private static List<string> ConvertListTypeFluxToListString(IEnumerable<TypeFlux> typesFlux) => (from typeFlux in typesFlux select ((int) typeFlux).ToString()).ToList();

        public static string TransformXsltEdition(ViewableCollection<Edition> formalitesEditions)
        {
            // Serializes the rows to XML and applies the embedded edition stylesheet. The two
            // false arguments are passed through unchanged.
            return Ralbenex.WinNotaires.Teleactes.Common.XsltTransform.TransformXmlWithXslt(GetEditionForXsl(formalitesEditions), Ralbenex.WinNotaires.Teleactes.Business.Properties.Resources.edition, false, false);
        }

        private static string GetEditionForXsl(ViewableCollection<Edition> formalitesEditions)
        {
            try
            {
                string str;
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    // Writes UTF-8 with an XML declaration and indentation into the memory stream.
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { CheckCharacters = true, ConformanceLevel = System.Xml.ConformanceLevel.Document, Encoding = System.Text.Encoding.UTF8, OmitXmlDeclaration = false, Indent = true }))
                    {
                        // Uses the collection's runtime type. A null argument throws here, and the
                        // outer catch then wraps that error.
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(formalitesEditions.GetType());
                        try
                        {
                            serializer.Serialize(writer, formalitesEditions);
                        }
                        catch (Exception exception)
                        {
                            throw new SerializationException("Erreur lors de la sérialisation de l'édition", exception);
                        }
                    }
                    // The writer's using block has already closed, which flushes its buffered
                    // output into the stream before reading. The rewind is needed because writing
                    // left the position at the end.
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                    {
                        stream.Seek(0L, System.IO.SeekOrigin.Begin);
                        str = reader.ReadToEnd();
                    }
                }
                return str;
            }
            catch (Exception exception2)
            {
                // Also catches the inner SerializationException, so a serializer failure reaches
                // the caller wrapped twice.
                throw new SerializationException("Erreur lors de la sérialisation de l'édition", exception2);
            }
        }
    }
}
