namespace VelveRel.Inot.Domain.InotSystem
{
	/// <summary>
	/// A business object type of the system table (tSysBO): its code, entity letter and parent type.
	/// </summary>
	internal class SystemBo : VelveRel.ApiBase.IBaseObject
	{
		public long Identifiant { get; set; }

		public string Id { get; set; }

		public string EntityId { get; set; }

		public string ParentId { get; set; }

		public override string ToString()
		{
			return $"SystemBo (Id={Id} EntityId={EntityId} ParentId={ParentId})";
		}
	}
}
