using System;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// An extension (prorogation) of a requisition as its flux writes it: the CH action and the reference the
    /// land-registry office gave the initial requisition (office, year, sequence, code).
    /// </summary>
    [Serializable]
    public class ProrogationType
    {
        /// <summary>Whether the requisition given is a complement sent on its own, or the initial requisition extended.</summary>
        public enum ParameterSubtype
        {
            REQINIT = 0,
            IsProrogationComplementaire = 1
        }

        /// <summary>The initial requisition's reference in the land-registry office.</summary>
        [Serializable]
        public class RequisitionInitialeType
        {
            public string CH_depot { get; set; } = string.Empty;
            public ReferenceRequisitionInitialeType ReferenceRequisitionInitiale { get; set; } = new ReferenceRequisitionInitialeType();
        }

        [Serializable]
        public class ReferenceRequisitionInitialeType
        {
            public string Annee { get; set; } = string.Empty;
            public string Sequence { get; set; } = string.Empty;
            public string Code { get; set; } = string.Empty;
        }

        private ActionCHType _actionCh;

        public ProrogationType(RequisitionHF requisition)
            : this(requisition, ParameterSubtype.REQINIT)
        {
        }

        public ProrogationType(RequisitionHF requisition, bool complementaire)
            : this(requisition, complementaire ? ParameterSubtype.IsProrogationComplementaire : ParameterSubtype.REQINIT)
        {
        }

        public ProrogationType(RequisitionHF requisition, ParameterSubtype subtype)
        {
            Subtype = subtype;
            Action_ch = new ActionCHType(requisition.Action_ch);
            NumeroAction = requisition.NumeroAction;
            RequisitionInitiale.CH_depot = requisition.CodeSages ?? string.Empty;
            RequisitionInitiale.ReferenceRequisitionInitiale.Annee = requisition.IntegrationAnneeReference ?? string.Empty;
            RequisitionInitiale.ReferenceRequisitionInitiale.Sequence = requisition.IntegrationNumeroReference ?? string.Empty;
            RequisitionInitiale.ReferenceRequisitionInitiale.Code = requisition.IntegrationReferenceCode ?? string.Empty;
        }

        public ParameterSubtype Subtype { get; private set; }

        public ActionCHType Action_ch
        {
            get { return _actionCh ?? (_actionCh = new ActionCHType()); }
            set { _actionCh = value; }
        }

        /// <summary>The action number given while the flux is written; 0 keeps the stored one.</summary>
        public decimal NumeroAction { get; set; }

        public RequisitionInitialeType RequisitionInitiale { get; } = new RequisitionInitialeType();
    }
}
