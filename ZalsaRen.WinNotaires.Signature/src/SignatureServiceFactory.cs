namespace ZalsaRen.WinNotaires.Signature
{
	/// <summary>
	/// Fabrique du service de signature.
	/// </summary>
	public class SignatureServiceFactory : System.MarshalByRefObject , ISignatureServiceFactory
	{
		private static ISignatureService _signature;

		/// <summary>
		/// Retourne le service de signature
		/// </summary>
		/// <returns>Le service de signature</returns>
		ISignatureService ISignatureServiceFactory.GetSignatureService()
		{
			// A lazy singleton shared by every factory instance; without a lock, two threads
			// calling at once can each create a TrustySignService.
			if (_signature == null)
				_signature = new TrustySignService();

			return _signature;		
		}
	}
}
