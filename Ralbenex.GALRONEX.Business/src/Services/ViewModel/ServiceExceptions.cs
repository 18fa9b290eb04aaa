using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;

namespace Ralbenex.GALRONEX.Services.ViewModel
{
    /// <summary>Base of the errors of a back-office request: Stack holds the request's trace.</summary>
    public abstract class ServiceRequestException : Exception
    {
        protected ServiceRequestException(string message, Exception inner = null) : base(message, inner) { }

        public string Stack { get; set; }
    }

    /// <summary>The back office answered with a business or technical error (Response holds it).</summary>
    public class ExceptionResponseViewModel : ServiceRequestException
    {
        public ExceptionResponseViewModel(ParameterResponse response)
            : base(response?.ErreurMetier ?? response?.ErreurTechnique ?? "Le serveur n'a pas répondu.")
        {
            Response = response;
        }

        public ParameterResponse Response { get; }
    }

    /// <summary>The back office could not be reached or failed while answering.</summary>
    public class IncidentTechniqueServeurException : ServiceRequestException
    {
        public IncidentTechniqueServeurException(Exception exceptionServeur)
            : base("Incident technique serveur : " + exceptionServeur?.Message, exceptionServeur) { }
    }

    /// <summary>A signing step failed; ViewErreurReference carries the error code shown to the user.</summary>
    public class ExceptionTechniqueSigner : ServiceRequestException
    {
        public ExceptionTechniqueSigner(string message, Exception inner) : base(message, inner) { }

        public ErreurReference ViewErreurReference { get; } = new ErreurReference();

        public class ErreurReference
        {
            public Erreurs EDesc2 { get; set; }
        }
    }

    /// <summary>A check made after a request failed: a warning, the job goes on.</summary>
    public class ExceptionTechniqueRuleValidator : ServiceRequestException
    {
        public ExceptionTechniqueRuleValidator(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The flux received does not pass its check (codes of Erreurs and Evenements).</summary>
    public class ExceptionFluxVerification : Exception
    {
        public ExceptionFluxVerification(int erreur, int evenement) : base(((Erreurs)erreur).ToString())
        {
            Erreur = (Erreurs)erreur;
            Evenement = (Evenements)evenement;
        }

        public Erreurs Erreur { get; }
        public Evenements Evenement { get; }
    }

    /// <summary>No internet access: the request is left pending.</summary>
    public class OsfWebServiceNoInternetException : Exception
    {
        public OsfWebServiceNoInternetException(string message = "Aucun accès internet.") : base(message) { }
    }

    /// <summary>An error raised by a signing window (its Details are shown to the user).</summary>
    public interface IFiduciaException
    {
        string Details { get; }
    }
}

namespace Ralbenex.GALRONEX.Middleware.ClientMicen.Business.Exceptions.TLF
{
    /// <summary>The document exceeds what the Télé@ctes platform accepts.</summary>
    public class ExceptionOutOfSize : System.Exception
    {
        public ExceptionOutOfSize(string message) : base(message) { }
    }
}
