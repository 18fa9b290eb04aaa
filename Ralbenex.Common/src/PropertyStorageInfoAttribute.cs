using System;

namespace Ralbenex.Common
{
	/// <summary>
	/// Décrit le stockage d'une propriété : enregistrement avec le parent, chargement en tâche de fond avec le parent,
	/// et propriété source (l'identifiant stocké) dont elle est chargée.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class PropertyStorageInfoAttribute : Attribute
	{
		public PropertyStorageInfoAttribute() { }

		public PropertyStorageInfoAttribute(bool saveWithParent) : this(saveWithParent, false, null) { }

		public PropertyStorageInfoAttribute(bool saveWithParent, bool loadInBackgroundWithParent) : this(saveWithParent, loadInBackgroundWithParent, null) { }

		public PropertyStorageInfoAttribute(string loadSource) : this(false, false, loadSource) { }

		public PropertyStorageInfoAttribute(bool saveWithParent, string loadSource) : this(saveWithParent, false, loadSource) { }

		public PropertyStorageInfoAttribute(bool saveWithParent, bool loadInBackgroundWithParent, string loadSource)
		{
			SaveWithParent = saveWithParent;
			LoadInBackgroundWithParent = loadInBackgroundWithParent;
			LoadSource = loadSource;
		}

		public bool SaveWithParent { get; set; }

		public bool LoadInBackgroundWithParent { get; set; }

		public string LoadSource { get; set; }
	}
}
