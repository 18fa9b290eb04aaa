using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ralbenex.Common
{
	/// <summary>
	/// Objet qui se clone lui-même quand CloneUtil le rencontre
	/// </summary>
	public interface IClonable
	{
		object Clone(Dictionary<Int64, object> objetsDejaClones, ObjectIDGenerator idGenerator, bool conserveIdentifiant);

		object Clone(object parentDuClone, Dictionary<Int64, object> objetsDejaClones, ObjectIDGenerator idGenerator, bool conserveIdentifiant);
	}

	/// <summary>
	/// Objet prévenu par CloneUtil avant et après la copie de ses propriétés
	/// </summary>
	public interface ICloneWithEvents
	{
		void OnBeforeClone(object parentDuClone, object clone, bool conserveIdentifiant);

		void OnAfterClone(object clone, bool conserveIdentifiant);
	}

	/// <summary>
	/// Entité offrant un accès direct à ses propriétés, sans réflexion ; false renvoie à l'accès normal
	/// </summary>
	public interface IEntityFasterAccess
	{
		bool TrySetPropertyValue(string propertyName, object value);

		bool TryGetPropertyValue(string propertyName, out object value);
	}
}
