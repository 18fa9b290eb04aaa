/*
 * Wraps either a user or a group behind one shape for display and selection, and Type decides
 * which of the two references every property and method reads. The constructor sets only the
 * reference matching Type, so the other stays null. Equals and GetHashCode both use Type plus the
 * wrapped Id, so two wrappers of the same user or group compare equal. Sélectionné is a flag
 * stored only here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Ralbenex.Common.WinUI.Properties;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav.WinUI 
{
	public class SecurityItem
	{
		public enum SECURITY_ITEM_TYPE { UTILISATEUR, GROUPE }
		public SECURITY_ITEM_TYPE Type;
		private bool sélectionné = false;
		private Utilisateur utilisateur;
		private Groupe groupe;
		
		/// <summary>
		/// The object is cast to the class named by type, so a mismatch throws
		/// InvalidCastException; any value other than UTILISATEUR takes the group branch.
		/// </summary>
		public SecurityItem(Object utilisateurOuGroupe, SECURITY_ITEM_TYPE type)
		{
			Type = type;
			if (type==SECURITY_ITEM_TYPE.UTILISATEUR)
				Utilisateur = (Utilisateur)utilisateurOuGroupe;
			else
				Groupe = (Groupe)utilisateurOuGroupe;
		}
		#region Propriétés
		public string LibelleType
		{
			get
			{
				if (Type == SECURITY_ITEM_TYPE.UTILISATEUR)
					return "Utilisateur";
				return "Groupe";
			}
		}
		public string Nom
		{
			get
			{
				if (Type == SECURITY_ITEM_TYPE.UTILISATEUR)
					return Utilisateur.NomAffiche;
				return Groupe.Nom;
			}
		}
		public string Description
		{
			get
			{
				if (Type == SECURITY_ITEM_TYPE.UTILISATEUR)
					return Utilisateur.Description;
				return Groupe.Description;
			}
		}
		public bool Sélectionné
		{
			get { return sélectionné; }
			set { sélectionné = value; }
		}
		public Utilisateur Utilisateur
		{
			get { return utilisateur; }
			set { utilisateur = value; }
		}
		public Groupe Groupe
		{
			get { return groupe; }
			set { groupe = value; }
		}
		/// <summary>
		/// Groups always get one icon, while users get one of two depending on Desactive.
		/// </summary>
		public Bitmap Icone
		{
			get
			{
				if (Type == SECURITY_ITEM_TYPE.GROUPE)
					return Resources.group;
				else
					if (!this.Utilisateur.Desactive)
						return Resources.user;
					else
						return Resources.userDésactivé;
			}
		}
		#endregion

		#region Surcharges
		public void Delete()
		{
			if (Type == SECURITY_ITEM_TYPE.UTILISATEUR)
				this.Utilisateur.Delete();
			else
				this.Groupe.Delete();
		}
		public override string ToString()
		{
			if (Type == SECURITY_ITEM_TYPE.UTILISATEUR)
				return this.Utilisateur.ToString();
			return this.Groupe.ToString();
		}
		/// <summary>
		/// Equal only when Type and the wrapped Id both match; a user and a group sharing an Id
		/// differ because the Type check fails first.
		/// </summary>
		public override bool Equals(object obj)
		{
			SecurityItem  securityItem = null;
			if (obj is SecurityItem)
			{
				securityItem = (SecurityItem)obj;
				if (Type.Equals(securityItem.Type))
				{
					if (securityItem.Type == SECURITY_ITEM_TYPE.UTILISATEUR)
					{
						if (this.Utilisateur.Id.Equals(securityItem.Utilisateur.Id))
							return true;
						return false;
					}
					else
					{
						if (this.Groupe.Id.Equals(securityItem.Groupe.Id))
							return true;
						return false;
					}
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// Hashes the Type name joined to the Id as text, matching Equals so equal items give equal
		/// hashes.
		/// </summary>
		public override int GetHashCode()
		{
			if (Type.Equals(SECURITY_ITEM_TYPE.UTILISATEUR))
				return (Type.ToString()+this.Utilisateur.Id.ToString()).GetHashCode();
			return (Type.ToString() + this.Groupe.Id.ToString()).GetHashCode();
		}
		#endregion 
	}
}
