/*
 * Wraps a Bien and derives lists of Edd from it: the constitutive ones, each carrying its
 * modificatifs, and those reached through the bien's cadastres and lots. EddConstitutifs is loaded
 * lazily. PreloadEdds runs first: it fetches every Edd of the bien once and attaches to each
 * constitutif the Edds whose EDDInitialID points at it. If that leaves nothing, the getter falls
 * back to EddCollection.GetEddConstitutifs. GetEDDs, ContainsEdd, Batiments and the
 * last-modificatif lookups all read that cached collection, unless GetEDDs was given a list
 * through SetExternalEddList. EDDRcps and EDDVolumes instead walk the cadastres on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common.Data;
using Ralbenex.Common.DataAccess;
using Ralbenex.Common.Tools;

namespace ZalsaRen.WinNotaires.Business
{
    public class Copropriete : BusinessObjectBase
    {
        /// <summary>
        /// The wrapped bien; when it is null, GetEDDs returns null and PreloadEdds does nothing.
        /// </summary>
        private Bien _bien = null;
        /// <summary>
        /// When set, GetEDDs returns this list unchanged instead of building one from
        /// EddConstitutifs.
        /// </summary>
        private IEnumerable<Edd> _eddList = null;
        /// <summary>
        /// Cache behind EddConstitutifs; null means not loaded yet, so the getter tries again on
        /// the next access.
        /// </summary>
        private EddCollection _edd_constitutifs = null;

        private Copropriete(Bien b)
        {
            _bien = b;
        }

        /// <summary>
        /// Récupère une propriété.
        /// </summary>
        /// <param name="bien">Le bien concerné.</param>
        public static Copropriete GetCopropriete(Bien bien)
        {
            // Nothing is loaded here; Edds are fetched on the first access to EddConstitutifs.
            return new Copropriete(bien);
        }

        /// <summary>
        /// Récupère la copropriété mere.
        /// </summary>
        public Bien CoproprieteMere
        {
            get
            {
                return _bien;
            }
        }

        /// <summary>
        /// Positionne une liste d'edd chargée
        /// depuis l'extérieur.
        /// </summary>
        public void SetExternalEddList(IEnumerable<Edd> edds)
        {
            _eddList = edds;
        }
        
        /// <summary>
        /// Flattens each constitutif followed by its modificatifs: a constitutif A with
        /// modificatifs M1 and M2 yields A, M1, M2. Duplicates are dropped through Contains, so an
        /// Edd already listed keeps its first position. Returns null only when no external list is
        /// set and the bien is null.
        /// </summary>
        public IEnumerable<Edd> GetEDDs()
        {
            if (_eddList != null)
                return _eddList;
            else
            {
                List<Edd> list = new List<Edd>();
                if (_bien != null)
                {
                    if (EddConstitutifs != null)
                    {
                        foreach (Edd edd in EddConstitutifs)
                        {
                            if (!list.Contains(edd))
                                list.Add(edd);
                            if (edd.EddModificatifs != null)
                                foreach (Edd eddModifDerniereVersion in edd.EddModificatifs)
                                    if (!list.Contains(eddModifDerniereVersion))
                                        list.Add(eddModifDerniereVersion);
                        }
                    }
                    return list;
                }
                else
                    return null;
            }
        }

        private void PreloadEdds()
        {
            if (_bien == null)
                return;
            // A new bien has nothing stored yet, so loading is left to the getter's fallback.
            if (_bien.IsNew())
                return;

            EddCollection edds = new EddCollection(_bien);
            // One fetch of all Edds of the bien; constitutifs and modificatifs are then split in
            // memory.
            EddCollection allEdds = EddCollection.GetEddCollection(_bien);
            foreach (Edd eddInitial in allEdds.Where(e => e.IsConstitutif()))
            {
                edds.PreloadItem(eddInitial);

                EddCollection eddModificatifs = new EddCollection(eddInitial);
                // Modificatifs are matched to their constitutif by EDDInitialID rather than
                // fetched per constitutif.
                foreach (Edd eddModificatif in allEdds.Where(e => e.EDDInitialID == eddInitial.Id))
                    eddModificatifs.PreloadItem(eddModificatif);
                
                eddModificatifs.SortByDateSignatureDatePublicationNum();
                eddModificatifs.ApplyEdit();

                eddInitial.EddModificatifs = eddModificatifs;
            }
            edds.SortByDateSignatureDatePublicationNum();
            edds.ApplyEdit();

            // Assigned through the setter, so listening moves from any previous collection to this
            // one.
            EddConstitutifs = edds;
        }

        /// <summary>
        /// Edd Constitutif.
        /// </summary>
        public EddCollection EddConstitutifs
        {
            get
            {
                if (_edd_constitutifs == null)
                    PreloadEdds();
                // Reached when PreloadEdds returned early for a null or new bien; the fallback
                // collection is then fetched and listened to.
                if (_edd_constitutifs == null)
                {
                    _edd_constitutifs = EddCollection.GetEddConstitutifs(_bien);
                    StartListening(_edd_constitutifs);
                }
                return _edd_constitutifs;
            }
            set
            {
                // StopListening on the old value comes first, so the replaced collection is not
                // left registered alongside the new one.
                StopListening(_edd_constitutifs);
                _edd_constitutifs = value;
                StartListening(_edd_constitutifs);
            }
        }

        /// <summary>
        /// Récupère les EDD rcps concernant les sous copropriétés.
        /// </summary>
        public IEnumerable<Edd> EDDRcps
        {
            get
            {
                // Gathers Rcp Edds at two levels: those attached to each cadastre directly, and
                // those attached to lots resulting from the cadastre's volume Edds. For example, a
                // cadastre C with a volume V whose lot L has Rcp R adds R. Entries are unique and
                // kept in first-seen order, and the read-only result is rebuilt on every call.
                List<Edd> list = new List<Edd>();
                if (_bien.Cadastres != null)
                {
                    foreach (Cadastre cadastre in _bien.Cadastres)
                    {
                        if (cadastre.EDDRcps != null)
                        {
                            foreach (Edd edd in cadastre.EDDRcps)
                            {
                                if (!list.Contains(edd))
                                    list.Add(edd);
                            }
                        }
                        
                        // lots 
                        if (cadastre.EDDVolumes != null)
                        {
                            foreach (Edd edd in cadastre.EDDVolumes)
                            {
                                if (edd.LotsResultants != null)
                                {
                                    foreach (Lot lot in edd.LotsResultants)
                                    {
                                        if (lot.EDDRcps != null)
                                        {
                                            foreach (Edd eddVRcp in lot.EDDRcps)
                                            {
                                                if (!list.Contains(eddVRcp))
                                                    list.Add(eddVRcp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return list.AsReadOnly();
            }
        }

        /// <summary>
        /// Récupère les EDD Volumes.
        /// </summary>
        public IEnumerable<Edd> EDDVolumes
        {
            get
            {
                List<Edd> list = new List<Edd>();
                if (_bien.Cadastres != null)
                {
                    foreach (Cadastre cadastre in _bien.Cadastres)
                    {
                        if (cadastre.EDDVolumes != null)
                        {
                            // Only constitutive volume Edds are kept; their modificatifs are
                            // skipped.
                            foreach (Edd edd in cadastre.EDDVolumes)
                                if (edd.IsConstitutif() &&
                                    !list.Contains(edd))
                                    list.Add(edd);
                        }
                    }
                }
                return list.AsReadOnly();
            }
        }

        /// <summary>
        /// Relies on GetEDDs, so an external list, when set, is what gets searched; a null bien
        /// gives false.
        /// </summary>
        public bool ContainsEdd(Edd edd)
        {
            IEnumerable<Edd> list = GetEDDs();
            if (list != null)
                return list.Contains(edd);
            else
                return false;
        }

        /// <summary>
        /// No state is copied: the new instance reloads its Edds lazily from the given bien.
        /// </summary>
        public object Duplicate(Bien bien)
        {
            return new Copropriete(bien);
        }

        /// <summary>
        /// Returns the first Edd of a constitutif chain whose resulting lots contain the lot. When
        /// a constitutif has modificatifs, only the last one is checked and the constitutif's own
        /// lots are ignored. Without modificatifs, the constitutif itself is checked. Returns null
        /// when nothing matches.
        /// </summary>
        public Edd GetLastEddModificatifAsResultant(Lot lot)
        {
            if (EddConstitutifs != null)
            {
                foreach (Edd edd in EddConstitutifs)
                {
                    if (edd != null)
                    {
                        if (edd.EddModificatifs != null && 
                            edd.EddModificatifs.Count > 0)
                        {
                            if (edd.EddModificatifs.GetLastEddModificatif() != null)
                                if (edd.EddModificatifs.GetLastEddModificatif().LotsResultants != null)
                                    if (edd.EddModificatifs.GetLastEddModificatif().LotsResultants.Contains(lot))
                                        return edd.EddModificatifs.GetLastEddModificatif();
                        }
                        else
                        {
                            if (edd.LotsResultants != null && 
                                edd.LotsResultants.Contains(lot))
                                return edd;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Récupère le tableau des dernier EDD.
        /// </summary>
        /// <returns>Retourne le dernier EDD modificatif s'il y en a un ou le constitutif le cas échéant sous forme de tableau</returns>
        public IList<Edd> GetLastEddModificatifs()
        {
            // One entry per constitutif: A with modificatifs M1 and M2 contributes the one
            // GetLastEddModificatif picks, while B without any contributes B itself.
            List<Edd> res = new List<Edd>();
            if (EddConstitutifs != null)
            {
                foreach (Edd edd in EddConstitutifs)
                {
                    if (edd.EddModificatifs != null && edd.EddModificatifs.Count != 0)
                        res.Add(edd.EddModificatifs.GetLastEddModificatif());
                    else
                        res.Add(edd);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Maps any Edd in a chain back to its constitutif: a match on the constitutif itself or on
        /// one of its modificatifs returns the constitutif. Returns null otherwise, and for a null
        /// edd.
        /// </summary>
        public Edd GetEddConstitutif(Edd edd)
        {
            if (EddConstitutifs != null && 
                edd != null)
            {
                for (int i = 0; i < EddConstitutifs.Count; i++)
                {
                    if (edd.Equals(EddConstitutifs[i]))
                        return EddConstitutifs[i];
                    if (EddConstitutifs[i].EddModificatifs != null &&
                        EddConstitutifs[i].EddModificatifs.Contains(edd))
                        return EddConstitutifs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Récupère les batiments du bien.
        /// </summary>
        public IEnumerable<Batiment> Batiments
        {
            get
            {
                // Only the constitutifs' buildings are gathered, unique and in first-seen order;
                // modificatifs are not read.
                List<Batiment> list = new List<Batiment>();
                if (EddConstitutifs != null)
                {
                    foreach (Edd edd in EddConstitutifs)
                    {
                        if (edd.Batiments != null)
                        {
                            foreach (Batiment batiment in edd.Batiments)
                            {
                                if (!list.Contains(batiment))
                                    list.Add(batiment);
                            }
                        }
                    }
                }
                return list.AsReadOnly();
            }
        }

    }
}
