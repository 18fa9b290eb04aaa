namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier
{
    /// <summary>
    /// Common result of a land registry lookup for a person, carrying the error details shared by
    /// the individual and company variants.
    /// </summary>
    public abstract class RetourFichierImmobilierPersonne
    {
        /// <summary>
        /// Les sages
        /// </summary>
        public string Sages { get; set; }

        /// <summary>
        /// Le type d'erreur
        /// </summary>
        public InformationPersonneErrorType ErrorType { get; set; }

        /// <summary>
        /// Le détail de l'erreur
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// L'origine
        /// </summary>
        public string Origine { get; set; }

        /// <summary>
        /// Le code de l'erreur BadRequest
        /// </summary>
        public string CodeErreurBadRequest { get; set; }

        /// <summary>
        /// Le libellé de l'erreur BadRequest
        /// </summary>
        public string LibelleErreurBadRequest { get; set; }

        /// <summary>
        /// For BadRequest this gives "code : label" from the two BadRequest fields. For any other
        /// error type it gives Error unchanged.
        /// </summary>
        public string ErreurGlobale
        {
            get
            {
                if (this.ErrorType == InformationPersonneErrorType.BadRequest)
                {
                    return CodeErreurBadRequest + " : " + LibelleErreurBadRequest;
                }
                else
                {
                    return this.Error;
                }
            }
        }
    }
}
