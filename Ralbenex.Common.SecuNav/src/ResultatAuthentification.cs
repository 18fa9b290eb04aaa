/*
 * Holds an authentication outcome as a result code plus a French user message, exposed to COM
 * through the interface named in the attributes. The message is picked from the code the first
 * time Message is read and then kept. Four static properties each create one shared instance for
 * one code on first read and hand back that same instance afterwards. ToString returns the
 * message.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralbenex.Common.SecuNav
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(ActiveX.IResultatAuthentification))]
	[Guid("4659E0E8-B835-4031-9B3A-6D985B55246B")]
	[ComVisible(true)]
	public class ResultatAuthentification : ActiveX.IResultatAuthentification
	{
		/// <summary>
		/// Only the code is stored here; the message text is built later, on first read of Message.
		/// </summary>
		public ResultatAuthentification(CODE_RESULTAT_AUTHENTIFICATION code)
		{
			this.Code = code;
		}
		private CODE_RESULTAT_AUTHENTIFICATION _code;
		public CODE_RESULTAT_AUTHENTIFICATION Code { get { return _code; } set { _code = value; } }
		private string _message;

		public string Message
		{
			get
			{
				// Once a text is stored it is kept, so setting Code after Message has been read
				// leaves the old text in place. A code that matches no case leaves _message null,
				// so the switch runs again on every read and null is returned.
				if (_message == null)
				{
					switch (this.Code)
					{
						case CODE_RESULTAT_AUTHENTIFICATION.VALIDE:
							_message = "L'utilisateur a été correctement authentifié.";
							break;
						case CODE_RESULTAT_AUTHENTIFICATION.INVALIDE:
							_message = "L'application n'a pas pu ouvrir de session. Assurez-vous que le nom d'utilisateur est correct, puis entrez de nouveau votre mot de passe. Entrez le mot de passe en respectant la casse.";
							break;
						case CODE_RESULTAT_AUTHENTIFICATION.COMPTE_DESACTIVE:
							_message = "Ce compte a été désactivé. Vous pouvez contacter votre administrateur pour le réactiver.";
							break;
						case CODE_RESULTAT_AUTHENTIFICATION.COMPTE_VERROUILLE:
							_message = "Ce compte a été verrouillé. Vous pouvez contacter votre administrateur pour le réactiver.";
							break;
					}
				}
				return _message;
			}
		}

		/// <summary>
		/// Created on first read and reused, so every caller gets the same object and reference
		/// comparison between reads holds.
		/// </summary>
		private static ResultatAuthentification _authentificationValide = null;
		public static ResultatAuthentification AuthentificationValide
		{
			get
			{
				if (_authentificationValide == null)
				{
					_authentificationValide = new ResultatAuthentification(CODE_RESULTAT_AUTHENTIFICATION.VALIDE);
				}
				return _authentificationValide;
			}			
		}
		private static ResultatAuthentification _authentificationInvalide = null;
		public static ResultatAuthentification AuthentificationInvalide
		{
			get
			{
				if (_authentificationInvalide == null)
				{
					_authentificationInvalide = new ResultatAuthentification(CODE_RESULTAT_AUTHENTIFICATION.INVALIDE);
				}
				return _authentificationInvalide;
			}
		}
		private static ResultatAuthentification _compteDesactive = null;
		public static ResultatAuthentification CompteDesactive
		{
			get
			{
				if (_compteDesactive == null)
				{
					_compteDesactive = new ResultatAuthentification(CODE_RESULTAT_AUTHENTIFICATION.COMPTE_DESACTIVE);
				}
				return _compteDesactive;
			}
		}
		private static ResultatAuthentification _compteVerrouille = null;
		public static ResultatAuthentification CompteVerrouille
		{
			get
			{
				if (_compteVerrouille == null)
				{
					_compteVerrouille = new ResultatAuthentification(CODE_RESULTAT_AUTHENTIFICATION.COMPTE_VERROUILLE);
				}
				return _compteVerrouille;
			}
		}

		/// <summary>
		/// Returns null for a code with no matching case in Message.
		/// </summary>
		public override string ToString()
		{
			return this.Message;
		}
	}
}
