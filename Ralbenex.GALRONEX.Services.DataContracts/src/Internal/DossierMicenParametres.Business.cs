using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
    /// <summary>
    /// The dossier's state the business core (001) keeps beside the drafting software's parameters: the people of
    /// the deed, the remote session, the signed files and the flux sent back.
    /// </summary>
    public partial class DossierMicenParametres
    {
        [DataMember] public string Code { get; set; }
        [DataMember] public string IdempotenceId { get; set; }
        [DataMember] public string TraceUtilisateur { get; set; }
        [DataMember] public string Clerc { get; set; }
        [DataMember] public string Notaire1 { get; set; }
        [DataMember] public string CAALibre1 { get; set; }
        [DataMember] public bool IsActeASceller { get; set; }
        [DataMember] public bool VenteFutureDepotPrealable { get; set; }
        /// <summary>The remote session of the deed to sign, as the drafting software gives it (ActeASignerArgs).</summary>
        public string SeanceSignatureADistanceId => ActeASignerArgs?.SeanceADistanceID;
        [DataMember] public string IdentifiantClientForSeanceASignerADistance { get; set; }
        [DataMember] public EtatSeanceSignatureADistance EtatSeanceADistance { get; set; }
        [DataMember] public DroitsPorteur DroitsPorteur { get; set; } = new DroitsPorteur();
        [DataMember] public DossierFichiers DossierFichiers { get; set; } = new DossierFichiers();
        [DataMember] public FluxSortant FluxSortant { get; set; } = new FluxSortant();
        /// <summary>The dossier in the back office the deed belongs to.</summary>
        [DataMember] public Referente Referente { get; set; } = new Referente();

        public DossierMicenParametres() { }

        /// <summary>A dossier as the drafting software keeps it: its software, its MICEN account, its chronos and its folder.</summary>
        public DossierMicenParametres(Ralbenex.GALRONEX.Modele.CommonModel.Logiciel logiciel, CompteMicen compteMicen, string chronoOffice, string chronoMicen, string cheminDossierLocal)
        {
            Logiciel = logiciel;
            CompteMicen = compteMicen;
            Key = new DossierMicen.DossierMicenKeyParametres(logiciel, chronoOffice, chronoMicen);
            ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = chronoMicen };
            CheminDossierLocal = cheminDossierLocal;
            if (compteMicen != null)
                Environnement = compteMicen.Environnement;
        }

        public Ralbenex.GALRONEX.Modele.CommonModel.Logiciel Logiciel { get; set; }
        [DataMember] public CompteMicen CompteMicen { get; set; }
        [DataMember] public string CheminDossierLocal { get; set; }
    }

    /// <summary>The MICEN account a dossier is kept in: its environment and its name.</summary>
    [Serializable]
    [DataContract]
    public class CompteMicen
    {
        [DataMember] public Environnement Environnement { get; set; }
        [DataMember] public string Compte { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Referente
    {
        [DataMember] public ReferenceExterne ReferenceExterne { get; set; } = new ReferenceExterne();
    }

    /// <summary>The reference of the dossier in the back office.</summary>
    [Serializable]
    [DataContract]
    public class ReferenceExterne
    {
        [DataMember] public string Reference { get; set; }

        public ReferenceExterne CopyFrom() => new ReferenceExterne { Reference = Reference };
    }

    /// <summary>How many simple copies the holder of the deed may get, and may still get.</summary>
    [Serializable]
    [DataContract]
    public class DroitsPorteur
    {
        [DataMember] public int CopiesSimpleParPorteur { get; set; }
        [DataMember] public int CopiesSimpleParPorteurPossibles { get; set; }
    }

    /// <summary>The files the back office keeps for the dossier: the flux, the signed minute, the analysis and the key files.</summary>
    [Serializable]
    [DataContract]
    public class DossierFichiers
    {
        [DataMember] public string Flux { get; set; }
        [DataMember] public byte[] FileSigneeData { get; set; }
        [DataMember] public byte[] FichierAnaData { get; set; }
        [DataMember] public byte[] FichierCleData { get; set; }
    }

    /// <summary>What goes back to the drafting software: the signature frames in error and the local signers' ids.</summary>
    [Serializable]
    [DataContract]
    public class FluxSortant
    {
        [DataMember] public ErreursCadreSignature ErreurCadreSignature { get; set; } = new ErreursCadreSignature();
        [DataMember] public List<Guid> SignatureIdsPersonnesLocales { get; set; } = new List<Guid>();
    }

    /// <summary>One signature frame in error: the signer and the state found.</summary>
    [Serializable]
    [DataContract]
    public class ErreurCadreSignature
    {
        [DataMember] public string Signataire { get; set; }
        [DataMember] public string Etat { get; set; }
    }

    [Serializable]
    [CollectionDataContract]
    public class ErreursCadreSignature : List<ErreurCadreSignature>
    {
        /// <summary>The signers in error, one a line.</summary>
        public string ErrorString() => string.Join(Environment.NewLine, this.Select(e => e.Signataire));

        /// <summary>Each signer in error with the state found, one a line.</summary>
        public string ErrorStateString() => string.Join(Environment.NewLine, this.Select(e => e.Signataire + " : " + e.Etat));
    }
}
