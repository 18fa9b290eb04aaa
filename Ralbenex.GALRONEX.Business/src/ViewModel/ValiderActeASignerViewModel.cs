/*
 * Carries a Micen file, its LRA custom data, user parameters and an OSF notification address into
 * the validation of a deed before signing. It takes back a Micen chrono, a digest control, a file
 * key, a path and a length, plus any error text and details.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class ValiderActeASignerViewModel : ViewModelBase
    {
        /// <summary>
        /// Success needs two things: no error text and a non-null digest. For example, a blank
        /// ErreurMessage with a null DigestControl still gives false.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage) && DigestControl != null;
        public string ErreurMessage { get; set; } = null;
        public string ErreurDetails { get; set; } = null;
        public string ChronoMicen { get; set; } = null;
        public byte[] DigestControl { get; set; } = null;
        public CustomDataLRACollection CustomDataLRA { get; private set; }
        public DossierMicenParametres DossierMicen { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        /// <summary>
        /// Null until set after validation; the constructor does not fill it.
        /// </summary>
        public DossierMicenKeyParametres DossierMicenKey { get; set; } = null;
        public string BaseAddressNotificationOSF { get; internal set; }

        public string DossierMicenPrevalideSansAnnexePath { get; internal set; }
        /// <summary>
        /// Null means no length is known yet.
        /// </summary>
        private long? _taillePrevalideSansAnnexeOctets = null;
        /// <summary>
        /// This property is backed by _taillePrevalideSansAnnexeOctets despite the different name,
        /// so both refer to one value.
        /// </summary>
        public long? SimulationMinuteSigneeLength { get => _taillePrevalideSansAnnexeOctets; set => _taillePrevalideSansAnnexeOctets = value; }

        public ValiderActeASignerViewModel(CustomDataLRACollection customDataLRA, DossierMicenParametres dossierMicen, UserParametres userParametres, string baseAddressNotificationOSF)
        {
            CustomDataLRA = customDataLRA;
            DossierMicen = dossierMicen;
            UserParametres = userParametres;
            BaseAddressNotificationOSF = baseAddressNotificationOSF;
        }
    }
}
